/*
 * Defines a recipe whose Create adds no items. Its indexer returns each entry typed as a
 * RecipeKaf2ParameterItem, or null for an entry of another type.
 */
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    [DefaultExtesion("kaf2")]
    public class RecipeKaf2Parameter : IRecipe
    {
        public RecipeKaf2ParameterItem this[int index] => base[index] as RecipeKaf2ParameterItem;
        public RecipeKaf2ParameterItem CellData => this[0];
        public override void Create()
        { 
        }
    }
}
