/*
 * Holds system information values: VersionNo, SerialNo, OS and WorkPath as strings, and
 * HardwareRunTime, Adcbits, ChannelNumber and WorkStatus as doubles. Each property stores into its
 * own field through SetField with its name. Copy is empty, so the copy constructor gives a new
 * item with null strings and zero numbers, not the source's values. Clone, a shallow copy, is the
 * member that actually duplicates an item.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class SystemInfoParameterItem : NotifyPropertyChanged, IParameterItem
    {
        public string VersionNo
        {
            get { return _versionNo; }
            set { SetField(ref _versionNo, value, "VersionNo"); }
        }

        public string SerialNo
        {
            get { return _serialNo; }
            set { SetField(ref _serialNo, value, "SerialNo"); }
        }

        public double HardwareRunTime
        {
            get { return _hardwareRunTime; }
            set { SetField(ref _hardwareRunTime, value, "HardwareRunTime"); }
        }

        public double Adcbits
        {
            get { return _adcbits; }
            set { SetField(ref _adcbits, value, "Adcbits"); }
        }

        public double ChannelNumber
        {
            get { return _channelNumber; }
            set { SetField(ref _channelNumber, value, "ChannelNumber"); }
        }
        public double WorkStatus
        {
            get { return _workStatus; }
            set { SetField(ref _workStatus, value, "WorkStatus"); }
        }


        public string OS
        {
            get { return _os; }
            set { SetField(ref _os, value, "OS"); }
        }
        public string WorkPath
        {
            get { return _workPath; }
            set { SetField(ref _workPath, value, "WorkPath"); }
        }

        public SystemInfoParameterItem()
        {

        }

        public SystemInfoParameterItem(SystemInfoParameterItem other)
        {
            // Copy is empty, so every field keeps its default: null for strings, 0 for doubles.
            Copy(other);
        }

        public IParameterItem Clone()
        {
            // All fields are strings or doubles, so the shallow copy shares nothing that can
            // change in place.
            return MemberwiseClone() as IParameterItem;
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

        private string _versionNo;
        private string _serialNo;
        private double _hardwareRunTime;
        private double _adcbits;
        private double _channelNumber;
        private double _workStatus;
        private string _os;
        private string _workPath;
    }
}
