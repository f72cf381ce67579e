using System;

namespace Brinofen.Pvc.Parameter.Monitor
{
    /// <summary>
    /// Ways the monitor cell can be calibrated.
    /// </summary>
    public enum CalibrationMethodEnum
    {
        ReferenceCalib = 0,
        MonitorCell = 1,
        ManualCalib = 2,
    }

    /// <summary>
    /// Quantity the calibration cell data is referenced to.
    /// </summary>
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

    /// <summary>
    /// Source of the monitor-cell reading: a fixed value or one of two auxiliary inputs.
    /// </summary>
    public enum MonitorCellInputChannel
    {
        FixedValue = 0,
        Aux1 = 1,
        Aux2 = 2,
    }
}

namespace Brinofen.Pvc.Parameter.Result
{
    public enum FlowType
    {
        Intact = 0,
        Calib = 1,
        Single = 2,
        Xf = 3,
    }

    /// <summary>
    /// Numbers are fixed per name; renumbering changes how stored values are read back.
    /// </summary>
    public enum Order
    {
        Q1 = 0,
        Q1F2 = 1,
        Q1F3 = 2,
        Q1R1 = 3,
        Q1R2 = 4,
        Q1R3 = 5,
        Q2 = 6,
        Q3H = 7,
        Q3HR = 8,
        Q3L = 9,
        Q1SunsVoc = 10,
        GF = 11,
        GR = 12,
        CF = 13,
        CR = 14
    }

    /// <summary>
    /// The Description text serves as the display label for each graph.
    /// </summary>
    public enum ResultViewGraphicData
    {
        [System.ComponentModel.Description("Light Forward")]
        LF = 0,
        [System.ComponentModel.Description("Dark Reverse")]
        DR = 1,
        [System.ComponentModel.Description("Dark Forward Low")]
        DFL = 2,
        [System.ComponentModel.Description("Dark Forward High")]
        DFH = 3
    }
}
