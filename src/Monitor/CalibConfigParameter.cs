/*
 * Holds one set of calibration run settings: NumberOf counts for warm-up, calibration, adaption
 * and test flashes, an AdaptionInsolLimit, a FlashDelayTime, and four switches for the warm-up,
 * adaption and test steps and the test-limit check. The file-backed CalibConfigParameter creates a
 * single item whose fields all keep their defaults. Each setter raises a change notification
 * through SetField.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System.ComponentModel;

namespace Brinofen.Pvc.Parameter.Monitor
{
    /// <summary>
    /// The parameterless constructor sets nothing, so a new item has every count and time at 0 and
    /// every switch false.
    /// </summary>
    public class CalibConfigParameterParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private int _numberOfWarmUpFlashes;
        private int _numberOfCalibFlashes;

        private int _numberOfAdaptionFlashes;
        private double _adaptionInsolLimit;

        private int _numberOfTestFlashes;
        private double _flashDelayTime;

        private bool _useWarmUpFlashes;
        private bool _useAdaptionFlashes;
        private bool _useTestMeasurement;
        private bool _checkTestLimits;

        [DisplayName("NumberOfWarmUpFlashes")]
        public int NumberOfWarmUpFlashes
        {
            get { return _numberOfWarmUpFlashes; }
            set { SetField(ref _numberOfWarmUpFlashes, value, "NumberOfWarmUpFlashes"); }
        }

        [DisplayName("NumberOfCalibFlashes")]
        public int NumberOfCalibFlashes
        {
            get { return _numberOfCalibFlashes; }
            set { SetField(ref _numberOfCalibFlashes, value, "NumberOfCalibFlashes"); }
        }

        [DisplayName("NumberOfAdaptionFlashes")]
        public int NumberOfAdaptionFlashes
        {
            get { return _numberOfAdaptionFlashes; }
            set { SetField(ref _numberOfAdaptionFlashes, value, "NumberOfAdaptionFlashes"); }
        }

        [DisplayName("AdaptionInsolLimit")]
        public double AdaptionInsolLimit
        {
            get { return _adaptionInsolLimit; }
            set { SetField(ref _adaptionInsolLimit, value, "AdaptionInsolLimit"); }
        }

        [DisplayName("NumberOfTestFlashes")]
        public int NumberOfTestFlashes
        {
            get { return _numberOfTestFlashes; }
            set { SetField(ref _numberOfTestFlashes, value, "NumberOfTestFlashes"); }
        }

        [DisplayName("FlashDelayTime")]
        public double FlashDelayTime
        {
            get { return _flashDelayTime; }
            set { SetField(ref _flashDelayTime, value, "FlashDelayTime"); }
        }

        [DisplayName("UseWarmUpFlashes")]
        public bool UseWarmUpFlashes
        {
            get { return _useWarmUpFlashes; }
            set { SetField(ref _useWarmUpFlashes, value, "UseWarmUpFlashes"); }
        }

        [DisplayName("UseAdaptionFlashes")]
        public bool UseAdaptionFlashes
        {
            get { return _useAdaptionFlashes; }
            set { SetField(ref _useAdaptionFlashes, value, "UseAdaptionFlashes"); }
        }

        [DisplayName("UseTestMeasurement")]
        public bool UseTestMeasurement
        {
            get { return _useTestMeasurement; }
            set { SetField(ref _useTestMeasurement, value, "UseTestMeasurement"); }
        }

        [DisplayName("CheckTestLimits")]
        public bool CheckTestLimits
        {
            get { return _checkTestLimits; }
            set { SetField(ref _checkTestLimits, value, "CheckTestLimits"); }
        }

        public CalibConfigParameterParameterItem()
        { }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so its values are whatever
        /// Copy takes from other.
        /// </summary>
        public CalibConfigParameterParameterItem(CalibConfigParameterParameterItem other)
        {
            Copy(other);
        }

        /// <summary>
        /// All ten fields are value types, so MemberwiseClone gives a clone independent of the
        /// original.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
            // The explicit cast throws InvalidCastException for another IParameterItem type.
            // Unlike CalibCellDataParameterItem.Copy, there is no check for copying onto itself.
            ReflectionExtension.Copy<CalibConfigParameterParameterItem>(this, (CalibConfigParameterParameterItem)other);
        }

        /// <summary>
        /// Always returns false with null results, so this item never reports any comparison
        /// detail.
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
        /// Returns an empty string rather than the type name that object.ToString would give.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }

    [AutoCreate]
    public class CalibConfigParameter : IFileParameter
    {
        public CalibConfigParameterParameterItem this[int index]
        {
            get { return base[index] as CalibConfigParameterParameterItem; }
        }

        public CalibConfigParameter()
            : base()
        { }
        /// <summary>
        /// The default file holds one item with all flash counts 0 and all switches off, and
        /// this[0] returns that item.
        /// </summary>
        public override void Create()
        {
            this.Add(new CalibConfigParameterParameterItem());
        }
    }
}
