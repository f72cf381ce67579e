/*
 * Two cell polarity options, P = 0 and N = 1.
 */
namespace Brinofen.Pvc.Parameter.Recipe
{
    public enum PolarityOfTheCellType
    {
        P = 0,
        N = 1
    }
}
