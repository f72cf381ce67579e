/*
 * Holds one raw measurement result in memory: OriginalResultParameter.Create makes a single
 * OriginalResultParameterItem available as Current. The item keeps its curves in Charts, and
 * Iraws, Uraws and Eraws are views onto its first three lists, so Charts must be assigned before
 * any of them is read.
 */
using System.Collections.Generic;
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Result
{
    public class OriginalResultParameterItem : NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// Returns Charts[0] itself, not a copy; with Charts null this throws
        /// NullReferenceException, and with fewer than three lists Iraws, Uraws or Eraws throws
        /// ArgumentOutOfRangeException. For example, Charts holding two lists lets Iraws and Uraws
        /// work while Eraws throws.
        /// </summary>
        public List<double> Iraws => _charts[0];

        public List<double> Uraws => _charts[1];

        public List<double> Eraws => _charts[2];

        public FlowType CurrentFlow
        {
            get { return _currentFlow; }
            set { _currentFlow = value; }
        }

        public double Tmonicell
        {
            get { return _tmonicell; }
            set { _tmonicell = value; }
        }

        public double Tcell
        {
            get { return _tcell; }
            set { _tcell = value; }
        }

        public int OrderIndex
        {
            get { return _orderIndex; }
            set { _orderIndex = value; }
        }

        public int FullFlag
        {
            get { return _fullFlag; }
            set { _fullFlag = value; }
        }

        public int IsHys
        {
            get { return _isHys; }
            set { _isHys = value; }
        }

        public bool IsLight
        {
            get { return _isLight; }
            set { _isLight = value; }
        }

        /// <summary>
        /// Replacing Charts at once changes what Iraws, Uraws and Eraws return, since they read it
        /// on every access.
        /// </summary>
        public List<List<double>> Charts
        {
            get { return _charts; }
            set { _charts = value; }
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

        private FlowType _currentFlow;
        private double _tmonicell;
        private double _tcell;
        private List<List<double>> _charts;
        private int _orderIndex;
        private bool _isLight;
        private int _fullFlag;
        private int _isHys;
    }

    [AutoCreate]
    public class OriginalResultParameter : IMemoryParameter
    {
        public OriginalResultParameterItem Current
        {
            get { return _current; }
            set { _current = value; }
        }

        public override void Create()
        {
            // The new item has Charts null, so its raw lists are not readable until Charts is set.
            _current = new OriginalResultParameterItem();
        }

        private OriginalResultParameterItem _current;
    }
}
