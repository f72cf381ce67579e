/*
 * Keeps the serial measurement settings as one item with a double CycleTime, an integer BatchTime
 * and an integer Count, held in a file-backed parameter whose Create supplies the default item.
 * Each setter goes through SetField, so every change raises a property notification. Count is
 * excluded from XML serialization, so it is not stored with the other two values.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.Batch
{
    public class SerialMeasurementParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private int _count;

        private double _cycleTime;
        private int _batchTime;

        [DisplayName("CycleTime")]
        [Description("CycleTime")]
        public double CycleTime
        {
            get { return _cycleTime; }
            set { SetField(ref _cycleTime, value, "CycleTime"); }
        }

        [DisplayName("BatchTime")]
        [Description("BatchTime")]
        public int BatchTime
        {
            get { return _batchTime; }
            set { SetField(ref _batchTime, value, "BatchTime"); }
        }

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing or reading Count, so its value does not
        /// survive a round trip through XmlSerializer.
        /// </summary>
        [XmlIgnore]
        [DisplayName("Count")]
        [Description("Count")]
        public int Count
        {
            get { return _count; }
            set { SetField(ref _count, value, "Count"); }
        }

        public SerialMeasurementParameterItem()
            : base()
        {
            _cycleTime = 0;
            _batchTime = 0;
            _count = 0;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so all three fields come from
        /// other through Copy.
        /// </summary>
        public SerialMeasurementParameterItem(SerialMeasurementParameterItem other)
        {
            Copy(other);
        }

        /// <summary>
        /// All fields are value types, so the shallow MemberwiseClone already gives a copy
        /// independent of the original.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
            // A null or wrong-typed argument makes s null, and the next line then throws
            // NullReferenceException.
            var s = other as SerialMeasurementParameterItem;
            CycleTime = s.CycleTime;
            BatchTime = s.BatchTime;
            Count = s.Count;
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

    [AutoCreate]
    public class SerialMeasurementParameter : IFileParameter
    {
        public SerialMeasurementParameterItem this[int index]
        {
            get { return base[index] as SerialMeasurementParameterItem; }
        }

        public SerialMeasurementParameter()
            : base()
        {
        }

        public override void Create()
        {
            this.Add(new SerialMeasurementParameterItem()
            {
                CycleTime = 1,
                BatchTime = 2,
                Count = 0
            });
        }
    }
}
