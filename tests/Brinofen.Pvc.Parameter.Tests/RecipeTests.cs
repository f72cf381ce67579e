/*
 * Tests recipe handling: DefaultRecipeCreator fills recipes/A and recipes/B, and
 * PvcConfigParameter.Read follows the names stored in each side's ccf and ctf to find that side's
 * cdf and fcf. Face chooses which side Current returns. Most tests run in a TestFolder, because
 * every path is relative to the working directory. The rest check the measurement sequence parser,
 * the summary strings and the file information of a recipe item.
 */
using System;
using System.IO;
using Brinofen.Pvc.Parameter.Monitor;
using Brinofen.Pvc.Parameter.Recipe;
using Brinofen.Pvc.Parameter.SystemConfig;
using Xunit;

namespace Brinofen.Pvc.Parameter.Tests
{
    /// <summary>
    /// Default recipe files, recipe groups loaded by the names that they hold, the measurement
    /// order, the recipe summaries and the recipe file information.
    /// </summary>
    public class RecipeTests
    {
        [Fact]
        public void DefaultRecipeCreatorWritesTheMissingFilesAndKeepsAnExistingOne()
        {
            using (new TestFolder())
            {
                // A changed A-side cdf is written before the creator runs, so its 0.5 busbar later
                // shows that an existing file is left as it is.
                var cdf = new RecipeCdfParameter();
                cdf.Create();
                cdf.CellData.Busbar = 0.5;
                cdf.Write("recipes/A/CdfDefault.cdf");

                DefaultRecipeCreator.Create();

                // Each of the six default files must exist on both sides.
                foreach (string side in new[] { "A", "B" })
                {
                    foreach (string file in new[] { "CcfDefault.ccf", "CdfDefault.cdf", "CtfDefault.ctf", "McfDefault.mcf", "KafDefault.kaf2", "FcfDefault.fcf" })
                    {
                        Assert.True(File.Exists($"recipes/{side}/{file}"), $"{side}/{file}");
                    }
                }
                var read = new RecipeCdfParameter();
                read.Read("recipes/A/CdfDefault.cdf");
                Assert.Equal(0.5, read.CellData.Busbar);
                read.Read("recipes/B/CdfDefault.cdf");
                // Side B had no cdf, so it got the created default with a busbar of 0.090.
                Assert.Equal(0.090, read.CellData.Busbar);
            }
        }

        [Fact]
        public void TwoSidedConfigLoadsEachSideByTheNamesInItsRecipes()
        {
            using (new TestFolder())
            {
                DefaultRecipeCreator.Create();
                // Side B's ccf now names CdfOther, so the B cdf can only be found by that name,
                // not by CdfDefault.
                var ccf = new RecipeCcfParameter();
                ccf.Read("recipes/B/CcfDefault.ccf");
                ccf.CellType.Name = "CdfOther";
                ccf.Write("recipes/B/CcfDefault.ccf");
                var cdf = new RecipeCdfParameter();
                cdf.Create();
                cdf.CellData.Busbar = 0.5;
                cdf.Write("recipes/B/CdfOther.cdf");
                var ctf = new RecipeCtfParameter();
                ctf.Create();
                // The flash config named in the ctf's Q1 decides which fcf is loaded, so side B
                // must read FcfOther.fcf and get 123.
                ctf.Q1.FlashConfig = "FcfOther";
                ctf.Write("recipes/B/CtfDefault.ctf");
                var fcf = new RecipeFcfParameter();
                fcf.Create();
                fcf.Common.TargetLoadVoltageA = 123;
                fcf.Write("recipes/B/FcfOther.fcf");
                var config = new PvcConfigParameter();
                config.Create();
                // With Type set to 1 the config reads side B as well as side A, which the B values
                // below depend on.
                config.CellClasses.Type = 1;
                config.Write();

                var read = new PvcConfigParameter();
                read.Read();

                // Side A still holds the defaults: a 0.090 busbar and a target load voltage of
                // 300.
                Assert.Equal(0.090, read.Recipe.A.Cdf.CellData.Busbar);
                Assert.Equal(300, read.Recipe.A.Fcf.Common.TargetLoadVoltageA);
                Assert.Equal(0.5, read.Recipe.B.Cdf.CellData.Busbar);
                Assert.Equal(123, read.Recipe.B.Fcf.Common.TargetLoadVoltageA);
                // Face starts at 0, which gives side A as Current; 1 gives side B.
                Assert.Same(read.Recipe.A, read.Recipe.Current);
                read.Recipe.Face = 1;
                Assert.Same(read.Recipe.B, read.Recipe.Current);
                // The path is built from the side's folder and the cdf name held in that side's
                // ccf: face 1 gives recipes/B/CdfOther.cdf.
                Assert.Equal("recipes/B/CdfOther.cdf", RecipeFileNameBuilder.GetCdfName(read, 1));
            }
        }

        [Fact]
        public void ReReadAfterATypeChangeLoadsBothSides()
        {
            using (new TestFolder())
            {
                DefaultRecipeCreator.Create();
                var config = new PvcConfigParameter();
                config.Read();
                config.CellClasses.Type = 1;
                config.Write();

                // A second Read on the same object, after the type change, must load side B as
                // well, not just side A as the first Read did.
                config.Read();

                Assert.Equal(0.090, config.Recipe.B.Cdf.CellData.Busbar);
            }
        }

        [Fact]
        public void MeasurementSequenceParsesToNamesAndBack()
        {
            // The names map one to one and keep their order, and Parse on the array gives back the
            // same comma-separated text.
            MeasurementSequenceEnum[] sequence = MeasurementSequenceParser.Parse("Q2,Q3H,Q3L,Q1");

            Assert.Equal(new[] { MeasurementSequenceEnum.Q2, MeasurementSequenceEnum.Q3H, MeasurementSequenceEnum.Q3L, MeasurementSequenceEnum.Q1 }, sequence);
            Assert.Equal("Q2,Q3H,Q3L,Q1", MeasurementSequenceParser.Parse(sequence));
            // Q4 is not a known name, so the whole string is rejected with an ArgumentException.
            Assert.Throws<ArgumentException>(() => MeasurementSequenceParser.Parse("Q2,Q4"));
        }

        [Fact]
        public void SummariesShowTheMeasurementDurationAndPoints()
        {
            var ctf = new RecipeCtfParameter();
            ctf.Create();
            ctf.ResGFront.Duration = 20;
            ctf.ResGFront.DataPoints = 100;
            var cdf = new RecipeCdfParameter();
            cdf.Create();

            // Create gives Q1 10 ms and 250 points; the two ResG values come from the lines above.
            Assert.Equal("Light_Meausurement 10ms,250points", ctf.Q1ToString());
            Assert.Equal("ResGridFront 20ms,100points", ctf.ResGFrontToString());
            Assert.Equal("CorrectionProcedure=SimpleCP; Kfact=0", cdf.CellData.ToString());
            // Shows the channel, then Tki, SN and OV, separated by commas.
            Assert.Equal("Aux1, Tki = 2, SN = 5, OV = 3", new MonitorCellParameterItem { InputChannel = MonitorCellInputChannel.Aux1, Tki = 2, SerialNumber = 5, OutputVoltage = 3 }.ToString());
        }

        [Fact]
        public void RecipeInfoGivesTheFileNameAndTimes()
        {
            using (var folder = new TestFolder())
            {
                // The file is written relative to the working directory, which TestFolder set to
                // folder.Path, so the full path below names the same file.
                File.WriteAllText("Cell.ccf", "");
                var written = new DateTime(2025, 3, 4, 5, 6, 7);
                File.SetLastWriteTime("Cell.ccf", written);

                var info = new RecipeCcfInfoItem(Path.Combine(folder.Path, "Cell.ccf"));

                // Name is the file name without its extension; the two times come from the file
                // system.
                Assert.Equal("Cell", info.Name);
                Assert.Equal(Path.Combine(folder.Path, "Cell.ccf"), info.FullName);
                Assert.Equal(written, info.LastWrite);
                Assert.Equal(File.GetCreationTime("Cell.ccf"), info.Creation);
            }
        }
    }
}
