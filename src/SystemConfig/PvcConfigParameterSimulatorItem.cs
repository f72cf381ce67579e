/*
 * Holds four on/off switches named PLC, XF, CTL1 and CTL2, all false until set, each stored
 * through SetField with its own name. Clone makes a shallow copy, which fully duplicates four
 * bools. Copy changes nothing, so state can move between items only through Clone or the setters.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class PvcConfigParameterSimulatorItem : NotifyPropertyChanged, IParameterItem
    {
        public bool PLC
        {
            get { return _plc; }
            set { SetField(ref _plc, value, "PLC"); }
        }

        public bool XF
        {
            get { return _xf; }
            set { SetField(ref _xf, value, "XF"); }
        }

        public bool CTL1
        {
            get { return _ctl1; }
            set { SetField(ref _ctl1, value, "CTL1"); }
        }
        public bool CTL2
        {
            get { return _ctl2; }
            set { SetField(ref _ctl2, value, "CTL2"); }
        }

        public PvcConfigParameterSimulatorItem()
        {
        }

        public IParameterItem Clone()
        {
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

        public void Reset()
        {

        }

        /// <summary>
        /// Explicit false matches the default value for bool.
        /// </summary>
        private bool _plc = false;
        private bool _xf = false;
        private bool _ctl1 = false;
        private bool _ctl2 = false;
    }
}
