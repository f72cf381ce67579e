/*
 * Names the four flow types, with explicit numbers 0 to 3.
 */
namespace Brinofen.Pvc.Parameter.Result
{
    public enum FlowType
    {
        Intact = 0,
        Calib = 1,
        Single = 2,
        Xf = 3,
    }
}
