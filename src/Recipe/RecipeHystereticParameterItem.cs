/*
 * Holds the settings of a hysteresis measurement recipe as one bindable item: delays as UInt16,
 * level and SunsVoc corrections as doubles, flags that choose curve and flash modes, and counters
 * as int. Every setter goes through SetField with its own property name. HystersisFlag is worked
 * out from the two hysteresis flags and kept out of XML, while Clone and Copy work the same way as
 * in the flash-curve items.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.Recipe
{
    public class RecipeHystereticParameterItem : NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// The delays are UInt16, so they hold 0 to 65535. A caller converting a larger number with
        /// an unchecked cast would get a wrapped value.
        /// </summary>
        private UInt16 _delayBetweenTime;

        public UInt16 DelayBetweenTime
        {
            get { return _delayBetweenTime; }
            set { SetField(ref _delayBetweenTime, value, "DelayBetweenTime"); }
        }

        /// <summary>
        /// The corrections are plain doubles with no range applied by their setters.
        /// </summary>
        private double _secondLevelCorrection;

        public double SecondLevelCorrection
        {
            get { return _secondLevelCorrection; }
            set { SetField(ref _secondLevelCorrection, value, "SecondLevelCorrection"); }
        }

        private double _thirdLevelCorrection;

        public double ThirdLevelCorrection
        {
            get { return _thirdLevelCorrection; }
            set { SetField(ref _thirdLevelCorrection, value, "ThirdLevelCorrection"); }
        }

        private double _sunsVocCorrection;

        public double SunsVocCorrection
        {
            get { return _sunsVocCorrection; }
            set { SetField(ref _sunsVocCorrection, value, "SunsVocCorrection"); }
        }

        /// <summary>
        /// DoubleCurve, TripleCurve and SingleSunsVoc are independent bools. This class does not
        /// make them exclusive, so more than one can be true at once.
        /// </summary>
        private bool _doubleCurve;

        public bool DoubleCurve
        {
            get { return _doubleCurve; }
            set { SetField(ref _doubleCurve, value, "DoubleCurve"); }
        }

        private bool _tripleCurve;

        public bool TripleCurve
        {
            get { return _tripleCurve; }
            set { SetField(ref _tripleCurve, value, "TripleCurve"); }
        }

        private bool _singleSunsVoc;

        public bool SingleSunsVoc
        {
            get { return _singleSunsVoc; }
            set { SetField(ref _singleSunsVoc, value, "SingleSunsVoc"); }
        }

        /// <summary>
        /// This flag and HystersisSingleFlash below are the only inputs to HystersisFlag.
        /// </summary>
        private bool _hystersisTwoFlash;

        public bool HystersisTwoFlash
        {
            get { return _hystersisTwoFlash; }
            set { SetField(ref _hystersisTwoFlash, value, "HystersisTwoFlash"); }
        }

        private bool _hystersisSingleFlash;

        public bool HystersisSingleFlash
        {
            get { return _hystersisSingleFlash; }
            set { SetField(ref _hystersisSingleFlash, value, "HystersisSingleFlash"); }
        }

        private bool _advanced;

        public bool Advanced
        {
            get { return _advanced; }
            set { SetField(ref _advanced, value, "Advanced"); }
        }

        UInt16 _delayhystersisTime;

        public UInt16 DelayhystersisTime
        {
            get { return _delayhystersisTime; }
            set { SetField(ref _delayhystersisTime, value, "DelayhystersisTime"); }
        }

        UInt16 _delayBetweenFlash;

        public UInt16 DelayBetweenFlash
        {
            get { return _delayBetweenFlash; }
            set { SetField(ref _delayBetweenFlash, value, "DelayBetweenFlash"); }
        }

        /// <summary>
        /// Stored as a double and not checked against SectionMeasurment or against any whole-number
        /// rule.
        /// </summary>
        private double _sectionsNum;

        public double SectionsNum
        {
            get { return _sectionsNum; }
            set { SetField(ref _sectionsNum, value, "SectionsNum"); }
        }

        private bool _sectionMeasurment;
        public bool SectionMeasurment
        {
            get { return _sectionMeasurment; }
            set { SetField(ref _sectionMeasurment, value, "SectionMeasurment"); }
        }

        private double _cureOverVoltage;

        public double CureOverVoltage
        {
            get { return _cureOverVoltage; }
            set { SetField(ref _cureOverVoltage, value, "CureOverVoltage"); }
        }

        private bool _removeRegressing;

        public bool RemoveRegressing
        {
            get { return _removeRegressing; }
            set { SetField(ref _removeRegressing, value, "RemoveRegressing"); }
        }

        private bool _referenceModule;

        public bool ReferenceModule
        {
            get { return _referenceModule; }
            set { SetField(ref _referenceModule, value, "ReferenceModule"); }
        }

        /// <summary>
        /// The three counters are signed ints, and their setters accept any value, including
        /// negatives.
        /// </summary>
        private int _anyLightCount;

        public int AnyLightCount
        {
            get { return _anyLightCount; }
            set { SetField(ref _anyLightCount, value, "AnyLightCount"); }
        }
        private int _lightReverseCount;

        public int LightReverseCount
        {
            get { return _lightReverseCount; }
            set { SetField(ref _lightReverseCount, value, "LightReverseCount"); }
        }

        private int _q3hCount;

        public int Q3hCount
        {
            get { return _q3hCount; }
            set { SetField(ref _q3hCount, value, "Q3hCount"); }
        }

        /// <summary>
        /// Has no setter, and XmlIgnore keeps it out of XML serialization. It is true when either
        /// hysteresis flag is set, so two-flash false with single-flash true gives true.
        /// </summary>
        [XmlIgnore]
        public bool HystersisFlag => _hystersisTwoFlash || _hystersisSingleFlash;

        /// <summary>
        /// Every field in this class is a value type, so the MemberwiseClone holds its own copies
        /// of all the settings declared here.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {

        }

        public void Copy(IParameterItem other)
        {
            // Throws InvalidCastException if other is not a RecipeHystereticParameterItem.
            ReflectionExtension.Copy<RecipeHystereticParameterItem>(this, (RecipeHystereticParameterItem)other);
        }
    }
}
