/*
 * Holds four double settings: a higher and a lower level, and the durations of the level and of
 * the ramp. Each is routed through SetField with its property name. The empty constructor leaves
 * all four at 0. Nothing here checks that the higher level exceeds the lower or that the durations
 * are positive.
 */
using System;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Common.Extension;
namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeRectangularDataItem : NotifyPropertyChanged, IParameterItem
    {
        public RecipeRectangularDataItem()
        {
        }

        private double _niveauHigher;
        private double _niveauLower;
        private double _durationNiveau;
        private double _durationRamp;
        public double NiveauHigher
        {
            get { return _niveauHigher; }
            set
            {
                SetField(ref _niveauHigher, value, "NiveauHigher");
            }
        }
        public double NiveauLower
        {
            get { return _niveauLower; }
            set
            {
                SetField(ref _niveauLower, value, "NiveauLower");
            }
        }
        public double DurationNiveau
        {
            get { return _durationNiveau; }
            set
            {
                SetField(ref _durationNiveau, value, "DurationNiveau");
            }
        }
        public double DurationRamp
        {
            get { return _durationRamp; }
            set
            {
                SetField(ref _durationRamp, value, "DurationRamp");
            }
        }





        /// <summary>
        /// This is a shallow copy. With only double fields declared here, the clone and the
        /// original share no state through them.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException for a different item type, before the
        /// generic Copy extension moves the values.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeRectangularDataItem>((RecipeRectangularDataItem)other);
        }

        public void Reset()
        {
            throw new NotImplementedException();
        }


    }
}
