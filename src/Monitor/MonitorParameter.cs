/*
 * Holds monitor cell and correction settings as an in-memory parameter set. MonitorParameter's
 * Create adds one MonitorParameterItem with every double at 0 and every string null. Each property
 * carries a DisplayName, which includes the unit in brackets where there is one, and a
 * Description; editors built on System.ComponentModel show these in place of the raw name. All
 * fields are doubles or strings, so the shallow MemberwiseClone in Clone already yields an
 * independent copy.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.ComponentModel;

namespace Brinofen.Pvc.Parameter.Monitor
{
    public class MonitorParameterItem : NotifyPropertyChanged,IParameterItem
    {
        /// <summary>
        /// The setters here add no range check or unit conversion before SetField, so each value is
        /// kept exactly as entered, in the unit named by its DisplayName.
        /// </summary>
        private double _cellParamArea;
        private double _tcell;
        private double _cellParamTkI;
        private double _cellParamTkU;
        private double _tmonicell;
        private double _monicellParamTkI;
        private double _correctedToInsol;
        private double _monicellMvToInsol;
        private double _monicellSpectralMismatch;
        private string _correctionType;
        private double _iec60891_rsType;
        private double _iec60891_TkI;
        private double _iec60891_TkU;
        private double _iec60891_Kfact;
        private double _iec60891_fixValRs;
        private double _measureTimeLf;
        private string _electronicLoadType;
        private string _measurementType;
        private double _monitorcellGainFactor;
        private double _sectionMeasurementCountLf;
        private double _ice60891A_TkI;
        private double _iec60891A_TkU;
        private double _ice60891A_Kfact;
        private double _x_FixValRs;

        public MonitorParameterItem()
        {
        }

        /// <summary>
        /// The area is in square millimetres, while the IEC60891 coefficients below are per square
        /// centimetre. Any code combining them must convert by a factor of 100, since 1 cm² equals
        /// 100 mm².
        /// </summary>
        [DisplayName("CellParamArea [mm²]"), Description("设置CellParamArea说明")]
        public double CellParamArea
        {
            get { return _cellParamArea; }
            set { SetField(ref _cellParamArea, value); }
        }

        /// <summary>
        /// Tcell is kept separately from Tmonicell. Each has its own current coefficient
        /// (CellParamTkI and MonicellParamTkI), but only the cell side has a voltage coefficient
        /// here.
        /// </summary>
        [DisplayName("Tcell [℃]"), Description("设置Tcell 说明")]
        public double Tcell
        {
            get { return _tcell; }
            set { SetField(ref _tcell, value); }
        }

        /// <summary>
        /// These temperature coefficients are relative, in percent per degree, unlike the absolute
        /// IEC60891 and IEC60891A coefficients further down.
        /// </summary>
        [DisplayName("CellParamTkI [%/℃]"), Description("设置CellParamTkI说明")]
        public double CellParamTkI
        {
            get { return _cellParamTkI; }
            set { SetField(ref _cellParamTkI, value); }
        }

        [DisplayName("CellParamTkU [%/℃]"), Description("设置CellParamTkU说明")]
        public double CellParamTkU
        {
            get { return _cellParamTkU; }
            set { SetField(ref _cellParamTkU, value); }
        }

        [DisplayName("Tmonicell [℃]"), Description("设置Tmonicell说明")]
        public double Tmonicell
        {
            get { return _tmonicell; }
            set { SetField(ref _tmonicell, value); }
        }

        [DisplayName("MonicellParamTkI [%/℃]"), Description("设置MonicellParamTkI说明")]
        public double MonicellParamTkI
        {
            get { return _monicellParamTkI; }
            set { SetField(ref _monicellParamTkI, value); }
        }

        /// <summary>
        /// This is a target irradiance in W/m²; the type only stores it and computes no correction
        /// from it.
        /// </summary>
        [DisplayName("CorrectedToInsol [W/m²]"), Description("设置CorrectedToInsol说明")]
        public double CorrectedToInsol
        {
            get { return _correctedToInsol; }
            set { SetField(ref _correctedToInsol, value); }
        }

        /// <summary>
        /// The unit is W/m² per mV, so this value scales a monitor cell reading in millivolts to an
        /// irradiance.
        /// </summary>
        [DisplayName("MonicellMvToInsol [W/m²mV]"), Description("设置MonicellMvToInsol说明")]
        public double MonicellMvToInsol
        {
            get { return _monicellMvToInsol; }
            set { SetField(ref _monicellMvToInsol, value); }
        }

        [DisplayName("MonicellSpectralMismatch"), Description("设置MonicellSpectralMismatch说明")]
        public double MonicellSpectralMismatch
        {
            get { return _monicellSpectralMismatch; }
            set { SetField(ref _monicellSpectralMismatch, value); }
        }

        /// <summary>
        /// Free text: this type enforces no set of allowed values, and the property takes any
        /// string, including null.
        /// </summary>
        [DisplayName("CorrectionType"), Description("设置CorrectionTyp说明")]
        public string CorrectionType
        {
            get { return _correctionType; }
            set { SetField(ref _correctionType, value); }
        }

        /// <summary>
        /// This property is typed as double despite its name, so the kind is stored as a number.
        /// </summary>
        [DisplayName("IEC60891_RsType"), Description("设置IEC60891_RsType说明")]
        public double IEC60891_RsType
        {
            get { return _iec60891_rsType; }
            set { SetField(ref _iec60891_rsType, value); }
        }

        /// <summary>
        /// The IEC60891 coefficients are given per cell area (mA/cm²K, Ohm*cm²K), except TkU, which
        /// is in mV/K. The IEC60891A set below uses whole-cell units A/K, V/K and Ohm/K instead.
        /// </summary>
        [DisplayName("IEC60891_TkI [mA/cm²K]"), Description("设置IEC60891_TkI说明")]
        public double IEC60891_TkI
        {
            get { return _iec60891_TkI; }
            set { SetField(ref _iec60891_TkI, value); }
        }

        [DisplayName("IEC60891_TkU [mV/K]"), Description("设置IEC60891_TkU [mV/K]说明")]
        public double IEC60891_TkU
        {
            get { return _iec60891_TkU; }
            set { SetField(ref _iec60891_TkU, value); }
        }

        [DisplayName("IEC60891_Kfact [Ohm*cm²K]"), Description("设置IEC60891_Kfact说明")]
        public double IEC60891_Kfact
        {
            get { return _iec60891_Kfact; }
            set { SetField(ref _iec60891_Kfact, value); }
        }

        [DisplayName("IEC60891_FixValRs [Ohm]"), Description("设置IEC60891_FixValRs [Ohm]说明")]
        public double IEC60891_FixValRs
        {
            get { return _iec60891_fixValRs; }
            set { SetField(ref _iec60891_fixValRs, value); }
        }

        [DisplayName("MeasureTimeLf [ms]"), Description("设置MeasureTimeLf说明")]
        public double MeasureTimeLf
        {
            get { return _measureTimeLf; }
            set { SetField(ref _measureTimeLf, value); }
        }

        /// <summary>
        /// Like CorrectionType, this is a plain string with no allowed values enforced here;
        /// MeasurementType below works the same way.
        /// </summary>
        [DisplayName("ElectronicLoadType"), Description("设置ElectronicLoadType说明")]
        public string ElectronicLoadType
        {
            get { return _electronicLoadType; }
            set { SetField(ref _electronicLoadType, value); }
        }

        [DisplayName("MeasurementType"), Description("设置MeasurementType说明")]
        public string MeasurementType
        {
            get { return _measurementType; }
            set { SetField(ref _measurementType, value); }
        }

        [DisplayName("MonitorcellGainFactor"), Description("设置MonitorcellGainFactor说明")]
        public double MonitorcellGainFactor
        {
            get { return _monitorcellGainFactor; }
            set { SetField(ref _monitorcellGainFactor, value); }
        }

        /// <summary>
        /// The count is held as a double, so fractional values are accepted.
        /// </summary>
        [DisplayName("SectionMeasurementCountLf"), Description("设置SectionMeasurementCountLf说明")]
        public double SectionMeasurementCountLf
        {
            get { return _sectionMeasurementCountLf; }
            set { SetField(ref _sectionMeasurementCountLf, value); }
        }

        [DisplayName("IEC60891A_TkI [A/K]"), Description("设置IEC60891A_TkI说明")]
        public double IEC60891A_TkI
        {
            get { return _ice60891A_TkI; }
            set { SetField(ref _ice60891A_TkI, value); }
        }

        [DisplayName("IEC60891A_TkU [V/K]"), Description("设置IEC60891A_TkU说明")]
        public double IEC60891A_TkU
        {
            get { return _iec60891A_TkU; }
            set { SetField(ref _iec60891A_TkU, value); }
        }

        [DisplayName("IEC60891A_Kfact[Ohm / K]"), Description("设置IEC60891A_TkU说明")]
        public double IEC60891A_Kfact
        {
            get { return _ice60891A_Kfact; }
            set { SetField(ref _ice60891A_Kfact, value); }
        }

        /// <summary>
        /// This uses the same Ohm unit as IEC60891_FixValRs but is a separate field, so setting one
        /// leaves the other unchanged.
        /// </summary>
        [DisplayName("X_FixValRs [Ohm]"), Description("设置X_FixValRs 说明")]
        public double X_FixValRs
        {
            get { return _x_FixValRs; }
            set { SetField(ref _x_FixValRs, value); }
        }

        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Copy(IParameterItem other)
        {
        }

        public void Reset()
        {           
        }
    }
    [AutoCreate]
    public class MonitorParameter : IMemoryParameter
    {
        /// <summary>
        /// Returns null when the entry at index is not a MonitorParameterItem.
        /// </summary>
        public MonitorParameterItem this[int index] => base[index] as MonitorParameterItem;
        public MonitorParameter()
        {

        }
        public override void Create()
        {
            // The parameterless constructor sets nothing, so every setting starts at its type
            // default until someone edits it.
            this.Add(new MonitorParameterItem());
        }
    }
}
