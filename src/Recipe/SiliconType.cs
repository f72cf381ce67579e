using System;

namespace Brinofen.Pvc.Parameter.Recipe
{
    /// <summary>
    /// HalfA and HalfB are two variants of half silicon thickness and share the same description;
    /// do not merge them.
    /// </summary>
    public enum SiliconType
    {
        /// <summary>
        /// Full Silicon Thickness
        /// </summary>
        Full = 0,
        /// <summary>
        /// Half Silicon Thickness
        /// </summary>
        HalfA = 1,
        /// <summary>
        /// Half silicon thickness
        /// </summary>
        HalfB = 2,
    }
}
