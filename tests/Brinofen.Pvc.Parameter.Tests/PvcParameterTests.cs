/*
 * Checks the shared PvcParameter.Instance inside a TestFolder, whose working directory is a fresh
 * temporary folder, so Read and Write use files under it. The first test listens to
 * ProgressChanged and DataPrepared around Read, then checks the order and size of the progress
 * steps and the recipe names loaded from the default recipe files. The second changes a switch,
 * writes, overwrites the value in memory, reads again and expects the saved value back in the same
 * object.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brinofen.Pvc.Parameter.Batch;
using Brinofen.Pvc.Parameter.Monitor;
using Brinofen.Pvc.Parameter.Recipe;
using Brinofen.Pvc.Parameter.SystemConfig;
using Brinofen.Pvc.Parameter.User;
using Xunit;

namespace Brinofen.Pvc.Parameter.Tests
{
    /// <summary>
    /// The host loads, reaches and saves every parameter through PvcParameter.Instance.
    /// </summary>
    public class PvcParameterTests
    {
        [Fact]
        public void ReadReportsProgressThenDataPreparedAndLoadsTheConfiguredRecipe()
        {
            using (new TestFolder())
            {
                // Read loads the configured recipe, so the default ccf, cdf and ctf files must
                // exist first.
                DefaultRecipeCreator.Create();
                var progress = new List<double>();
                var prepared = false;
                PvcParameter parameters = PvcParameter.Instance;
                Brinofen.Common.Event.ProgressChangedEventHandler<double> onProgress = (sender, e) => progress.Add(e.Progress);
                // prepared ends up true only if progress was reported before DataPrepared fired,
                // so the assertion checks the event order as well.
                System.EventHandler onPrepared = (sender, e) => prepared = progress.Count > 0;
                parameters.ProgressChanged += onProgress;
                parameters.DataPrepared += onPrepared;
                try
                {
                    parameters.Read();
                }
                finally
                {
                    // Instance is shared by every test, so the handlers are removed even when Read
                    // throws, or they would keep adding to this test's list later.
                    parameters.ProgressChanged -= onProgress;
                    parameters.DataPrepared -= onPrepared;
                }

                Assert.Equal(1.0, progress.Last(), 6);
                // progress[0] must equal the step between the first two reports, so the steps are
                // even: for example 0.25, then 0.5, ending at 1.0.
                Assert.Equal(progress[0], progress[1] - progress[0], 6);
                Assert.True(prepared);
                RecipeCcfParameter ccf = parameters.Get<PvcConfigParameter>().Recipe.Current.Ccf;
                Assert.Equal("CdfDefault", ccf.CellType.Name);
                Assert.Equal("CtfDefault", ccf.MeasurementSchemes.Name);
            }
        }

        [Fact]
        public void WriteSavesAChangeThatTheNextReadBringsBack()
        {
            using (new TestFolder())
            {
                PvcParameter parameters = PvcParameter.Instance;
                parameters.Read();
                SwitchParameter switches = parameters.Get<SwitchParameter>();
                switches.ElectricalWarning.DefaultValue = 42;
                parameters.Write();
                // Setting 7 after Write means the 42 asserted below can only come from the file
                // that the second Read loads.
                switches.ElectricalWarning.DefaultValue = 7;

                parameters.Read();

                // Read fills the existing SwitchParameter rather than replacing it, so references
                // held earlier stay valid.
                Assert.Same(switches, parameters.Get<SwitchParameter>());
                Assert.Equal(42, parameters.Get<SwitchParameter>().ElectricalWarning.DefaultValue);
                Assert.True(File.Exists("Parameters/SwitchParameter.xml"));
                // These parameters are never touched here; the counts are what Read leaves for
                // them: one export item, seven calibration results and one user.
                Assert.Single(parameters.Get<DataExportParameter>()[0].Items);
                Assert.Equal(7, parameters.Get<MonitorCellCalibrationResultParameter>().Count);
                Assert.Single(parameters.Get<UserParameter>());
            }
        }
    }
}
