/*
 * Names four correction procedures with fixed integer values 0 to 3.
 */
namespace Brinofen.Pvc.Parameter.Recipe
{
    public enum CorrectionProcedureType
    {
        IecAbsolute = 0,
        IecCP2 = 1,
        IecAreaIndep = 2,
        SimpleCP = 3
    }
}
