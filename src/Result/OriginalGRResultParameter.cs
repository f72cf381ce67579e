/*
 * Holds raw GR measurement data in memory and decides whether a measurement Order counts as a
 * light measurement. OriginalGRResultParameter keeps a list of OriginalGRResultParameterItem
 * objects that Create starts out empty; each item carries Iraws and Uraws sample lists, a channel
 * number, a FlowType, a Datapoints count and a list of chart series. The item properties assign
 * their fields directly and do not go through SetField.
 */
using System.Collections.Generic;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Result
{
    public static class OrderExtension
    {
        /// <summary>
        /// 光强辐照度
        /// </summary>
        public static bool IsLight(this Order order)
        {
            // Counts as a light measurement for any order from Q1 through Q1R3 in enum order,
            // plus Q1SunsVoc; inserting or reordering enum members changes this range.
            if ((order >= Order.Q1 && order <= Order.Q1R3) || order == Order.Q1SunsVoc)
                return true;

            return false;
        }
    }

    public class OriginalGRResultParameterItem : NotifyPropertyChanged, IParameterItem
    {
        public List<double> Iraws
        {
            get { return _iraws; }
            set { _iraws = value; }
        }

        public List<double> Uraws
        {
            get { return _uraws; }
            set { _uraws = value; }
        }

        public int Channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        public FlowType CurrentFlow
        {
            get { return _currentFlow; }
            set { _currentFlow = value; }
        }

        public List<List<double>> Charts
        {
            get { return _charts; }
            set { _charts = value; }
        }

        public int Datapoints
        {
            get { return _datapoints; }
            set { _datapoints = value; }
        }

        /// <summary>
        /// Iraws and Uraws start as empty lists that can be appended to at once; Charts stays null
        /// until assigned, Channel and Datapoints start at 0 and CurrentFlow at default(FlowType).
        /// </summary>
        public OriginalGRResultParameterItem()
        {
            _iraws = new List<double>();
            _uraws = new List<double>();
        }

        public IParameterItem Clone()
        {
            throw new System.NotImplementedException();
        }

        public void Copy(IParameterItem other)
        {
            throw new System.NotImplementedException();
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            throw new System.NotImplementedException();
        }

        public void Reset()
        {
            throw new System.NotImplementedException();
        }

        private List<List<double>> _charts;
        private List<double> _iraws;
        private List<double> _uraws;
        private int _channel;
        private FlowType _currentFlow;
        private int _datapoints;
    }

    [AutoCreate]
    public class OriginalGRResultParameter : IMemoryParameter
    {
        /// <summary>
        /// The setter stores the given list itself, without copying, and accepts null; Create is
        /// what puts an empty list here.
        /// </summary>
        public List<OriginalGRResultParameterItem> Current
        {
            get { return _current; }
            set { _current = value; }
        }

        public override void Create()
        {
            _current = new List<OriginalGRResultParameterItem>();
        }

        private List<OriginalGRResultParameterItem> _current;
    }
}
