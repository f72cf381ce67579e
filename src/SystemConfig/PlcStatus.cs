/*
 * Holds two flags, PlcToPc and PcToPlc, in a parameter that contains one item. Create adds that
 * item with both flags false, and PlcStatus reads it from position 0. Clone copies the item, while
 * Compare, Copy and Reset leave everything unchanged.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class PlcStatusParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private bool _plcToPc;
        private bool _pcToPlc;

        public bool PlcToPc { get => _plcToPc; set => SetField(ref _plcToPc, value); }
        public bool PcToPlc { get => _pcToPlc; set => SetField(ref _pcToPlc, value); }

        public PlcStatusParameterItem(bool plcToPc, bool pcToPlc)
        {
            // Both flags are written straight to their fields, so SetField is not called and the
            // order of the two assignments has no effect.
            _pcToPlc = pcToPlc;
            _plcToPc = plcToPc;
        }

        public PlcStatusParameterItem()
        {
        }

        public IParameterItem Clone()
        {
            // Both fields are booleans, so the clone is independent of the original.
            return this.MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
        }

        public void Reset()
        {
        }

    }

    [AutoCreate]
    public class PlcStatusParameter : IFileParameter
    {
        public PlcStatusParameterItem PlcStatus
        {
            // The cast gives null if the first item is not a PlcStatusParameterItem.
            get { return this[0] as PlcStatusParameterItem; }
        }

        public override void Create()
        {
            Add(new PlcStatusParameterItem { PcToPlc = false, PlcToPc = false });
        }
    }
}
