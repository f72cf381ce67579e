/*
 * A recipe stored with the ctf extension that groups twelve measurement items in fixed slots.
 * Create adds them in a set order, and each named property reads its slot by index with an
 * as-cast. The order in Create and the indexes in the properties must therefore stay in step; a
 * slot holding the wrong type reads as null. The ToString helpers build short summaries from a
 * Measure label plus the slot's Duration and DataPoints.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    [DefaultExtesion("ctf")]
    public class RecipeCtfParameter : IRecipe
    {
        #region Properties

        public RecipeCtfItem Q1
        {
            get { return this[0] as RecipeCtfItem; }
        }

        public RecipeCtfItem Q2
        {
            get { return this[1] as RecipeCtfItem; }
        }

        /// <summary>
        /// Q3L is slot 2 and Q3H is slot 3, matching the order in which Create adds the two
        /// Quadrant 3 items.
        /// </summary>
        public RecipeCtfItem Q3L
        {
            get { return this[2] as RecipeCtfItem; }
        }

        public RecipeCtfItem Q3H
        {
            get { return this[3] as RecipeCtfItem; }
        }

        public GRRecipeCtfItem ResGFront
        {
            get { return this[4] as GRRecipeCtfItem; }
        }

        public GRRecipeCtfItem ResGRear
        {
            get { return this[5] as GRRecipeCtfItem; }
        }

        public GRRecipeCtfItem ResCFront
        {
            get { return this[6] as GRRecipeCtfItem; }
        }

        public GRRecipeCtfItem ResCRear
        {
            get { return this[7] as GRRecipeCtfItem; }
        }

        public ResSettingRecipeCtfItem ResSetting
        {
            get { return this[8] as ResSettingRecipeCtfItem; }
        }

        public RecipeHystereticParameterItem Q1SpacialMeaure
        {
            get { return this[9] as RecipeHystereticParameterItem; }
        }

        public RecipeHystereticParameterItem Q3HSpacialMeaure
        {
            get { return this[10] as RecipeHystereticParameterItem; }
        }

        /// <summary>
        /// Slot 11 holds a plain RecipeCtfItem, not a SunsVocRecipeCtfItem, so SunsVoc offers the
        /// same fields as Q1.
        /// </summary>
        public RecipeCtfItem SunsVoc
        {
            get { return this[11] as RecipeCtfItem; }
        }

        /// <summary>
        /// Reads through Q1, so it throws NullReferenceException if slot 0 does not hold a
        /// RecipeCtfItem.
        /// </summary>
        public string FlashConfig => Q1.FlashConfig;

        #endregion Properties

        public RecipeCtfParameter()
        {
        }

        /// <summary>
        /// Each RecipeCtfItem starts with its constructor defaults (250 points, duration 10) and
        /// then gets FlashConfig "FcfDefault"; the other slots use their own constructors.
        /// </summary>
        public override void Create()
        {
            this.Add(new RecipeCtfItem { FlashConfig = "FcfDefault" });
            this.Add(new RecipeCtfItem { FlashConfig = "FcfDefault" });

            /*Quadrant 3*/
            this.Add(new RecipeCtfItem { FlashConfig = "FcfDefault" });
            this.Add(new RecipeCtfItem { FlashConfig = "FcfDefault" });

            this.Add(new GRRecipeCtfItem());
            this.Add(new GRRecipeCtfItem());
            this.Add(new GRRecipeCtfItem());
            this.Add(new GRRecipeCtfItem());
            this.Add(new ResSettingRecipeCtfItem());
            this.Add(new RecipeHystereticParameterItem());
            this.Add(new RecipeHystereticParameterItem());
            this.Add(new RecipeCtfItem { FlashConfig = "FcfDefault" });
        }

        public string Q1ToString()
        {
            // The label comes from the fixed Measure value, not from Q1.Measure. With a default Q1
            // this gives that label followed by " 10ms,250points".
            return $"{Measure.Light_Meausurement} {Q1.Duration}ms,{Q1.DataPoints}points";
        }

        public string Q2ToString()
        {
            return $"{Measure.Dark_Reverse} {Q2.Duration}ms,{Q2.DataPoints}points";
        }

        public string Q3HToString()
        {
            return $"{Measure.Dark_Forward_H} {Q3H.Duration}ms,{Q3H.DataPoints}points";
        }

        public string Q3LToString()
        {
            return $"{Measure.Dark_Forward_L} {Q3L.Duration}ms,{Q3L.DataPoints}points";
        }

        /// <summary>
        /// The resistance summaries read Duration and DataPoints from the GRRecipeCtfItem slots 4
        /// to 7, so their numbers come from that type.
        /// </summary>
        public string ResGFrontToString()
        {
            return $"{Measure.ResGridFront} {ResGFront.Duration}ms,{ResGFront.DataPoints}points";
        }

        public string ResGRearToString()
        {
            return $"{Measure.ResGridRear} {ResGRear.Duration}ms,{ResGRear.DataPoints}points";
        }

        public string ResCFrontToString()
        {
            return $"{Measure.ResContactFront} {ResCFront.Duration}ms,{ResCFront.DataPoints}points";
        }

        public string ResCRearToString()
        {
            return $"{Measure.ResContactRear} {ResCRear.Duration}ms,{ResCRear.DataPoints}points";
        }
    }
}
