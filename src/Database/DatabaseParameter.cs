/*
 * Keeps two lists of result field names as a parameter set. DatabaseParameter is a collection
 * whose Create adds one DatabaseParameterItem filled by Reset. Its typed indexer casts entries
 * back to that item type. Each item holds UsedValues and FixedValues as separate lists, and Clone
 * copies both, so a clone never shares a list instance with its source.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.Collections.Generic;
using System.Linq;

namespace Brinofen.Pvc.Parameter.Database
{
    public class DatabaseParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private List<string> _usedValues;
        private List<string> _fixedValues;

        public List<string> UsedValues
        {
            get { return _usedValues; }
            set { SetField(ref _usedValues, value); }
        }

        public List<string> FixedValues
        {
            get { return _fixedValues; }
            set { SetField(ref _fixedValues, value); }
        }

        public DatabaseParameterItem()
        {

        }

        public DatabaseParameterItem(DatabaseParameterItem other)
        {
            Copy(other);
        }

        /// <summary>
        /// The clone gets its own copies of both lists.
        /// </summary>
        public IParameterItem Clone()
        {
            var item = MemberwiseClone() as DatabaseParameterItem;
            // ToList builds a new list, so edits to the clone's lists leave this item's lists
            // alone; a null list stays null in the clone.
            item._usedValues = _usedValues?.ToList();
            item._fixedValues = _fixedValues?.ToList();
            return item;
        }

        public void Copy(IParameterItem other)
        {
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {
            // Reset writes the fields directly rather than through the setters. The two lists get
            // the same 24 names but are separate instances, so changing one leaves the other
            // intact.
            _usedValues = new List<string>() {"CreateTime",
"Comment",
"Bin",
"Isc",
"Jsc",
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
"RserIEC",
"RserLfDf",
"RserLfDfIEC",
"RshuntLf",
"RshuntDr",
"RshuntDf",
"Irev1",
"Irev2"};
           _fixedValues = new List<string>() { "CreateTime",
"Comment",
"Bin",
"Isc",
"Jsc",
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
"RserIEC",
"RserLfDf",
"RserLfDfIEC",
"RshuntLf",
"RshuntDr",
"RshuntDf",
"Irev1",
"Irev2"};
        }
    }
    [AutoCreate]
    public class DatabaseParameter : IFileParameter
    {
        /// <summary>
        /// The as cast yields null rather than throwing when the entry at index is not a
        /// DatabaseParameterItem.
        /// </summary>
        public DatabaseParameterItem this[int index] => base[index] as DatabaseParameterItem;

        public DatabaseParameter()
        {

        }
        public override void Create()
        {
            DatabaseParameterItem item = new DatabaseParameterItem();
            item.Reset();
            this.Add(item);
        }
    }
}
