/*
 * Creates the default GR result view settings: Create adds six named items to the file parameter
 * and then calls Reset on each.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Result
{
    [AutoCreate]
    public class GRResultViewSettingParameter : IFileParameter
    {
        public GRResultViewSettingParameterItem this[int index] => base[index] as GRResultViewSettingParameterItem;

        public override void Create()
        {
            Add(new GRResultViewSettingParameterItem { Name = "View1" });
            Add(new GRResultViewSettingParameterItem { Name = "View2" });
            Add(new GRResultViewSettingParameterItem { Name = "View3" });
            // The names View1 to View3 repeat, so items 0 and 3, 1 and 4, and 2 and 5 share a name
            // and only the index tells them apart.
            Add(new GRResultViewSettingParameterItem { Name = "View1" });
            Add(new GRResultViewSettingParameterItem { Name = "View2" });
            Add(new GRResultViewSettingParameterItem { Name = "View3" });

            foreach (GRResultViewSettingParameterItem item in this)
                item.Reset();
        }
    }
}
