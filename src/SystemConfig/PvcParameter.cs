/*
 * Holds the program's parameter objects in one lazily created shared collection and loads or saves
 * them as a group. Read walks the parameter list in order: a parameter that reads from a file
 * loads itself, and any other is cleared and rebuilt by Create, with progress reported along the
 * way and a ready event at the end. Write saves only the file-backed parameters.
 * DecimalLimitParameter keeps named limit items, builds them by reflection over
 * ResultParameterItem, parses them from comma-separated text and answers range checks for result
 * values. SystemInfoParameter holds one system item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Brinofen.Common;
using Brinofen.Common.Event;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    /// <summary>
    /// 系统设置集成类
    /// </summary>
    /// <remarks>datetime: 2019/9/29 13:54:30</remarks>
    public class PvcParameter : AutoCreateCollection<ICreate>
    {
        #region Singleton
        /// <summary>
        /// 实例
        /// </summary>
        private static PvcParameter _instance;
        #endregion

        #region Fields
        /// <summary>
        /// A snapshot of the base collection's values, taken once in the constructor. Read and
        /// Write follow its order, and objects added to the base dictionary later are not part of
        /// it.
        /// </summary>
        private List<ICreate> _parameters;
        #endregion

        #region Events
        /// <summary>
        /// 参数就绪
        /// </summary>
        public event EventHandler DataPrepared;
        /// <summary>
        /// 进度变化
        /// </summary>
        public event ProgressChangedEventHandler<double> ProgressChanged;
        #endregion

        #region Constructor
        /// <summary>
        /// 构造
        /// </summary>
        /// <remarks>datetime: 2019/9/28 14:50:35</remarks>
        private PvcParameter()
            : base(System.Reflection.Assembly.GetExecutingAssembly(), null)
        {
            // This runs after the base constructor, so _dic already holds what that constructor
            // put there. The list keeps those same parameter objects.
            _parameters = _dic.Values.ToList();
        }
        #endregion

        #region Properties
        /// <summary>
        /// 系统参数
        /// </summary>
        public static PvcParameter Instance
        {
            get
            {
                // Every access returns the same object, and only the first access runs the private
                // constructor.
                return GetInstance();
            }
        }

        #endregion
        #region Methods
        #region Public
        /// <summary>
        /// 读取文件
        /// </summary>
        /// <remarks>datetime: 2019/9/27 15:54:35</remarks>
        public void Read()
        {
            var progress = 0.0;
            // Each parameter adds an equal share, so with 4 parameters progress reports 0.25, 0.5,
            // 0.75 and 1.0. With no parameters, step is double infinity, the loop is skipped, no
            // progress is reported and DataPrepared still fires.
            var step = 1.0 / _parameters.Count;
            for (var i = 0; i < _parameters.Count; i++)
            {
                // A file-backed parameter loads itself from its file. Every other parameter is
                // built in memory by Create, starting from an empty list on each read.
                if (_parameters[i] is IFileParameter fileInterface)
                {
                    fileInterface.Read();
                }
                else
                {
                    (_parameters[i] as IMemoryParameter)?.Clear();
                    // A parameter that is neither file-backed nor an IMemoryParameter reaches
                    // Create without being cleared, because the ?. skips the Clear call.
                    _parameters[i].Create();
                }
                // Progress is raised after each parameter finishes, never before the first, so a
                // listener sees exactly Count events.
                progress += step;
                //触发事件
                this.ProgressChanged?.Invoke(this, new ProgressChangedEventArgs<double>(progress));
            }
            //触发参数就绪事件
            this.DataPrepared?.Invoke(null, null);
        }



        /// <summary>
        /// 写文件
        /// </summary>
        /// <remarks>datetime: 2019/9/27 15:53:02</remarks>
        public void Write()
        {
            // Only file-backed parameters are saved. Memory parameters are rebuilt by Create on
            // the next Read, so nothing is written for them.
            for (var i = 0; i < _parameters.Count; i++)
            {
                if (_parameters[i] is IFileParameter fileInterface)
                {
                    fileInterface.Write();
                }
            }
        }
        #endregion
        #region Private
        /// <summary>
        /// 获取实例
        /// </summary>
        /// <returns>实例</returns>
        /// <remarks>datetime: 2019/9/28 16:30:34</remarks>
        private static PvcParameter GetInstance()
        {
            // The instance is built on the first call and returned unchanged on every later call.
            if (_instance == null)
            {
                _instance = new PvcParameter();
            }
            return _instance;
        }
        #endregion
        #endregion
    }
    //==== 设置

    /// <summary>
    /// 系统设置
    /// </summary>
    [AutoCreate]
    public class SystemInfoParameter : IMemoryParameter
    {
        #region Properties
        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index">编号</param>
        /// <returns>参数</returns>
        /// <remarks>datetime: 2019/9/27 17:22:59</remarks>
        public SystemInfoParameterItem this[int index]
        {
            get
            {
                // The as cast yields null when the item at that position is not a
                // SystemInfoParameterItem.
                return base[index] as SystemInfoParameterItem;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// 创建
        /// </summary>
        /// <remarks>datetime: 2019/9/30 15:32:57</remarks>
        public override void Create()
        {
            // Adds one item, which Read puts back at index 0 after clearing the list.
            Add(new SystemInfoParameterItem());
        }
        #endregion
    }
    //===== 阈值设置
    /// <summary>
    /// 阈值设置参数子项
    /// </summary>
    /// <remarks>datetime: 2019/9/28 17:11:50</remarks>
    public class DecimalLimitParameterItem : NotifyPropertyChanged, IParameterItem
    {
        #region Fields
        /// <summary>
        /// These text fields are filled from a limit-file column of the same name or by Create.
        /// Name is the key that Get and InLimit match against.
        /// </summary>
        private string _name;
        private string _unit;
        private double _value;
        private string _description;
        /// <summary>
        /// Three ordering values for different views, kept as doubles and set from file columns
        /// that carry those property names.
        /// </summary>
        private double _fractionPositionOfDataDisplay;
        private double _fractionPositionOfProtocolGenerator;
        private double _fractionPositionForStandard;
        private string _statistics;

        /// <summary>
        /// The bounds that InLimit checks, both inclusive. They stay 0 until set, because Create
        /// does not fill them.
        /// </summary>
        private double _lowerLimit;
        private double _upperLimit;
        private bool _monitorErrorLimits;
        /// <summary>
        /// InLimit ignores an item unless ErrorLimit is true. Create leaves it false, so freshly
        /// created limits do not reject values.
        /// </summary>
        private bool _errorLimit;
        /// <summary>
        /// IsActive decides membership in ActiveItems, which InLimit scans. IsSelected splits names
        /// between SelectedItems and PossibleItems.
        /// </summary>
        private bool _isActive;
        private bool _isResult;
        private bool _isSelected;
        private bool _isStop;
        #endregion
        #region Properties
        /// <summary>
        /// 名字
        /// </summary>
        /// <remarks>datetime: 2019/9/28 17:12:38</remarks>
        public string Name
        {
            get
            {
                return this._name;
            }
            // Setters here and below go through SetField from the base class instead of assigning
            // the field directly.
            set { SetField(ref _name, value); }
        }

        /// <summary>
        /// 单位
        /// </summary>
        /// <remarks>datetime: 2019/9/28 17:12:18</remarks>
        public string Unit
        {
            get
            {
                return this._unit;
            }
            set { SetField(ref _unit, value); }
        }

        /// <summary>
        /// 值
        /// </summary>
        /// <remarks>datetime: 2019/9/28 17:12:30</remarks>
        public double Value
        {
            get
            {
                return this._value;
            }
            set { SetField(ref _value, value); }
        }
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get
            {
                return this._description;
            }
            set { SetField(ref _description, value); }
        }
        /// <summary>
        /// log文件夹显示顺序
        /// </summary>
        public double FractionPositionOfDataDisplay
        {
            get
            {
                return this._fractionPositionOfDataDisplay;
            }
            set
            {
                SetField(ref _fractionPositionOfDataDisplay, value);
            }
        }
        /// <summary>
        /// PRT 显示顺序
        /// </summary>
        public double FractionPositionOfProtocolGenerator
        {
            get
            {
                return this._fractionPositionOfProtocolGenerator;
            }
            set
            {
                SetField(ref _fractionPositionOfProtocolGenerator, value);
            }
        }
        /// <summary>
        /// STD文件下限制中设置列表中排序
        /// </summary>
        public double FractionPositionForStandard
        {
            get
            {
                return this._fractionPositionForStandard;
            }
            set
            {
                SetField(ref _fractionPositionForStandard, value);
            }
        }
        /// <summary>
        /// 统计系数
        /// </summary>
        public string Statistics
        {
            get
            {
                return this._statistics;
            }
            set
            {
                SetField(ref _statistics, value);
            }
        }
        /// <summary>
        /// 下限值
        /// </summary>
        public double LowerLimit
        {
            get => _lowerLimit;
            set => SetField(ref _lowerLimit, value);
        }
        /// <summary>
        /// 上限值
        /// </summary>
        public double UpperLimit
        {
            get => _upperLimit;
            set => SetField(ref _upperLimit, value);
        }
        /// <summary>
        /// 监控限制
        /// </summary>
        public bool MonitorErrorLimits
        {
            get => _monitorErrorLimits;
            set => SetField(ref _monitorErrorLimits, value);
        }
        /// <summary>
        /// 激活
        /// </summary>
        public bool IsActive
        {
            get => _isActive;
            set => SetField(ref _isActive, value);
        }
        /// <summary>
        /// 参数是否为结果
        /// </summary>
        public bool IsResult
        {
            get => this._isResult;
            set => SetField(ref _isResult, value);
        }
        /// <summary>
        /// 误差限制
        /// </summary>
        public bool ErrorLimit
        {
            get
            {
                return this._errorLimit;
            }
            set
            {
                SetField(ref _errorLimit, value);
            }
        }
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => SetField(ref _isSelected, value);
        }
        /// <summary>
        /// 是否停止
        /// </summary>
        public bool IsStop
        {
            get => _isStop;
            set => SetField(ref _isStop, value);
        }
        #endregion
        #region 构造析构
        /// <summary>
        /// 构造
        /// </summary>
        /// <remarks>datetime: 2019/9/28 17:12:32</remarks>
        public DecimalLimitParameterItem()
        {

        }
        /// <summary>
        /// 拷贝构造
        /// </summary>
        /// <param name="other">其他</param>
        /// <remarks>datetime: 2019/9/28 17:13:12</remarks>
        public DecimalLimitParameterItem(DecimalLimitParameterItem other)
        {
            Copy(other);
        }
        #endregion

        #region IParameterItem
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>一份拷贝</returns>
        /// <remarks>datetime: 2019/9/28 17:13:16</remarks>
        public IParameterItem Clone()
        {
            // Every field declared in this class is a string, double or bool, so a memberwise copy
            // already gives the clone independent values for them.
            return MemberwiseClone() as IParameterItem;
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="other">其他</param>
        /// <remarks>datetime: 2019/9/28 17:13:18</remarks>
        public void Copy(IParameterItem other)
        {
            if (other is DecimalLimitParameterItem o)
            {

            }
        }

        /// <summary>
        /// 判断相当
        /// </summary>
        /// <param name="other">其他</param>
        /// <returns>true：相同，false：不相同</returns>
        /// <remarks>datetime: 2019/9/28 17:13:19</remarks>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <remarks>datetime: 2019/9/28 17:13:21</remarks>
        public void Reset()
        {

        }
        #endregion
    }
    /// <summary>
    /// A limit table held as a file-backed parameter. Items are found by position through the
    /// indexer or by exact name. The name lists below are rebuilt by a scan each time the property
    /// is read.
    /// </summary>
    [AutoCreate]
    public class DecimalLimitParameter : IFileParameter
    {
        #region Propertis
        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index">编号</param>
        /// <returns>参数</returns>
        /// <remarks>datetime: 2019/9/27 17:22:59</remarks>
        public DecimalLimitParameterItem this[int index]
        {
            get
            {
                // The as cast gives null for an item of another type.
                return base[index] as DecimalLimitParameterItem;
            }
        }
        public List<string> SelectNames
        {
            get
            {
                // Gives the same names as SelectedItems, in list order, as a new list on each
                // call.
                return GetSelectNames();
            }
        }

        private List<string> GetSelectNames()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < Count; i++)
            {
                if (this[i].IsSelected)
                {
                    list.Add(this[i].Name);
                }
            }
            return list;
        }

        public List<string> PossibleItems
        {
            get
            {
                // Names of items that are not selected. Together with SelectedItems, this puts
                // every name into exactly one of the two lists, keeping list order.
                return GetPossibleItems();
            }
        }

        public List<string> SelectedItems
        {
            get
            {
                return this.GetSelectedItems();
            }
        }

        /// <summary>
        /// A linear search using ordinal, case-sensitive string equality. When names repeat, the
        /// first match wins, and null means no item has that name.
        /// </summary>
        public DecimalLimitParameterItem Get(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].Name == name)
                {
                    return this[i];
                }
            }
            return null;
        }

        private List<string> GetPossibleItems()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < Count; i++)
            {
                if (!this[i].IsSelected)
                {
                    list.Add(this[i].Name);
                }
            }
            return list;
        }
        private List<string> GetSelectedItems()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < Count; i++)
            {
                if (this[i].IsSelected)
                {
                    list.Add(this[i].Name);
                }
            }
            return list;
        }

        public List<DecimalLimitParameterItem> ActiveItems
        {
            get
            {
                // A fresh list on each get, so adding to it does not change the collection. Items
                // keep their index order.
                List<DecimalLimitParameterItem> activeList = new List<DecimalLimitParameterItem>();
                for (int i = 0; i < Count; i++)
                {
                    if (this[i].IsActive)
                    {
                        activeList.Add(this[i]);
                    }
                }
                return activeList;
            }
        }
        #endregion
        #region Private
        /// <summary>
        /// 获取名称列表
        /// </summary>
        /// <returns>名称</returns>
        /// <remarks>datetime: 2019/9/27 17:06:40</remarks>
        private string[] GetNames()
        {
            // Names are kept by position, so names[i] belongs to this[i]. A missing Name stays
            // null in the array.
            var names = new string[Count];
            for (var i = 0; i < Count; i++)
            {
                names[i] = this[i].Name;
            }
            return names;
        }
        #endregion
        #region IMemoryParameter
        /// <summary>
        /// 创建
        /// </summary>
        /// <remarks>datetime: 2019/9/30 15:32:29</remarks>
        public override void Create()
        {
            // Only public instance properties declared on ResultParameterItem itself are taken,
            // not inherited ones. The item order follows what GetProperties returns, which the
            // runtime does not promise to be declaration order.
            var properties = typeof(Result.ResultParameterItem).GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            for (int i = 0; i < properties.Length; i++)
            {
                var property = properties[i];
                var browsable = property.GetBrowsable();
                var xmlIgnore = property.GetXmlIgnore();
                // Properties for which GetBrowsable is false or GetXmlIgnore is true get no limit
                // entry.
                if (!browsable || xmlIgnore)
                {
                    continue;
                }
                DecimalLimitParameterItem limit = new DecimalLimitParameterItem();
                limit.Name = property.Name;
                limit.Unit = property.GetUnit();
                limit.Description = property.GetGescription();
                // New limits start active and selected, with both bounds at 0 and ErrorLimit
                // false, so InLimit passes every value for them until ErrorLimit is turned on.
                limit.IsActive = true;
                limit.IsSelected = true;
                // Create adds to whatever the list already holds and does not remove earlier
                // entries.
                Add(limit);
            }
        }

        /// <summary>
        /// 读取文件信息
        /// </summary>
        /// <param name="file">文件名</param>
        /// <remarks>datetime: 2019/9/30 16:32:56</remarks>
        public List<DecimalLimitParameterItem> ReadFile(string file)
        {
            List<string> lines = new List<string>();

            // The file is read as UTF-8 with byte-order-mark detection turned off, and empty lines
            // are dropped as they are read.
            using (var reader = new StreamReader(file, Encoding.UTF8, false))
            {
                while (reader.Peek() > 0)
                {
                    string line = reader.ReadLine();
                    if (!string.IsNullOrEmpty(line))
                    {
                        lines.Add(line);
                    }
                }
            }
            lines = lines.Where(s => !string.IsNullOrEmpty(s)).ToList();
            // The first remaining line is the header. A file with no non-empty line leaves the
            // list empty, so lines[0] in Parse throws. The parsed items are only returned, and
            // this collection is left unchanged.
            return Parse(lines);
        }

        private static List<DecimalLimitParameterItem> Parse(List<string> lines)
        {
            List<DecimalLimitParameterItem> list = new List<DecimalLimitParameterItem>();
            // Header fields are property names. A header of Name,Unit,LowerLimit with the row
            // Isc,A,0.5 sets Name, Unit and LowerLimit from the values in the same column. A
            // header field that names no property is skipped, and spaces are kept, so " Unit"
            // matches nothing.
            var header = lines[0].Split(',');
            for (var i = 1; i < lines.Count; i++)
            {
                DecimalLimitParameterItem limit = new DecimalLimitParameterItem();

                // Each data row must have at least as many fields as the header, or indexing values
                // throws. Extra fields are ignored. Values are split on commas with no quoting, so
                // a field cannot itself contain a comma.
                var values = lines[i].Split(',');
                for (var j = 0; j < header.Length; j++)
                {
                    var value = values[j];
                    // Generate re-reads the item's property list for every field, so the cost
                    // grows with the number of columns times the number of properties.
                    Generate(limit, header[j], value);
                }
                list.Add(limit);
            }
            return list;
        }


        private static void Generate(object data, string field, string value)
        {
            Type sourceType = data.GetType();
            // DeclaredOnly limits the search to properties declared on the runtime type of data,
            // so a field that names an inherited property is ignored.
            var properties = sourceType.GetProperties(System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            for (var j = 0; j < properties.Length; j++)
            {
                var property = properties[j];
                if (property.PropertyType.IsNumericType())
                {
                    // Names must match exactly, including case, for a value to be written.
                    if (property.Name.Equals(field))
                    {
                        // A bool property takes its flag as 1 for true and anything else for
                        // false. Any other numeric property is written as a double.
                        if (property.PropertyType.IsBoolean())
                        {
                            property.SetValue(data, int.Parse(value) == 1);
                        }
                        else
                        {
                            // double.Parse follows the current culture, so the decimal separator
                            // in the file must match it. Text that does not parse throws and stops
                            // the whole ReadFile.
                            property.SetValue(data, double.Parse(value));
                        }
                    }
                }
                else
                {
                    if (property.Name.Equals(field))
                    {
                        // The raw text is assigned as it is, so this branch only suits properties
                        // whose type accepts a string.
                        property.SetValue(data, value);
                    }
                }
            }
        }
        /// <summary>
        /// 满足阈值，返回true，不满足则返回false
        /// 不在阈值列表中的值，均返回true
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool InLimit(string parameter, double value)
        {
            // ActiveItems builds a new list on each call. Only active items with ErrorLimit true
            // take part, and the first one whose Name equals parameter decides the result.
            var list = this.ActiveItems;
            for (int i = 0; i < list.Count; i++)
            {
                var limit = list[i];
                if (limit.ErrorLimit)
                {
                    if (limit.Name == parameter)
                    {
                        double minValue = limit.LowerLimit;
                        double maxValue = limit.UpperLimit;
                        // Both bounds are inclusive. With LowerLimit 0.5 and UpperLimit 1.0, a
                        // value of 1.0 passes and 1.01 fails. NaN fails every comparison and so
                        // returns false.
                        if (value >= minValue && value <= maxValue)
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }
            // Reached when no active, error-limited item has this name, including when parameter
            // is null or the list is empty.
            return true;
        }
        #endregion
    }
}
