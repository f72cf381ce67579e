/*
 * Checks the result limits. Create builds one limit per result property with its unit and
 * description, ReadFile parses csv rows, and InLimit applies the bounds only to active limits
 * marked with ErrorLimit.
 */
using System.IO;
using System.Linq;
using Brinofen.Pvc.Parameter.SystemConfig;
using Xunit;

namespace Brinofen.Pvc.Parameter.Tests
{
    /// <summary>
    /// Result limits built from the result's properties, read from a csv file and checked.
    /// </summary>
    public class DecimalLimitTests
    {
        [Fact]
        public void CreateGivesOneLimitPerBrowsableSavedResultProperty()
        {
            var limits = new DecimalLimitParameter();
            limits.Create();

            DecimalLimitParameterItem isc = limits.Get("Isc");
            Assert.Equal("mA", isc.Unit);
            Assert.Equal("Short-circuit current", isc.Description);
            Assert.True(isc.IsActive);
            // Icors and CellId are expected to have no limit; Get returns null for a name without
            // one.
            Assert.Null(limits.Get("Icors"));
            Assert.Null(limits.Get("CellId"));
            Assert.Equal(limits.Count, limits.SelectNames.Count);
            Assert.Empty(limits.PossibleItems);
        }

        [Fact]
        public void ReadFileTakesNumbersAsNumbersAndFlagsAsFlags()
        {
            using (new TestFolder())
            {
                File.WriteAllLines("limits.csv", new[] { "Name,LowerLimit,UpperLimit,ErrorLimit,IsActive", "FF,0,100,1,1", "Isc,1,9.5,0,1" });

                var limits = new DecimalLimitParameter();
                // The items ReadFile returns are added with AddRange to a parameter that Create
                // never filled.
                limits.AddRange(limits.ReadFile("limits.csv"));

                DecimalLimitParameterItem ff = limits.Get("FF");
                Assert.Equal(0, ff.LowerLimit);
                Assert.Equal(100, ff.UpperLimit);
                // ErrorLimit 1 reads as true and 0 as false; both rows have IsActive 1, giving two
                // active items.
                Assert.True(ff.ErrorLimit);
                Assert.Equal(1, limits.Get("Isc").LowerLimit);
                Assert.False(limits.Get("Isc").ErrorLimit);
                Assert.Equal(2, limits.ActiveItems.Count);
            }
        }

        [Fact]
        public void InLimitChecksBothBoundsOfCheckedLimitsOnly()
        {
            var limits = new DecimalLimitParameter();
            limits.Create();
            DecimalLimitParameterItem isc = limits.Get("Isc");
            isc.LowerLimit = 0.5;
            isc.UpperLimit = 1.2;

            // Before ErrorLimit is set, a value outside 0.5 to 1.2 still passes.
            Assert.True(limits.InLimit("Isc", 5));
            isc.ErrorLimit = true;
            // Both bounds are inclusive: 0.5 and 1.2 pass, while 0.49 and 1.21 fail.
            Assert.True(limits.InLimit("Isc", 0.5));
            Assert.True(limits.InLimit("Isc", 1.2));
            Assert.False(limits.InLimit("Isc", 1.21));
            Assert.False(limits.InLimit("Isc", 0.49));
            // An unknown name passes, as does any value once the limit is inactive.
            Assert.True(limits.InLimit("NoSuchName", 1000));
            isc.IsActive = false;
            Assert.True(limits.InLimit("Isc", 5));
        }
    }
}
