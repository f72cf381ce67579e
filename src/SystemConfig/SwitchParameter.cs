/*
 * Stores named switches. Each switch has an on or off state, a numeric DefaultValue and an Explain
 * text. SwitchParameter.Create adds 19 switches. Each accessor property calls Get without an
 * argument, so CallerMemberName passes the property's own name as the lookup key. Get then
 * searches the items for one whose SwitchName equals that key. Because of this, each property name
 * must match its SwitchName string in Create exactly, including spelling such as WaringBin and
 * FisrtActionToFeedBack, or the property returns null.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System;
using System.Runtime.CompilerServices;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class SwitchParameterItem : NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// 开关名字
        /// </summary>
        private String _switchName;

        /// <summary>
        /// 开关状态
        /// </summary>
        private Boolean _isOpen;

        /// <summary>
        /// 开关默认值
        /// </summary>
        private Double _defaultValue;

        /// <summary>
        /// 开关解释
        /// </summary>
        private String _explain;

        /// <summary>
        /// 获取或设置开关名。
        /// </summary>
        public String SwitchName
        {
            get { return _switchName; }
            set { SetField(ref _switchName, value); }
        }

        /// <summary>
        /// 获取或设置开关状态。
        /// </summary>
        public Boolean IsOpen
        {
            get { return _isOpen; }
            set { SetField(ref _isOpen, value); }
        }

        /// <summary>
        /// 获取开关默认值
        /// </summary>
        public Double DefaultValue
        {
            get { return _defaultValue; }
            set { SetField(ref _defaultValue, value); }
        }

        /// <summary>
        /// 获取开关解释
        /// </summary>
        public String Explain
        {
            get { return _explain; }
            set { SetField(ref _explain, value); }
        }

        /// <summary>
        /// 交互系统配置参数集合项实例化。
        /// </summary>
        public SwitchParameterItem()
        { }

        /// <summary>
        /// Sets three fields directly without calling SetField. Explain stays null.
        /// </summary>
        public SwitchParameterItem(string switchName, bool isOpen, double defaultValue)
        {
            _switchName = switchName;
            _isOpen = isOpen;
            _defaultValue = defaultValue;
        }

        public IParameterItem Clone()
        {
            // The fields are strings, a boolean and a double, so the clone shares no state that
            // can be modified.
            return this.MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
            // other must be a SwitchParameterItem; for any other type the cast gives null. All
            // four values are assigned through the setters.
            var item = other as SwitchParameterItem;
            this.SwitchName = item.SwitchName;
            this.IsOpen = item.IsOpen;
            this.DefaultValue = item.DefaultValue;
            this.Explain = item.Explain;
        }

        /// <summary>
        /// Has an empty body, so a reset keeps every switch's state, default value and text.
        /// </summary>
        public void Reset()
        {
        }
    }

    [AutoCreate]
    /// <summary>
    /// 开关代码生成类
    /// </summary>
    public class SwitchParameter : IFileParameter
    {
        public SwitchParameterItem OriginalCsv
        {
            get
            {
                // The property name "OriginalCsv" is the lookup key. If the property is renamed
                // without changing its SwitchName in Create, the property returns null.
                return this.Get();
            }
        }

        public SwitchParameterItem WarningCsv
        {
            get
            {
                return this.Get();
            }
        }

        public SwitchParameterItem TempCsv
        {
            get
            {
                return this.Get();
            }
        }

        public SwitchParameterItem CurrentCsv
        {
            get
            {
                return this.Get();
            }
        }

        public SwitchParameterItem LightCsv
        {
            get
            {
                return this.Get();
            }
        }

        public SwitchParameterItem Resr
        {
            get
            {
                return this.Get();
            }
        }

        public SwitchParameterItem Rshunt
        {
            get
            {
                return Get();
            }
        }

         public SwitchParameterItem DrawA
        {
            get
            {
                return this.Get();
            }
        }

        public SwitchParameterItem DrawB
        {
            get
            {
                return this.Get();
            }
        }

        public SwitchParameterItem CheckOriginalResult
        {
            get
            {
                return Get();
            }
        }


        public SwitchParameterItem ElectricalWarning
        {
            get
            {
                return Get();
            }
        }

        public SwitchParameterItem AutoCreateDataBase
        {
            get
            {
                return Get();
            }
        }

        public SwitchParameterItem WaringBin
        {
            get { return this.Get(); }
        }

        public SwitchParameterItem CompareIU
        {
            get { return this.Get(); }
        }


        public SwitchParameterItem FisrtActionToFeedBack
        {
            get
            {
                return Get();
            }
        }

        public SwitchParameterItem AllInsolMaxMin
        {
            get
            {
                return Get();
            }
        }

        public SwitchParameterItem ImppDiffIsc
        {
            get
            {
                return Get();
            }
        }

        public SwitchParameterItem PartErawCv
        {
            get
            {
                return Get();
            }
        }

        public SwitchParameterItem CursorDisplay
        {
            get
            {
                return Get();
            }
        }

        /// <summary>
        /// 创建参数项
        /// </summary>
        public override void Create()
        {
            // The order here only affects how long Get's search takes, because lookups go by name
            // and not by index.
            Add(new SwitchParameterItem() { SwitchName = "OriginalCsv", IsOpen = false, Explain = "原始数据Csv开关" });
            Add(new SwitchParameterItem() { SwitchName = "WarningCsv", IsOpen = false, Explain = "异常数据Csv开关" });
            Add(new SwitchParameterItem() { SwitchName = "TempCsv", IsOpen = false, Explain = "温度原始数据Csv开关" });
            Add(new SwitchParameterItem() { SwitchName = "CurrentCsv", IsOpen = false, Explain = "氙灯电流原始数据Csv开关" });
            Add(new SwitchParameterItem() { SwitchName = "LightCsv", IsOpen = false, Explain = "氙灯光波形原始数据Csv开关" });
            Add(new SwitchParameterItem() { SwitchName = "Resr", IsOpen = false, Explain = "串阻开关" });
            Add(new SwitchParameterItem() { SwitchName = "Rshunt", IsOpen = false, Explain = "并阻开关" });
         
            // DrawA and DrawB start switched on and have no Explain, so their text stays null.
            Add(new SwitchParameterItem() { SwitchName = "DrawA", IsOpen = true });
            Add(new SwitchParameterItem() { SwitchName = "DrawB", IsOpen = true });
            Add(new SwitchParameterItem() { SwitchName = "CheckOriginalResult", IsOpen = false, Explain = "验证原始数据开关" });
            // Only some switches are given a DefaultValue; every switch without one keeps 0.
            Add(new SwitchParameterItem() { SwitchName = "ElectricalWarning", IsOpen = false,DefaultValue = 100, Explain = "电性能监控预警" });
            Add(new SwitchParameterItem() { SwitchName = "AutoCreateDataBase", IsOpen = false, Explain = "自动创建数据库" });
            Add(new SwitchParameterItem() { SwitchName = "WaringBin", IsOpen = true, DefaultValue = 94,Explain = "异常BIN" });
            Add(new SwitchParameterItem() { SwitchName = "CompareIU", IsOpen = false, DefaultValue = 0,Explain = "异常对比开关" });

            Add(new SwitchParameterItem() { SwitchName = "FisrtActionToFeedBack", IsOpen = false, DefaultValue = 0,Explain = "长时间等待光强设定点计算开关" });
            Add(new SwitchParameterItem() { SwitchName = "AllInsolMaxMin", IsOpen = false, DefaultValue = 10,Explain = "光强最大最小值差异" });
            Add(new SwitchParameterItem() { SwitchName = "ImppDiffIsc", IsOpen = false, DefaultValue = 2,Explain = "最大功率处Isc光强差值" });
            Add(new SwitchParameterItem() { SwitchName = "PartErawCv", IsOpen = false, DefaultValue = 0.6,Explain = "光强分段判定" });

            Add(new SwitchParameterItem() { SwitchName = "CursorDisplay", IsOpen = false, Explain = "FlasherXf2界面游标显示开关" });
        }

        /// <summary>
        /// A linear search from index 0 that returns the first item whose SwitchName equals the
        /// key. The comparison is the ordinal, case-sensitive string ==. If two items share a name,
        /// the earlier one wins. For example, CompareIU matches at index 13 after 14 comparisons.
        /// Every item must be a SwitchParameterItem, because the cast gives null for any other
        /// type. When nothing matches, the method returns null.
        /// </summary>
        private SwitchParameterItem Get([CallerMemberName]string propertyName = "")
        {
            for (int i = 0; i < Count; i++)
            {
                var item = this[i] as SwitchParameterItem;
                if (item.SwitchName == propertyName)
                {
                    return item;
                }
            }
            return null;
        }

     
    }
}
