/*
 * Holds reference-cell calibration values: three fixed slots, Data at 0, Umonicell at 1 and Actual
 * at 2, each with a Result, Mean, Std and spectral mismatch value, plus two freely settable lists
 * of further items. Create appends the three slots and gives CalibResultItems a fresh empty list.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Brinofen.Pvc.Parameter.Monitor
{
    public class MonitorCellReferenceCalibParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private double _result = 0;
        private double _mean = 0;
        private double _std = 0;
        private double _spectralMisMatch = 0;

        [DisplayName("Result"), Description("")]
        public double Result { get { return _result; } set { SetField(ref _result, value); } }

        [DisplayName("Mean"), Description("")]
        public double Mean { get { return _mean; } set { SetField(ref _mean, value); } }

        [DisplayName("Std"), Description("")]
        public double Std { get { return _std; } set { SetField(ref _std, value); } }

        /// <summary>
        /// Unlike the other three values it has no DisplayName attribute.
        /// </summary>
        public double SpectralMisMatch { get { return _spectralMisMatch; } set { SetField(ref _spectralMisMatch, value); } }

        /// <summary>
        /// MemberwiseClone copies the four doubles, so the clone is independent of the source.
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

    [AutoCreate]
    public class MonitorCellReferenceCalibParameter : IMemoryParameter
    {
        public MonitorCellReferenceCalibParameterItem Data { get { return this[0]; } }

        public MonitorCellReferenceCalibParameterItem Umonicell { get { return this[1]; } }

        public MonitorCellReferenceCalibParameterItem Actual { get { return this[2]; } }

        public MonitorCellReferenceCalibParameterItem this[int index] { get { return base[index] as MonitorCellReferenceCalibParameterItem; } }

        /// <summary>
        /// Nothing here creates this list, so it stays null until a caller assigns it.
        /// </summary>
        private List<MonitorCellReferenceCalibParameterItem> _mvToInsolResultItems;

        public List<MonitorCellReferenceCalibParameterItem> MvToInsolResultItems
        {
            get { return _mvToInsolResultItems; }
            set { _mvToInsolResultItems = value; }
        }

        private List<MonitorCellReferenceCalibParameterItem> _calibResultItems;

        public List<MonitorCellReferenceCalibParameterItem> CalibResultItems { get { return _calibResultItems; } set { _calibResultItems = value; } }

        /// <summary>
        /// CalibResultItems is replaced with a new empty list on each call, dropping earlier
        /// entries, while the three slots are appended without clearing.
        /// </summary>
        public override void Create()
        {
            _calibResultItems = new List<MonitorCellReferenceCalibParameterItem>();
            Add(new MonitorCellReferenceCalibParameterItem());
            Add(new MonitorCellReferenceCalibParameterItem());
            Add(new MonitorCellReferenceCalibParameterItem());
        }
    }
}
