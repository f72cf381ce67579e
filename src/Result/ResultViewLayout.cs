/*
 * Names five result view layouts valued 0 to 4, from OneLarge to SixSmall.
 */
namespace Brinofen.Pvc.Parameter.Result
{
    public enum ResultViewLayout
    {
        OneLarge = 0,
        TwoLarge = 1,
        OneLargeTwoSmall = 2,
        FourSmall = 3,
        SixSmall = 4
    }
}
