/*
 * Tests ResultParameterItem: the copy constructor and Clone carry values and resistances over,
 * share the curve arrays and give the copy its own ILists. The curve constructor drops any point
 * whose current or voltage is zero. Also checks which Order values count as light and the value
 * range that BinStatisticsParameter.Randomize gives each count.
 */
using System;
using System.Linq;
using Brinofen.Pvc.Parameter.Classifcation;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Pvc.Parameter.Result;
using Xunit;

namespace Brinofen.Pvc.Parameter.Tests
{
    /// <summary>
    /// Result records and the demo bin statistics.
    /// </summary>
    public class ResultTests
    {
        [Fact]
        public void CopyConstructorKeepsValuesAndResistances()
        {
            var source = new ResultParameterItem { Isc = 9.1, Bin = 4, RG_R_34 = 0.25, RC_F_0 = 0.5 };

            var copy = new ResultParameterItem(source);

            Assert.Equal(9.1, copy.Isc);
            Assert.Equal(4, copy.Bin);
            Assert.Equal(0.25, copy.RG_R_34);
            Assert.Equal(0.5, copy.RC_F_0);
            // A resistance that was never set stays 0 in the copy.
            Assert.Equal(0, copy.RG_R_24);

            double[] curve = { 1.0, 2.0 };
            // Nine curve arrays go to the constructor; Isc and Bin are set by the initializer
            // after it runs.
            var fromCurves = new ResultParameterItem(curve, curve, curve, curve, curve, curve, curve, curve, curve) { Isc = 8, Bin = 2 };
            copy = new ResultParameterItem(fromCurves);
            Assert.Equal(8, copy.Isc);
            Assert.Equal(2, copy.Bin);
            Assert.Equal(0, copy.RG_R_34);
            // The copy holds the same array instances, so changing an element shows through both.
            Assert.Same(curve, copy.Icors);
            Assert.Same(curve, copy.Iraws);

            source.Order = Order.Q2;
            source.CreateTime = "2025-01-02";
            source.ILists[3].Add(1.5);
            copy = new ResultParameterItem(source);
            var clone = (ResultParameterItem)source.Clone();
            // Adding to the copy's and the clone's ILists[3] must leave the source with only 1.5,
            // so each gets its own lists; RG_R_34 on the clone does not change the source.
            copy.ILists[3].Add(2.5);
            clone.ILists[3].Add(3.5);
            clone.RG_R_34 = 7;
            Assert.Equal(Order.Q2, copy.Order);
            Assert.Equal("2025-01-02", copy.CreateTime);
            Assert.Equal(new[] { 1.5 }, source.ILists[3]);
            Assert.Equal(0.25, source.RG_R_34);
        }

        [Fact]
        public void CurveConstructorKeepsOnlyPointsWithCurrentAndVoltage()
        {
            // Points (0, 0.1) and (1.2, 0) have a zero value and are dropped, leaving (3.4, 0.5)
            // and (5.6, 0.7).
            var result = new ResultParameterItem(new[] { 0, 1.2, 3.4, 5.6 }, new[] { 0.1, 0, 0.5, 0.7 }, "Q1");

            Assert.Equal(new[] { 3.4, 5.6 }, result.Icors);
            Assert.Equal(new[] { 0.5, 0.7 }, result.Ucors);
        }

        [Fact]
        public void LightOrdersAreQ1ToQ1R3AndQ1SunsVoc()
        {
            // IsLight is true for exactly these seven values, in the order GetValues returns them.
            Assert.Equal(new[] { Order.Q1, Order.Q1F2, Order.Q1F3, Order.Q1R1, Order.Q1R2, Order.Q1R3, Order.Q1SunsVoc },
                Enum.GetValues<Order>().Where(o => o.IsLight()));
        }

        [Fact]
        public void RandomizeFillsEveryCountWithTenToFortyNine()
        {
            var statistics = new BinStatisticsParameter();
            statistics.Create();

            statistics.Randomize();

            // Create makes 23 bins, and Randomize gives each of their four counts a value from 10
            // to 49, both ends included.
            Assert.Equal(23, statistics.Count);
            Assert.All(statistics.Cast<BinStatisticsParameterItem>(), bin =>
                Assert.All(new[] { bin.Gesamt, bin.Aktuell, bin.Aktuell1, bin.Aktuell2 }, count => Assert.InRange(count, 10, 49)));
        }
    }
}
