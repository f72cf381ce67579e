/*
 * Keeps the groups of value names a diagram view uses, as one IParameterItem inside a file
 * parameter collection. DiagramViewSettingParameter.Create adds a single item and then calls Reset
 * on every item, and only that Reset fills UsedValues; a freshly constructed item holds null
 * there.
 */
using System.Collections.Generic;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Result
{
    public class DiagramViewSettingParameterItem : NotifyPropertyChanged, IParameterItem
    {
        public List<List<string>> UsedValues
        {
            get { return _usedValues; }
            // Assignment goes through SetField, while Reset writes the backing field directly, so
            // SetField is not called for the default groups.
            set { SetField(ref _usedValues, value); }
        }

        public void Reset()
        {
            // Builds a new outer list on every call, so lists obtained earlier from UsedValues
            // keep their old contents; the five groups keep this fixed order, so a group's
            // position is its index in UsedValues.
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
                },
                new List<string>
                {
                    "CrvUmaxDfH",
                    "CrvUmaxDfL"
                }
            };
        }

        #region IParameterItem成员

        public DiagramViewSettingParameterItem()
        {
        }

        public DiagramViewSettingParameterItem(DiagramViewSettingParameterItem other)
        {
            Copy(other);
        }

        public IParameterItem Clone()
        {
            // MemberwiseClone is shallow: the clone shares the same UsedValues list object, so
            // editing a group through one item shows in the other, while assigning UsedValues on
            // one does not affect the other.
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        #endregion

        private List<List<string>> _usedValues;
    }

    [AutoCreate]
    public class DiagramViewSettingParameter : IFileParameter
    {
        /// <summary>
        /// The as cast gives null when the item stored at index is not a
        /// DiagramViewSettingParameterItem.
        /// </summary>
        public DiagramViewSettingParameterItem this[int index] => base[index] as DiagramViewSettingParameterItem;

        public override void Create()
        {
            Add(new DiagramViewSettingParameterItem());

            foreach (DiagramViewSettingParameterItem item in this)
                item.Reset();
        }
    }
}
