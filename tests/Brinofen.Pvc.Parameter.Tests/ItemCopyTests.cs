/*
 * Builds items from the Batch, Chart, Database, LogFile, Recipe and Result namespaces and copies
 * or clones them. It then changes the copy and asserts that the source kept its lists, arrays and
 * values.
 */
using System.Collections.Generic;
using Brinofen.Pvc.Parameter.Batch;
using Brinofen.Pvc.Parameter.Chart;
using Brinofen.Pvc.Parameter.Database;
using Brinofen.Pvc.Parameter.LogFile;
using Brinofen.Pvc.Parameter.Recipe;
using Brinofen.Pvc.Parameter.Result;
using Xunit;

namespace Brinofen.Pvc.Parameter.Tests
{
    /// <summary>
    /// Copies and clones of the items that the loaded parameters hold: each takes all of
    /// the source's values and keeps its own lists and arrays.
    /// </summary>
    public class ItemCopyTests
    {
        [Fact]
        public void SettingCopiesAndClonesShareNoListsWithTheSource()
        {
            var export = new DataExportParameter();
            export.Create();
            // The copy is made before the clone's list is cleared, and it still holds the one
            // IVCurves entry afterwards.
            var exportCopy = new DataExportParameterItem(export[0]);
            ((DataExportParameterItem)export[0].Clone()).Items.Clear();
            Assert.Equal("IVCurves", Assert.Single(exportCopy.Items).ItemPath);
            Assert.Single(export[0].Items);

            var trend = new TrendViewSettingParameterItem { Layout = TrendViewLayout.T3 };
            // Reset fills the curves; the first curve's ScaleMax is expected as 10.
            trend.Reset();
            new TrendViewSettingParameterItem(trend).Curves[0].ScaleMax = 99;
            Assert.Equal(10, trend.Curves[0].ScaleMax);

            var database = new DatabaseParameterItem();
            database.Reset();
            ((DatabaseParameterItem)database.Clone()).UsedValues.Clear();
            // Reset gives 24 used values, which clearing the clone's list must not touch.
            Assert.Equal(24, database.UsedValues.Count);

            // The log item is built from its constructor values, including the SelectLog array.
            var log = new LogFileSettingParamterItem(new[] { true, false }, 5, true, 2, 333, 22);
            ((LogFileSettingParamterItem)log.Clone()).SelectLog[0] = false;
            Assert.True(log.SelectLog[0]);

            var grView = new GRResultViewSettingParameterItem();
            grView.Reset();
            ((GRResultViewSettingParameterItem)grView.Clone()).UsedValues[0].Clear();
            // Reset gives the first used-value group 7 entries.
            Assert.Equal(7, grView.UsedValues[0].Count);
        }

        [Fact]
        public void ResultViewCopiesTakeLayoutGraphicsAndValueGroups()
        {
            var view = new ResultViewSettingParameterItem { Name = "View", Layout = ResultViewLayout.SixSmall, LargeGraphic1 = ResultViewGraphicData.DR, SmallGraphic6 = ResultViewGraphicData.DFH };
            // Reset is called after the single graphic properties are set and fills LargeGraphics
            // and SmallGraphics from them, so LargeGraphic1 becomes LargeGraphics[0] and
            // SmallGraphic6 becomes SmallGraphics[5].
            view.Reset();
            Assert.Equal(ResultViewGraphicData.DR, view.LargeGraphics[0]);
            Assert.Equal(ResultViewGraphicData.DFH, view.SmallGraphics[5]);

            var copy = new ResultViewSettingParameterItem(view);
            var clone = (ResultViewSettingParameterItem)view.Clone();
            clone.UsedValues[0].Clear();
            // Changing the clone's SmallGraphic6 must not change the source's SmallGraphics[5].
            clone.SmallGraphic6 = ResultViewGraphicData.LF;

            Assert.Equal(ResultViewLayout.SixSmall, copy.Layout);
            Assert.Equal(ResultViewGraphicData.DR, copy.LargeGraphics[0]);
            Assert.Equal(7, copy.UsedValues[0].Count);
            Assert.Equal(7, view.UsedValues[0].Count);
            Assert.Equal(ResultViewGraphicData.DFH, view.SmallGraphics[5]);
        }

        [Fact]
        public void GRResultCopiesAndClonesKeepTheirOwnReadings()
        {
            var source = new GRResultParameterItem { RG_R_34 = 0.5 };
            // ILists index 2 gets one value, while the source's ULists[2] stays empty.
            source.ILists[2].Add(1.0);

            var copy = new GRResultParameterItem();
            copy.Copy(source);
            var clone = (GRResultParameterItem)source.Clone();
            // Copy and Clone each get their own lists. Adding to them and changing the clone's
            // RG_R_34 leaves the source with ILists[2] holding 1.0, an empty ULists[2] and RG_R_34
            // at 0.5.
            copy.ILists[2].Add(2.0);
            clone.ULists[2].Add(3.0);
            clone.RG_R_34 = 9;

            Assert.Equal(new[] { 1.0 }, source.ILists[2]);
            Assert.Empty(source.ULists[2]);
            Assert.Equal(0.5, source.RG_R_34);
            Assert.Equal(0.5, copy.RG_R_34);
        }

        [Fact]
        public void AdaptedItemCopyTakesTheTransformerVoltages()
        {
            var source = new RecipeAdaptedItem { BeforeXFVol = 12.5, AfterXFVol = 230 };
            var target = new RecipeAdaptedItem();

            // Copy is expected to take both BeforeXFVol and AfterXFVol.
            target.Copy(source);

            Assert.Equal(12.5, target.BeforeXFVol);
            Assert.Equal(230, target.AfterXFVol);
        }
    }
}
