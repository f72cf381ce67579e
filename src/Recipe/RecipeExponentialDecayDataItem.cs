/*
 * Holds three double parameters, Niveau, DecayConstant and TransientTime. Each is routed through
 * SetField with its property name. The constructor sets nothing, so all three start at 0. Clone
 * makes a shallow copy, and Copy casts the other item and passes it to the generic Copy extension.
 */
using System;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Common.Extension;


namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeExponentialDecayDataItem : NotifyPropertyChanged, IParameterItem
    {
        public RecipeExponentialDecayDataItem()
        {
        }

        private double _niveau;
        private double _decayConstant;
        private double _transientTime;


        public double Niveau
        {
            get { return _niveau; }
            set
            {
                SetField(ref _niveau, value, "Niveau");
            }
        }
        public double DecayConstant
        {
            get { return _decayConstant; }
            set
            {
                SetField(ref _decayConstant, value, "DecayConstant");
            }
        }
        public double TransientTime
        {
            get { return _transientTime; }
            set
            {
                SetField(ref _transientTime, value, "TransientTime");
            }
        }






        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when other is a different item type.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeExponentialDecayDataItem>((RecipeExponentialDecayDataItem)other);
        }

        public void Reset()
        {
            throw new NotImplementedException();
        }


    }


}
