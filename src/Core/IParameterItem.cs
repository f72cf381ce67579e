namespace Brinofen.Pvc.Parameter.Core
{
    /// <summary>
    /// One item of a parameter list.
    /// </summary>
    public interface IParameterItem
    {
        /// <summary>
        /// A copy of this item.
        /// </summary>
        IParameterItem Clone();

        /// <summary>
        /// Takes over the values of another item of the same type.
        /// </summary>
        void Copy(IParameterItem other);

        /// <summary>
        /// True when the other item holds the same values; results lists the differences.
        /// </summary>
        bool Compare(IParameterItem other, out ComparisonResult[] results);

        /// <summary>
        /// Restores the item's defaults.
        /// </summary>
        void Reset();
    }

    /// <summary>
    /// One difference found by IParameterItem.Compare.
    /// </summary>
    public class ComparisonResult
    {
    }
}
