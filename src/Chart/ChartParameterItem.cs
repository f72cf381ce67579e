using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.ComponentModel;

namespace Brinofen.Pvc.Parameter.Chart
{
    public class ChartParameterItem : NotifyPropertyChanged, IParameterItem
    {
        #region Properties

        private double _uraw;
        private double _iraw;
        private double _eraw;

        private double _uflt;
        private double _iflt;
        private double _eflt;

        private double _ucor;
        private double _icor;
        private double _ecor;

        /// <summary>
        /// The unit is written inside the display name in double brackets after the name, for
        /// example "Uraw [[V]]", so anything that reads the attribute gets the name and unit
        /// together.
        /// </summary>
        [DisplayName(@"Uraw [[V]]")]
        [Description("设置Uraw说明")]
        public double Uraw
        {
            get => _uraw;
            set => SetField(ref _uraw, value);
        }

        [DisplayName(@"Iraw [[A]]")]
        [Description("设置Iraw说明")]
        public double Iraw
        {
            get => _iraw;
            set => SetField(ref _iraw, value);
        }

        [DisplayName(@"Eraw [[mV]]")]
        [Description("设置Eraw说明")]
        public double Eraw
        {
            get => _eraw;
            set => SetField(ref _eraw, value);
        }

        [DisplayName(@"Uflt [[V]]")]
        [Description("设置Pmpp说明")]
        public double Uflt
        {
            get => _uflt;
            set => SetField(ref _uflt, value);
        }

        [DisplayName(@"Iflt [[A]]")]
        [Description("设置FF说明")]
        public double Iflt
        {
            get => _iflt;
            set => SetField(ref _iflt, value);
        }

        [DisplayName(@"Eflt [[mV]]")]
        [Description("设置Eflt说明")]
        public double Eflt
        {
            get => _eflt;
            set => SetField(ref _eflt, value);
        }

        [DisplayName(@"Ucor [[V]]")]
        [Description("设置Ucor说明")]
        public double Ucor
        {
            get => _ucor;
            set => SetField(ref _ucor, value);
        }

        [DisplayName(@"Icor[[A]]")]
        [Description("设置Icor说明")]
        public double Icor
        {
            get => _icor;
            set => SetField(ref _icor, value);
        }

        [DisplayName(@"Ecor [[W/m2]]")]
        [Description("设置Ecor说明")]
        public double Ecor
        {
            get => _ecor;
            set => SetField(ref _ecor, value);
        }

        #endregion

        public ChartParameterItem()
        {

        }

        public IParameterItem Clone()
        {
            // All nine fields are doubles, which are value types, so the memberwise copy gives the
            // clone values of its own; later setters on either object do not affect the other.
            return this.MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            // Always reports that there is no match and leaves results null, so callers must check
            // results for null before using it.
            results = null;
            return false;
        }

        /// <summary>
        /// Copy and Reset have empty bodies, so the values of other are never taken over and a
        /// reset keeps the current values.
        /// </summary>
        public void Copy(IParameterItem other)
        {
        }

        public void Reset()
        {
        }
    }
}
