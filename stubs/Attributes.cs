// Stand-in for the maker's Brinofen.Common library, which cannot be had here: the display
// attributes of the result properties.
using System;

namespace Brinofen.Common.Attributes
{
    /// <summary>
    /// The unit a property's value is shown in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class UnitAttribute : Attribute
    {
        public string Unit { get; }

        public UnitAttribute(string unit)
        {
            Unit = unit;
        }
    }

    /// <summary>
    /// The number of decimals a property's value is shown with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DecimalAttribute : Attribute
    {
        public int Decimals { get; }

        public DecimalAttribute(int decimals)
        {
            Decimals = decimals;
        }
    }
}
