/*
 * Extends Resistance<Boolean> with an Activecount integer. Its setter stores the value and calls
 * OnPropertyChanged on every assignment, even when the value is unchanged.
 */
using System;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public class ResSettingRecipeCtfItem : Resistance<Boolean>
    {
        private int _activecount;
        public int Activecount
        {
            get
            {
                return _activecount;
            }
            set
            {
                _activecount = value;
                OnPropertyChanged("Activecount");
            }
        }



    }


}
