/*
 * Holds network endpoints as address-and-port pairs, five named ones, plus two on/off flags.
 * CommunicationIpItem is one endpoint: its Copy writes the fields directly and its Clone is a
 * shallow copy, which for a string and an int gives an independent object. The communication item
 * keeps its endpoints in fields; Items hands them out in the order LoadA, LoadB, Xf, Plc,
 * LocalPlc, and Copy pairs this item's endpoints with the source's by that position. Clone copies
 * each endpoint, so a clone and its source never share one.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class CommunicationIpItem : NotifyPropertyChanged
    {
        public string Ip
        {
            get { return _ip; }
            set { SetField(ref _ip, value, "Ip"); }
        }

        public int Port
        {
            get { return _port; }
            set { SetField(ref _port, value, "Port"); }
        }

        public CommunicationIpItem Clone()
        {
            return MemberwiseClone() as CommunicationIpItem;
        }

        public void Copy(CommunicationIpItem item)
        {
            // Writes the fields, not the properties, so SetField is not called for Ip or Port.
            _ip = item.Ip;
            _port = item.Port;
        }

        private string _ip;
        private int _port;
    }

    public class PvcConfigParameterCommunicationItem : NotifyPropertyChanged, IParameterItem
    {

        public CommunicationIpItem LoadA
        {
            get { return _loadA; }
            set { SetField(ref _loadA, value, "LoadA"); }
        }
        public CommunicationIpItem LoadB
        {
            get { return _loadB; }
            set { SetField(ref _loadB, value, "LoadB"); }
        }
        public CommunicationIpItem Xf
        {
            get { return _xf; }
            set { SetField(ref _xf, value, "Xf"); }
        }
        public CommunicationIpItem Plc
        {
            get { return _plc; }
            set { SetField(ref _plc, value, "Plc"); }
        }
        public CommunicationIpItem LocalPlc
        {
            get { return _localplc; }
            set { SetField(ref _localplc, value, "LocalPlc"); }
        }
        public bool Real
        {
            get { return _real; }
            set { SetField(ref _real, value, "Real"); }
        }

        public bool ConnectPlc
        {
            get { return _connectplc; }
            set { SetField(ref _connectplc, value, "ConnectPlc"); }
        }

        [XmlIgnore]
        public CommunicationIpItem[] Items
        {
            // A new array is built on every get, but it holds the same endpoint objects, so
            // changing an element changes this item.
            get { return new CommunicationIpItem[] { _loadA, _loadB, _xf, _plc, _localplc }; }
        }

        /// <summary>
        /// Leaves all five endpoints null; Clone and Copy need them set first, as
        /// PvcConfigParameter.Create does.
        /// </summary>
        public PvcConfigParameterCommunicationItem()
        {

        }

        public IParameterItem Clone()
        {
            var item = new PvcConfigParameterCommunicationItem();
            // Each endpoint is cloned, so editing the clone's endpoints leaves this item's
            // endpoints as they were.
            item.LoadA = LoadA.Clone();
            item.LoadB = LoadB.Clone();
            item.Xf = Xf.Clone();
            item.Plc = Plc.Clone();
            item.LocalPlc = LocalPlc.Clone();
            item.Real = Real;
            item.ConnectPlc = ConnectPlc;

            return item;
        }

        public void Copy(IParameterItem other)
        {
            // other must be a communication item, or item is null and the loop throws
            // NullReferenceException.
            var item = other as PvcConfigParameterCommunicationItem;
            // Copies into the existing endpoint objects, whose setters are bypassed, so no change
            // notification fires.
            for (var i = 0; i < Items.Length; i++)
            {
                Items[i].Copy(item.Items[i]);
            }
            Real = item.Real;
            ConnectPlc = item.ConnectPlc;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {

        }

        private CommunicationIpItem _loadA;
        private CommunicationIpItem _loadB;
        private CommunicationIpItem _xf;
        private CommunicationIpItem _plc;
        private CommunicationIpItem _localplc;

        /// <summary>
        /// Real starts true and ConnectPlc false until set.
        /// </summary>
        private bool _real = true;
        private bool _connectplc = false;

    }

}
