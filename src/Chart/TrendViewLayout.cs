/*
 * Names five trend view layouts numbered 0 to 4; T6 is 4.
 */
namespace Brinofen.Pvc.Parameter.Chart
{
    public enum TrendViewLayout
    {
        Grid = 0,
        GridStat = 1,
        GridBinStat = 2,
        T3 = 3,
        T6 = 4
    }
}
