/*
 * A cell-description recipe stored with the cdf extension. Create fills it with one
 * RecipeCdfCellDataItem, which CellData then reads back from index 0.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    [DefaultExtesion("cdf")]
    public class RecipeCdfParameter : IRecipe
    {
        public RecipeCdfCellDataItem CellData
        {
            get { return this[0] as RecipeCdfCellDataItem; }
        }

        public RecipeCdfParameter()
        {
        }

        public override void Create()
        {
            // The item's constructor runs first; these setters then override the channels (3 and
            // 1), the area and the IEC60891A coefficients.
            this.Add(new RecipeCdfCellDataItem
            {
                IEC60891A_Tku = 0.0020,
                IEC60891A_Tki = 0.0045,
                Busbar = 0.090,
                CellParamArea = 25.2,
                TcellChannel = 3,
                Tcell = 25.0,
                TmcellChannel = 1,
                Tmonicell = 25.0,
                CellTempSlope = 1.2,
                CellTempOffset = -5.2
            });
        }
    }
}
