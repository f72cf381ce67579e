/*
 * Holds the IV-diagram tool switches (correction, filtering, dot counting, power) and the chosen
 * correction procedure, and wraps one instance as the Default of an auto-created memory parameter.
 * Create fills that Default with the starting settings. Until Create runs or the setter is used,
 * Default stays null.
 */
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using Brinofen.Pvc.Parameter.Recipe;
namespace Brinofen.Pvc.Parameter.IvDiagram
{
    public class IvDiagramToolParameterItem : Common.NotifyPropertyChanged, IParameterItem
    {
        private CorrectionProcedureType _correctionType;
        private bool _isCorrect;
        private bool _isFilter;
        private bool _isCntDots;
        private bool _isPower;

        public bool IsCorrect
        {
            get { return _isCorrect; }
            set { SetField(ref _isCorrect, value); }
        }

        public bool IsFilter
        {
            get { return _isFilter; }
            set { SetField(ref _isFilter, value); }
        }
        public bool IsCntDots
        {
            get { return _isCntDots; }
            set { SetField(ref _isCntDots, value); }
        }
        public bool IsPower
        {
            get { return _isPower; }
            set { SetField(ref _isPower, value); }
        }
        public CorrectionProcedureType CorrectionType
        {
            get { return _correctionType; }
            set { SetField(ref _correctionType, value); }
        }


        #region IParameterItem

        /// <summary>
        /// MemberwiseClone gives a shallow copy; since every field here is a bool or an enum value,
        /// the clone shares nothing with the source.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when other is some other IParameterItem
        /// type; the field-by-field work is done by the Copy&lt;T&gt; extension.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            this.Copy<IvDiagramToolParameterItem>((IvDiagramToolParameterItem)other);
        }

        public void Reset()
        { }
        #endregion

    }

    [Common.AutoCreate]
    public class IvDiagramToolParameter : IMemoryParameter
    {
        private IvDiagramToolParameterItem _default;

        public IvDiagramToolParameterItem Default
        {
            get { return _default; }
            set { _default = value; }
        }

        /// <summary>
        /// IsPower is not set, so it keeps the bool default false; the other three switches start
        /// true and the correction uses SimpleCP.
        /// </summary>
        public override void Create()
        {
            _default = new IvDiagramToolParameterItem
            {
                IsCorrect = true,
                IsFilter = true,
                IsCntDots = true,
                CorrectionType = CorrectionProcedureType.SimpleCP
            };
        }
    }

}
