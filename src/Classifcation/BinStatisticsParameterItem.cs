/*
 * Holds one named row of bin statistics, a Gesamt total and three Aktuell values, each set through
 * SetField and labelled with DisplayName; Clone makes a field-by-field copy with MemberwiseClone.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.ComponentModel;

namespace Brinofen.Pvc.Parameter.Classifcation
{
    public class BinStatisticsParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private string _name;
        private double _gesamt;
        private double _aktuell;
        private double _aktuell1;

        private double _aktuell2;
        [DisplayName("Name")]
        public string Name
        {
            get => _name;
            set => SetField(ref this._name, value, nameof(Name));
        }
        [DisplayName("Gesamt")]
        public double Gesamt
        {
            get => _gesamt;
            set => SetField(ref this._gesamt, value, nameof(Gesamt));
        }
        [DisplayName("Aktuell")]
        public double Aktuell
        {
            get => _aktuell;
            set => SetField(ref this._aktuell, value, nameof(Aktuell));
        }
        /// <summary>
        /// Aktuell, Aktuell1 and Aktuell2 all carry the display name "Aktuell", so only the
        /// property name tells them apart.
        /// </summary>
        [DisplayName("Aktuell")]
        public double Aktuell1
        {
            get => _aktuell1;
            set => SetField(ref this._aktuell1, value, nameof(Aktuell1));
        }
        [DisplayName("Aktuell")]
        public double Aktuell2
        {
            get => _aktuell2;
            set => SetField(ref this._aktuell2, value, nameof(Aktuell2));
        }
        /// <summary>
        /// Starts Gesamt at 10 and the three Aktuell values at 20, with Name left null.
        /// </summary>
        public BinStatisticsParameterItem()
        {
            Gesamt = 10;
            Aktuell = 20;
            Aktuell1 = 20;
            Aktuell2 = 20;
        }


        /// <summary>
        /// Does not chain to the parameterless constructor, so those starting values are not
        /// applied here.
        /// </summary>
        public BinStatisticsParameterItem(BinStatisticsParameterItem other)
        {
            Copy(other);
        }

        public IParameterItem Clone()
        {
            return this.MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {

        }
    }
}
