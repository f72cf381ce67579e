/*
 * Names the seven calibration modes of calibration cell data, numbered 0 to 6.
 */
namespace Brinofen.Pvc.Parameter.Monitor
{
    public enum CalibCellDataCalibrationMode
    {
        Isc = 0,
        Jsc = 1,
        Pmpp = 2,
        Uoc = 3,
        Eta = 4,
        Insol = 5,
        Calib = 6,
    }
}
