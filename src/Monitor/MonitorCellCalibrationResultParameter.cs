/*
 * Holds the seven calibration results of a monitor cell, each a Result, Mean and Std triple, in
 * fixed slots reached by named accessors. The collection fills its seven slots both in the
 * constructor and in Create, and Create clears first, so the count stays at seven. Get finds a
 * slot by the name of its accessor through reflection.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System;
using System.ComponentModel;
using System.Reflection;

namespace Brinofen.Pvc.Parameter.Monitor
{
    public class MonitorCellCalibrationResultParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private double _result;
        private double _mean;
        private double _std;

        [DisplayName("Result"), Description("")]
        public double Result { get { return _result; } set { SetField(ref _result, value); } }

        [DisplayName("Mean"), Description("")]
        public double Mean { get { return _mean; } set { SetField(ref _mean, value); } }

        [DisplayName("Std"), Description("")]
        public double Std { get { return _std; } set { SetField(ref _std, value); } }

        public MonitorCellCalibrationResultParameterItem()
        {
        }

        /// <summary>
        /// MemberwiseClone copies the three doubles, so the clone changes independently of the
        /// source.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        /// <summary>
        /// Reports every comparison as unequal, with results left null, so callers cannot rely on
        /// the array.
        /// </summary>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
            throw new NotImplementedException();
        }

        public void Reset()
        {
        }
    }

    [AutoCreate]
    public class MonitorCellCalibrationResultParameter : IMemoryParameter
    {
        /// <summary>
        /// Each accessor maps to a fixed position: Isc 0, Jsc 1, Pmpp 2, Uoc 3, FF 4, Eta 5, Insol
        /// 6; the order of the Adds defines that mapping.
        /// </summary>
        public MonitorCellCalibrationResultParameterItem Isc { get { return this[0]; } }

        public MonitorCellCalibrationResultParameterItem Jsc { get { return this[1]; } }

        public MonitorCellCalibrationResultParameterItem Pmpp { get { return this[2]; } }

        public MonitorCellCalibrationResultParameterItem Uoc { get { return this[3]; } }

        public MonitorCellCalibrationResultParameterItem FF { get { return this[4]; } }

        public MonitorCellCalibrationResultParameterItem Eta { get { return this[5]; } }

        public MonitorCellCalibrationResultParameterItem Insol { get { return this[6]; } }

        /// <summary>
        /// The as-cast yields null for an entry of another item type rather than throwing.
        /// </summary>
        public MonitorCellCalibrationResultParameterItem this[int index] { get { return base[index] as MonitorCellCalibrationResultParameterItem; } }

        /// <summary>
        /// The constructor already adds seven items; Create starts over with seven new ones.
        /// </summary>
        public MonitorCellCalibrationResultParameter()
        {
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
        }

        public override void Create()
        {
            Clear();
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
            Add(new MonitorCellCalibrationResultParameterItem());
        }

        /// <summary>
        /// GetProperty matches public properties of the runtime type by exact, case-sensitive name,
        /// so Get("FF") returns this[4] while Get("ff") finds nothing and returns null; a property
        /// that exists but holds something other than an item, such as Count, also gives null
        /// through the as-cast.
        /// </summary>
        public MonitorCellCalibrationResultParameterItem Get(string name)
        {
            var property = GetType().GetProperty(name);
            if (property !=null)
            {
                return property.GetValue(this) as MonitorCellCalibrationResultParameterItem;
            }
            return null;
        }
    }
}
