/*
 * Stores named sets of calibration-cell data. Each CalibCellDataParameterItem has a name, a
 * comment, a Spectral value, a calibration mode, an Active flag and eight CalibCellDataValueItem
 * members. Each value item holds a Setpoint, WarnDev, AbsDev and StdDev values, three actual
 * values, three Correct flags and two integer limits. CalibCellDataParameter keeps the sets in a
 * file-backed list and creates three by default. It lets callers find a set by name, read the
 * active one, list all names or switch which set is active. SetActive clears the flags of all
 * items as it sets the chosen one, and the readers return the first active item they find.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.Monitor
{
    /// <summary>
    /// One entry's data. All fields start at 0 or false because the constructor sets nothing.
    /// </summary>
    public class CalibCellDataValueItem : NotifyPropertyChanged, IParameterItem
    {
        private int _deviationLimit;
        private int _standardLimit;

        private double _setpoint;
        private double _warnDev;
        private double _absDev;
        private double _stdDev;

        private double _pointActualVal;
        private double _deviationActualVal;
        private double _standardActualVal;

        private bool _warnCorrect;
        private bool _absCorrect;
        private bool _stdCorrect;

        [DisplayName("Setpoint")]
        public double Setpoint
        {
            get { return _setpoint; }
            set { SetField(ref _setpoint, value, "Setpoint"); }
        }

        [DisplayName("WarnDev")]
        public double WarnDev
        {
            get { return _warnDev; }
            set { SetField(ref _warnDev, value, "WarnDev"); }
        }

        [DisplayName("AbsDev")]
        public double AbsDev
        {
            get { return _absDev; }
            set { SetField(ref _absDev, value, "AbsDev"); }
        }

        [DisplayName("StdDev")]
        public double StdDev
        {
            get { return _stdDev; }
            set { SetField(ref _stdDev, value, "StdDev"); }
        }

        public bool WarnCorrect
        {
            get { return _warnCorrect; }
            set { SetField(ref _warnCorrect, value, "WarnCorrect"); }
        }

        public bool AbsCorrect
        {
            get { return _absCorrect; }
            set { SetField(ref _absCorrect, value, "AbsCorrect"); }
        }

        public bool StdCorrect
        {
            get { return _stdCorrect; }
            set { SetField(ref _stdCorrect, value, "StdCorrect"); }
        }

        public double PointActualVal
        {
            get { return _pointActualVal; }
            set { SetField(ref _pointActualVal, value, "PointActualVal"); }
        }

        public double DeviationActualVal
        {
            get { return _deviationActualVal; }
            set { SetField(ref _deviationActualVal, value, "DeviationActualVal"); }
        }

        public double StandardActualVal
        {
            get { return _standardActualVal; }
            set { SetField(ref _standardActualVal, value, "StandardActualVal"); }
        }

        public int DeviationLimit
        {
            get { return _deviationLimit; }
            set { SetField(ref _deviationLimit, value, "DeviationLimit"); }
        }

        public int StandardLimit
        {
            get { return _standardLimit; }
            set { SetField(ref _standardLimit, value, "StandardLimit"); }
        }

        public CalibCellDataValueItem()
        {
        }

        public CalibCellDataValueItem(CalibCellDataValueItem other)
        {
            Copy(other);
        }

        /// <summary>
        /// Every field is a value type, so this shallow copy is independent of the original.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }
        public void Copy(IParameterItem other)
        {
            // The explicit cast throws InvalidCastException when other is another IParameterItem
            // type; the field copying itself is done by ReflectionExtension.Copy.
            ReflectionExtension.Copy<CalibCellDataValueItem>(this, (CalibCellDataValueItem)other);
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

    /// <summary>
    /// The constructor gives Name and Comment empty strings and creates all eight value items, so
    /// none of them is null on a new item. Spectral, CalibrationMode and Active keep their default
    /// values.
    /// </summary>
    public class CalibCellDataParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private bool _active;

        private string _name;
        private string _comment;

        private CalibCellDataValueItem _isc;
        private CalibCellDataValueItem _jsc;
        private CalibCellDataValueItem _pmpp;
        private CalibCellDataValueItem _uoc;
        private CalibCellDataValueItem _ff;
        private CalibCellDataValueItem _eta;
        private CalibCellDataValueItem _insol;
        private CalibCellDataValueItem _calib;
        private double _spectral;

        private CalibCellDataCalibrationMode _calibMode;

        [DisplayName("Name")]
        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value, "Name"); }
        }

        [DisplayName("Comment")]
        public string Comment
        {
            get { return _comment; }
            set { SetField(ref _comment, value, "Comment"); }
        }

        [DisplayName("Isc")]
        public CalibCellDataValueItem Isc
        {
            get { return _isc; }
            set { SetField(ref _isc, value, "Isc"); }
        }

        [DisplayName("Jsc")]
        public CalibCellDataValueItem Jsc
        {
            get { return _jsc; }
            set { SetField(ref _jsc, value, "Jsc"); }
        }

        [DisplayName("Pmpp")]
        public CalibCellDataValueItem Pmpp
        {
            get { return _pmpp; }
            set { SetField(ref _pmpp, value, "Pmpp"); }
        }

        [DisplayName("Uoc")]
        public CalibCellDataValueItem Uoc
        {
            get { return _uoc; }
            set { SetField(ref _uoc, value, "Uoc"); }
        }

        [DisplayName("FF")]
        public CalibCellDataValueItem FF
        {
            get { return _ff; }
            set { SetField(ref _ff, value, "FF"); }
        }

        [DisplayName("Eta")]
        public CalibCellDataValueItem Eta
        {
            get { return _eta; }
            set { SetField(ref _eta, value, "Eta"); }
        }

        [DisplayName("Insol")]
        public CalibCellDataValueItem Insol
        {
            get { return _insol; }
            set { SetField(ref _insol, value, "Insol"); }
        }

        [DisplayName("Calib")]
        public CalibCellDataValueItem Calib
        {
            get { return _calib; }
            set { SetField(ref _calib, value, "Calib"); }
        }

        [DisplayName("Spectral")]
        public double Spectral
        {
            get { return _spectral; }
            set { SetField(ref _spectral, value, "Spectral"); }
        }

        [DisplayName("CalibrationMode")]
        public CalibCellDataCalibrationMode CalibrationMode
        {
            get { return _calibMode; }
            set { SetField(ref _calibMode, value, "CalibrationMode"); }
        }

        [DisplayName("Active")]
        public bool Active
        {
            get { return _active; }
            set { SetField(ref _active, value, "Active"); }
        }

        public CalibCellDataParameterItem()
        {
            _name = "";
            _comment = "";

            _isc = new CalibCellDataValueItem();
            _jsc = new CalibCellDataValueItem();
            _pmpp = new CalibCellDataValueItem();
            _uoc = new CalibCellDataValueItem();
            _ff = new CalibCellDataValueItem();
            _eta = new CalibCellDataValueItem();
            _insol = new CalibCellDataValueItem();
            _calib = new CalibCellDataValueItem();
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one, so the strings and value items
        /// are not created here; they hold whatever Copy assigns from other.
        /// </summary>
        public CalibCellDataParameterItem(CalibCellDataParameterItem other)
        {
            Copy(other);
        }

        public IParameterItem Clone()
        {
            // Shallow copy: the clone shares the same eight CalibCellDataValueItem objects with
            // the original, so changing Isc.Setpoint on one changes it on the other.
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
            // Skips copying when other is this same object. A wrong-typed argument throws
            // InvalidCastException at the cast.
            if (this != other)
                ReflectionExtension.Copy<CalibCellDataParameterItem>(this, (CalibCellDataParameterItem)other);
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Returns an empty string instead of the type name that object.ToString gives, so any
        /// display that falls back on ToString shows nothing for an item.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }

    [AutoCreate]
    public class CalibCellDataParameter : IFileParameter
    {
        /// <summary>
        /// The array is built fresh on each read, so changing it does not rename any item.
        /// </summary>
        public string[] Names
        {
            get { return GetNames(); }
        }

        /// <summary>
        /// Returns the index of the first item with Active set, or -1 when no item is active. After
        /// Create this is 2, the "Default" item.
        /// </summary>
        public int ActiveIndex
        {
            get
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Active)
                    {
                        return i;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Uses the same search as ActiveIndex but returns the item itself, or null when no item is
        /// active; GetActive gives the same result.
        /// </summary>
        public CalibCellDataParameterItem ActiveItem
        {
            get
            {
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].Active)
                    {
                        return this[i];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The as cast yields null for an entry of another type instead of throwing.
        /// </summary>
        public CalibCellDataParameterItem this[int index]
        {
            get { return base[index] as CalibCellDataParameterItem; }
        }

        public CalibCellDataParameter()
            : base()
        {
        }

        /// <summary>
        /// Creates three sets in the order Data1, Data2, Default. Only Default, at index 2, is
        /// active, and no set has values beyond the constructor defaults.
        /// </summary>
        public override void Create()
        {
            this.Add(new CalibCellDataParameterItem()
            {
                Name = "Data1",
                Comment = "Data1"
            });
            this.Add(new CalibCellDataParameterItem()
            {
                Name = "Data2",
                Comment = "Data2"
            });
            this.Add(new CalibCellDataParameterItem() 
            { 
                Name = "Default", 
                Comment = "Default",
                Active = true
            });
        }

        /// <summary>
        /// Returns the first item whose Name equals name by case-sensitive ordinal comparison, or
        /// null when none does, so Get("default") does not find "Default".
        /// </summary>
        public CalibCellDataParameterItem Get(string name)
        {
            foreach (CalibCellDataParameterItem item in this)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        public CalibCellDataParameterItem GetActive()
        {
            foreach (CalibCellDataParameterItem item in this)
            {
                if (item.Active)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Names come out in index order, so names[i] belongs to this[i]; an empty parameter gives
        /// an empty array.
        /// </summary>
        private string[] GetNames()
        {
            string[] names = new string[this.Count];
            for (int i = 0; i < this.Count; i++)
            {
                names[i] = this[i].Name;
            }
            return names;
        }

        /// <summary>
        /// Each item is cleared and then set again only if its Name matches. Duplicate names
        /// therefore leave every matching item active, and a name that matches nothing leaves no
        /// item active. Example: with Create's items, SetActive("Data1") makes ActiveIndex 0.
        /// </summary>
        public void SetActive(string name)
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].Active = false;
                if (this[i].Name == name)
                {
                    this[i].Active = true;
                }
            }
        }

        /// <summary>
        /// All flags are cleared before this[index] is read, so an index that fails leaves every
        /// item inactive.
        /// </summary>
        public void SetActive(int index)
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].Active = false;
            }
            this[index].Active = true;
        }
    }
}
