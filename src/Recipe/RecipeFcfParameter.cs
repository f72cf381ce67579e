/*
 * Defines a recipe that Create fills with thirteen items in a fixed order, some of them given
 * starting values. Each item is exposed through a typed accessor bound to its position.
 */
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    [DefaultExtesion("fcf")]
    public class RecipeFcfParameter : IRecipe
    {
        /// <summary>
        /// Each accessor reads a fixed index and uses as, so it returns null when that slot holds a
        /// different type. Indices 0 to 12 follow the sequence of Add calls in Create. Reordering,
        /// inserting or removing an Add there therefore requires shifting the indices here.
        /// </summary>
        public RecipeFcfParameterItem CellData => this[0] as RecipeFcfParameterItem;
        public RecipeFcfCommonItem Common => this[1] as RecipeFcfCommonItem;
        public RecipeFcfGeneralItem General => this[2] as RecipeFcfGeneralItem;
        public RecipePlateauDataItem Plateau => this[3] as RecipePlateauDataItem;
        public RecipeRampDataItem Ramp => this[4] as RecipeRampDataItem;
        public RecipeStepDataItem Step => this[5] as RecipeStepDataItem;
        public RecipeDoubleStepDataItem DoubleStep => this[6] as RecipeDoubleStepDataItem;
        public RecipeMultiStepDataItem MultiStep => this[7] as RecipeMultiStepDataItem;
        public RecipeRectangularDataItem Rectangular => this[8] as RecipeRectangularDataItem;
        public RecipeExponentialDecayDataItem ExponentialDecay => this[9] as RecipeExponentialDecayDataItem;
        public RecipeInsolationItem Insolation => this[10] as RecipeInsolationItem;
        public RecipeFlashTubeItem FlashTube => this[11] as RecipeFlashTubeItem;
        public RecipeAdaptedItem AdaptedItem => this[12] as RecipeAdaptedItem;
        public override void Create()
        {
            Add(new RecipeFcfParameterItem());

            // Only the common, general, plateau and adapted items receive starting values here.
            // The other nine rely on their own constructors.
            Add(new RecipeFcfCommonItem() { TargetLoadVoltageA = 300, MinLoadVoltage = 180, MaxLoadVoltage = 350 });
            Add(new RecipeFcfGeneralItem() { FlasherType = "test", Comment = "test", FlashDuration = 60, ProfileType = ProfileTypeEnum.Plateau });

            Add(new RecipePlateauDataItem() { StartPercent = 100});
            Add(new RecipeRampDataItem());

            Add(new RecipeStepDataItem());

            Add(new RecipeDoubleStepDataItem());
            Add(new RecipeMultiStepDataItem());
            Add(new RecipeRectangularDataItem());
            Add(new RecipeExponentialDecayDataItem());
            Add(new RecipeInsolationItem());
            Add(new RecipeFlashTubeItem());
            Add(new RecipeAdaptedItem() { FeedbackCellVoltageMv = 27000 });
        }
    }
}
