/*
 * Holds the cell description for a recipe: geometry and doping values, temperature channel,
 * default, offset and slope settings, short-circuit and open-circuit reference values with their
 * temperature coefficients, and three separate groups of IEC 60891 correction factors, kept
 * alongside a CorrectionType value. Every property reads its backing field and writes through the
 * inherited SetField, passing a lambda that names the property, so no setter assigns its field
 * directly. The constructor fixes a few starting values and leaves the rest at zero. Clone, Copy
 * and Compare make up the IParameterItem side used by the recipe container.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeCdfCellDataItem : ChangeRecordNotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// Cell parameter kind; the constructor does not touch it, so it starts at its type's
        /// default value.
        /// </summary>
        CdfType _cellParamType;

        double _cellParamArea;
        double _cellParamThickness;
        double _cellParamDoping;

        double _cellTempChannel;
        double _cellInsol;

        double _cellTempDefault;
        double _cellTempOffset;

        double _cellTempSlope;
        double _cellDesignTemp;

        double _cellParamIsc;
        double _cellParamUoc;
        double _cellParamTki;
        double _cellParamTku;

        double _cellParamTki_Umpp;
        double _cellParamTku_Umpp;


        /// <summary>
        /// _tcell and _tmonicell are the only doubles the constructor sets to a non-zero start
        /// (25.00); every other double field here starts at 0.
        /// </summary>
        double _tcell;


        double _tmonicell;

        double _busbar;
        double _hyOffset;

        double _tmCompen;
        double _currentSlopeB;

        /// <summary>
        /// The constructor zeroes these channel numbers explicitly, which matches the int default;
        /// RecipeCdfParameter.Create then sets them to 3 and 1.
        /// </summary>
        int _tcellChannel;
        int _tmcellChannel;

        /// <summary>
        /// The bin number and its flag are stored independently; nothing in this class ties Bin to
        /// IsBin.
        /// </summary>
        int _bin;
        bool _isBin;


        CorrectionProcedureType _correctionType;
        PolarityOfTheCellType _polarityOfTheCell;


        /// <summary>
        /// Three groups of correction values follow, told apart only by their prefixes (IEC60891_,
        /// IEC60891A_, IEC60891_P2_). Each group has its own Tku, Tki and FixValRs, so changing one
        /// group leaves the others as they were.
        /// </summary>
        double _iec60891_Kfact;
        double _iec60891_rRsType;

        double _iec60891_Tku;
        double _iec60891_Tki;

        double _iec60891_FixValRs;

        double _iec60891A_Kfact;

        double _iec60891A_Tku;
        double _iec60891A_Tki;

        double _iec60891A_FixValRs;

        double _iec60891_P2_Kfact;
        double _iec60891_P2_Afact;
        double _iec60891_P2_Tki;
        double _iec60891_P2_Tku;
        double _iec60891_P2_FixValRs;


        /// <summary>
        /// Selects the correction procedure; a new item starts with SimpleCP from the constructor.
        /// </summary>
        public CorrectionProcedureType CorrectionType { get => _correctionType; set => SetField(ref _correctionType, value, () => CorrectionType); }
        public CdfType CellParamType
        {
            get { return _cellParamType; }
            set { SetField(ref _cellParamType, value, () => CellParamType); }
        }
        public double CellParamArea
        {
            get { return _cellParamArea; }
            set { SetField(ref _cellParamArea, value, () => CellParamArea); }
        }
        public double CellParamThickness
        {
            get { return _cellParamThickness; }
            set { SetField(ref _cellParamThickness, value, () => CellParamThickness); }
        }
        public double CellParamDoping
        {
            get { return _cellParamDoping; }
            set { SetField(ref _cellParamDoping, value, () => CellParamDoping); }
        }
        public double CellTempChannel
        {
            get { return _cellTempChannel; }
            set { SetField(ref _cellTempChannel, value, () => CellTempChannel); }
        }
        public double CellTempDefault
        {
            get { return _cellTempDefault; }
            set { SetField(ref _cellTempDefault, value, () => CellTempDefault); }
        }
        public double CellTempOffset
        {
            get { return _cellTempOffset; }
            set { SetField(ref _cellTempOffset, value, () => CellTempOffset); }
        }
        public double CellTempSlope
        {
            get { return _cellTempSlope; }
            set { SetField(ref _cellTempSlope, value, () => CellTempSlope); }
        }
        public double CellDesignTemp
        {
            get { return _cellDesignTemp; }
            set { SetField(ref _cellDesignTemp, value, () => CellDesignTemp); }
        }
        public double CellParamTki
        {
            get { return _cellParamTki; }
            set { SetField(ref _cellParamTki, value, () => CellParamTki); }
        }
        public double CellParamTku
        {
            get { return _cellParamTku; }
            set { SetField(ref _cellParamTku, value, () => CellParamTku); }
        }
        public double CellParamIsc
        {
            get { return _cellParamIsc; }
            set { SetField(ref _cellParamIsc, value, () => CellParamIsc); }
        }
        public double CellParamUoc
        {
            get { return _cellParamUoc; }
            set { SetField(ref _cellParamUoc, value, () => CellParamUoc); }
        }
        public double CellParamTki_Umpp
        {
            get { return _cellParamTki_Umpp; }
            set { SetField(ref _cellParamTki_Umpp, value, () => CellParamTki_Umpp); }
        }
        public double CellParamTku_Umpp
        {
            get { return _cellParamTku_Umpp; }
            set { SetField(ref _cellParamTku_Umpp, value, () => CellParamTku_Umpp); }
        }

        public PolarityOfTheCellType PolarityOfTheCell { get => _polarityOfTheCell; set => SetField(ref _polarityOfTheCell, value, () => PolarityOfTheCell); }

        public double IEC60891_Kfact { get => _iec60891_Kfact; set => SetField(ref _iec60891_Kfact, value, () => IEC60891_Kfact); }
        public double IEC60891_rRsType { get => _iec60891_rRsType; set => SetField(ref _iec60891_rRsType, value, () => IEC60891_rRsType); }
        public double IEC60891_Tku { get => _iec60891_Tku; set => SetField(ref _iec60891_Tku, value, () => IEC60891_Tku); }
        public double IEC60891_Tki { get => _iec60891_Tki; set => SetField(ref _iec60891_Tki, value, () => IEC60891_Tki); }
        public double IEC60891_FixValRs { get => _iec60891_FixValRs; set => SetField(ref _iec60891_FixValRs, value, () => IEC60891_FixValRs); }

        public double IEC60891A_FixValRs { get => _iec60891A_FixValRs; set => SetField(ref _iec60891A_FixValRs, value, () => IEC60891A_FixValRs); }
        public double IEC60891A_Kfact { get => _iec60891A_Kfact; set => SetField(ref _iec60891A_Kfact, value, () => IEC60891A_Kfact); }
        public double IEC60891A_Tku { get => _iec60891A_Tku; set => SetField(ref _iec60891A_Tku, value, () => IEC60891A_Tku); }
        public double IEC60891A_Tki { get => _iec60891A_Tki; set => SetField(ref _iec60891A_Tki, value, () => IEC60891A_Tki); }

        public double IEC60891_P2_Kfact { get => _iec60891_P2_Kfact; set => SetField(ref _iec60891_P2_Kfact, value, () => IEC60891_P2_Kfact); }
        public double IEC60891_P2_Afact { get => _iec60891_P2_Afact; set => SetField(ref _iec60891_P2_Afact, value, () => IEC60891_P2_Afact); }
        public double IEC60891_P2_Tki { get => _iec60891_P2_Tki; set => SetField(ref _iec60891_P2_Tki, value, () => IEC60891_P2_Tki); }
        public double IEC60891_P2_Tku { get => _iec60891_P2_Tku; set => SetField(ref _iec60891_P2_Tku, value, () => IEC60891_P2_Tku); }

        public double CellInsol { get => _cellInsol; set => SetField(ref _cellInsol, value, () => CellInsol); }

        public double Tmonicell { get => _tmonicell; set => SetField(ref _tmonicell, value, () => Tmonicell); }

        public double Tcell { get => _tcell; set => SetField(ref _tcell, value, () => Tcell); }

        public int TmcellChannel { get => _tmcellChannel; set => SetField(ref _tmcellChannel, value, () => TmcellChannel); }

        public int TcellChannel { get => _tcellChannel; set => SetField(ref _tcellChannel, value, () => TcellChannel); }

        public double IEC60891_P2_FixValRs { get => _iec60891_P2_FixValRs; set => SetField(ref _iec60891_P2_FixValRs, value, () => IEC60891_P2_FixValRs); }
        public double Busbar { get => _busbar; set => SetField(ref _busbar, value, () => Busbar); }
        public double HyOffset { get => _hyOffset; set => SetField(ref _hyOffset, value, () => HyOffset); }
        public double TmCompen { get => _tmCompen; set => SetField(ref _tmCompen, value, () => TmCompen); }
        public int Bin { get => _bin; set => SetField(ref _bin, value, () => Bin); }
        public bool IsBin { get => _isBin; set => SetField(ref _isBin, value, () => IsBin); }
        public double CurrentSlopeB { get => _currentSlopeB; set => SetField(ref _currentSlopeB, value, () => CurrentSlopeB); }

        /// <summary>
        /// Assigns fields directly rather than through the properties, so building an item does not
        /// go through SetField. When an object initializer follows, as in
        /// RecipeCdfParameter.Create, these values are set first and the initializer then
        /// overwrites them through the setters.
        /// </summary>
        public RecipeCdfCellDataItem()
        {
            this._correctionType = CorrectionProcedureType.SimpleCP;

            this._tcellChannel = 0;
            this._tmcellChannel = 0;

            this._tcell = 25.00;
            this._tmonicell = 25.00;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy of the same runtime type: value-type fields are
        /// duplicated, while any reference-type field would be shared. The as-cast cannot yield
        /// null, because that runtime type implements IParameterItem.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        /// <summary>
        /// Always returns false and sets results to null, whatever other holds, so callers learn
        /// nothing about field differences from this method.
        /// </summary>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when other is a different IParameterItem
        /// type; a null other passes the cast and reaches ReflectionExtension.Copy.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            ReflectionExtension.Copy(this, (RecipeCdfCellDataItem)other);
        }

        /// <summary>
        /// Empty body: calling Reset leaves every field unchanged, including the constructor's
        /// starting values.
        /// </summary>
        public void Reset()
        {
        }

        /// <summary>
        /// Only the correction procedure and the first group's K factor appear. For example, a
        /// freshly constructed item prints "CorrectionProcedure=SimpleCP; Kfact=0".
        /// </summary>
        public override string ToString()
        {
            return $"CorrectionProcedure={_correctionType}; Kfact={_iec60891_Kfact}";
        }
    }
}
