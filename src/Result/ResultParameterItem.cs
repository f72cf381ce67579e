/*
 * Holds one measurement result: scalar values in backing fields, a fixed-size resistance array
 * read through the RC_ and RG_ properties, per-slot reading lists, and raw, filtered and corrected
 * curve arrays kept by reference. Most scalar setters pass through SetField with the property
 * name, and the attributes give each property a column mapping and a display name and text. The
 * constructors differ in what they allocate: only the parameterless, copy and six-array
 * constructors build the resistance array and lists. Copy pulls a source's values in through the
 * setters, copying its lists but sharing its curve arrays. Clone gives a memberwise copy with its
 * own resistance storage.
 */
using System;
using System.Collections.Generic;
using Brinofen.Common;
using Brinofen.Common.Attributes;
using Brinofen.Pvc.Parameter.Core;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.Result
{
    public class ResultParameterItem : NotifyPropertyChanged, IParameterItem
    {
        #region Fields
        /// <summary>
        /// One double per ResistanceIndex value, read and written through the indexer by every RC_
        /// and RG_ property; it is null unless the parameterless, copy or six-array constructor
        /// built it.
        /// </summary>
        private double[] _items;
        /// <summary>
        /// One List&lt;double&gt; per ResistanceIndex slot, sized like _items; Copy and Clone copy
        /// each list rather than sharing it.
        /// </summary>
        private List<double>[] _iLists;
        /// <summary>
        /// Built, sized and copied the same way as _iLists, so the two arrays have one slot each
        /// for every ResistanceIndex value.
        /// </summary>
        private List<double>[] _uLists;
        /// <summary>
        /// Backs UniqueId.
        /// </summary>
        private int _id;
        private string _cellId;
        private string _createTime;
        private string _comment;
        /// <summary>
        /// The parameterless constructor sets this to -1; the other constructors that skip it leave
        /// the int default of 0.
        /// </summary>
        private int _bin;
        /// <summary>
        /// Written by the QName setter and the three-argument constructor; while it is null, QName
        /// reports the Order name.
        /// </summary>
        private string _qName;
        /// <summary>
        /// Holds the enum's zero value until assigned; QName derives its name from this field only
        /// while _qName is null.
        /// </summary>
        private Order _order;
        private double _isc;
        private double _jsc;
        private double _uoc;
        private double _pmpp;
        private double _umpp;
        private double _impp;
        private double _ff;
        private double _rserIEC;
        private double _rserLf;
        /// <summary>
        /// Shared by the RserDf and Rser properties, so writing either one changes what both
        /// return.
        /// </summary>
        private double _rserDf;
        private double _rserLfDf;
        private double _rserLfDfIEC;
        private double _rshuntLf;
        private double _rshuntDr;
        /// <summary>
        /// Shared by the RshuntDf and Rshunt properties in the same way as _rserDf is shared by
        /// RserDf and Rser.
        /// </summary>
        private double _rshuntDf;
        private double _eta;
        private double _urev1;
        private double _urev2;
        private double _irev1;
        private double _irev2;
        private double _jrev1;
        private double _jrev2;
        private double _irevMax;
        private double _urevMax;
        private double _uvld1;
        private double _uvld2;
        private double _ivld1;
        private double _ivld2;
        private double _jvld1;
        private double _jvld2;
        private double _insol;
        private double _insolMpp;
        private double _tcell;
        private double _tmonicell;
        private double _umonicell;
        private double _tenv;
        private double _crvUmaxDfH;
        private double _crvUmaxDfL;
        private double _crvUmaxDr;
        private double _crvUmaxLf;
        private double _crvUminDfH;
        private double _crvUminDfL;
        private double _crvUminDr;
        private double _crvUminLf;
        private double _i01;
        private double _i02;
        private double _pff;
        /// <summary>
        /// Backs IscFlt, which Copy carries over even though the property has no column mapping.
        /// </summary>
        private double _iscFlt;
        private string _class;
        /// <summary>
        /// This and the other curve arrays below are stored as given; no constructor or setter
        /// copies them, so a change to the caller's array shows through this item.
        /// </summary>
        private double[] _iraws;
        private double[] _uraws;
        private double[] _eraws;
        private double[] _iflts;
        private double[] _uflts;
        private double[] _eflts;
        private double[] _icors;
        private double[] _ucors;
        private double[] _ecors;
        private double[] _hyIcors;
        private double[] _hyUcors;
        private double[] _powers;
        /// <summary>
        /// Written by a plain assignment in its setter, so changes to it raise no property-changed
        /// event.
        /// </summary>
        private double _insolMax;
        private double _insolMin;
        private double _radiatorTemp;
        private double _igbtTemp;
        private double _chargerTemp;
        private double _capacitorTemp;
        /// <summary>
        /// Copy reads this field straight from the source rather than through the LightTemp getter;
        /// both return the same value.
        /// </summary>
        private double _lightTemp;
        private double _busbar;
        private double _feedback;
        private double _calibrationvalue;
        private double _celltempoffset;
        /// <summary>
        /// Copy reads this field straight from the source, as it does for _lightTemp.
        /// </summary>
        private double _erawCv;
        private int _aoi1Q;
        private int _aoi1R;
        private int _aoi2R;
        private int _aoi2Q;
        /// <summary>
        /// Backs Other, the one int property here with no Field attribute.
        /// </summary>
        private int _other;
        #endregion Fields

        #region Properties

        /// <summary>
        /// Each Field attribute gives the property a column name, an ADOX column type and a size
        /// value; the setter passes the same name string to SetField so change notifications match
        /// the property name.
        /// </summary>
        [Field("UniqueId", ADOX.DataTypeEnum.adInteger, 50)]
        [DisplayName("UniqueId")]
        public int UniqueId
        {
            get
            {
                return _id;
            }
            set
            {
                SetField<int>(ref _id, value, "UniqueId");
            }
        }

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing or reading CellId, while its Field mapping
        /// stays in place; Copy still carries it over.
        /// </summary>
        [XmlIgnore]
        [Field("CellId", ADOX.DataTypeEnum.adVarWChar, 50)]
        public string CellId
        {
            get
            {
                return _cellId;
            }
            set
            {
                SetField<string>(ref _cellId, value, "CellId");
            }
        }

        [Field("CreateTime", ADOX.DataTypeEnum.adVarWChar, 100)]
        public string CreateTime
        {
            get
            {
                return _createTime;
            }
            set
            {
                SetField<string>(ref _createTime, value, "CreateTime");
            }
        }

        [Field("Comment", ADOX.DataTypeEnum.adVarWChar, 100)]
        public string Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                SetField<string>(ref _comment, value, "Comment");
            }
        }

        /// <summary>
        /// A new item from the parameterless constructor starts at -1 here, while the array-based
        /// constructors leave 0; the copy constructor ends with the source's value because Copy
        /// overwrites the -1.
        /// </summary>
        [Field("Bin", ADOX.DataTypeEnum.adInteger, 50)]
        [DisplayName("BIN")]
        [Description("设置BIN说明")]
        public int Bin
        {
            get
            {
                return _bin;
            }
            set
            {
                SetField<int>(ref _bin, value, "Bin");
            }
        }

        /// <summary>
        /// The measured scalars from here on all follow one pattern: a private field, a getter that
        /// returns it and a setter that routes the new value through SetField with its own name.
        /// </summary>
        [Field("Isc", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Isc[A]")]
        [Description("Short-circuit current")]
        [Unit("mA")]
        [Decimal(5)]
        public double Isc
        {
            get
            {
                return _isc;
            }
            set
            {
                SetField<double>(ref _isc, value, "Isc");
            }
        }

        [Field("Jsc", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(5)]
        public double Jsc
        {
            get
            {
                return _jsc;
            }
            set
            {
                SetField<double>(ref _jsc, value, "Jsc");
            }
        }

        [DisplayName("Uoc[V]")]
        [Description("Open-circuit voltage")]
        [Field("Uoc", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(5)]
        public double Uoc
        {
            get
            {
                return _uoc;
            }
            set
            {
                SetField<double>(ref _uoc, value, "Uoc");
            }
        }

        [DisplayName("Impp[A]")]
        [Description("Voltage at maximum power point")]
        [Field("Impp", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(4)]
        public double Impp
        {
            get
            {
                return _impp;
            }
            set
            {
                SetField<double>(ref _impp, value, "Impp");
            }
        }

        [DisplayName("Umpp[V]")]
        [Description("Voltage at maximum power point")]
        [Field("Umpp", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(4)]
        public double Umpp
        {
            get
            {
                return _umpp;
            }
            set
            {
                SetField<double>(ref _umpp, value, "Umpp");
            }
        }

        [DisplayName("Pmpp[W]")]
        [Description("Power at maximum power point")]
        [Field("Pmpp", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(4)]
        public double Pmpp
        {
            get
            {
                return _pmpp;
            }
            set
            {
                SetField<double>(ref _pmpp, value, "Pmpp");
            }
        }

        [DisplayName("FF[%]")]
        [Description("Filling factor")]
        [Field("FF", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(2)]
        public double FF
        {
            get
            {
                return _ff;
            }
            set
            {
                SetField<double>(ref _ff, value, "FF");
            }
        }
        [Field("Eta", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Eta[%]")]
        [Description("Efficiency (electrical power density/insolation)")]
        [Decimal(2)]
        public double Eta
        {
            get
            {
                return _eta;
            }
            set
            {
                SetField<double>(ref _eta, value, "Eta");
            }
        }

        [Field("Ivld1", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("IvId1[A]")]
        [Description("Measuring current at test voltage point 1, forward light curve")]
        public double Ivld1
        {
            get
            {
                return _ivld1;
            }
            set
            {
                SetField<double>(ref _ivld1, value, "Ivld1");
            }
        }

        [Field("Jvld1", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("JvId1[mA/cm]")]
        [Description("Measuring current density as for test point I vld1")]
        public double Jvld1
        {
            get
            {
                return _jvld1;
            }
            set
            {
                SetField<double>(ref _jvld1, value, "Jvld1");
            }
        }

        [Field("Uvld1", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Uvld1[V]")]
        [Description("")]
        public double Uvld1
        {
            get
            {
                return _uvld1;
            }
            set
            {
                SetField<double>(ref _uvld1, value, "Uvld1");
            }
        }

        [Field("Ivld2", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("IvId2[A]")]
        [Description("Measuring current at test voltage point 2, forward light curve")]
        public double Ivld2
        {
            get
            {
                return _ivld2;
            }
            set
            {
                SetField<double>(ref _ivld2, value, "Ivld2");
            }
        }

        [Field("Jvld2", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("JvId2[mA/cm]")]
        [Description("Measuring current density as for test point I vld2")]
        public double Jvld2
        {
            get
            {
                return _jvld2;
            }
            set
            {
                SetField<double>(ref _jvld2, value, "Jvld2");
            }
        }

        [Field("Uvld2", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Uvld2[V]")]
        [Description("")]
        public double Uvld2
        {
            get
            {
                return _uvld2;
            }
            set
            {
                SetField<double>(ref _uvld2, value, "Uvld2");
            }
        }



        [Field("Irev1", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Irev1[A]")]
        [Description("")]
        public double Irev1
        {
            get
            {
                return _irev1;
            }
            set
            {
                SetField<double>(ref _irev1, value, "Irev1");
            }
        }
        [Field("Jrev1", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Jrev1")]
        [Description("")]
        public double Jrev1
        {
            get
            {
                return _jrev1;
            }
            set
            {
                SetField<double>(ref _jrev1, value, "Jrev1");
            }
        }

        /// <summary>
        /// The Rser family has several separate fields; RserDf alone shares its field with the Rser
        /// alias further down.
        /// </summary>
        [Field("RserIEC", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(5)]
        public double RserIEC
        {
            get
            {
                return _rserIEC;
            }
            set
            {
                SetField<double>(ref _rserIEC, value, "RserIEC");
            }
        }

        [Field("RserLf", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(5)]
        public double RserLf
        {
            get
            {
                return _rserLf;
            }
            set
            {
                SetField<double>(ref _rserLf, value, "RserLf");
            }
        }

        [Field("RserDf", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(5)]
        public double RserDf
        {
            get
            {
                return _rserDf;
            }
            set
            {
                SetField<double>(ref _rserDf, value, "RserDf");
            }
        }

        [Field("RserLfDf", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(5)]
        public double RserLfDf
        {
            get
            {
                return _rserLfDf;
            }
            set
            {
                SetField<double>(ref _rserLfDf, value, "RserLfDf");
            }
        }

        [Field("RserLfDfIEC", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Rser [Ohm]")]
        [Decimal(5)]
        public double RserLfDfIEC
        {
            get
            {
                return _rserLfDfIEC;
            }
            set
            {
                SetField<double>(ref _rserLfDfIEC, value, "RserLfDfIEC");
            }
        }

        [Field("RshuntLf", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RshuntLf")]
        [Description("Rshunt 说明")]
        [Decimal(3)]
        public double RshuntLf
        {
            get
            {
                return _rshuntLf;
            }
            set
            {
                SetField<double>(ref _rshuntLf, value, "RshuntLf");
            }
        }

        [Field("RshuntDr", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(3)]
        public double RshuntDr
        {
            get
            {
                return _rshuntDr;
            }
            set
            {
                SetField<double>(ref _rshuntDr, value, "RshuntDr");
            }
        }

        [Field("RshuntDf", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(3)]
        public double RshuntDf
        {
            get
            {
                return _rshuntDf;
            }
            set
            {
                SetField<double>(ref _rshuntDf, value, "RshuntDf");
            }
        }

        /// <summary>
        /// Reads and writes _rshuntDf, the field RshuntDf uses, so setting Rshunt to 5 makes
        /// RshuntDf read 5 as well; the notification carries only the name "Rshunt", and a listener
        /// bound to RshuntDf is not told.
        /// </summary>
        [Field("Rshunt", ADOX.DataTypeEnum.adDouble, 50)]
        [Decimal(3)]
        public double Rshunt
        {
            get
            {
                return _rshuntDf;
            }
            set
            {
                // The name "Rshunt" is passed here even though the field belongs to RshuntDf, so
                // the event reports the alias that was written.
                SetField<double>(ref _rshuntDf, value, "Rshunt");
            }
        }
        /// <summary>
        /// Reads and writes _rserDf, the field RserDf uses, so the two properties always return the
        /// same value; writing Rser raises only "Rser", and writing RserDf raises only "RserDf".
        /// </summary>
        [Field("Rser", ADOX.DataTypeEnum.adDouble, 50)]
        public double Rser
        {
            get
            {
                return _rserDf;
            }
            set
            {
                SetField<double>(ref _rserDf, value, "Rser");
            }
        }
        [Field("Insol", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Insol[W/m²]")]
        [Description("")]
        [Decimal(2)]
        public double Insol
        {
            get
            {
                return _insol;
            }
            set
            {
                SetField<double>(ref _insol, value, "Insol");
            }
        }

        [Field("Urev1", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Urev1[V]")]
        [Description("")]
        public double Urev1
        {
            get
            {
                return _urev1;
            }
            set
            {
                SetField<double>(ref _urev1, value, "Urev1");
            }
        }

        [Field("Urev2", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Urev2[V]")]
        [Description("")]
        public double Urev2
        {
            get
            {
                return _urev2;
            }
            set
            {
                SetField<double>(ref _urev2, value, "Urev2");
            }
        }

        [Field("Irev2", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Irev2[A]")]
        [Description("")]
        public double Irev2
        {
            get
            {
                return _irev2;
            }
            set
            {
                SetField<double>(ref _irev2, value, "Irev2");
            }
        }

        [Field("Jrev2", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Jrev2")]
        [Description("")]
        public double Jrev2
        {
            get
            {
                return _jrev2;
            }
            set
            {
                SetField<double>(ref _jrev2, value, "Jrev2");
            }
        }

        [Field("UrevMax", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("UrevMax[V]")]
        [Description("")]
        public double UrevMax
        {
            get
            {
                return _urevMax;
            }
            set
            {
                SetField<double>(ref _urevMax, value, "UrevMax");
            }
        }

        [Field("IrevMax", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("IrevMax[A]")]
        [Description("")]
        public double IrevMax
        {
            get
            {
                return _irevMax;
            }
            set
            {
                SetField<double>(ref _irevMax, value, "IrevMax");
            }
        }

        [Field("InsolMpp", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("InsolMpp[W/m²]")]
        [Description("")]
        public double InsolMpp
        {
            get
            {
                return _insolMpp;
            }
            set
            {
                SetField<double>(ref _insolMpp, value, "InsolMpp");
            }
        }

        [Field("Tcell", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Tcell[°C]")]
        [Description("")]
        [Decimal(2)]
        public double Tcell
        {
            get
            {
                return _tcell;
            }
            set
            {
                SetField<double>(ref _tcell, value, "Tcell");
            }
        }

        [Field("Tmonicell", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Tmonicell[°C]")]
        [Description("")]
        [Decimal(2)]
        public double Tmonicell
        {
            get
            {
                return _tmonicell;
            }
            set
            {
                SetField<double>(ref _tmonicell, value, "Tmonicell");
            }
        }

        [Field("Umonicell", ADOX.DataTypeEnum.adDouble, 50)]
        public double Umonicell
        {
            get
            {
                return _umonicell;
            }
            set
            {
                SetField<double>(ref _umonicell, value, "Umonicell");
            }
        }

        [Field("Tenv", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Tenv[°C]")]
        [Description("")]
        public double Tenv
        {
            get
            {
                return _tenv;
            }
            set
            {
                SetField<double>(ref _tenv, value, "Tenv");
            }
        }

        [Field("CrvUmaxDfH", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CrvUmaxDfH")]
        [Description("")]
        public double CrvUmaxDfH
        {
            get
            {
                return _crvUmaxDfH;
            }
            set
            {
                SetField<double>(ref _crvUmaxDfH, value, "CrvUmaxDfH");
            }
        }

        [Field("CrvUmaxDfL", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CrvUmaxDfL")]
        [Description("")]
        public double CrvUmaxDfL
        {
            get
            {
                return _crvUmaxDfL;
            }
            set
            {
                SetField<double>(ref _crvUmaxDfL, value, "CrvUmaxDfL");
            }
        }

        [Field("CrvUmaxDr", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CrvUmaxDr")]
        [Description("")]
        public double CrvUmaxDr
        {
            get
            {
                return _crvUmaxDr;
            }
            set
            {
                SetField<double>(ref _crvUmaxDr, value, "CrvUmaxDr");
            }
        }

        [Field("CrvUmaxLf", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CrvUmaxLf")]
        [Description("")]
        public double CrvUmaxLf
        {
            get
            {
                return _crvUmaxLf;
            }
            set
            {
                SetField<double>(ref _crvUmaxLf, value, "CrvUmaxLf");
            }
        }

        [Field("CrvUminDfH", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CrvUminDfH")]
        [Description("")]
        public double CrvUminDfH
        {
            get
            {
                return _crvUminDfH;
            }
            set
            {
                SetField<double>(ref _crvUminDfH, value, "CrvUminDfH");
            }
        }

        [Field("CrvUminDfL", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CrvUminDfL")]
        [Description("")]
        public double CrvUminDfL
        {
            get
            {
                return _crvUminDfL;
            }
            set
            {
                SetField<double>(ref _crvUminDfL, value, "CrvUminDfL");
            }
        }

        [Field("CrvUminDr", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CrvUminDr")]
        [Description("")]
        public double CrvUminDr
        {
            get
            {
                return _crvUminDr;
            }
            set
            {
                SetField<double>(ref _crvUminDr, value, "CrvUminDr");
            }
        }

        [Field("CrvUminLf", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CrvUminLf")]
        [Description("")]
        public double CrvUminLf
        {
            get
            {
                return _crvUminLf;
            }
            set
            {
                SetField<double>(ref _crvUminLf, value, "CrvUminLf");
            }
        }

        /// <summary>
        /// The setter assigns the field directly with no SetField call, so a bound view gets no
        /// change event when this value is set, including when Copy sets it.
        /// </summary>
        [Field("InsolMax", ADOX.DataTypeEnum.adDouble, 50)]
        public double InsolMax
        {
            get
            {
                return _insolMax;
            }
            set
            {
                _insolMax = value;
            }
        }

        /// <summary>
        /// Same direct assignment as InsolMax: the value is stored without any property-changed
        /// event.
        /// </summary>
        [Field("InsolMin", ADOX.DataTypeEnum.adDouble, 50)]
        public double InsolMin
        {
            get
            {
                return _insolMin;
            }
            set
            {
                _insolMin = value;
            }
        }

        [Browsable(false)]
        [XmlIgnore]
        [Field("QName", ADOX.DataTypeEnum.adVarWChar, 100)]
        public string QName
        {
            // The name that was set, or else derived from Order on every read. Setting QName does
            // not change Order.
            get
            {
                // Enum.GetName returns null when _order holds a number that matches no named
                // member, so QName can come back null even with no name set; once any non-null
                // name is assigned, later Order changes no longer show here.
                return _qName ?? Enum.GetName(typeof(Order), _order);
            }
            set
            {
                SetField<string>(ref _qName, value, "QName");
            }
        }

        /// <summary>
        /// Browsable(false) hides Order from property browsers and XmlIgnore from XmlSerializer; it
        /// still has a Field mapping, and changing it changes what QName reports only while _qName
        /// is null.
        /// </summary>
        [Browsable(false)]
        [XmlIgnore]
        [Field("Order", ADOX.DataTypeEnum.adVarWChar, 100)]
        public Order Order
        {
            get
            {
                return _order;
            }
            set
            {
                SetField<Order>(ref _order, value, "Order");
            }
        }

        [Field("Class", ADOX.DataTypeEnum.adVarWChar, 100)]
        public string Class
        {
            get
            {
                return _class;
            }
            set
            {
                SetField<string>(ref _class, value, "Class");
            }
        }

        /// <summary>
        /// The curve arrays have no Field mapping and raise no change event; Browsable(false) hides
        /// them from property browsers, but without XmlIgnore they stay visible to XmlSerializer as
        /// public read-write properties.
        /// </summary>
        [Browsable(false)]
        public double[] Icors
        {
            get
            {
                return _icors;
            }
            set
            {
                _icors = value;
            }
        }

        [Browsable(false)]
        public double[] Ucors
        {
            get
            {
                return _ucors;
            }
            set
            {
                _ucors = value;
            }
        }

        [Browsable(false)]
        public double[] Ecors
        {
            get
            {
                return _ecors;
            }
            set
            {
                _ecors = value;
            }
        }

        [Browsable(false)]
        public double[] HyUcors
        {
            get
            {
                return _hyUcors;
            }
            set
            {
                _hyUcors = value;
            }
        }

        [Browsable(false)]
        public double[] HyIcors
        {
            get
            {
                return _hyIcors;
            }
            set
            {
                _hyIcors = value;
            }
        }

        [Browsable(false)]
        public double[] Iflts
        {
            get
            {
                return _iflts;
            }
            set
            {
                _iflts = value;
            }
        }

        [Browsable(false)]
        public double[] Uflts
        {
            get
            {
                return _uflts;
            }
            set
            {
                _uflts = value;
            }
        }

        [Browsable(false)]
        public double[] Eflts
        {
            get
            {
                return _eflts;
            }
            set
            {
                _eflts = value;
            }
        }

        [Browsable(false)]
        public double[] Iraws
        {
            get
            {
                return _iraws;
            }
            set
            {
                _iraws = value;
            }
        }

        [Browsable(false)]
        public double[] Uraws
        {
            get
            {
                return _uraws;
            }
            set
            {
                _uraws = value;
            }
        }

        [Browsable(false)]
        public double[] Eraws
        {
            get
            {
                return _eraws;
            }
            set
            {
                _eraws = value;
            }
        }

        /// <summary>
        /// Powers is kept by reference like the other curve arrays and is shared by both Copy and
        /// Clone.
        /// </summary>
        [Browsable(false)]
        public double[] Powers
        {
            get
            {
                return _powers;
            }
            set
            {
                _powers = value;
            }
        }

        /// <summary>
        /// The four Aoi properties store ints through SetField like the measured doubles above.
        /// </summary>
        [Field("Aoi1Q", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("AOI_1_Q")]
        [Description("AOI_1_Q")]
        public int Aoi1Q
        {
            get { return _aoi1Q; }
            set { SetField<int>(ref _aoi1Q, value, "Aoi1Q"); }
        }

        [Field("Aoi1R", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("AOI_1_R")]
        [Description("AOI_1_R")]
        public int Aoi1R
        {
            get { return _aoi1R; }
            set { SetField<int>(ref _aoi1R, value, "Aoi1R"); }
        }

        [Field("Aoi2Q", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("AOI_2_Q")]
        [Description("AOI_2_Q")]
        public int Aoi2Q
        {
            get { return _aoi2Q; }
            set { SetField<int>(ref _aoi2Q, value, "Aoi2Q"); }
        }

        [Field("Aoi2R", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("AOI_2_R")]
        [Description("AOI_2_R")]
        public int Aoi2R
        {
            get { return _aoi2R; }
            set { SetField<int>(ref _aoi2R, value, "Aoi2R"); }
        }

        /// <summary>
        /// No Field attribute, so unlike the Aoi properties it carries no column mapping; Copy
        /// still transfers it.
        /// </summary>
        [DisplayName("Other")]
        [Description("Other")]
        public int Other
        {
            get { return _other; }
            set { SetField<int>(ref _other, value, "Other"); }
        }

        /// <summary>
        /// The getter and setter go through the indexer into _items, which raises no event itself,
        /// so this setter raises "RC_F_0" afterwards; both throw when _items was never allocated,
        /// as for items built by the two-array, nine-array or filtering constructors.
        /// </summary>
        [Field("RC_F_0", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RC_F_0[mOhm]")]
        [Description("")]
        public double RC_F_0
        {
            get => this[ResistanceIndex.RC_F_0];
            set
            {
                this[ResistanceIndex.RC_F_0] = value;
                OnPropertyChanged("RC_F_0");
            }
        }

        [Field("RC_F_1", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RC_F_1[mOhm]")]
        [Description("")]
        public double RC_F_1
        {
            get => this[ResistanceIndex.RC_F_1];
            set
            {
                this[ResistanceIndex.RC_F_1] = value;
                OnPropertyChanged("RC_F_1");
            }
        }

        [Field("RC_F_2", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RC_F_2[mOhm]")]
        [Description("")]
        public double RC_F_2
        {
            get => this[ResistanceIndex.RC_F_2];
            set
            {
                this[ResistanceIndex.RC_F_2] = value;
                OnPropertyChanged("RC_F_2");
            }
        }

        [Field("RC_F_3", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RC_F_3[mOhm]")]
        [Description("")]
        public double RC_F_3
        {
            get => this[ResistanceIndex.RC_F_3];
            set
            {
                this[ResistanceIndex.RC_F_3] = value;
                OnPropertyChanged("RC_F_3");
            }
        }

        [Field("RC_F_4", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RC_F_4[mOhm]")]
        [Description("")]
        public double RC_F_4
        {
            get => this[ResistanceIndex.RC_F_4];
            set
            {
                this[ResistanceIndex.RC_F_4] = value;
                OnPropertyChanged("RC_F_4");
            }
        }

        /// <summary>
        /// The RC_R_ properties use their own ResistanceIndex slots in the same way as the RC_F_
        /// ones: indexer access followed by a named notification.
        /// </summary>
        [Field("RC_R_0", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RC_R_0[mOhm]")]
        [Description("")]
        public double RC_R_0
        {
            get => this[ResistanceIndex.RC_R_0];
            set
            {
                this[ResistanceIndex.RC_R_0] = value;
                OnPropertyChanged("RC_R_0");
            }
        }

        [Field("RC_R_1", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RC_R_1[mOhm]")]
        [Description("")]
        public double RC_R_1
        {
            get => this[ResistanceIndex.RC_R_1];
            set
            {
                this[ResistanceIndex.RC_R_1] = value;
                OnPropertyChanged("RC_R_1");
            }
        }

        [Field("RC_R_2", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RC_R_2[mOhm]")]
        [Description("")]
        public double RC_R_2
        {
            get => this[ResistanceIndex.RC_R_2];
            set
            {
                this[ResistanceIndex.RC_R_2] = value;
                OnPropertyChanged("RC_R_2");
            }
        }

        [Field("RC_R_3", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RC_R_3[mOhm]")]
        [Description("")]
        public double RC_R_3
        {
            get => this[ResistanceIndex.RC_R_3];
            set
            {
                this[ResistanceIndex.RC_R_3] = value;
                OnPropertyChanged("RC_R_3");
            }
        }

        [Field("RC_R_4", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RC_R_4[mOhm]")]
        [Description("")]
        public double RC_R_4
        {
            get => this[ResistanceIndex.RC_R_4];
            set
            {
                this[ResistanceIndex.RC_R_4] = value;
                OnPropertyChanged("RC_R_4");
            }
        }

        /// <summary>
        /// The RG_F_ and RG_R_ properties map to their own ResistanceIndex slots in the same way;
        /// the last of them, RG_R_34, sets the array length used by every allocation in this class.
        /// </summary>
        [Field("RG_F_01", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_F_01[mOhm]")]
        [Description("")]
        public double RG_F_01
        {
            get => this[ResistanceIndex.RG_F_01];
            set
            {
                this[ResistanceIndex.RG_F_01] = value;
                OnPropertyChanged("RG_F_01");
            }
        }

        [Field("RG_F_02", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_F_02[mOhm]")]
        [Description("")]
        public double RG_F_02
        {
            get => this[ResistanceIndex.RG_F_02];
            set
            {
                this[ResistanceIndex.RG_F_02] = value;
                OnPropertyChanged("RG_F_02");
            }
        }

        [Field("RG_F_03", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_F_03[mOhm]")]
        [Description("")]
        public double RG_F_03
        {
            get => this[ResistanceIndex.RG_F_03];
            set
            {
                this[ResistanceIndex.RG_F_03] = value;
                OnPropertyChanged("RG_F_03");
            }
        }

        [Field("RG_F_04", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_F_04[mOhm]")]
        [Description("")]
        public double RG_F_04
        {
            get => this[ResistanceIndex.RG_F_04];
            set
            {
                this[ResistanceIndex.RG_F_04] = value;
                OnPropertyChanged("RG_F_04");
            }
        }

        [Field("RG_F_12", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_F_12[mOhm]")]
        [Description("")]
        public double RG_F_12
        {
            get => this[ResistanceIndex.RG_F_12];
            set
            {
                this[ResistanceIndex.RG_F_12] = value;
                OnPropertyChanged("RG_F_12");
            }
        }

        [Field("RG_F_13", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_F_13[mOhm]")]
        [Description("")]
        public double RG_F_13
        {
            get => this[ResistanceIndex.RG_F_13];
            set
            {
                this[ResistanceIndex.RG_F_13] = value;
                OnPropertyChanged("RG_F_13");
            }
        }

        [Field("RG_F_14", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_F_14[mOhm]")]
        [Description("")]
        public double RG_F_14
        {
            get => this[ResistanceIndex.RG_F_14];
            set
            {
                this[ResistanceIndex.RG_F_14] = value;
                OnPropertyChanged("RG_F_14");
            }
        }

        [Field("RG_F_23", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_F_23[mOhm]")]
        [Description("")]
        public double RG_F_23
        {
            get => this[ResistanceIndex.RG_F_23];
            set
            {
                this[ResistanceIndex.RG_F_23] = value;
                OnPropertyChanged("RG_F_23");
            }
        }

        [Field("RG_F_24", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_F_24[mOhm]")]
        [Description("")]
        public double RG_F_24
        {
            get => this[ResistanceIndex.RG_F_24];
            set
            {
                this[ResistanceIndex.RG_F_24] = value;
                OnPropertyChanged("RG_F_24");
            }
        }

        [Field("RG_F_34", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_F_34[mOhm]")]
        [Description("")]
        public double RG_F_34
        {
            get => this[ResistanceIndex.RG_F_34];
            set
            {
                this[ResistanceIndex.RG_F_34] = value;
                OnPropertyChanged("RG_F_34");
            }
        }

        [Field("RG_R_01", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_R_01[mOhm]")]
        [Description("")]
        public double RG_R_01
        {
            get => this[ResistanceIndex.RG_R_01];
            set
            {
                this[ResistanceIndex.RG_R_01] = value;
                OnPropertyChanged("RG_R_01");
            }
        }

        [Field("RG_R_02", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_R_02[mOhm]")]
        [Description("")]
        public double RG_R_02
        {
            get => this[ResistanceIndex.RG_R_02];
            set
            {
                this[ResistanceIndex.RG_R_02] = value;
                OnPropertyChanged("RG_R_02");
            }
        }

        [Field("RG_R_03", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_R_03[mOhm]")]
        [Description("")]
        public double RG_R_03
        {
            get => this[ResistanceIndex.RG_R_03];
            set
            {
                this[ResistanceIndex.RG_R_03] = value;
                OnPropertyChanged("RG_R_03");
            }
        }

        [Field("RG_R_04", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_R_04[mOhm]")]
        [Description("")]
        public double RG_R_04
        {
            get => this[ResistanceIndex.RG_R_04];
            set
            {
                this[ResistanceIndex.RG_R_04] = value;
                OnPropertyChanged("RG_R_04");
            }
        }

        [Field("RG_R_12", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_R_12[mOhm]")]
        [Description("")]
        public double RG_R_12
        {
            get => this[ResistanceIndex.RG_R_12];
            set
            {
                this[ResistanceIndex.RG_R_12] = value;
                OnPropertyChanged("RG_R_12");
            }
        }

        [Field("RG_R_13", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_R_13[mOhm]")]
        [Description("")]
        public double RG_R_13
        {
            get => this[ResistanceIndex.RG_R_13];
            set
            {
                this[ResistanceIndex.RG_R_13] = value;
                OnPropertyChanged("RG_R_13");
            }
        }

        [Field("RG_R_14", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_R_14[mOhm]")]
        [Description("")]
        public double RG_R_14
        {
            get => this[ResistanceIndex.RG_R_14];
            set
            {
                this[ResistanceIndex.RG_R_14] = value;
                OnPropertyChanged("RG_R_14");
            }
        }

        [Field("RG_R_23", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_R_23[mOhm]")]
        [Description("")]
        public double RG_R_23
        {
            get => this[ResistanceIndex.RG_R_23];
            set
            {
                this[ResistanceIndex.RG_R_23] = value;
                OnPropertyChanged("RG_R_23");
            }
        }

        [Field("RG_R_24", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_R_24[mOhm]")]
        [Description("")]
        public double RG_R_24
        {
            get => this[ResistanceIndex.RG_R_24];
            set
            {
                this[ResistanceIndex.RG_R_24] = value;
                OnPropertyChanged("RG_R_24");
            }
        }

        /// <summary>
        /// Its enum value plus one is the slot count, so this is the highest index each allocated
        /// _items, _iLists and _uLists array covers.
        /// </summary>
        [Field("RG_R_34", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RG_R_34[mOhm]")]
        [Description("")]
        public double RG_R_34
        {
            get => this[ResistanceIndex.RG_R_34];
            set
            {
                this[ResistanceIndex.RG_R_34] = value;
                OnPropertyChanged("RG_R_34");
            }
        }

        /// <summary>
        /// Casts the enum to int and uses it directly as an array index; a value past the array end
        /// throws IndexOutOfRangeException, and a null _items throws NullReferenceException.
        /// Writing here raises no event, so this[ResistanceIndex.RC_F_0] = 2 changes RC_F_0
        /// silently.
        /// </summary>
        [Browsable(false)]
        public double this[ResistanceIndex index]
        {
            get => _items[(int)index];
            set => _items[(int)index] = value;
        }

        /// <summary>
        /// Replacing the array swaps the storage under every RC_ and RG_ property at once, but only
        /// "Items" is raised; the new array needs at least RG_R_34 + 1 elements for all those
        /// properties to work.
        /// </summary>
        [Browsable(false)]
        public double[] Items
        {
            get => _items;
            set
            {
                _items = value;
                OnPropertyChanged("Items");
            }
        }

        /// <summary>
        /// Setting this replaces the whole array and raises "ILists"; Copy instead writes into the
        /// existing array in place, so the target's array must already exist and be at least as
        /// long as the source's.
        /// </summary>
        [Browsable(false)]
        public List<double>[] ILists
        {
            get => _iLists;
            set
            {
                _iLists = value;
                OnPropertyChanged("ILists");
            }
        }

        /// <summary>
        /// Same rules as ILists: a whole-array replacement raises "ULists", while Copy writes into
        /// the existing array in place.
        /// </summary>
        [Browsable(false)]
        public List<double>[] ULists
        {
            get => _uLists;
            set
            {
                _uLists = value;
                OnPropertyChanged("ULists");
            }
        }
        /// <summary>
        /// Has no Field attribute.
        /// </summary>
        [Browsable(false)]
        public double IscFlt
        {
            get => _iscFlt;
            // The setter assigns the field and raises IscFlt on every assignment, whatever the
            // previous value, without going through SetField.
            set
            {
                _iscFlt = value;
                OnPropertyChanged("IscFlt");
            }
        }

        /// <summary>
        /// The equipment values from here to the end of the properties are plain SetField-backed
        /// doubles, each with a column mapping and matching display name.
        /// </summary>
        [Field("Busbar", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("Busbar")]
        [Description("Busbar")]
        public double Busbar
        {
            get
            {
                return _busbar;
            }
            set
            {
                SetField<double>(ref _busbar, value, "Busbar");
            }
        }

        [Field("CalibrationValue", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CalibrationValue")]
        [Description("CalibrationValue")]
        public double CalibrationValue
        {
            get
            {
                return _calibrationvalue;
            }
            set
            {
                SetField<double>(ref _calibrationvalue, value, "CalibrationValue");
            }
        }

        [Field("CellTempOffset", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CellTempOffset")]
        [Description("CellTempOffset")]
        public double CellTempOffset
        {
            get
            {
                return _celltempoffset;
            }
            set
            {
                SetField<double>(ref _celltempoffset, value, "CellTempOffset");
            }
        }

        [Field("RadiatorTemp", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("RadiatorTemp")]
        [Description("RadiatorTemp")]
        public double RadiatorTemp
        {
            get
            {
                return _radiatorTemp;
            }
            set
            {
                SetField<double>(ref _radiatorTemp, value, "RadiatorTemp");
            }
        }

        [Field("IgbtTemp", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("IgbtTemp")]
        [Description("IgbtTemp")]
        public double IgbtTemp
        {
            get
            {
                return _igbtTemp;
            }
            set
            {
                SetField<double>(ref _igbtTemp, value, "IgbtTemp");
            }
        }

        [Field("ChargerTemp", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("ChargerTemp")]
        [Description("ChargerTemp")]
        public double ChargerTemp
        {
            get
            {
                return _chargerTemp;
            }
            set
            {
                SetField<double>(ref _chargerTemp, value, "ChargerTemp");
            }
        }

        [Field("CapacitorTemp", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("CapacitorTemp")]
        [Description("CapacitorTemp")]
        public double CapacitorTemp
        {
            get
            {
                return _capacitorTemp;
            }
            set
            {
                SetField<double>(ref _capacitorTemp, value, "CapacitorTemp");
            }
        }

        /// <summary>
        /// Copy fills this from the source's _lightTemp field rather than from its getter; the
        /// value is the same either way.
        /// </summary>
        [Field("LightTemp", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("LightTemp")]
        [Description("LightTemp")]
        public double LightTemp
        {
            get
            {
                return _lightTemp;
            }
            set
            {
                SetField<double>(ref _lightTemp, value, "LightTemp");
            }
        }

        [Field("FeedBack", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("FeedBack")]
        [Description("FeedBack")]
        [Decimal(5)]
        public double FeedBack
        {
            get
            {
                return _feedback;
            }
            set
            {
                SetField<double>(ref _feedback, value, "FeedBack");
            }
        }

        /// <summary>
        /// Copy fills this from the source's _erawCv field directly, as it does for LightTemp.
        /// </summary>
        [Field("ErawCv", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("ErawCv")]
        [Description("ErawCv")]
        [Decimal(5)]
        public double ErawCv
        {
            get
            {
                return _erawCv;
            }
            set
            {
                SetField<double>(ref _erawCv, value, "ErawCv");
            }
        }

        [Field("I01", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("I01")]
        [Description("I01")]
        [Decimal(5)]
        public double I01
        {
            get
            {
                return _i01;
            }
            set
            {
                SetField<double>(ref _i01, value, "I01");
            }
        }

        [Field("I02", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("I02")]
        [Description("I02")]
        [Decimal(5)]
        public double I02
        {
            get
            {
                return _i02;
            }
            set
            {
                SetField<double>(ref _i02, value, "I02");
            }
        }

        [Field("PFF", ADOX.DataTypeEnum.adDouble, 50)]
        [DisplayName("PFF")]
        [Description("PFF")]
        [Decimal(5)]
        public double PFF
        {
            get
            {
                return _pff;
            }
            set
            {
                SetField<double>(ref _pff, value, "PFF");
            }
        }

        #endregion Properties

        #region Constructors
        /// <summary>
        /// Only this constructor sets Bin to -1 and the two strings to empty, and it allocates the
        /// resistance array and both list arrays; the copy constructor runs it first so Copy has
        /// storage to write into.
        /// </summary>
        public ResultParameterItem()
        {
            _bin = -1;
            _createTime = "";
            _comment = "";
            // The integer value of RG_R_34 plus one gives a slot for every index from 0 through
            // RG_R_34.
            int length = (int)ResistanceIndex.RG_R_34 + 1;
            _items = new double[length];
            _iLists = new List<double>[length];
            _uLists = new List<double>[length];
            // Each slot gets its own empty list, so a later Add on one slot never meets null and
            // never changes another slot.
            for (int i = 0; i < length; i++)
            {
                _iLists[i] = new List<double>();
                _uLists[i] = new List<double>();
            }
        }

        /// <summary>
        /// Stores the nine arrays by reference and allocates nothing else, so _items and the list
        /// arrays stay null; ucors comes before icors in this parameter list, the reverse of the
        /// i-then-u order used elsewhere.
        /// </summary>
        public ResultParameterItem(
            double[] iraws,
            double[] uraws,
            double[] eraws,
            double[] iflts,
            double[] uflts,
            double[] eflts,
            double[] ucors,
            double[] icors,
            double[] ecors)
        {
            _iraws = iraws;
            _uraws = uraws;
            _eraws = eraws;
            _iflts = iflts;
            _uflts = uflts;
            _eflts = eflts;
            _ucors = ucors;
            _icors = icors;
            _ecors = ecors;
        }

        /// <summary>
        /// Keeps only the two arrays; every other field keeps its default, and the resistance
        /// storage stays null, so the RC_ and RG_ properties throw on such an item.
        /// </summary>
        public ResultParameterItem(double[] eraws, double[] eflts)
        {
            _eraws = eraws;
            _eflts = eflts;
        }

        /// <summary>
        /// this() allocates the target storage before Copy runs; Copy then overwrites Bin, the
        /// strings and the resistances, and shares the source's curve arrays.
        /// </summary>
        public ResultParameterItem(ResultParameterItem other)
            : this()
        {
            Copy(other);
        }

        /// <summary>
        /// Allocates the resistance array and lists like the parameterless constructor but leaves
        /// Bin at 0 and the two strings null; the six arrays are kept by reference.
        /// </summary>
        public ResultParameterItem(double[] iraws, double[] uraws, double[] eraws, double[] iflts, double[] uflts, double[] eflts)
        {
            int length = (int)ResistanceIndex.RG_R_34 + 1;
            _items = new double[length];
            _iLists = new List<double>[length];
            _uLists = new List<double>[length];
            for (int i = 0; i < length; i++)
            {
                _iLists[i] = new List<double>();
                _uLists[i] = new List<double>();
            }
            _iraws = iraws;
            _uraws = uraws;
            _eraws = eraws;
            _iflts = iflts;
            _uflts = uflts;
            _eflts = eflts;
        }

        /// <summary>
        /// Keeps a point only when both its current and its voltage are nonzero. For example, iCors
        /// {1.2, 0, 0.8} with uCors {0.1, 0.5, 0} keeps only index 0, giving {1.2} and {0.1}. uCors
        /// must be at least as long as iCors, or the loop throws IndexOutOfRangeException.
        /// </summary>
        public ResultParameterItem(double[] iCors, double[] uCors, string qName)
        {
            List<double> keptIcors = new List<double>();
            List<double> keptUcors = new List<double>();
            // The loop runs over iCors.Length, so uCors values past that length are ignored; NaN
            // compares unequal to 0 and is kept.
            for (int i = 0; i < iCors.Length; i++)
            {
                if (iCors[i] != 0 && uCors[i] != 0)
                {
                    keptIcors.Add(iCors[i]);
                    keptUcors.Add(uCors[i]);
                }
            }
            // ToArray makes new arrays, so unlike the other constructors this item does not share
            // storage with the caller's input.
            this._icors = keptIcors.ToArray();
            this._ucors = keptUcors.ToArray();
            // Sets only _qName, so Order keeps its default. _items is null for instances built
            // this way.
            this._qName = qName;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// The clone has its own resistances and reading lists; the curve arrays are shared with
        /// the original.
        /// </summary>
        public IParameterItem Clone()
        {
            // MemberwiseClone copies every field, so each reference field starts out pointing at
            // the original's objects; the next lines replace the three resistance containers with
            // their own copies.
            var item = MemberwiseClone() as ResultParameterItem;
            // The null-conditional call leaves the clone's _items null when the original had none,
            // instead of throwing.
            item._items = (double[])_items?.Clone();
            // ConvertAll builds a new array with a new List per slot, so later Adds on either item
            // do not reach the other; a null slot would make the List constructor throw
            // ArgumentNullException.
            item._iLists = _iLists == null ? null : Array.ConvertAll(_iLists, l => new List<double>(l));
            item._uLists = _uLists == null ? null : Array.ConvertAll(_uLists, l => new List<double>(l));
            // Clone returns the copy through IParameterItem, so a caller must cast it back to
            // reach the measured properties.
            return item;
        }

        /// <summary>
        /// 复制对象
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public void Copy(IParameterItem other)
        {
            // The as-cast yields null for anything that is not a ResultParameterItem, and the next
            // check dereferences it, so other must be a non-null ResultParameterItem or Copy
            // throws NullReferenceException.
            ResultParameterItem item = other as ResultParameterItem;
            // Fills in missing per-index storage on the source object itself, not on this
            // instance, with one slot per ResistanceIndex value.
            if (item.ILists == null)
            {
                // This branch tests ILists alone yet also replaces the source's _items with a zero
                // array, so in that case every RC_ and RG_ value copied below is 0.
                int length = (int)ResistanceIndex.RG_R_34 + 1;
                item._iLists = new List<double>[length];
                item._uLists = new List<double>[length];
                item._items = new double[length];
                for (int i = 0; i < length; i++ )
                {
                    item._iLists[i] = new List<double>();
                    item._uLists[i] = new List<double>();
                }
            }
            // Each list is copied, so the two items share no List instances.
            Array.Copy(Array.ConvertAll(item.ILists, l => new List<double>(l)), ILists, item.ILists.Length);
            // Array.Copy writes item.ILists.Length and item.ULists.Length elements into this
            // item's existing arrays, which must be non-null and at least that long, as the
            // parameterless and six-array constructors make them.
            Array.Copy(Array.ConvertAll(item.ULists, l => new List<double>(l)), ULists, item.ULists.Length);
            // The resistances are copied one property at a time through the indexer, so each
            // setter raises its own name; reading them requires the source's _items to be
            // allocated.
            RC_F_0 = item.RC_F_0;
            RC_F_1 = item.RC_F_1;
            RC_F_2 = item.RC_F_2;
            RC_F_3 = item.RC_F_3;
            RC_F_4 = item.RC_F_4;
            RC_R_0 = item.RC_R_0;
            RC_R_1 = item.RC_R_1;
            RC_R_2 = item.RC_R_2;
            RC_R_3 = item.RC_R_3;
            RC_R_4 = item.RC_R_4;
            RG_F_01 = item.RG_F_01;
            RG_F_02 = item.RG_F_02;
            RG_F_03 = item.RG_F_03;
            RG_F_04 = item.RG_F_04;
            RG_F_12 = item.RG_F_12;
            RG_F_13 = item.RG_F_13;
            RG_F_14 = item.RG_F_14;
            RG_F_23 = item.RG_F_23;
            RG_F_24 = item.RG_F_24;
            RG_F_34 = item.RG_F_34;
            RG_R_01 = item.RG_R_01;
            RG_R_02 = item.RG_R_02;
            RG_R_03 = item.RG_R_03;
            RG_R_04 = item.RG_R_04;
            RG_R_12 = item.RG_R_12;
            RG_R_13 = item.RG_R_13;
            RG_R_14 = item.RG_R_14;
            RG_R_23 = item.RG_R_23;
            RG_R_24 = item.RG_R_24;
            RG_R_34 = item.RG_R_34;
            // The scalar values go through their public setters, so this item raises a change
            // event for each name as the copy proceeds, rather than one event for the whole copy.
            UniqueId = item.UniqueId;
            Isc = item.Isc;
            Jsc = item.Jsc;
            Uoc = item.Uoc;
            Pmpp = item.Pmpp;
            Umpp = item.Umpp;
            Impp = item.Impp;
            FF = item.FF;
            Eta = item.Eta;
            Bin = item.Bin;
            CellId = item.CellId;
            Ivld1 = item.Ivld1;
            Ivld2 = item.Ivld2;
            Jvld1 = item.Jvld1;
            Jvld2 = item.Jvld2;
            Uvld1 = item.Uvld1;
            Uvld2 = item.Uvld2;
            // The curve arrays are shared with the source, not copied.
            Icors = item.Icors;
            // These arrays are the same objects the source holds, so a later change to an element
            // on either item is seen by both.
            Ucors = item.Ucors;
            Ecors = item.Ecors;
            HyUcors = item.HyUcors;
            HyIcors = item.HyIcors;
            Iflts = item.Iflts;
            Uflts = item.Uflts;
            Eflts = item.Eflts;
            Iraws = item.Iraws;
            Uraws = item.Uraws;
            Eraws = item.Eraws;
            Powers = item.Powers;
            CreateTime = item.CreateTime;
            Comment = item.Comment;
            // Order is set first so that, when the source's _qName is null, this item's derived
            // QName reads from the copied Order.
            Order = item.Order;
            // The raw field is copied instead of the QName getter, so a null name stays null and
            // this item keeps deriving its name from Order; copying the getter's result would pin
            // the name and stop later Order changes from showing.
            QName = item._qName;
            Class = item.Class;
            I01 = item.I01;
            I02 = item.I02;
            PFF = item.PFF;
            IscFlt = item.IscFlt;
            RserIEC = item.RserIEC;
            RserLf = item.RserLf;
            RserDf = item.RserDf;
            RserLfDf = item.RserLfDf;
            RserLfDfIEC = item.RserLfDfIEC;
            RshuntLf = item.RshuntLf;
            RshuntDr = item.RshuntDr;
            // RshuntDf writes _rshuntDf, and Rshunt two lines on writes the same field again with
            // the same value, so the result is the source's _rshuntDf, raised once under each
            // name.
            RshuntDf = item.RshuntDf;
            Rshunt = item.Rshunt;
            // Rser writes _rserDf again after RserDf did, leaving the source's value and raising
            // "Rser" in addition to "RserDf".
            Rser = item.Rser;
            Insol = item.Insol;
            Urev1 = item.Urev1;
            Urev2 = item.Urev2;
            Irev1 = item.Irev1;
            Irev2 = item.Irev2;
            Jrev1 = item.Jrev1;
            Jrev2 = item.Jrev2;
            UrevMax = item.UrevMax;
            IrevMax = item.IrevMax;
            InsolMpp = item.InsolMpp;
            Tcell = item.Tcell;
            Tmonicell = item.Tmonicell;
            Umonicell = item.Umonicell;
            Tenv = item.Tenv;
            CrvUmaxDfH = item.CrvUmaxDfH;
            CrvUmaxDfL = item.CrvUmaxDfL;
            CrvUmaxDr = item.CrvUmaxDr;
            CrvUmaxLf = item.CrvUmaxLf;
            CrvUminDfH = item.CrvUminDfH;
            CrvUminDfL = item.CrvUminDfL;
            CrvUminDr = item.CrvUminDr;
            CrvUminLf = item.CrvUminLf;
            // InsolMax and InsolMin have plain setters, so these two assignments raise no change
            // event.
            InsolMax = item.InsolMax;
            InsolMin = item.InsolMin;
            Aoi1Q = item.Aoi1Q;
            Aoi1R = item.Aoi1R;
            Aoi2Q = item.Aoi2Q;
            Aoi2R = item.Aoi2R;
            // Read from the source field rather than the getter; the value is the same.
            ErawCv = item._erawCv;
            Other = item.Other;
            FeedBack = item.FeedBack;
            RadiatorTemp = item.RadiatorTemp;
            IgbtTemp = item.IgbtTemp;
            ChargerTemp = item.ChargerTemp;
            CapacitorTemp = item.CapacitorTemp;
            LightTemp = item._lightTemp;
            CalibrationValue = item.CalibrationValue;
            CellTempOffset = item.CellTempOffset;
            Busbar = item.Busbar;
        }

        /// <summary>
        /// Returns false with results set to null for any input, so callers get no ComparisonResult
        /// array from this type.
        /// </summary>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// The body is empty, so calling Reset leaves every value, array and list on the item as it
        /// was.
        /// </summary>
        public void Reset()
        {
        }
        #endregion Methods
    }
}
