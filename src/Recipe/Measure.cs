/*
 * Names eight measurement kinds valued 0 to 7, grouped as Light, Dark and Res entries.
 */
namespace Brinofen.Pvc.Parameter.Recipe
{
    public enum Measure
    {
        Light_Meausurement = 0,
        Dark_Reverse = 1,
        Dark_Forward_L = 2,
        Dark_Forward_H = 3,
        ResGridFront = 4,
        ResGridRear = 5,
        ResContactFront = 6,
        ResContactRear = 7
    }
}
