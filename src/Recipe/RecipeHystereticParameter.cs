/*
 * Internal IFileParameter subclass for the hysteresis recipe; its Create override adds nothing.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    internal class RecipeHystereticParameter : IFileParameter
    {
        public override void Create()
        {
        }
    }
}
