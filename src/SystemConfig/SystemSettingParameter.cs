/*
 * Loads system settings from a comma-separated file into a tree of items and writes them back.
 * Parse turns each data line into one flat item with a level, name, typed value, type and
 * description; ToHierarchy hangs each item under the last item one level up, relying on row order.
 * SystemSettingParameter.Read builds the tree, adds the roots to its own list, and takes the
 * children of the first root's fourth and fifth children as flags read by position. Write saves
 * the flat list, which holds the same objects as the tree, so value edits made through the tree
 * are saved.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public static class SystemSettingCsv
    {
        public static List<SystemSettingParameterItem> Read(string path)
        {
            return Parse(File.ReadAllLines(path));
        }

        public static List<SystemSettingParameterItem> ToHierarchy(List<SystemSettingParameterItem> items)
        {
            var list = new List<SystemSettingParameterItem>();

            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                // Each row attaches to the last item at the level above, so rows must come
                // depth-first: a level 3 row needs level 1 and level 2 rows before it. Example:
                // levels 1,2,3,2 give one root with two children, the first with one child. A
                // level above 1 with no parent before it makes Last throw
                // InvalidOperationException; a level outside 1 to 5 throws
                // NotImplementedException.
                switch (item.Level)
                {
                    case 1:
                        {
                            list.Add(item);
                        }
                        break;

                    case 2:
                        {
                            var level1 = list.Last();
                            level1.Items.Add(item);
                        }
                        break;

                    case 3:
                        {

                            var level1 = list.Last();
                            var level2 = level1.Items.Last();
                            level2.Items.Add(item);
                        }
                        break;

                    case 4:
                        {
                            var level1 = list.Last();
                            var level2 = level1.Items.Last();
                            var level3 = level2.Items.Last();
                            level3.Items.Add(item);
                        }
                        break;

                    case 5:
                        {
                            var level1 = list.Last();
                            var level2 = level1.Items.Last();
                            var level3 = level2.Items.Last();
                            var level4 = level3.Items.Last();
                            level4.Items.Add(item);
                        }
                        break;



                    default:
                        throw new NotImplementedException();
                }
            }

            return list;
        }

        /// <summary>
        /// Returns items in file order, each with an empty child list; ToHierarchy links them
        /// afterwards.
        /// </summary>
        public static List<SystemSettingParameterItem> Parse(string[] lines)
        {
            var list = new List<SystemSettingParameterItem>();
            // The header is split but not used: columns are read by fixed position as Level, Name,
            // Value, Type, Description.
            var header = lines[0].Split(',');
            for (int i = 1; i < lines.Length; i++)
            {
                // Only exactly empty lines are skipped; a line of spaces reaches int.Parse and
                // throws FormatException.
                if (lines[i] == "")
                {
                    continue;
                }

                // A plain split, so no field can hold a comma; a line with fewer than five fields
                // throws IndexOutOfRangeException.
                var data = lines[i].Split(',');

                var level = int.Parse(data[0]);
                var name = data[1];
                var str = data[2];
                var type = data[3];
                var description = data[4];

                object value = null;
                // Only "int" and "double" are converted. Any other type text is set to null and
                // the value stays a string; for example, a row typed "bool" with value "True"
                // keeps the string "True" with Type null, and Write then leaves the Type column
                // empty.
                if (type == "int")
                {
                    value = int.Parse(str);
                }
                else if (type == "double")
                {
                    // The file always holds a dot decimal, whatever the machine's locale.
                    value = double.Parse(str, CultureInfo.InvariantCulture);
                }
                else
                {
                    type = null;
                    value = str;
                }


                var item = new SystemSettingParameterItem()
                {
                    Level = level,
                    Name = name,
                    Value = value,
                    Type = type,
                    Description = description,
                };

                list.Add(item);
            }

            return list;
        }


        public static void Write(string path, List<SystemSettingParameterItem> list)
        {
            // FileMode.Create replaces any existing file; disposing the writer in the using block
            // also closes this stream.
            FileStream fs = new FileStream(path, FileMode.Create);
            string line = null;
            using (StreamWriter sw = new StreamWriter(fs))
            {
                // The fixed header lists the columns in the order Parse reads them.
                sw.WriteLine("Level,Name,Value,Type,Description");
                for (int i = 0; i < list.Count; i++)
                {
                    var item = list[i];
                    // The invariant culture matches the way Parse reads doubles, so a value like
                    // 0.5 keeps its dot on any machine; a null Type is written as an empty column.
                    line = $"{item.Level},{item.Name},{Convert.ToString(item.Value, CultureInfo.InvariantCulture)},{item.Type},{item.Description}";

                    sw.WriteLine(line);

                }
            }
        }

    }

    public class SystemSettingParameterItem : NotifyPropertyChanged, IParameterItem
    {
        public int Level
        {
            get => _level;
            set => SetField(ref _level, value, nameof(Level));
        }

        public string Name
        {
            get => _name;
            set => SetField(ref _name, value, nameof(Name));
        }

        public object Value
        {
            get => _value;
            set => SetField(ref _value, value, nameof(Value));
        }

        public string Type
        {
            get => _type;
            set => SetField(ref _type, value, nameof(Type));
        }

        public string Description
        {
            get => _description;
            set => SetField(ref _description, value, nameof(Description));
        }


        /// <summary>
        /// Filled by ToHierarchy; the children are the same objects as in the flat list.
        /// </summary>
        public List<SystemSettingParameterItem> Items
        {
            get => _items;
            set => SetField(ref _items, value, nameof(Items));
        }

        public SystemSettingParameterItem()
        {
            // Every item starts with an empty child list, so ToHierarchy can add to it at once.
            _items = new List<SystemSettingParameterItem>();
        }

        /// <summary>
        /// this() gives the copy its own empty Items list; Copy does not copy the children.
        /// </summary>
        public SystemSettingParameterItem(SystemSettingParameterItem other)
            : this()
        {
            Copy(other);
        }

        public IParameterItem Clone()
        {
            // The shallow copy shares the Items list and the Value object with the source, so
            // children added under one appear under the other.
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
            // other must be this type, or item is null and the next line throws
            // NullReferenceException.
            var item = other as SystemSettingParameterItem;

            Level = item.Level;
            Name = item.Name;
            Value = item.Value;
            Type = item.Type;
            Description = item.Description;

        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {

        }

        private int _level;
        private object _value;
        private string _name;
        private string _type;
        private string _description;
        private List<SystemSettingParameterItem> _items;
    }

    [AutoCreateAttribute]
    public class SystemSettingParameter : IFileParameter
    {

        /// <summary>
        /// Filled by Create with the three option lists below, in this order: language,
        /// measurement, valve.
        /// </summary>
        List<List<string>> _switch = new List<List<string>>();
        List<string> _language = new List<string>() { "Chinese", "English" };
        List<string> _measurment = new List<string>() { "Full", "HalfCut", "Bifacial" };
        List<string> _valve = new List<string>() { "True", "False" };

        /// <summary>
        /// The items as read, in file order; Write saves this list, so it is null until the first
        /// Read.
        /// </summary>
        private List<SystemSettingParameterItem> _flat;
        /// <summary>
        /// _first is the first root's own Items list, _second a separate list holding those same
        /// items, and _third the flag items under _second[3] and _second[4].
        /// </summary>
        private List<SystemSettingParameterItem> _first = new List<SystemSettingParameterItem>();
        private List<SystemSettingParameterItem> _second = new List<SystemSettingParameterItem>();
        private List<SystemSettingParameterItem> _third = new List<SystemSettingParameterItem>();

        /// <summary>
        /// Each flag reads _third by position, so the fourth and fifth children of the first root
        /// must together have at least four children. Convert.ToBoolean accepts "True" or "False"
        /// text in any case, and treats a number as true when it is not zero.
        /// </summary>
        public bool IsOpenFilterAlgorithm => Convert.ToBoolean(_third[0].Value);
        public bool IsExportLight => Convert.ToBoolean(_third[1].Value);
        public bool IsExportTemp => Convert.ToBoolean(_third[2].Value);
        public bool IsExportAbnormal => Convert.ToBoolean(_third[3].Value);

        public List<List<string>> Switches
        {
            get => _switch;
            set => _switch = value;
        }

        public SystemSettingParameter() { }

        /// <summary>
        /// Create calls Read first, so Parameters/SystemSetting.csv must already exist at creation.
        /// </summary>
        public override void Create()
        {
            Read();
            // Added after Read, so Switches stays empty if Read throws; each further Create adds
            // the three lists again.
            _switch.Add(_language);
            _switch.Add(_measurment);
            _switch.Add(_valve);
        }

        public override void Read()
        {
            // Every read starts from empty lists, so the flag indexes point at this read's items.
            Clear();
            _second.Clear();
            _third.Clear();
            _flat = SystemSettingCsv.Read("Parameters/SystemSetting.csv");
            // ToHierarchy links the flat items into the tree, so _flat and the tree hold the same
            // objects.
            var roots = SystemSettingCsv.ToHierarchy(_flat);

            for (int i = 0; i < roots.Count; i++)
            {
                Add(roots[i]);
            }

            // Needs at least one root; _first is reassigned on each read rather than cleared, so
            // it holds the new root's list.
            _first = roots[0].Items;
            for (int i = 0; i < _first.Count; i++)
            {
                _second.Add(_first[i]);
            }


            // Needs at least five children under the first root. Example: with two children under
            // each, _third[0] and _third[1] come from _second[3], and _third[2] and _third[3] from
            // _second[4].
            for (int i = 0; i < _second[3].Items.Count; i++)
            {
                _third.Add(_second[3].Items[i]);
            }
            for (int i = 0; i < _second[4].Items.Count; i++)
            {
                _third.Add(_second[4].Items[i]);
            }



        }

        public override void Write()
        {
            // Saves the flat list: value edits made through the tree are written, but items added
            // to an Items list are not, and a call before Read passes null.
            SystemSettingCsv.Write("Parameters/SystemSetting.csv", _flat);
        }



    }

}
