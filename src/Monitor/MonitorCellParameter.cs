/*
 * Describes the front and rear monitor cells: each item carries a temperature, an input channel,
 * two temperature coefficients, an output voltage, a serial number, a name and a comment. Two
 * collections, MonitorCellParameter and MonitorCellParameterB, share this item type and seed the
 * same two defaults, Front at position 0 and Rear at position 1. Items can be copied field by
 * field through ReflectionExtension.Copy, shallow-cloned, or rendered as a one-line summary.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System.ComponentModel;

namespace Brinofen.Pvc.Parameter.Monitor
{
    public class MonitorCellParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private double _temperature;
        [DisplayName("Temperature")]
        public double Temperature
        {
            get
            {
                return _temperature;
            }
            set
            {
                SetField(ref _temperature, value);
            }
        }

        private MonitorCellInputChannel _inputChannel;
        [DisplayName("InputChannel")]
        public MonitorCellInputChannel InputChannel
        {
            get
            {
                return _inputChannel;
            }
            set
            {
                SetField(ref _inputChannel, value);
            }
        }

        private double _tki;
        [DisplayName("Tki")]
        public double Tki
        {
            get { return _tki; }
            set { SetField(ref _tki, value); }
        }


        private double _tkiNearIr;
        [DisplayName("TkiNearIr")]
        public double TkiNearIr
        {
            get { return _tkiNearIr; }
            set { SetField(ref _tkiNearIr, value); }
        }

        private string _name;
        [DisplayName("Name")]
        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        private string _comment;
        [DisplayName("Comment")]
        public string Comment
        {
            get { return _comment; }
            set { SetField(ref _comment, value); }
        }


        private double _outputVoltage;
        [DisplayName("OutputVoltage")]
        public double OutputVoltage
        {
            get { return _outputVoltage; }
            set { SetField(ref _outputVoltage, value); }
        }

        private double _serialNumber;
        [DisplayName("SerialNumber")]
        public double SerialNumber
        {
            get { return _serialNumber; }
            set { SetField(ref _serialNumber, value); }
        }

        /// <summary>
        /// Name and comment start as empty strings rather than null, while every numeric field
        /// starts at zero.
        /// </summary>
        public MonitorCellParameterItem()
        {
            _name = "";
            _comment = "";
        }

        public MonitorCellParameterItem(MonitorCellParameterItem other)
        {
            Copy(other);
        }


        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when other is a different IParameterItem
        /// type.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            ReflectionExtension.Copy(this, (MonitorCellParameterItem)other);
        }

        /// <summary>
        /// Reports every comparison as unequal and leaves results null.
        /// </summary>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Numbers use the current culture's format, so with Tki 0.038 and other numbers at zero
        /// the text reads like "&lt;channel&gt;, Tki = 0.038, SN = 0, OV = 0", with a comma as
        /// decimal separator in cultures that use one.
        /// </summary>
        public override string ToString()
        {
            return _inputChannel.ToString() + ", Tki = " + _tki.ToString() + ", SN = " + _serialNumber.ToString() + ", OV = " + _outputVoltage.ToString();
        }
    }

    [AutoCreate]
    public class MonitorCellParameter : IFileParameter
    {
        /// <summary>
        /// Front and Rear depend on Create adding Front first and Rear second.
        /// </summary>
        public MonitorCellParameterItem Front { get { return this[0]; } }

        public MonitorCellParameterItem Rear { get { return this[1]; } }

        public MonitorCellParameterItem this[int index] { get { return base[index] as MonitorCellParameterItem; } }

        /// <summary>
        /// Appends without clearing, seeding Temperature 10 for Front and 20 for Rear with a Tki of
        /// 0.038 each; all other fields keep their zero or empty defaults.
        /// </summary>
        public override void Create()
        {
            Add(new MonitorCellParameterItem() { Temperature = 10, Tki = 0.038, Name = "Front", Comment = "Front" });
            Add(new MonitorCellParameterItem() { Temperature = 20, Tki = 0.038, Name = "Rear", Comment = "Rear" });
        }
    }

    [AutoCreate]
    public class MonitorCellParameterB : IFileParameter
    {
        public MonitorCellParameterItem Front { get { return this[0]; } }

        public MonitorCellParameterItem Rear { get { return this[1]; } }

        public MonitorCellParameterItem this[int index] { get { return base[index] as MonitorCellParameterItem; } }

        /// <summary>
        /// Same two defaults as MonitorCellParameter, kept in a separate type.
        /// </summary>
        public override void Create()
        {
            Add(new MonitorCellParameterItem() { Temperature = 10, Tki = 0.038, Name = "Front", Comment = "Front" });
            Add(new MonitorCellParameterItem() { Temperature = 20, Tki = 0.038, Name = "Rear", Comment = "Rear" });
        }
    }
}
