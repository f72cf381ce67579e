using System;

namespace Brinofen.Pvc.Parameter.Core
{
    /// <summary>
    /// A recipe file; each recipe type names its file extension with DefaultExtesion.
    /// </summary>
    public abstract class IRecipe : IFileParameter
    {
    }

    /// <summary>
    /// The file extension of a recipe type, without the dot.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class DefaultExtesionAttribute : Attribute
    {
        public string Extesion { get; }

        public DefaultExtesionAttribute(string extesion)
        {
            Extesion = extesion;
        }
    }
}
