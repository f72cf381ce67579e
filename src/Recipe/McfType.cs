/*
 * Two options, Default_Cal = 0 and Default_Cal1 = 1.
 */
namespace Brinofen.Pvc.Parameter.Recipe
{
    public enum McfType
    {
        Default_Cal = 0,
        Default_Cal1 = 1,
    }
}
