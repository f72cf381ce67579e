/*
 * Names the monitor cell inputs FixedValue, Aux1 and Aux2, numbered 0 to 2.
 */
namespace Brinofen.Pvc.Parameter.Monitor
{
    public enum MonitorCellInputChannel
    {
        FixedValue = 0,
        Aux1 = 1,
        Aux2 = 2,
    }
}
