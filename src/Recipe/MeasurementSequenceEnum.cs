/*
 * Names four sequence steps, Q1, Q2, Q3H and Q3L, valued 0 to 3.
 */
namespace Brinofen.Pvc.Parameter.Recipe
{
    public enum MeasurementSequenceEnum
    {
        Q1 = 0,
        Q2 = 1,
        Q3H = 2,
        Q3L = 3
    }
}
