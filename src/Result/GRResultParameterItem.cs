using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Pvc.Parameter.SystemConfig;

namespace Brinofen.Pvc.Parameter.Result
{
    /// <summary>
    /// 测试结果参数子项
    /// </summary>
    /// <remarks>datetime: 2019/7/11 17:23:52</remarks>
    public class GRResultParameterItem : INotifyPropertyChanged, IParameterItem
    {
        #region INotifyPropertyChanged
        /// <summary>
        /// The field: target puts NonSerialized on the generated delegate field, so handlers are
        /// not serialized with the item.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised only when there are subscribers.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
        #region Fields
        /// <summary>
        /// One slot per ResistanceIndex value, up to RG_R_34. The arrays are sized in the
        /// constructor.
        /// </summary>
        private double[] _items;
        private List<double>[] _iLists;
        private List<double>[] _uLists;
        #endregion
        #region Properties
        #region Properties - 电阻，[Rseries/Rshunt]最大10行
        /// <summary>
        /// 电流0A处的Rshunt值
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:00</remarks>
        [XmlIgnore]
        public double RC_F_0
        {
            // Each named resistance reads and writes its own slot in the shared array. XmlIgnore
            // leaves the array, through Items, as the serialized form.
            get => this[ResistanceIndex.RC_F_0];
            set
            {
                // Only this property's name is raised. Listeners bound to Items are not told that
                // a slot changed.
                this[ResistanceIndex.RC_F_0] = value;
                OnPropertyChanged("RC_F_0");
            }
        }
        /// <summary>
        /// 电流0A处的Rseries值
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:00</remarks>
        [XmlIgnore]
        public double RC_F_1
        {
            get => this[ResistanceIndex.RC_F_1];
            set
            {
                this[ResistanceIndex.RC_F_1] = value;
                OnPropertyChanged("RC_F_1");
            }
        }
        /// <summary>
        /// 电流5A处的Rshunt值
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:00</remarks>
        [XmlIgnore]
        public double RC_F_2
        {
            get => this[ResistanceIndex.RC_F_2];
            set
            {
                this[ResistanceIndex.RC_F_2] = value;
                OnPropertyChanged("RC_F_2");
            }
        }
        /// <summary>
        /// 电流5A处的Rseries值
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:00</remarks>
        [XmlIgnore]
        public double RC_F_3
        {
            get => this[ResistanceIndex.RC_F_3];
            set
            {
                this[ResistanceIndex.RC_F_3] = value;
                OnPropertyChanged("RC_F_3");
            }
        }
        /// <summary>
        /// 电流20A处的Rshunt值
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:00</remarks>
        [XmlIgnore]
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
        /// 电流20A处的Rseries值
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:01</remarks>
        [XmlIgnore]
        public double RC_R_0
        {
            get => this[ResistanceIndex.RC_R_0];
            set
            {
                this[ResistanceIndex.RC_R_0] = value;
                OnPropertyChanged("RC_R_0");
            }
        }
        /// <summary>
        /// 200A处的Rshunt值
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:01</remarks>
        [XmlIgnore]
        public double RC_R_1
        {
            get => this[ResistanceIndex.RC_R_1];
            set
            {
                this[ResistanceIndex.RC_R_1] = value;
                OnPropertyChanged("RC_R_1");
            }
        }
        /// <summary>
        /// 200A处的Rseries值
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:01</remarks>
        [XmlIgnore]
        public double RC_R_2
        {
            get => this[ResistanceIndex.RC_R_2];
            set
            {
                this[ResistanceIndex.RC_R_2] = value;
                OnPropertyChanged("RC_R_2");
            }
        }
        /// <summary>
        /// 500A处的Rshunt值
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:01</remarks>
        [XmlIgnore]
        public double RC_R_3
        {
            get => this[ResistanceIndex.RC_R_3];
            set
            {
                this[ResistanceIndex.RC_R_3] = value;
                OnPropertyChanged("RC_R_3");
            }
        }
        /// <summary>
        /// 500A处的Rseries值
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:01</remarks>
        [XmlIgnore]
        public double RC_R_4
        {
            get => this[ResistanceIndex.RC_R_4];
            set
            {
                this[ResistanceIndex.RC_R_4] = value;
                OnPropertyChanged("RC_R_4");
            }
        }
        #endregion
        #region Properties - Grounding resistance
        /// <summary>
        /// Resistance between FMID1 and GND (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_F_01
        {
            // The grounding resistances follow the same pattern, stored in the same array after
            // the RC slots.
            get => this[ResistanceIndex.RG_F_01];
            set
            {
                this[ResistanceIndex.RG_F_01] = value;
                OnPropertyChanged("RG_F_01");
            }
        }

        /// <summary>
        /// Resistance between FMID2 and GND (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_F_02
        {
            get => this[ResistanceIndex.RG_F_02];
            set
            {
                this[ResistanceIndex.RG_F_02] = value;
                OnPropertyChanged("RG_F_02");
            }
        }
        /// <summary>
        /// Resistance between FMID3 and GND (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_F_03
        {
            get => this[ResistanceIndex.RG_F_03];
            set
            {
                this[ResistanceIndex.RG_F_03] = value;
                OnPropertyChanged("RG_F_03");
            }
        }
        /// <summary>
        /// Resistance between FMID4 and GND (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_F_04
        {
            get => this[ResistanceIndex.RG_F_04];
            set
            {
                this[ResistanceIndex.RG_F_04] = value;
                OnPropertyChanged("RG_F_04");
            }
        }
        /// <summary>
        /// Resistance between FMID1 and FMID2 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_F_12
        {
            get => this[ResistanceIndex.RG_F_12];
            set
            {
                this[ResistanceIndex.RG_F_12] = value;
                OnPropertyChanged("RG_F_12");
            }
        }
        /// <summary>
        /// Resistance between FMID1 and FMID3 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_F_13
        {
            get => this[ResistanceIndex.RG_F_13];
            set
            {
                this[ResistanceIndex.RG_F_13] = value;
                OnPropertyChanged("RG_F_13");
            }
        }
        /// <summary>
        /// Resistance between FMID1 and FMID4 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_F_14
        {
            get => this[ResistanceIndex.RG_F_14];
            set
            {
                this[ResistanceIndex.RG_F_14] = value;
                OnPropertyChanged("RG_F_14");
            }
        }
        /// <summary>
        /// Resistance between FMID2 and FMID3 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_F_23
        {
            get => this[ResistanceIndex.RG_F_23];
            set
            {
                this[ResistanceIndex.RG_F_23] = value;
                OnPropertyChanged("RG_F_23");
            }
        }
        /// <summary>
        /// Resistance between FMID2 and FMID4 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_F_24
        {
            get => this[ResistanceIndex.RG_F_24];
            set
            {
                this[ResistanceIndex.RG_F_24] = value;
                OnPropertyChanged("RG_F_24");
            }
        }
        /// <summary>
        /// Resistance between FMID3 and FMID4 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_F_34
        {
            get => this[ResistanceIndex.RG_F_34];
            set
            {
                this[ResistanceIndex.RG_F_34] = value;
                OnPropertyChanged("RG_F_34");
            }
        }
        /// <summary>
        /// Resistance between GND1 and GND (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_R_01
        {
            get => this[ResistanceIndex.RG_R_01];
            set
            {
                this[ResistanceIndex.RG_R_01] = value;
                OnPropertyChanged("RG_R_01");
            }
        }
        /// <summary>
        /// Resistance between GND2 and GND (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_R_02
        {
            get => this[ResistanceIndex.RG_R_02];
            set
            {
                this[ResistanceIndex.RG_R_02] = value;
                OnPropertyChanged("RG_R_02");
            }
        }
        /// <summary>
        /// Resistance between GND3 and GND (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_R_03
        {
            get => this[ResistanceIndex.RG_R_03];
            set
            {
                this[ResistanceIndex.RG_R_03] = value;
                OnPropertyChanged("RG_R_03");
            }
        }
        /// <summary>
        /// Resistance between GND4 and GND (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_R_04
        {
            get => this[ResistanceIndex.RG_R_04];
            set
            {
                this[ResistanceIndex.RG_R_04] = value;
                OnPropertyChanged("RG_R_04");
            }
        }
        /// <summary>
        /// Resistance between GND1 and GND2 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_R_12
        {
            get => this[ResistanceIndex.RG_R_12];
            set
            {
                this[ResistanceIndex.RG_R_12] = value;
                OnPropertyChanged("RG_R_12");
            }
        }
        /// <summary>
        /// Resistance between GND1 and GND3 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_R_13
        {
            get => this[ResistanceIndex.RG_R_13];
            set
            {
                this[ResistanceIndex.RG_R_13] = value;
                OnPropertyChanged("RG_R_13");
            }
        }
        /// <summary>
        /// Resistance between GND1 and GND4 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_R_14
        {
            get => this[ResistanceIndex.RG_R_14];
            set
            {
                this[ResistanceIndex.RG_R_14] = value;
                OnPropertyChanged("RG_R_14");
            }
        }
        /// <summary>
        /// Resistance between GND2 and GND3 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_R_23
        {
            get => this[ResistanceIndex.RG_R_23];
            set
            {
                this[ResistanceIndex.RG_R_23] = value;
                OnPropertyChanged("RG_R_23");
            }

        }
        /// <summary>
        /// Resistance between GND2 and GND4 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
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
        /// Resistance between GND3 and GND4 (expressed in M Ohms)
        /// </summary>
        [XmlIgnore]
        public double RG_R_34
        {
            get => this[ResistanceIndex.RG_R_34];
            set
            {
                this[ResistanceIndex.RG_R_34] = value;
                OnPropertyChanged("RG_R_34");
            }
        }
        #endregion


        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="index">编号</param>
        /// <returns>结果</returns>
        /// <remarks>datetime: 2019/1/22 14:35:21</remarks>
        public double this[ResistanceIndex index]
        {
            // The enum value is the array index. A value beyond the array length throws.
            get => _items[(int)index];
            set
            {
                // The indexer raises no change event. Only the named property setters do.
                _items[(int)index] = value;
            }
        }
        /// <summary>
        /// 所有电阻
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:55</remarks>
        public double[] Items
        {
            get => _items;
            set
            {
                // This replaces the whole array, and both the indexer and the named properties
                // then read the new one. A shorter array makes the higher indices throw.
                _items = value;
                OnPropertyChanged("Items");
            }
        }
        /// <summary>
        /// 电流列表
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:55</remarks>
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
        /// 电压列表
        /// </summary>
        /// <remarks>datetime: 2019/1/24 16:47:55</remarks>
        public List< double>[] ULists
        {
            get => _uLists;
            set
            {
                _uLists = value;
                OnPropertyChanged("ULists");
            }
        }

        #endregion
        #region Constructor
        /// <summary>
        /// 构造
        /// </summary>
        /// <remarks>datetime: 2019/1/22 14:36:05</remarks>
        public GRResultParameterItem()
        {
          // The size is taken from RG_R_34, the last named resistance, so the arrays have its
          // value plus one slots: 31 gives 32 slots.
          int size= (int)ResistanceIndex.RG_R_34;
            _items = new double[size+1];
            _iLists = new List<double>[size+1];
            _uLists = new List<double>[size+1];
            // Every slot gets its own empty list, so callers can add readings without null checks.
            for (int i = 0; i < size+1; i++)
            {
                _iLists[i] = new List<double>();
                _uLists[i] = new List<double>();
            }
        }
        #endregion
        #region PubilcIParameterItem
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>一份拷贝</returns>
        /// <remarks>datetime: 2019/7/11 17:24:44</remarks>
        public IParameterItem Clone()
        {
            // A new item that Copy fills, so the clone has its own resistance array and lists.
            var item = new GRResultParameterItem();
            item.Copy(this);
            return item;
        }

        /// <summary>
        /// 判断相同
        /// </summary>
        /// <param name="other">其他</param>
        /// <returns>true：相同，false：不相同</returns>
        /// <remarks>datetime: 2019/7/12 9:31:06</remarks>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="other">其他</param>
        /// <remarks>datetime: 2019/7/11 17:24:45</remarks>
        public void Copy(IParameterItem other)
        {
            GRResultParameterItem item = other as GRResultParameterItem;
            // Array.Copy writes into the existing arrays, so the target must be at least as long
            // as the source. Each list is copied, so the two items share no List instances.
            Array.Copy(item.Items, Items, item.Items.Length);
            Array.Copy(Array.ConvertAll(item.ILists, l => new List<double>(l)), ILists, item.ILists.Length);
            Array.Copy(Array.ConvertAll(item.ULists, l => new List<double>(l)), ULists, item.ULists.Length);
            // These assign the values just copied. The effect is that PropertyChanged is raised
            // for every named resistance.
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
        }
        /// <summary>
        /// 重置
        /// </summary>
        /// <remarks>datetime: 2019/7/11 17:24:46</remarks>
        public void Reset()
        {

        } 
        #endregion
    }

    /// <summary>
    /// 视图页面参数子项
    /// </summary>
    /// <remarks>datetime: 2019/9/29 16:42:06</remarks>
    public class GRResultViewSettingParameterItem : NotifyPropertyChanged, IParameterItem
    {
        #region Fields
        /// <summary>
        /// Groups of result column names. Each inner list is one display group.
        /// </summary>
        private List<List<string>> _usedValues;
        private string _name;
        #endregion
        #region Properties
        /// <summary>
        /// 名字
        /// </summary>
        /// <remarks>datetime: 2019/9/29 16:43:35</remarks>
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                SetField(ref _name, value);
            }
        }
        /// <summary>
        /// 使用列表
        /// </summary>
        /// <remarks>datetime: 2019/9/29 16:43:38</remarks>
        public List<List<string>> UsedValues
        {
            get
            {
                return this._usedValues;
            }
            set
            {
                SetField(ref _usedValues, value);
            }
        }
        #endregion
        /// <summary>
        /// 构造
        /// </summary>
        /// <remarks>datetime: 2019/9/29 16:43:38</remarks>
        public GRResultViewSettingParameterItem()
        {

        }

        /// <summary>
        /// 重置
        /// </summary>
        /// <remarks>datetime: 2019/9/30 15:35:12</remarks>
        public void Reset()
        {
            // Restores the five default column groups. It assigns the field directly, so no change
            // notification is raised.
            _usedValues = new List<List<string>>()
            {
                new List<string>()
                {
                    "Isc",
                    "Uoc",
                    "Pmpp",
                    "Umpp",
                    "FF",
                    "Eta",
                    "Bin"
                },
                 new List<string>()
                {
                    "Ivld1",
                    "Ivld2",
                    "Jvld1",
                    "Jvld2",
                    "Uvld1",
                    "Uvld2"
                },
                new List<string>()
                {
                    "Insol",
                    "InsolMpp",
                    "Tcell",
                    "Tenv"
                },
                   new List<string>()
                {
                    "CrvUmaxDfH",
                    "CrvUmaxDfL",

                },
                      new List<string>()
                {
                    "CrvUmaxDfH",
                    "CrvUmaxDfL",

                },
            };
        }
        /// <summary>
        /// 拷贝构造
        /// </summary>
        /// <param name="other">其他</param>
        /// <remarks>datetime: 2019/9/29 16:43:42</remarks>
        public GRResultViewSettingParameterItem(GRResultViewSettingParameterItem other)
        {
            Copy(other);
        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns>一份拷贝</returns>
        /// <remarks>datetime: 2019/9/29 16:43:44</remarks>
        public IParameterItem Clone()
        {
            // A memberwise copy with its own copies of the UsedValues lists.
            var item = MemberwiseClone() as GRResultViewSettingParameterItem;
            item._usedValues = _usedValues?.ConvertAll(group => new List<string>(group));
            return item;
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="other">其他</param>
        /// <remarks>datetime: 2019/9/29 16:43:46</remarks>
        public void Copy(IParameterItem other)
        {
            if (other is GRResultViewSettingParameterItem o)
            {

            }
        }

        /// <summary>
        /// 判断相同
        /// </summary>
        /// <param name="other">其他</param>
        /// <returns>true：相同，false：不相同</returns>
        /// <remarks>datetime: 2019/9/29 16:43:48</remarks>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }
    }
}
