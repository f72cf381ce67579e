/*
 * Holds eight double settings: error bounds, adaption bounds and step, a rated value with its time
 * point, and ND_Filter. Each setter passes the value and its property name to SetField. All eight
 * start at 0 because the constructor sets nothing. Nothing here checks that a minimum lies below
 * its maximum or that the step is positive, so values are stored exactly as given.
 */
using System;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Common.Extension;
namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeInsolationItem : NotifyPropertyChanged, IParameterItem
    {
        public RecipeInsolationItem()
        {

        }

        private double _errorMinValue;
        private double _errorMaxValue;
        private double _adaptionMinValue;
        private double _adaptionMaxValue;
        private double _adaptionStep;
        private double _ratedValue;
        private double _ratedValueTimePoint;
        private double _ND_Filter;

        public double ErrorMinValue
        {
            get { return _errorMinValue; }
            set
            {
                SetField(ref _errorMinValue, value, "ErrorMinValue");
            }
        }
        public double ErrorMaxValue
        {
            get { return _errorMaxValue; }
            set
            {
                SetField(ref _errorMaxValue, value, "ErrorMaxValue");
            }
        }
        public double AdaptionMinValue
        {
            get { return _adaptionMinValue; }
            set
            {
                SetField(ref _adaptionMinValue, value, "AdaptionMinValue");
            }
        }
        public double AdaptionMaxValue
        {
            get { return _adaptionMaxValue; }
            set
            {
                SetField(ref _adaptionMaxValue, value, "AdaptionMaxValue");
            }
        }
        public double RatedValue
        {
            get { return _ratedValue; }
            set
            {
                SetField(ref _ratedValue, value, "RatedValue");
            }
        }
        public double RatedValueTimePoint
        {
            get { return _ratedValueTimePoint; }
            set
            {
                SetField(ref _ratedValueTimePoint, value, "RatedValueTimePoint");
            }
        }
        public double ND_Filter
        {
            get { return _ND_Filter; }
            set
            {
                SetField(ref _ND_Filter, value, "ND_Filter");
            }
        }
        public double AdaptionStep
        {
            get { return _adaptionStep; }
            set
            {
                SetField(ref _adaptionStep, value, "AdaptionStep");
            }
        }







        /// <summary>
        /// This is a shallow copy. Every field declared here is a double, so the clone and the
        /// original share no mutable state through these fields.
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
        /// The explicit cast throws InvalidCastException when other is a different item type. The
        /// values are then transferred by the generic Copy extension.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeInsolationItem>((RecipeInsolationItem)other);
        }

        public void Reset()
        {
            throw new NotImplementedException();
        }


    }
}
