/*
 * Names the automatic subfolder options, numbered 0 (Off) to 3.
 */
namespace Brinofen.Pvc.Parameter.Batch
{
    public enum AutoSubfolderType
    {
        Off = 0,
        YYYY_MM = 1,
        YYYY_MM_DD = 2,
        YYYY_MM_DD_HH = 3
    }
}
