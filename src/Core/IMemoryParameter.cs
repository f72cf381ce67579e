using System.Collections.Generic;
using Brinofen.Common;

namespace Brinofen.Pvc.Parameter.Core
{
    /// <summary>
    /// A parameter that lives in memory only: a list of items that Create fills with the defaults.
    /// </summary>
    public abstract class IMemoryParameter : List<IParameterItem>, ICreate
    {
        /// <summary>
        /// Adds the default items.
        /// </summary>
        public abstract void Create();
    }
}
