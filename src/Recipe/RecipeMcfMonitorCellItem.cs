/*
 * Stores several numeric factors and coefficients, a numeric serial number and an output voltage.
 * It also holds text fields for user, mode, name, comment, last calibration and file name. Every
 * setter routes through SetField with its property name. The constructor makes each string field
 * empty rather than null, while every number starts at 0. Clone gives a shallow copy, which leaves
 * the clone and the original independent for the strings and doubles declared here. Copy casts the
 * other item and relies on the generic Copy extension.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Common.Extension;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeMcfMonitorCellItem : NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// These are two pairs of double factors, the second pair suffixed _2. Each is a separate
        /// stored value, and this class keeps no link between them.
        /// </summary>
        private double _millivoltToInsol;
        private double _millivoltToInsolSta;
        private double _millivoltToInsol_2;
        private double _millivoltToInsolSta_2;
        private double _spectralMismatch;
        private double _tki;
        private double _tkI_nearIR;
        /// <summary>
        /// SerialNumber is stored as a double. It holds only numeric serials, and whole numbers
        /// above 2^53 cannot all be represented exactly.
        /// </summary>
        private double _serialNumber;
        private string _calibUser;
        private string _calibMode;
        private string _monicellName;
        private string _monicellComment;
        private double _monicellOutputVoltage;
        /// <summary>
        /// LastCalibration is kept as plain text, so this class applies no date format or parsing
        /// to it.
        /// </summary>
        private string _lastCalibration;
        private string _fileName;

        /// <summary>
        /// All six string fields start as empty strings, so none is null on a new item. Numeric
        /// fields stay at 0.
        /// </summary>
        public RecipeMcfMonitorCellItem()
        {
            _calibUser = "";
            _calibMode = "";
            _monicellName = "";
            _monicellComment = "";
            _lastCalibration = "";
            _fileName = "";
        }

        public double MillivoltToInsol
        {
            get { return _millivoltToInsol; }
            set
            {
                SetField(ref _millivoltToInsol, value, "MillivoltToInsol");
            }
        }
        public double MillivoltToInsolSta
        {
            get { return _millivoltToInsolSta; }
            set
            {
                SetField(ref _millivoltToInsolSta, value, "MillivoltToInsolSta");
            }
        }
        public double MillivoltToInsol_2
        {
            get { return _millivoltToInsol_2; }
            set
            {
                SetField(ref _millivoltToInsol_2, value, "MillivoltToInsol_2");
            }
        }
        public double MillivoltToInsolSta_2
        {
            get { return _millivoltToInsolSta_2; }
            set
            {
                SetField(ref _millivoltToInsolSta_2, value, "MillivoltToInsolSta_2");
            }
        }
        public double SpectralMismatch
        {
            get { return _spectralMismatch; }
            set
            {
                SetField(ref _spectralMismatch, value, "SpectralMismatch");
            }
        }
        public double Tki
        {
            get { return _tki; }
            set
            {
                SetField(ref _tki, value, "Tki");
            }
        }
        public double TkI_nearIR
        {
            get { return _tkI_nearIR; }
            set
            {
                SetField(ref _tkI_nearIR, value, "TkI_nearIR");
            }
        }
        public double SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                SetField(ref _serialNumber, value, "SerialNumber");
            }
        }
        public string CalibUser
        {
            get { return _calibUser; }
            set
            {
                SetField(ref _calibUser, value, "CalibUser");
            }
        }
        public string CalibMode
        {
            get { return _calibMode; }
            set
            {
                SetField(ref _calibMode, value, "CalibMode");
            }
        }
        public string MonicellName
        {
            get { return _monicellName; }
            set
            {
                SetField(ref _monicellName, value, "MonicellName");
            }
        }
        public string MonicellComment
        {
            get { return _monicellComment; }
            set
            {
                SetField(ref _monicellComment, value, "MonicellComment");
            }
        }
        public double MonicellOutputVoltage
        {
            get { return _monicellOutputVoltage; }
            set
            {
                SetField(ref _monicellOutputVoltage, value, "MonicellOutputVoltage");
            }
        }

        public string LastCalibration
        {
            get { return _lastCalibration; }
            set
            {
                SetField(ref _lastCalibration, value, "LastCalibration");
            }
        }
        public string FileName
        {
            get { return _fileName; }
            set
            {
                SetField(ref _fileName, value, "FileName");
            }
        }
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
        /// The explicit cast throws InvalidCastException when other is a different item type.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            this.Copy<RecipeMcfMonitorCellItem>((RecipeMcfMonitorCellItem)other);
        }

        public void Reset()
        {

        }
    }

}
