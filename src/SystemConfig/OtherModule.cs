/*
 * Stores the settings of three fixed modules named GR, IR and EL. Each module has a presence flag,
 * two sample flags, and values for ContinueTime, WaitTime and Voltage. OtherModuleParameter.Create
 * adds the modules in that order, and the GR, IR and EL properties read positions 0, 1 and 2. The
 * order in Create and the indices used by these properties must therefore stay the same. Every
 * module starts with all three flags false and all three numbers at 0.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class OtherModuleParameterItem : NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// 模块名字
        /// </summary>
        private String _modelName;

        /// <summary>
        /// 是否有此模块
        /// </summary>
        private Boolean _isHave;

        /// <summary>
        /// 是否自动制样
        /// </summary>
        private Boolean _isAutoMake;

        /// <summary>
        /// 是否手动制样
        /// </summary>
        private Boolean _isManualMake;

        /// <summary>
        /// 持续时间
        /// </summary>
        private Double _continueTime;

        /// <summary>
        /// 等待时间
        /// </summary>
        private Double _waitTime;

        /// <summary>
        /// 电压
        /// </summary>
        private Double _voltage;

        /// <summary>
        /// 获取或设置模块名。
        /// </summary>
        public String ModelName
        {
            get { return _modelName; }
            set { SetField(ref _modelName, value); }
        }

        /// <summary>
        /// 获取或设置是否有模块。
        /// </summary>
        public Boolean IsHave
        {
            get { return _isHave; }
            set { SetField(ref _isHave, value); }
        }

        /// <summary>
        /// 获取或设置是否自动制样。
        /// </summary>
        public Boolean IsAutoMake
        {
            get { return _isAutoMake; }
            set { SetField(ref _isAutoMake, value); }
        }

        /// <summary>
        /// 获取或设置是否手动制样
        /// </summary>
        public Boolean IsManualMake
        {
            get { return _isManualMake; }
            set { SetField(ref _isManualMake, value); }
        }

        /// <summary>
        /// 获取或设置持续时间
        /// </summary>
        public Double ContinueTime
        {
            get { return _continueTime; }
            set { SetField(ref _continueTime, value); }
        }

        /// <summary>
        /// 获取或设置等待时间
        /// </summary>
        public Double WaitTime
        {
            get { return _waitTime; }
            set { SetField(ref _waitTime, value); }
        }

        /// <summary>
        /// 获取或设置电压
        /// </summary>
        public Double Voltage
        {
            get { return _voltage; }
            set { SetField(ref _voltage, value); }
        }

        /// <summary>
        /// Writes the backing fields directly instead of going through SetField. ContinueTime,
        /// WaitTime and Voltage keep their default value of 0.
        /// </summary>
        public OtherModuleParameterItem(string modelName, bool isHave, bool isAutoMake, bool isManualMake)
        {
            _modelName = modelName;
            _isHave = isHave;
            _isAutoMake = isAutoMake;
            _isManualMake = isManualMake;
        }

        public OtherModuleParameterItem()
        {
        }

        /// <summary>
        /// The fields are a string, booleans and doubles. Strings cannot be changed in place, so
        /// the memberwise copy does not share any state that can be modified.
        /// </summary>
        public IParameterItem Clone()
        {
            return this.MemberwiseClone() as IParameterItem;
        }

        /// <summary>
        /// Always returns false and leaves results null.
        /// </summary>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// Has an empty body, so nothing is taken from other. Reset below also leaves every value
        /// unchanged.
        /// </summary>
        public void Copy(IParameterItem other)
        {
        }

        public void Reset()
        {

        }
    }

    [AutoCreate]
    public class OtherModuleParameter : IFileParameter
    {
        /// <summary>
        /// Reads position 0, which Create fills with GR. The cast gives null if the item at that
        /// position is a different type.
        /// </summary>
        public OtherModuleParameterItem GR
        {
            get { return this[0] as OtherModuleParameterItem; }
        }

        public OtherModuleParameterItem IR
        {
            get { return this[1] as OtherModuleParameterItem; }
        }

        public OtherModuleParameterItem EL
        {
            get { return this[2] as OtherModuleParameterItem; }
        }

        /// <summary>
        /// 创建参数项
        /// </summary>
        public override void Create()
        {
            // The order of these three Add calls sets the indices used by GR, IR and EL. The
            // object initializers assign through the setters.
            Add(new OtherModuleParameterItem() { ModelName = "GR", IsHave = false, IsAutoMake = false, IsManualMake = false });
            Add(new OtherModuleParameterItem() { ModelName = "IR", IsHave = false, IsAutoMake = false, IsManualMake = false });
            Add(new OtherModuleParameterItem() { ModelName = "EL", IsHave = false, IsAutoMake = false, IsManualMake = false });
        }

    }

}
