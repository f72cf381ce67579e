/*
 * Checks two things about bin rules read from a csv file: that their cells are normalized on
 * reading, and that a BinClassesItem built from them picks the bin and class name of the first
 * matching rule.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brinofen.Pvc.Parameter.Classifcation;
using Brinofen.Pvc.Parameter.Result;
using Xunit;

namespace Brinofen.Pvc.Parameter.Tests
{
    /// <summary>
    /// Bin rules read from a csv file and applied to results.
    /// </summary>
    public class BinClassTests
    {
        /// <summary>
        /// Writes three rules and parses them inside the folder scope, then returns them. The first
        /// is a lower-case isc rule with a dash and an empty bound for FF, the second has an empty
        /// YieldAlarm and no second variable, and the third is a catch-all other rule.
        /// </summary>
        private static List<BinClassesParameterItem> ReadRules()
        {
            using (new TestFolder())
            {
                File.WriteAllLines("bins.csv", new[]
                {
                    "Bin,Comment,YieldAlarm,Variable1,Min1,Max1,Variable2,Min2,Max2",
                    "1,A,0,isc,8,9,FF,-,",
                    "2,B,,Isc,9,10,,5,6",
                    "3,Rest,0,other,,,,,",
                });
                return BinClassCsv.Read("bins.csv");
            }
        }

        [Fact]
        public void ReadFillsRulesAndTheirEmptyAndDashCells()
        {
            List<BinClassesParameterItem> rules = ReadRules();

            Assert.Equal(new[] { 1, 2, 3 }, rules.Select(r => r.Bin));
            Assert.Equal("Isc", rules[0].Judge[0].Variable);
            // The dash Min and the empty Max of FF are expected as -9999 and 9999.
            Assert.Equal(-9999, rules[0].Judge[1].Min);
            Assert.Equal(9999, rules[0].Judge[1].Max);
            // An empty second variable is expected to read as a dash with Min 0.
            Assert.Equal("-", rules[1].Judge[1].Variable);
            Assert.Equal(0, rules[1].Judge[1].Min);
            // YieldAlarm 0 reads as false and an empty cell as true.
            Assert.False(rules[0].YieldAlarm);
            Assert.True(rules[1].YieldAlarm);
            Assert.Equal("Other", rules[2].Judge[0].Variable);
        }

        [Fact]
        public void GetBinAndGetClassPickTheFirstMatchingRule()
        {
            List<BinClassesParameterItem> rules = ReadRules();
            var classes = new BinClassesItem();
            classes.Create();
            classes.Create(rules);

            Assert.Equal(1, classes.GetBin(new ResultParameterItem { Isc = 8.5 }));
            Assert.Equal("A", classes.GetClass(new ResultParameterItem { Isc = 8.5 }));
            // Isc 9 lies in both the 8 to 9 and the 9 to 10 ranges, so the bounds are inclusive
            // and the first rule, bin 1, wins.
            Assert.Equal(1, classes.GetBin(new ResultParameterItem { Isc = 9 }));
            Assert.Equal(2, classes.GetBin(new ResultParameterItem { Isc = 9.5 }));
            Assert.Equal("B", classes.GetClass(new ResultParameterItem { Isc = 9.5 }));
            // Isc 20 matches only the Other rule, bin 3.
            Assert.Equal(3, classes.GetBin(new ResultParameterItem { Isc = 20 }));

            classes.Create(rules.Take(2).ToList());

            // Without the Other rule an unmatched result gets bin -1 and an empty class name,
            // while Items still holds 500 entries.
            Assert.Equal(-1, classes.GetBin(new ResultParameterItem { Isc = 20 }));
            Assert.Equal("", classes.GetClass(new ResultParameterItem { Isc = 20 }));
            Assert.Equal(500, classes.Items.Count);
        }

        [Fact]
        public void CopiedAndClonedRulesKeepTheirOwnRanges()
        {
            List<BinClassesParameterItem> rules = ReadRules();

            var copy = new BinClassesParameterItem(rules[0]);
            var clone = (BinClassesParameterItem)rules[0].Clone();
            clone.Judge[0].Max = 100;

            Assert.Equal("Isc", copy.Judge[0].Variable);
            Assert.Equal(9, copy.Judge[0].Max);
            Assert.Equal(9, rules[0].Judge[0].Max);
        }
    }
}
