/*
 * Holds six temperature values in memory as one TemperatureParameterItem, which
 * TemperatureParameter.Create makes available as Current. The item's defaults come from its
 * constructor, Temperature1 at 80 and the other five at 27.5, and Copy brings all six values over
 * from another item through the property setters.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Result
{
    public class TemperatureParameterItem : NotifyPropertyChanged, IParameterItem
    {
        public double Temperature1
        {
            get { return _temperature1; }
            set { SetField(ref _temperature1, value); }
        }

        public double Temperature2
        {
            get { return _temperature2; }
            set { SetField(ref _temperature2, value); }
        }

        public double Temperature3
        {
            get { return _temperature3; }
            set { SetField(ref _temperature3, value); }
        }

        public double Temperature4
        {
            get { return _temperature4; }
            set { SetField(ref _temperature4, value); }
        }

        public double Temperature5
        {
            get { return _temperature5; }
            set { SetField(ref _temperature5, value); }
        }

        public double Temperature6
        {
            get { return _temperature6; }
            set { SetField(ref _temperature6, value); }
        }

        #region IParameterItem成员

        public TemperatureParameterItem()
        {
            _temperature1 = 80;
            _temperature2 = 27.5;
            _temperature3 = 27.5;
            _temperature4 = 27.5;
            _temperature5 = 27.5;
            _temperature6 = 27.5;
        }

        public IParameterItem Clone()
        {
            // MemberwiseClone copies the six doubles by value, so changing a temperature on the
            // clone does not touch the original.
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
            // The as cast yields null for null or for another item type, and the next line then
            // throws NullReferenceException.
            TemperatureParameterItem item = other as TemperatureParameterItem;

            // Assigns through the setters, so SetField runs for each of the six values in order
            // Temperature1 to Temperature6.
            Temperature1 = item.Temperature1;
            Temperature2 = item.Temperature2;
            Temperature3 = item.Temperature3;
            Temperature4 = item.Temperature4;
            Temperature5 = item.Temperature5;
            Temperature6 = item.Temperature6;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// Leaves all six values as they are; only the constructor sets the defaults, so getting
        /// them back means creating a new item.
        /// </summary>
        public void Reset()
        {
            
        }

        #endregion

        private double _temperature1;
        private double _temperature2;
        private double _temperature3;
        private double _temperature4;
        private double _temperature5;
        private double _temperature6;
    }

    [AutoCreate]
    public class TemperatureParameter : IMemoryParameter
    {
        public TemperatureParameterItem Current
        {
            get { return _current; }
            set { _current = value; }
        }

        public override void Create()
        {
            _current = new TemperatureParameterItem();
        }

        private TemperatureParameterItem _current;
    }
}
