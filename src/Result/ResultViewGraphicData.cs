/*
 * Names the four graphics a result view can show; each Description attribute holds the label text,
 * such as Light Forward for LF.
 */
namespace Brinofen.Pvc.Parameter.Result
{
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
