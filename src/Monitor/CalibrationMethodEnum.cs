/*
 * Names the three calibration methods, with explicit numbers 0 to 2.
 */
namespace Brinofen.Pvc.Parameter.Monitor
{
    public enum CalibrationMethodEnum
    {
        ReferenceCalib = 0,
        MonitorCell = 1,
        ManualCalib = 2,
    }
}
