/*
 * Holds the settings of one recipe item: voltage and current axis ranges, linear and logarithmic
 * current scale lines and decimals, a sample count, a duration, three limits and two axis
 * selectors. Every setter passes the new value and its property name to SetField from
 * NotifyPropertyChanged, so views bound to the item see each edit. The constructor seeds non-zero
 * defaults only for the sample count, the duration and the linear voltage and current ranges.
 * Split is computed from the duration and sample count and is kept out of XML, so after loading it
 * comes from the two stored values. Clone and Copy let a recipe duplicate or overwrite the item as
 * a whole.
 */
using System.Xml.Serialization;
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public class GRRecipeCtfItem : NotifyPropertyChanged, IParameterItem
    {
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
        private double _iLogMinScale;
        private double _iLogMaxScale;
        private double _iLogScaleLines;
        private double _iLogDecimal;
        private int _dataPoints;
        private int _duration;
        private double _uvld;
        private double _currentlimit;
        private double _resistancelimit;
        private int _xaxis;
        private int _yaxis;
        /// <summary>
        /// Only these six fields get non-zero defaults. The logarithmic current range, the scale
        /// lines, the decimals, the limits and the axis indexes all start at 0, and Active starts
        /// false. With 250 points over a duration of 10, Split starts at 0.04.
        /// </summary>
        public GRRecipeCtfItem()
        {
            _dataPoints = 250;
            _uMinScale = -0.2;
            _uMaxScale = 0.2;
            _iMinScale = -5;
            _iMaxScale = 5;
            _duration = 10;
        }
        public Measure Measure
        {
            get => _measure;
            set
            {
                SetField(ref _measure, value, "Measure");
            }
        }
        public bool Active
        {
            get => _active;
            set
            {
                SetField(ref _active, value, "Active");
            }
        }
        public double UMinScale
        {
            get => _uMinScale;
            set
            {
                SetField(ref _uMinScale, value, "UMinScale");
            }
        }

        public double UMaxScale
        {
            get => _uMaxScale;
            set
            {
                SetField(ref _uMaxScale, value, "UMaxScale");
            }
        }

        public double UScaleLines
        {
            get => _uScaleLines;
            set
            {
                SetField(ref _uScaleLines, value, "UScaleLines");
            }
        }

        public double UDecimal
        {
            get => _uDecimal;
            set
            {
                SetField(ref _uDecimal, value, "UDecimal");
            }
        }

        public double IScaleLines
        {
            get => _iScaleLines;
            set
            {
                SetField(ref _iScaleLines, value, "IScaleLines");
            }
        }

        public double IDecimal
        {
            get => _iDecimal;
            set
            {
                SetField(ref _iDecimal, value, "IDecimal");
            }
        }

        public double ILogScaleLines
        {
            get => _iLogScaleLines;
            set
            {
                SetField(ref _iLogScaleLines, value, "ILogScaleLines");
            }
        }

        public double ILogDecimal
        {
            get => _iLogDecimal;
            set
            {
                SetField(ref _iLogDecimal, value, "ILogDecimal");
            }
        }

        public double IMinScale
        {
            get => _iMinScale;
            set
            {
                SetField(ref _iMinScale, value, "IMinScale");
            }
        }

        public double IMaxScale
        {
            get => _iMaxScale;
            set
            {
                SetField(ref _iMaxScale, value, "IMaxScale");
            }
        }

        public double ILogMinScale
        {
            get => _iLogMinScale;
            set
            {
                SetField(ref _iLogMinScale, value, "ILogMinScale");
            }
        }

        public double ILogMaxScale
        {
            get => _iLogMaxScale;
            set
            {
                SetField(ref _iLogMaxScale, value, "ILogMaxScale");
            }
        }

        public int DataPoints
        {
            get => _dataPoints;
            set
            {
                SetField(ref _dataPoints, value, "DataPoints");
            }
        }

        public int Duration
        {
            get => _duration;
            set
            {
                SetField(ref _duration, value, "Duration");
            }
        }

        public double Currentlimit
        {
            get => _currentlimit;
            set
            {
                SetField(ref _currentlimit, value, "Currentlimit");
            }
        }

        public double Uvld
        {
            get => _uvld;
            set
            {
                SetField(ref _uvld, value, "Uvld");
            }
        }

        public double Resistancelimit
        {
            get => _resistancelimit;
            set
            {
                SetField(ref _resistancelimit, value, "Resistancelimit");
            }
        }

        public int Xaxis
        {
            get => _xaxis;
            set
            {
                SetField(ref _xaxis, value, "Xaxis");
            }
        }

        public int Yaxis
        {
            get => _yaxis;
            set
            {
                SetField(ref _yaxis, value, "Yaxis");
            }
        }
        /// <summary>
        /// Split divides the duration by the number of data points. Casting _duration to double
        /// forces floating-point division: 10 / 250 gives 0.04, where integer division would give
        /// 0. When DataPoints is 0 there is no exception: the result is positive or negative
        /// infinity, or NaN when Duration is also 0. XmlIgnore keeps this derived value out of the
        /// serialized XML.
        /// </summary>
        [XmlIgnore]
        public double Split => ((double)_duration/_dataPoints);





        /// <summary>
        /// MemberwiseClone returns a shallow copy of the same runtime type, so the as-cast never
        /// yields null. Every field is copied as is, so any reference-typed field in the clone
        /// points to the same object as in the original.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when other is a different item type. The
        /// field transfer itself is done by the generic Copy extension called on this instance.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            this.Copy<GRRecipeCtfItem>((GRRecipeCtfItem)other);
        }

        public void Reset()
        {

        }
    }
}
