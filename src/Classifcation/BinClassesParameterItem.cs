/*
 * Describes bin classification with three types. A BinClassesJudgeItem is one condition: a
 * property name with an inclusive Min–Max range. A BinClassesParameterItem is one bin row with a
 * bin number, comment, alarm flag and 20 condition slots, where "-" marks an unused slot. A
 * BinClassesItem holds a table of rows in which Bin -1 marks an empty entry, and it classifies a
 * ResultParameterItem by walking the rows in order and taking the first whose used conditions all
 * hold. BinClassesItem.Create() must run before Copy or Create(list), since only it builds the 500
 * rows those methods write into.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Pvc.Parameter.Result;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.Classifcation
{
    /// <summary>
    /// 分级讨论用的范围类
    /// </summary>
    public class BinClassesJudgeItem:NotifyPropertyChanged
    {
        private string _variable;
        private double _min;
        private double _max;
        public string Variable
        {
            get => _variable;
            set => SetField(ref this._variable, value, nameof(Variable));
        }
       
        public double Min
        {
            get => _min;
            set => SetField(ref this._min, value, nameof(Min));
        }

        public double Max
        {
            get => _max;
            set => SetField(ref this._max, value, nameof(Max));
        }

        public void Copy(BinClassesJudgeItem other)
        {
            Variable = other.Variable;
            Min = other.Min;
            Max = other.Max;
        }

        /// <summary>
        /// Both bounds are inclusive, so Min 8 and Max 9 accept 8, 9 and everything between.
        /// </summary>
        public bool IsInRange(double x)
        {
            return x>=_min&&x<=_max;
        }
    }

    /// <summary>
    /// 判别bin用的参数类
    /// </summary>
    public class BinClassesParameterItem: NotifyPropertyChanged, IParameterItem
    {
        private int _bin;
        private bool _yieldAlarm;
        private string _comment;
        private BinClassesJudgeItem[] _judge;
        public int Bin
        {
            get => _bin;
            set => SetField(ref this._bin, value, nameof(Bin));
        }

        public bool YieldAlarm
        {
            get => _yieldAlarm;
            set => SetField(ref this._yieldAlarm, value, nameof(YieldAlarm));
        }

        public string Comment
        {
            get => _comment;
            set => SetField(ref this._comment, value, nameof(Comment));
        }

        public BinClassesJudgeItem[] Judge
        {
            get => _judge;
            set => SetField(ref this._judge, value, nameof(Judge));
        }
        [XmlIgnore]
        public List<string> SelectList
        {
            get => _selectList;
            set => SetField(ref this._selectList, value, nameof(SelectList));
        }
        private List<string> _selectList;
        /// <summary>
        /// Each of the 20 slots starts with Variable "-" and Min and Max at 0, so a fresh row has
        /// no active condition.
        /// </summary>
        public BinClassesParameterItem()
        {
            _comment = "";
            _judge = new BinClassesJudgeItem[20];
            for (int n=0;n< _judge.Length; n++)
            {
                _judge[n] = new BinClassesJudgeItem();
                _judge[n].Variable = "-";
            }
        }

        /// <summary>
        /// this() creates the judge slots that Copy fills.
        /// </summary>
        public BinClassesParameterItem(BinClassesParameterItem other)
            : this()
        {
            Copy(other);
        }

        public IParameterItem Clone()
        {
            // The clone has its own Judge array and items.
            return new BinClassesParameterItem(this);
        }

        public void Copy(IParameterItem other)
        {
            // Casts with as, so an item of another type gives null and the next line throws
            // NullReferenceException.
            BinClassesParameterItem item = other as BinClassesParameterItem;
            Bin = item.Bin;
            Comment = item.Comment;
            YieldAlarm = item.YieldAlarm;
            // Judge values are copied into this row's own slot objects rather than sharing them,
            // and the source needs at least as many slots as this row.
            for (int n=0;n< _judge.Length; n++)
            {
                _judge[n].Copy(item.Judge[n]);
            }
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
    /// 分级管理类
    /// </summary>
    public class BinClassesItem : NotifyPropertyChanged, IParameterItem
    {
        private string _filename;
        private List<BinClassesParameterItem> _items;
        private int _abnormalbin;
        public List<BinClassesParameterItem> Items
        {
            get =>_items;
            set => SetField(ref this._items, value, nameof(Items));
        }

        public string FileName
        {
            get => _filename;
            set => SetField(ref this._filename, value, nameof(FileName));
        }

        public int AbnormalBin
        {
            get => _abnormalbin;
            set => SetField(ref _abnormalbin, value, nameof(AbnormalBin));
        }

        public BinClassesItem() { }

        public IParameterItem Clone()
        {
            BinClassesItem item = new BinClassesItem();
            item.Create();
            item.Copy(this);
            return item;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
            // The direct cast throws InvalidCastException for any other item type.
            BinClassesItem item = (BinClassesItem)other;
            _filename = item.FileName;
            // Copies row contents pairwise into rows that already exist, so Create() must have run
            // and this table needs at least as many rows as the source.
            for(int n = 0; n < item.Items.Count; n++)
            {
                _items[n].Copy(item.Items[n]);
            }
        }

        /// <summary>
        /// Builds 500 blank rows, each with Bin -1 and every slot "-"; calling it again replaces
        /// the list object.
        /// </summary>
        public void Create()
        {
            _items = new List<BinClassesParameterItem>();
            for (int n = 0; n < 500; n++)
            {
                _items.Add(new BinClassesParameterItem() { Bin=-1 });
            }
        }

        /// <summary>
        /// Resets all 500 rows to blank, then copies the loaded rows to the front. With 3 loaded
        /// rows, rows 0–2 hold them and rows 3–499 have Bin -1. More than 500 loaded rows throws
        /// ArgumentOutOfRangeException, and Create() must have run first.
        /// </summary>
        public void Create(List<BinClassesParameterItem> items)
        {
            for(int n=0;n<500;n++)
            {
                _items[n].Copy(new BinClassesParameterItem() { Bin =-1});
            }
            for(int n = 0; n < items.Count; n++)
            {
                _items[n].Copy(items[n]);
            }
        }

        public int GetBin(ResultParameterItem item)
        {
            for(int n = 0; n < Items.Count; n++)
            {
                int bin = Items[n].Bin;
                // The first blank row ends the search with -1, so rows after it are never checked.
                // Create(list) places loaded rows at the front, so the search stops right after
                // the last of them.
                if (bin == -1)
                {
                    return -1;
                }
                var judges = Items[n].Judge;
                bool isIn = false;
                // Unused slots are skipped and every used slot must pass; one failure breaks out
                // to the next row. With Isc 8–9 and Eta 20–22, a result of Isc 8.5 and Eta 21 gets
                // this bin, while Eta 23 does not. A row whose slots are all "-" leaves isIn false
                // and never matches.
                foreach(var judge in judges)
                {
                    if(judge.Variable=="-")
                    {
                        continue;
                    }
                    // Reaching an "Other" slot returns the bin at once without checking later
                    // slots; earlier slots in the same row have already passed.
                    if(judge.Variable=="Other")
                    {
                        return bin;
                    }
                    var value = GetValue(item, judge.Variable);
                    if(judge.IsInRange(value))
                    {
                        isIn = true;
                    }
                    else
                    {
                        isIn = false;
                        break;
                    }
                }
                if(isIn)
                {
                    return bin;
                }
            }
            return -1;
        }

        public string GetClass(ResultParameterItem item)
        {
            for (int n = 0; n < Items.Count; n++)
            {
                int bin = Items[n].Bin;
                // Unlike GetBin, blank rows are skipped and the search continues to the end of the
                // table.
                if (bin == -1)
                {
                    continue;
                }
                var judges = Items[n].Judge;
                bool isIn = false;
                foreach (var judge in judges)
                {
                    if (judge.Variable == "-")
                    {
                        continue;
                    }
                    
                    // "Other" has no special case here, so it is looked up like any other property
                    // name.
                    var value = GetValue(item, judge.Variable);
                    if (judge.IsInRange(value))
                    {
                        isIn = true;
                    }
                    else
                    {
                        isIn = false;
                        break;
                    }
                }
                if (isIn)
                {
                    return Items[n].Comment;
                }
            }
            // An empty string means no row matched.
            return "";
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Matches the field name, ignoring case, to a property declared on the result's own
        /// runtime class. Doubles are returned directly, and 16-, 32- and 64-bit integers are
        /// converted; another property type throws NotSupportedException. A name with no matching
        /// property yields 0, which is then tested against the range like a real value.
        /// </summary>
        private double GetValue(ResultParameterItem data, string field)
        {
            Type dataType = data.GetType();
            var propertys = dataType.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public);
            foreach (var property in propertys)
            {
                var name = property.Name;
                if (string.Compare(name, field,true) == 0)
                {
                    TypeCode typeCode = Type.GetTypeCode(property.PropertyType);
                    if (typeCode == TypeCode.Double)
                    {
                        return (double)property.GetValue(data);
                    }
                    else if (typeCode == TypeCode.Int16 ||
                        typeCode == TypeCode.Int32 ||
                        typeCode == TypeCode.Int64)
                    {
                        return Convert.ToDouble(property.GetValue(data));
                    }
                    else
                    {
                        throw new NotSupportedException();
                    }

                }
            }
            return 0;
        }
    }
}
