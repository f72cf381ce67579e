/*
 * Two-valued recipe choice: Multi = 0 and Mono = 1.
 */
namespace Brinofen.Pvc.Parameter.Recipe
{
    public enum CdfType
    {
        Multi = 0,
        Mono = 1
    }
}
