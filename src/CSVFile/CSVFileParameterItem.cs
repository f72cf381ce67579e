/*
 * Holds one set of solar-cell measurement values as properties that go through SetField: currents,
 * voltages, power, fill factor, resistances, efficiency and temperatures. It also keeps a list
 * naming which values are used. Most measured properties carry a Field attribute giving a column
 * name, the ADOX adVarWChar type and a length, and many also carry DisplayName and Description
 * text. A new item has a null UsedValues list until Reset runs or the setter assigns one, so
 * CSVFileParameter.Create calls Reset before adding the item. Clone makes a shallow copy, so the
 * clone and the original share one UsedValues list.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Pvc.Parameter.Result;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brinofen.Pvc.Parameter.CSVFile
{
    /// <summary>
    /// CSV文件参数类
    /// </summary>
    public class CSVFileParameterItem : NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// Backing fields for the measured values. Each is written through its property's SetField
        /// call except _insolMax and _insolMin, which their setters assign directly.
        /// </summary>
        private double _isc;
        private double _uoc;
        private double _pmpp;
        private double _umpp;
        private double _impp;
        private double _ff;
        private double _rserIEC;
        private double _rserLf;
        private double _rserDf;
        private double _rserLfDf;
        private double _rserLfDfIEC;
        private double _rser;
        private double _rshunt;
        private double _rshuntLf;
        private double _rshuntDr;
        private double _rshuntDf;
        private double _eta;
        private double _urev1;
        private double _urev2;
        private double _irev1;
        private double _irev2;
        private double _jrev1;
        private double _jrev2;
        private double _uvld1;
        private double _uvld2;
        private double _ivld1;
        private double _ivld2;
        private double _jvld1;
        private double _jvld2;
        private double _tcell;
        private double _tmonicell;
        private double _insolMax;
        private double _insolMin;

        /// <summary>
        /// Backing fields whose properties have no Field attribute; _bin, _icount and _feedback
        /// hold whole numbers, _insol a double.
        /// </summary>
        private double _insol;
        private int _bin;
        private int _icount;
        private int _feedback;

        /// <summary>
        /// Stays null until Reset or the UsedValues setter assigns a list; Reset swaps in a new
        /// list without going through the setter.
        /// </summary>
        private List<string> _usedValues;
        /// <summary>
        /// 使用的参数
        /// </summary>
        public List<string> UsedValues
        {
            get { return _usedValues; }
            // Only replacing the whole list goes through SetField; adding to or removing from the
            // existing list does not pass through this setter.
            set { SetField(ref this._usedValues, value, "UsedValues"); }
        }
        /// <summary>
        /// Field maps this value to column Isc of type adVarWChar with length 100, so the double is
        /// described as a text column. The values from Isc to Eta use length 100, and the vld, rev
        /// and temperature values use length 12.
        /// </summary>
        [Field("Isc", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        [DisplayName("Isc[A]")]
        [Description("Short-circuit current")]
        public double Isc
        {
            get => _isc;
            set => SetField(ref this._isc, value, nameof(Isc));
        }
        [DisplayName("Uoc[V]")]
        [Description("Open-circuit voltage")]
        [Field("Uoc", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double Uoc
        {
            get => _uoc;
            set => SetField(ref this._uoc, value, nameof(Uoc));
        }
        [DisplayName("Pmpp[W]")]
        [Description("Power at maximum power point")]
        [Field("Pmpp", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double Pmpp
        {
            get => _pmpp;
            set => SetField(ref this._pmpp, value, nameof(Pmpp));
        }
        [DisplayName("Umpp[V]")]
        [Description("Voltage at maximum power point")]
        [Field("Umpp", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double Umpp
        {
            get => _umpp;
            set => SetField(ref this._umpp, value, nameof(Umpp));
        }
        [DisplayName("Impp[A]")]
        [Description("Voltage at maximum power point")]
        [Field("Impp", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double Impp
        {
            get => _impp;
            set => SetField(ref this._impp, value, nameof(Impp));
        }
        [DisplayName("FF[%]")]
        [Description("Filling factor")]
        [Field("FF", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double FF
        {
            get => _ff;
            set => SetField(ref this._ff, value, nameof(FF));
        }
        /// <summary>
        /// The RserIEC, RserLf, RserDf and RserLfDf variants have a column mapping but no display
        /// name or description, and none of them is in the list Reset builds.
        /// </summary>
        [Field("RserIEC", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double RserIEC
        {
            get => _rserIEC;
            set => SetField(ref this._rserIEC, value, nameof(RserIEC));
        }
        [Field("RserLf", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double RserLf
        {
            get => _rserLf;
            set => SetField(ref this._rserLf, value, nameof(RserLf));
        }
        [Field("RserDf", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double RserDf
        {
            get => _rserDf;
            set => SetField(ref this._rserDf, value, nameof(RserDf));
        }
        [Field("RserLfDf", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double RserLfDf
        {
            get => _rserLfDf;
            set => SetField(ref this._rserLfDf, value, nameof(RserLfDf));
        }
        /// <summary>
        /// This variant is the one shown as "Rser [Ohm]". It is a separate value from the Rser
        /// property further down, and only Rser is the name Reset puts in UsedValues.
        /// </summary>
        [Field("RserLfDfIEC", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        [DisplayName("Rser [Ohm]")]
        public double RserLfDfIEC
        {
            get => _rserLfDfIEC;
            set => SetField(ref this._rserLfDfIEC, value, nameof(RserLfDfIEC));
        }
        /// <summary>
        /// Shown as "Rshunt", yet the "Rshunt" entry in Reset's list matches the separate Rshunt
        /// property, not this one. RshuntDr and RshuntDf are not in that list either.
        /// </summary>
        [Field("RshuntLf", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        [DisplayName("Rshunt")]
        [Description("Rshunt 说明")]
        public double RshuntLf
        {
            get => _rshuntLf;
            set => SetField(ref this._rshuntLf, value, nameof(RshuntLf));
        }
        [Field("RshuntDr", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double RshuntDr
        {
            get => _rshuntDr;
            set => SetField(ref this._rshuntDr, value, nameof(RshuntDr));
        }
        [Field("RshuntDf", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        public double RshuntDf
        {
            get => _rshuntDf;
            set => SetField(ref this._rshuntDf, value, nameof(RshuntDf));
        }
        [Field("Eta", ADOX.DataTypeEnum.adVarWChar, len: 100)]
        [DisplayName("Eta[%]")]
        [Description("Efficiency (electrical power density/insolation)")]
        public double Eta
        {
            get => _eta;
            set => SetField(ref this._eta, value, nameof(Eta));
        }
        /// <summary>
        /// The vld values, together with the rev values and the two temperatures, map to columns of
        /// length 12 rather than 100.
        /// </summary>
        [Field("Ivld1", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("IvId1[A]")]
        [Description("Measuring current at test voltage point 1, forward light curve")]
        public double Ivld1
        {
            get => _ivld1;
            set => SetField(ref this._ivld1, value, nameof(Ivld1));
        }
        [Field("Ivld2", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("IvId2[A]")]
        [Description("Measuring current at test voltage point 2, forward light curve")]
        public double Ivld2
        {
            get => _ivld2;
            set => SetField(ref this._ivld2, value, nameof(Ivld2));
        }
        /// <summary>
        /// Jvld1 and Jvld2 are in Reset's list alongside the Ivld and Uvld values.
        /// </summary>
        [Field("Jvld1", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("JvId1[mA/cm]")]
        [Description("Measuring current density as for test point I vld1")]
        public double Jvld1
        {
            get => _jvld1;
            set => SetField(ref this._jvld1, value, nameof(Jvld1));
        }
        [Field("Jvld2", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("JvId2[mA/cm]")]
        [Description("Measuring current density as for test point I vld2")]
        public double Jvld2
        {
            get => _jvld2;
            set => SetField(ref this._jvld2, value, nameof(Jvld2));
        }
        [Field("Uvld1", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("Uvld1[V]")]
        [Description("")]
        public double Uvld1
        {
            get => _uvld1;
            set => SetField(ref this._uvld1, value, nameof(Uvld1));
        }
        [Field("Uvld2", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("Uvld2[V]")]
        [Description("")]
        public double Uvld2
        {
            get => _uvld2;
            set => SetField(ref this._uvld2, value, nameof(Uvld2));
        }
        /// <summary>
        /// Urev, Irev and Jrev have column mappings with empty descriptions and are left out of the
        /// list Reset builds.
        /// </summary>
        [Field("Urev1", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("Urev1[V]")]
        [Description("")]
        public double Urev1
        {
            get => _urev1;
            set => SetField(ref this._urev1, value, nameof(Urev1));
        }
        [Field("Urev2", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("Urev2[V]")]
        [Description("")]
        public double Urev2
        {
            get => _urev2;
            set => SetField(ref this._urev2, value, nameof(Urev2));
        }
        [Field("Irev1", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("Irev1[A]")]
        [Description("")]
        public double Irev1
        {
            get => _irev1;
            set => SetField(ref this._irev1, value, nameof(Irev1));
        }
        [Field("Irev2", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("Irev2[A]")]
        [Description("")]
        public double Irev2
        {
            get => _irev2;
            set => SetField(ref this._irev2, value, nameof(Irev2));
        }
        [Field("Jrev1", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("Jrev1")]
        [Description("")]
        public double Jrev1
        {
            get => _jrev1;
            set => SetField(ref this._jrev1, value, nameof(Jrev1));
        }
        [Field("Jrev2", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("Jrev2")]
        [Description("")]
        public double Jrev2
        {
            get => _jrev2;
            set => SetField(ref this._jrev2, value, nameof(Jrev2));
        }
        /// <summary>
        /// Tcell and Tmonicell are both in Reset's list; their description text is empty.
        /// </summary>
        [Field("Tcell", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("Tcell[°C]")]
        [Description("")]
        public double Tcell
        {
            get => _tcell;
            set => SetField(ref this._tcell, value, nameof(Tcell));
        }
        [Field("Tmonicell", ADOX.DataTypeEnum.adVarWChar, len: 12)]
        [DisplayName("Tmonicell[°C]")]
        [Description("")]
        public double Tmonicell
        {
            get => _tmonicell;
            set => SetField(ref this._tmonicell, value, nameof(Tmonicell));
        }

        /// <summary>
        /// InsolMax and InsolMin assign their fields directly instead of calling SetField as every
        /// other setter here does. They carry no attributes and are not named in Reset's list.
        /// </summary>
        public double InsolMax
        {
            get => _insolMax;
            set => _insolMax = value;
        }

        public double InsolMin
        {
            get => _insolMin;
            set => _insolMin = value;
        }

        /// <summary>
        /// Bin, Insol, Rshunt, Rser, ICount and FeedBack carry no Field or display attributes. Of
        /// these, only Bin, Insol, Rser and Rshunt are named in Reset's list.
        /// </summary>
        public int Bin
        {
            get => _bin;
            set => SetField(ref this._bin, value, nameof(Bin));
        }

        public double Insol
        {
            get => _insol;
            set => SetField(ref this._insol, value, nameof(Insol));
        }

        public double Rshunt
        {
            get => _rshunt;
            set => SetField(ref this._rshunt, value, nameof(Rshunt));
        }

        public double Rser
        {
            get => _rser;
            set => SetField(ref this._rser, value, nameof(Rser));
        }

        public int ICount
        {
            get => _icount;
            set => SetField(ref this._icount, value, nameof(ICount));
        }

        public int FeedBack
        {
            get => _feedback;
            set => SetField(ref this._feedback, value, nameof(FeedBack));
        }

        /// <summary>
        /// Leaves every value at zero and UsedValues null; call Reset to fill the list.
        /// </summary>
        public CSVFileParameterItem()
        {
        }

        public CSVFileParameterItem(CSVFileParameterItem other)
        {
            Copy(other);
        }

        /// <summary>
        /// MemberwiseClone copies each field, so the doubles and ints are independent. UsedValues,
        /// however, refers to the same list object in both items, so a change to its contents shows
        /// in both.
        /// </summary>
        public IParameterItem Clone()
        {
            return this.MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// Replaces UsedValues with a fresh list of 19 property names and drops the reference to
        /// any earlier list; the measured values themselves are left as they are. The names match
        /// property names exactly, for example "Rser" and "Rshunt" rather than RserLfDfIEC or
        /// RshuntLf. The rev values, the Rser and Rshunt variants, InsolMax, InsolMin, ICount and
        /// FeedBack are left out.
        /// </summary>
        public void Reset()
        {
            _usedValues = new List<string>()
            {
                "Bin",
                "Isc",
                "Uoc",
                "Impp",
                "Umpp",
                "Pmpp",
                "FF",
                "Eta",
                "Insol",
                "Tcell",
                "Tmonicell",
                "Rser",
                "Rshunt",
                "Ivld1",
                "Ivld2",
                "Jvld1",
                "Jvld2",
                "Uvld1",
                "Uvld2"
            };
        }
    }
}
