/*
 * Defines the layout settings for result views and a property attribute carrying a name, an ADOX
 * data type and a size. Each ResultViewSettingParameterItem holds a name, a layout, two large and
 * six small ResultViewGraphicData slots and groups of value names; every graphic setter also
 * writes its slot in the LargeGraphics or SmallGraphics array, so the arrays follow the individual
 * properties. ResultViewSettingParameter.Create adds twelve named items and then resets each to
 * fill its value groups, and Copy or Clone carry a whole setting over to another item.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Result
{
    /// <summary>
    /// AllowMultiple = false allows at most one per property, and Inherited = false keeps it from
    /// being found on an overriding property in a derived class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = false)]
    public class FieldAttribute : Attribute
    {
        public string Name => _name;

        public ADOX.DataTypeEnum DataType => _dataType;

        public int DefinedSize => _definedSize;

        /// <summary>
        /// Stores the three values as given; len is exposed as DefinedSize.
        /// </summary>
        public FieldAttribute(string name, ADOX.DataTypeEnum dataType, int len)
        {
            _name = name;
            _dataType = dataType;
            _definedSize = len;
        }

        private string _name;
        private ADOX.DataTypeEnum _dataType;
        private int _definedSize;
    }

    public class ResultViewSettingParameterItem : NotifyPropertyChanged, IParameterItem
    {
        public string Name
        {
            get { return _name; }
            set { SetField(ref _name, value); }
        }

        public ResultViewLayout Layout
        {
            get { return _layout; }
            set { SetField(ref _layout, value); }
        }

        public ResultViewGraphicData LargeGraphic1
        {
            get { return _largeGraphic1; }
            // SetField runs first and the array slot is written after it, which needs
            // _largeGraphics to exist; the constructor builds the arrays before any graphic setter
            // can run, including those run by an object initializer or by Copy.
            set { SetField(ref _largeGraphic1, value); _largeGraphics[0] = value; }
        }

        public ResultViewGraphicData LargeGraphic2
        {
            get { return _largeGraphic2; }
            set { SetField(ref _largeGraphic2, value); _largeGraphics[1] = value; }
        }

        public ResultViewGraphicData SmallGraphic1
        {
            get { return _smallGraphic1; }
            set { SetField(ref _smallGraphic1, value); _smallGraphics[0] = value; }
        }

        public ResultViewGraphicData SmallGraphic2
        {
            get { return _smallGraphic2; }
            set { SetField(ref _smallGraphic2, value); _smallGraphics[1] = value; }
        }

        public ResultViewGraphicData SmallGraphic3
        {
            get { return _smallGraphic3; }
            set { SetField(ref _smallGraphic3, value); _smallGraphics[2] = value; }
        }

        public ResultViewGraphicData SmallGraphic4
        {
            get { return _smallGraphic4; }
            set { SetField(ref _smallGraphic4, value); _smallGraphics[3] = value; }
        }

        public ResultViewGraphicData SmallGraphic5
        {
            get { return _smallGraphic5; }
            set { SetField(ref _smallGraphic5, value); _smallGraphics[4] = value; }
        }

        public ResultViewGraphicData SmallGraphic6
        {
            get { return _smallGraphic6; }
            set { SetField(ref _smallGraphic6, value); _smallGraphics[5] = value; }
        }

        public List<List<string>> UsedValues
        {
            get { return _usedValues; }
            set { SetField(ref _usedValues, value); }
        }

        /// <summary>
        /// Hands out the array itself; an element assigned directly in it is not written back to
        /// LargeGraphic1 or LargeGraphic2. XmlIgnore leaves it out of XML, where the individual
        /// graphic properties carry the data.
        /// </summary>
        [XmlIgnore]
        public ResultViewGraphicData[] LargeGraphics => _largeGraphics;

        [XmlIgnore]
        public ResultViewGraphicData[] SmallGraphics => _smallGraphics;

        public ResultViewSettingParameterItem()
        {
            // Set through the property, so every new item, including one built by the copy
            // constructor before Copy overwrites it, starts with OneLarge.
            Layout = ResultViewLayout.OneLarge;

            // The arrays start with the graphic fields' defaults; each graphic setter keeps its
            // slot up to date.
            _largeGraphics = new[] { _largeGraphic1, _largeGraphic2 };
            _smallGraphics = new[] { _smallGraphic1, _smallGraphic2, _smallGraphic3, _smallGraphic4, _smallGraphic5, _smallGraphic6 };
        }

        public void Reset()
        {
            // Writes the field directly, bypassing SetField, and builds new lists each time;
            // unlike the diagram settings there are four groups, at indexes 0 to 3.
            _usedValues = new List<List<string>> 
            { 
                new List<string>
                {
                    "Isc",
                    "Uoc",
                    "Pmpp",
                    "Umpp",
                    "FF",
                    "Eta",
                    "Bin",
                },
                new List<string> 
                {
                    "Ivld1",
                    "Ivld2",
                    "Jvld1",
                    "Jvld2",
                    "Uvld1",
                    "Uvld2",
                },
                new List<string>
                {
                    "Insol",
                    "InsolMpp",
                    "Tcell",
                    "Tenv"
                },
                new List<string>
                {
                    "CrvUmaxDfH",
                    "CrvUmaxDfL"
                }
            };
        }

        #region IParameterItem成员

        /// <summary>
        /// this() builds the graphic arrays first, then Copy takes the other item's settings.
        /// </summary>
        public ResultViewSettingParameterItem(ResultViewSettingParameterItem other)
            : this()
        {
            Copy(other);
        }

        public IParameterItem Clone()
        {
            // The clone gets its own UsedValues lists and graphic arrays.
            return new ResultViewSettingParameterItem(this);
        }

        /// <summary>
        /// Copies the name, layout, graphics and copies of the value groups; throws
        /// NullReferenceException if other is null or of another type.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            ResultViewSettingParameterItem viewSetting = other as ResultViewSettingParameterItem;

            Name = viewSetting.Name;
            Layout = viewSetting.Layout;
            LargeGraphic1 = viewSetting.LargeGraphic1;
            LargeGraphic2 = viewSetting.LargeGraphic2;
            SmallGraphic1 = viewSetting.SmallGraphic1;
            SmallGraphic2 = viewSetting.SmallGraphic2;
            SmallGraphic3 = viewSetting.SmallGraphic3;
            SmallGraphic4 = viewSetting.SmallGraphic4;
            SmallGraphic5 = viewSetting.SmallGraphic5;
            SmallGraphic6 = viewSetting.SmallGraphic6;
            // ConvertAll creates a new outer list with a new list per group, so adding or removing
            // names on one item leaves the other untouched; the strings themselves are shared. A
            // null source gives null, and for example four source groups give four fresh groups
            // with the same names.
            UsedValues = viewSetting.UsedValues?.ConvertAll(group => new List<string>(group));
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }
        #endregion

        private string _name;
        private ResultViewLayout _layout;
        private ResultViewGraphicData _largeGraphic1;
        private ResultViewGraphicData _largeGraphic2;
        private ResultViewGraphicData _smallGraphic1;
        private ResultViewGraphicData _smallGraphic2;
        private ResultViewGraphicData _smallGraphic3;
        private ResultViewGraphicData _smallGraphic4;
        private ResultViewGraphicData _smallGraphic5;
        private ResultViewGraphicData _smallGraphic6;
        /// <summary>
        /// Both arrays are fixed in length, two and six, and built once in the constructor; the
        /// graphic setters write indexes 0 to 1 and 0 to 5.
        /// </summary>
        private ResultViewGraphicData[] _largeGraphics;
        private ResultViewGraphicData[] _smallGraphics;
        private List<List<string>> _usedValues;
    }

    [AutoCreate]
    public class ResultViewSettingParameter : IFileParameter
    {
        /// <summary>
        /// The as cast yields null when the item stored at index is of another type.
        /// </summary>
        public ResultViewSettingParameterItem this[int index] => base[index] as ResultViewSettingParameterItem;

        public override void Create()
        {
            // Item order fixes each view's index: 0 to 5 carry the first six names, 6 to 11 the
            // same names with B appended.
            Add(new ResultViewSettingParameterItem { Name = "[Q1]IU-Curve in light" });
            Add(new ResultViewSettingParameterItem { Name = "[Q1][Q2][Q3L][Q3H]" });
            Add(new ResultViewSettingParameterItem { Name = "[Q3]IU-Curve in dark" });
            Add(new ResultViewSettingParameterItem { Name = "[Q1]light/[Q3H]dark" });
            Add(new ResultViewSettingParameterItem { Name = "[Q1]Hysteresis" });
            Add(new ResultViewSettingParameterItem { Name = "[Q1]3-Level" });
            Add(new ResultViewSettingParameterItem { Name = "[Q1]IU-Curve in lightB" });
            Add(new ResultViewSettingParameterItem { Name = "[Q1][Q2][Q3L][Q3H]B" });
            Add(new ResultViewSettingParameterItem { Name = "[Q3]IU-Curve in darkB" });
            Add(new ResultViewSettingParameterItem { Name = "[Q1]light/[Q3H]darkB" });
            Add(new ResultViewSettingParameterItem { Name = "[Q1]HysteresisB" });
            Add(new ResultViewSettingParameterItem { Name = "[Q1]3-LevelB" });

            // Runs after all twelve Add calls, so each item gets its four default groups; layout
            // and graphics keep their constructor defaults.
            foreach (ResultViewSettingParameterItem item in this)
                item.Reset();
        }
    }
}
