/*
 * Builds recipe file paths by plain string concatenation of a directory, a base name and a fixed
 * extension, either from given strings or from the recipe at one index of a PvcConfigParameter.
 */
using Brinofen.Pvc.Parameter.SystemConfig;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public static class RecipeFileNameBuilder
    {
        /// <summary>
        /// No separator is inserted: path rec/ with file A gives rec/A.ccf, but path rec gives
        /// recA.ccf, so path must end with its separator.
        /// </summary>
        public static string GetCcfName(string path, string file)
        {
            return path + file + @".ccf";
        }

        public static string GetCdfName(string path, string file)
        {
            return path + file + @".cdf";
        }

        public static string GetCtfName(string path, string file)
        {
            return path + file + @".ctf";
        }

        public static string GetMcfName(string path, string file)
        {
            return path + file + @".mcf";
        }

        public static string GetKaf2Name(string path, string file)
        {
            return path + file + @".kaf2";
        }

        public static string GetFcfName(string path, string file)
        {
            return path + file + @".fcf";
        }


        /// <summary>
        /// All index overloads take the directory from CellClasses.Path[index]. The ccf base name
        /// comes from CellClasses.File[index], and the others come from the Ccf or Ctf parts of
        /// Recipe[index], so index must be valid in both collections.
        /// </summary>
        public static string GetCcfName(PvcConfigParameter p, int index)
        {
            return GetCcfName(p.CellClasses.Path[index], p.CellClasses.File[index]);
        }

        public static string GetCdfName(PvcConfigParameter p, int index)
        {
            return GetCdfName(p.CellClasses.Path[index], p.Recipe[index].Ccf.CellType.Name);
        }

        public static string GetCtfName(PvcConfigParameter p, int index)
        {
            return GetCtfName(p.CellClasses.Path[index], p.Recipe[index].Ccf.MeasurementSchemes.Name);
        }

        public static string GetMcfName(PvcConfigParameter p, int index)
        {
            return GetMcfName(p.CellClasses.Path[index], p.Recipe[index].Ccf.Calibration.Name);
        }

        public static string GetKaf2Name(PvcConfigParameter p, int index)
        {
            return GetKaf2Name(p.CellClasses.Path[index], p.Recipe[index].Ccf.CombinedEvaluation.File);
        }

        public static string GetFcfName(PvcConfigParameter p, int index)
        {
            return GetFcfName(p.CellClasses.Path[index], p.Recipe[index].Ctf.FlashConfig);
        }


    }
}
