/*
 * Four options, Monofacial or Bifacial each with an _Hy variant, valued 0 to 3.
 */
namespace Brinofen.Pvc.Parameter.Recipe
{
    public enum CtfType
    {
        Monofacial = 0,
        Monofacial_Hy = 1,
        Bifacial = 2,
        Bifacial_Hy = 3
    }
}
