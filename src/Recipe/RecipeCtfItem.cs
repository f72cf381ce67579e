/*
 * Holds the settings for one measurement pass of a recipe: which Measure it belongs to and whether
 * it is active, voltage and current scale limits, three voltage sweep ranges, resistance scale
 * limits, sampling (DataPoints over Duration), flash threshold and delay, hysteresis options and a
 * flash configuration name. Every property reads its field and writes through the inherited
 * SetField with a lambda naming the property. The exception is Split, which is computed from
 * Duration and DataPoints and kept out of XML serialization. RecipeCtfParameter creates several of
 * these, one per slot, and reads Duration and DataPoints back for its summary strings.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeCtfItem : NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// Identifies the measurement this item describes. Neither the constructor nor
        /// RecipeCtfParameter.Create sets it, so it stays at its type's default value.
        /// </summary>
        private Measure _measure;
        private bool _active;

        private double _uMinScale;
        private double _uMaxScale;

        private double _iMinScale;
        private double _iMaxScale;

        private double _uScaleLines;
        private double _uDecimal;

        private double _iScaleLines;
        private double _iDecimal;

        private double _xAxisPoints;
        private double _yAxisPoints;

        private double _xAxisInterval;
        private double _yAxisInterval;

        /// <summary>
        /// A separate minimum and maximum for a logarithmic current scale, independent of IMinScale
        /// and IMaxScale.
        /// </summary>
        private double _iLogMinScale;
        private double _iLogMaxScale;

        /// <summary>
        /// Three voltage sweep ranges, numbered 1 to 3; the pairs are separate fields and no code
        /// here checks that Min is below Max.
        /// </summary>
        private double _vSweepScaleMin1;
        private double _vSweepScaleMax1;
        private double _vSweepScaleMin2;
        private double _vSweepScaleMax2;
        private double _vSweepScaleMin3;
        private double _vSweepScaleMax3;

        /// <summary>
        /// DataPoints and Duration are ints that default to 250 and 10; Split divides the second by
        /// the first.
        /// </summary>
        private int _dataPoints;

        private int _duration;

        private double _rhScaleMin;
        private double _rhScaleMax;
        private double _rserScaleMin;
        private double _rserScaleMax;
        private double _flashThreshold;
        private double _delay;

        /// <summary>
        /// Using, HysCalibration and Active are independent flags; the constructor sets none of
        /// them, so all start false.
        /// </summary>
        private bool _using;

        private bool _hysCalibration;

        /// <summary>
        /// The hysteresis scan strings start as empty strings rather than null, so they read as
        /// non-null after construction unless a setter assigns null.
        /// </summary>
        private string _hysScans;
        private string _hysScansR;

        private int _yAxis;
        private int _xAxis;
        /// <summary>
        /// Flash configuration name. The constructor does not set it, so it is null unless
        /// assigned, as RecipeCtfParameter.Create does with "FcfDefault".
        /// </summary>
        private string _flashConfig;

        private double _uvld1;
        private double _uvld2;
        private double _urev1;
        private double _urev2;

        public Measure Measure
        {
            get { return _measure; }
            set { SetField(ref _measure, value, () => Measure); }
        }

        public bool Active
        {
            get { return _active; }
            set { SetField(ref _active, value, () => Active); }
        }

        /// <summary>
        /// UMinScale/UMaxScale and IMinScale/IMaxScale are plain stored limits, with no ordering
        /// check between minimum and maximum.
        /// </summary>
        public double UMinScale
        {
            get { return _uMinScale; }
            set { SetField(ref _uMinScale, value, () => UMinScale); }
        }

        public double UMaxScale
        {
            get { return _uMaxScale; }
            set { SetField(ref _uMaxScale, value, () => UMaxScale); }
        }

        public double UScaleLines
        {
            get { return _uScaleLines; }
            set { SetField(ref _uScaleLines, value, () => UScaleLines); }
        }

        public double UDecimal
        {
            get { return _uDecimal; }
            set { SetField(ref _uDecimal, value, () => UDecimal); }
        }

        public double IScaleLines
        {
            get { return _iScaleLines; }
            set { SetField(ref _iScaleLines, value, () => IScaleLines); }
        }

        public double IDecimal
        {
            get { return _iDecimal; }
            set { SetField(ref _iDecimal, value, () => IDecimal); }
        }

        public double IMinScale
        {
            get { return _iMinScale; }
            set { SetField(ref _iMinScale, value, () => IMinScale); }
        }

        public double IMaxScale
        {
            get { return _iMaxScale; }
            set { SetField(ref _iMaxScale, value, () => IMaxScale); }
        }

        public double ILogMinScale
        {
            get { return _iLogMinScale; }
            set { SetField(ref _iLogMinScale, value, () => ILogMinScale); }
        }

        public double ILogMaxScale
        {
            get { return _iLogMaxScale; }
            set { SetField(ref _iLogMaxScale, value, () => ILogMaxScale); }
        }

        public double XAxisPoints
        {
            get { return _xAxisPoints; }
            set { SetField(ref _xAxisPoints, value, () => XAxisPoints); }
        }

        public double YAxisPoints
        {
            get { return _yAxisPoints; }
            set { SetField(ref _yAxisPoints, value, () => YAxisPoints); }
        }

        public double XAxisInterval
        {
            get { return _xAxisInterval; }
            set { SetField(ref _xAxisInterval, value, () => XAxisInterval); }
        }

        public double YAxisInterval
        {
            get { return _yAxisInterval; }
            set { SetField(ref _yAxisInterval, value, () => YAxisInterval); }
        }

        public double VSweepScaleMin1
        {
            get { return _vSweepScaleMin1; }
            set { SetField(ref _vSweepScaleMin1, value, () => VSweepScaleMin1); }
        }

        public double VSweepScaleMax1
        {
            get { return _vSweepScaleMax1; }
            set { SetField(ref _vSweepScaleMax1, value, () => VSweepScaleMax1); }
        }

        public double VSweepScaleMin2
        {
            get { return _vSweepScaleMin2; }
            set { SetField(ref _vSweepScaleMin2, value, () => VSweepScaleMin2); }
        }

        public double VSweepScaleMax2
        {
            get { return _vSweepScaleMax2; }
            set { SetField(ref _vSweepScaleMax2, value, () => VSweepScaleMax2); }
        }

        public double VSweepScaleMin3
        {
            get { return _vSweepScaleMin3; }
            set { SetField(ref _vSweepScaleMin3, value, () => VSweepScaleMin3); }
        }

        public double VSweepScaleMax3
        {
            get { return _vSweepScaleMax3; }
            set { SetField(ref _vSweepScaleMax3, value, () => VSweepScaleMax3); }
        }

        public double RhScaleMin
        {
            get { return _rhScaleMin; }
            set { SetField(ref _rhScaleMin, value, () => RhScaleMin); }
        }

        public double RhScaleMax
        {
            get { return _rhScaleMax; }
            set { SetField(ref _rhScaleMax, value, () => RhScaleMax); }
        }

        public double RserScaleMin
        {
            get { return _rserScaleMin; }
            set { SetField(ref _rserScaleMin, value, () => RserScaleMin); }
        }

        public double RserScaleMax
        {
            get { return _rserScaleMax; }
            set { SetField(ref _rserScaleMax, value, () => RserScaleMax); }
        }

        public int DataPoints
        {
            get { return _dataPoints; }
            set { SetField(ref _dataPoints, value, () => DataPoints); }
        }

        public int Duration
        {
            get { return _duration; }
            set { SetField(ref _duration, value, () => Duration); }
        }

        /// <summary>
        /// Time per data point. The cast to double forces floating-point division, so the defaults
        /// give 10 / 250 = 0.04 instead of integer 0. With DataPoints 0 the result is an infinity,
        /// or NaN if Duration is also 0, rather than an exception. XmlIgnore keeps this derived
        /// value out of XML output.
        /// </summary>
        [XmlIgnore]
        public double Split { get => (double)_duration / _dataPoints; }

        public double FlashThreshold
        {
            get { return _flashThreshold; }
            set { SetField(ref _flashThreshold, value, () => FlashThreshold); }
        }

        public double Delay
        {
            get { return _delay; }
            set { SetField(ref _delay, value, () => Delay); }
        }

        /// <summary>
        /// Xaxis and Yaxis are int selectors, distinct from the double XAxisPoints/YAxisPoints and
        /// XAxisInterval/YAxisInterval; the constructor leaves both at 0.
        /// </summary>
        public int Xaxis
        {
            get { return _xAxis; }
            set { SetField(ref _xAxis, value, () => Xaxis); }
        }

        public int Yaxis
        {
            get { return _yAxis; }
            set { SetField(ref _yAxis, value, () => Yaxis); }
        }

        /// <summary>
        /// Two pairs of voltage values, stored as given; none of them take part in Split or any
        /// other computation in this class.
        /// </summary>
        public double Uvld1
        {
            get { return _uvld1; }
            set { SetField(ref _uvld1, value, () => Uvld1); }
        }

        public double Uvld2
        {
            get { return _uvld2; }
            set { SetField(ref _uvld2, value, () => Uvld2); }
        }

        public double Urev1
        {
            get { return _urev1; }
            set { SetField(ref _urev1, value, () => Urev1); }
        }

        public double Urev2
        {
            get { return _urev2; }
            set { SetField(ref _urev2, value, () => Urev2); }
        }

        public bool Using
        {
            get { return _using; }
            set { SetField(ref _using, value, () => Using); }
        }


        public bool HysCalibration
        {
            get { return _hysCalibration; }
            set { SetField(ref _hysCalibration, value, () => HysCalibration); }
        }

        public string FlashConfig
        {
            get { return _flashConfig; }
            set { SetField(ref _flashConfig, value, () => FlashConfig); }
        }

        public string HysScans
        {
            get { return _hysScans; }
            set { SetField(ref _hysScans, value, () => HysScans); }
        }

        public string HysScansR
        {
            get { return _hysScansR; }
            set { SetField(ref _hysScansR, value, () => HysScansR); }
        }

        /// <summary>
        /// These field assignments skip SetField. Only sampling, flash threshold and the two
        /// hysteresis strings get non-default starting values; everything else starts at zero,
        /// false or null.
        /// </summary>
        public RecipeCtfItem()
        {
            this._dataPoints = 250;
            this._duration = 10;
            this._flashThreshold = 10.0;
            this._hysScans = "";
            this._hysScansR = "";
        }

        /// <summary>
        /// Shallow copy via MemberwiseClone: the numeric and bool fields are duplicated, and the
        /// string fields refer to the same immutable string instances.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        /// <summary>
        /// Returns false with results null for any other, whether it matches or not.
        /// </summary>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other IParameterItem type; a null other
        /// passes the cast.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            ReflectionExtension.Copy(this, (RecipeCtfItem)other);
        }

        /// <summary>
        /// Does nothing, so the constructor defaults are not restored.
        /// </summary>
        public void Reset()
        {
        }
    }
}
