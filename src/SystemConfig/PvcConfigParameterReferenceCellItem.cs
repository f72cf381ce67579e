/*
 * Holds one setting, the calibration method, which starts as ReferenceCalib and changes through
 * the CalibrationMode setter and SetField. Clone is a shallow copy of that single enum field,
 * which makes it fully independent, and Compare returns false with null results, so callers get no
 * difference data.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Pvc.Parameter.Monitor;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class PvcConfigParameterReferenceCellItem : NotifyPropertyChanged, IParameterItem
    {
        public CalibrationMethodEnum CalibrationMode
        {
            get { return _calibrationMode; }
            set { SetField(ref _calibrationMode, value, "CalibrationMode"); }
        }

        public PvcConfigParameterReferenceCellItem()
        {
            _calibrationMode = CalibrationMethodEnum.ReferenceCalib;
        }

        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
            // Copy leaves this item unchanged.
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {

        }

        private CalibrationMethodEnum _calibrationMode;
    }

}
