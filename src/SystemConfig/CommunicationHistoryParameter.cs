/*
 * Holds two text values, History and Infomation, in one item that a memory parameter creates and
 * registers. Each setter hands its value and property name to SetField. Create builds one empty
 * item, keeps it in a field behind the History property and passes it to Add, so the property and
 * the parameter's own list refer to the same object. Clone copies both string references, and
 * strings are immutable, so a clone and its source cannot change each other.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.ComponentModel;

namespace Brinofen.Pvc.Parameter.SystemConfig
{
    public class CommunicationHistoryItem : NotifyPropertyChanged, IParameterItem
    {
        [DisplayName("History")]
        [Description("History")]
        public string History
        {
            get { return _history; }
            set { SetField(ref _history, value, "History"); }
        }
        [DisplayName("Infomation")]
        [Description("Infomation")]
        public string Infomation
        {
            get { return _infomation; }
            set { SetField(ref _infomation, value, "Infomation"); }
        }

        public CommunicationHistoryItem()
        {

        }

        public CommunicationHistoryItem(CommunicationHistoryItem other)
        {
            Copy(other);
        }

        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
            // Copy changes nothing, so the copy constructor yields empty fields.
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            // Compare gives no difference data: callers get null results and false, so they must
            // not read results.
            return false;
        }

        public void Reset()
        {

        }

        private string _history;
        private string _infomation;
    }


    [AutoCreateAttribute]
    public class CommunicationHistoryParameter : IMemoryParameter
    {
        /// <summary>
        /// Null until Create runs, because the default constructor leaves it unset.
        /// </summary>
        private CommunicationHistoryItem _history;
        public CommunicationHistoryItem History { get => _history; set => _history = value; }

        public CommunicationHistoryParameter() { }

        public override void Create()
        {
            _history = new CommunicationHistoryItem();
            // The item is built before Add, so the History property and the registered entry are
            // one object.
            Add(_history);
        }
    }
}
