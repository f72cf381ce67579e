/*
 * Runs one load, show and save cycle of the parameters from the console. It first calls
 * DefaultRecipeCreator.Create. It then loads every parameter through the shared PvcParameter
 * instance, printing its progress events, and prints a few values of the loaded recipe,
 * calibration data, result limits and system settings. Last, it saves all parameters back.
 */
using System;
using System.IO;
using Brinofen.Pvc.Parameter.Monitor;
using Brinofen.Pvc.Parameter.Recipe;
using Brinofen.Pvc.Parameter.SystemConfig;

namespace Brinofen.Pvc.Parameter.Example
{
    /// <summary>
    /// Does the host program's part: loads every parameter, shows a few of them and saves them.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            // The host works in its own folder, where Parameters/SystemSetting.csv is.
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);

            DefaultRecipeCreator.Create();

            PvcParameter parameters = PvcParameter.Instance;
            // Handlers are attached before Read so that events raised while loading reach them; P0
            // prints a progress of 0.5 as 50 percent.
            parameters.ProgressChanged += (sender, e) => Console.WriteLine($"Progress {e.Progress:P0}");
            parameters.DataPrepared += (sender, e) => Console.WriteLine("Data prepared");
            parameters.Read();

            PvcConfigParameter config = parameters.Get<PvcConfigParameter>();
            RecipeCcfParameter ccf = config.Recipe.Current.Ccf;
            // The recipe name is built from the first entries of the cell class path and file
            // lists, followed by the .ccf extension.
            Console.WriteLine($"Recipe: {config.CellClasses.Path[0]}{config.CellClasses.File[0]}.ccf");
            Console.WriteLine($"  cdf {ccf.CellType.Name}, ctf {ccf.MeasurementSchemes.Name}, mcf {ccf.Calibration.Name}, kaf2 {ccf.CombinedEvaluation.File}, fcf {config.Recipe.Current.Ctf.FlashConfig}");
            Console.WriteLine($"  measurement sequence {ccf.General.MeasurementSequence}");
            Console.WriteLine($"  {config.Recipe.Current.Ctf.Q1ToString()}");
            Console.WriteLine($"Active calibration data: {parameters.Get<CalibCellDataParameter>().ActiveItem.Name}");
            Console.WriteLine($"Result limits: {parameters.Get<DecimalLimitParameter>().Count}");
            Console.WriteLine($"Export light curves: {parameters.Get<SystemSettingParameter>().IsExportLight}");

            parameters.Write();
            Console.WriteLine("Parameters written");
        }
    }
}
