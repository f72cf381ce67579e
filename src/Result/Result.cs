/*
 * Keeps measurement results in memory for two sides. ResultParameter and ResultParameterB each
 * hold a current result and two result lists, and DisplayingResult holds two observable
 * collections, A and B, for display. All three are marked AutoCreateAttribute and build their
 * containers in Create rather than in the constructor, so the current item, lists and collections
 * stay null until Create has run.
 */
using System.Collections.Generic;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Result
{
    //原始结果
    [AutoCreateAttribute]
    public class ResultParameter : IMemoryParameter
    {
        /// <summary>
        /// 所有测量结果集
        /// </summary>
        List<ResultParameterItem> _monitorResultItems;
        /// <summary>
        /// A static field, so one value is shared by every ResultParameter and can be changed at
        /// run time. ResultParameterB declares its own separate MaxCount.
        /// </summary>
        public static int MaxCount = 1000;
        List<ResultParameterItem> _monitorViewResultItems;
        /// <summary>
        /// Reads through the base IMemoryParameter indexer and casts with as. An element of another
        /// type comes back as null instead of throwing.
        /// </summary>
        public ResultParameterItem this[int index]
        {
            get
            {
                return base[index] as ResultParameterItem;
            }
        }
        /// <summary>
        /// 当前测量结果
        /// </summary>
        ResultParameterItem _current;
        /// <summary>
        /// Current and the list properties have plain setters, so a caller can swap in another item
        /// or list, and nothing in this class is told.
        /// </summary>
        public ResultParameterItem Current
        {
            get
            {
                return _current;
            }

            set
            {
                _current = value;
            }
        }

        public List<ResultParameterItem> MonitorResultItems
        {
            get
            {
                return _monitorResultItems;
            }

            set
            {
                _monitorResultItems = value;
            }
        }

        public List<ResultParameterItem> MonitorViewResultItems
        {
            get
            {
                return _monitorViewResultItems;
            }

            set
            {
                _monitorViewResultItems = value;
            }
        }

        /// <summary>
        /// LastTime and BeforeIscmpp exist only on ResultParameter, and ResultParameterB has
        /// nothing matching them.
        /// </summary>
        long _lastTime;
        public long LastTime
        {
            get
            {
                return _lastTime;
            }

            set
            {
                _lastTime = value;
            }
        }

        double _beforeIscmpp;
        public double BeforeIscmpp
        {
            get
            {
                return _beforeIscmpp;
            }

            set
            {
                _beforeIscmpp = value;
            }
        }

        public ResultParameter()
        {
            
        }

        /// <summary>
        /// Replaces the current item and both lists with new empty ones, dropping any results held
        /// before. Anyone keeping a reference to an old list goes on seeing the old list.
        /// </summary>
        public override void Create()
        {
            _current = new ResultParameterItem();
            _monitorResultItems = new List<ResultParameterItem>();
            _monitorViewResultItems = new List<ResultParameterItem>();
        }
    }
    /// <summary>
    /// Repeats ResultParameter's storage without LastTime and BeforeIscmpp.
    /// </summary>
    [AutoCreateAttribute]
    public class ResultParameterB : IMemoryParameter
    {
        /// <summary>
        /// 所有测量结果集
        /// </summary>
        List<ResultParameterItem> _monitorResultItems;
        public static int MaxCount = 1000;
        List<ResultParameterItem> _monitorViewResultItems;
        public ResultParameterItem this[int index]
        {
            get
            {
                return base[index] as ResultParameterItem;
            }
        }
        /// <summary>
        /// 当前测量结果
        /// </summary>
        ResultParameterItem _current;
        public ResultParameterItem Current
        {
            get
            {
                return _current;
            }

            set
            {
                _current = value;
            }
        }

        public List<ResultParameterItem> MonitorResultItems
        {
            get
            {
                return _monitorResultItems;
            }

            set
            {
                _monitorResultItems = value;
            }
        }

        public List<ResultParameterItem> MonitorViewResultItems
        {
            get
            {
                return _monitorViewResultItems;
            }

            set
            {
                _monitorViewResultItems = value;
            }
        }

        public ResultParameterB()
        {

        }

        /// <summary>
        /// Resets the storage the same way as ResultParameter.Create.
        /// </summary>
        public override void Create()
        {
            _current = new ResultParameterItem();
            _monitorResultItems = new List<ResultParameterItem>();
            _monitorViewResultItems = new List<ResultParameterItem>();
        }
    }
    //显示结果
    [AutoCreateAttribute]
    public class DisplayingResult : ICreate
    {
        /// <summary>
        /// ObservableCollection raises CollectionChanged on each add and remove, which lets bound
        /// views follow the results as they arrive.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ResultParameterItem> _a;
        public System.Collections.ObjectModel.ObservableCollection<ResultParameterItem> A
        {
            get { return _a; }
        }
        private System.Collections.ObjectModel.ObservableCollection<ResultParameterItem> _b;
        public System.Collections.ObjectModel.ObservableCollection<ResultParameterItem> B
        {
            get { return _b; }
        }
        /// <summary>
        /// Makes new collections each time. The getters raise no property notification, so a view
        /// still bound to an earlier A or B instance stops seeing changes.
        /// </summary>
        public void Create()
        {
            _a = new System.Collections.ObjectModel.ObservableCollection<ResultParameterItem>();
            _b = new System.Collections.ObjectModel.ObservableCollection<ResultParameterItem>();
        }

    }
}
