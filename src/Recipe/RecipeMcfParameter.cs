/*
 * Defines a recipe whose Create adds one monitor cell item. MonitorCell reads it back at index 0
 * as a typed reference, or null if another type sits there.
 */
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    [DefaultExtesion("mcf")]
    public class RecipeMcfParameter : IRecipe
    {

        public RecipeMcfMonitorCellItem MonitorCell => this[0] as RecipeMcfMonitorCellItem;
        public override void Create()
        {
            Add(new RecipeMcfMonitorCellItem());
        }
    }

}
