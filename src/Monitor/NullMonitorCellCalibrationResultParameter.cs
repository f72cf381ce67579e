/*
 * Supplies placeholder calibration results whose Result, Mean and Std are all the text "-", for
 * display where no real numbers exist. The collection has ten slots: the seven of the calibration
 * result parameter, Isc through Insol at 0 to 6, then Data, Umonicell and Actual at 7 to 9 as in
 * the reference calibration parameter. Unlike its siblings it carries no AutoCreate attribute and
 * its constructor adds nothing, so the slots exist only after Create has been called.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System;
using System.ComponentModel;

namespace Brinofen.Pvc.Parameter.Monitor
{
    /// <summary>
    /// Values are strings, which lets each one hold the dash set in the constructor.
    /// </summary>
    public class NullMonitorCellCalibrationResultParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private string _result;
        private string _mean;
        private string _std;

        [DisplayName("Result"), Description("")]
        public string Result { get { return _result; } set { SetField(ref _result, value); } }

        [DisplayName("Mean"), Description("")]
        public string Mean { get { return _mean; } set { SetField(ref _mean, value); } }

        [DisplayName("Std"), Description("")]
        public string Std { get { return _std; } set { SetField(ref _std, value); } }

        public NullMonitorCellCalibrationResultParameterItem()
        {
            _result = "-";
            _mean = "-";
            _std = "-";
        }

        /// <summary>
        /// MemberwiseClone shares the string references, which has no side effect because strings
        /// are immutable; setting a value on the clone replaces only its own field.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        /// <summary>
        /// Reports every comparison as unequal and leaves results null.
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

    public class NullMonitorCellCalibrationResultParameter : IMemoryParameter
    {
        public NullMonitorCellCalibrationResultParameterItem Isc { get { return this[0]; } }

        public NullMonitorCellCalibrationResultParameterItem Jsc { get { return this[1]; } }

        public NullMonitorCellCalibrationResultParameterItem Pmpp { get { return this[2]; } }

        public NullMonitorCellCalibrationResultParameterItem Uoc { get { return this[3]; } }

        public NullMonitorCellCalibrationResultParameterItem FF { get { return this[4]; } }

        public NullMonitorCellCalibrationResultParameterItem Eta { get { return this[5]; } }

        public NullMonitorCellCalibrationResultParameterItem Insol { get { return this[6]; } }

        /// <summary>
        /// Data, Umonicell and Actual continue after Insol at 7, 8 and 9, matching the ten Adds in
        /// Create.
        /// </summary>
        public NullMonitorCellCalibrationResultParameterItem Data { get { return this[7]; } }

        public NullMonitorCellCalibrationResultParameterItem Umonicell { get { return this[8]; } }

        public NullMonitorCellCalibrationResultParameterItem Actual { get { return this[9]; } }

        public NullMonitorCellCalibrationResultParameterItem this[int index] { get { return base[index] as NullMonitorCellCalibrationResultParameterItem; } }

        public NullMonitorCellCalibrationResultParameter()
        {
        }

        /// <summary>
        /// Appends ten items without clearing, so calling Create twice leaves twenty entries while
        /// the accessors still read the first ten.
        /// </summary>
        public override void Create()
        {
            Add(new NullMonitorCellCalibrationResultParameterItem());
            Add(new NullMonitorCellCalibrationResultParameterItem());
            Add(new NullMonitorCellCalibrationResultParameterItem());
            Add(new NullMonitorCellCalibrationResultParameterItem());
            Add(new NullMonitorCellCalibrationResultParameterItem());
            Add(new NullMonitorCellCalibrationResultParameterItem());
            Add(new NullMonitorCellCalibrationResultParameterItem());
            Add(new NullMonitorCellCalibrationResultParameterItem());
            Add(new NullMonitorCellCalibrationResultParameterItem());
            Add(new NullMonitorCellCalibrationResultParameterItem());
        }
    }
}
