/*
 * Holds the editable values of a flash-curve recipe as small bindable items: a common block of
 * load and FET voltage limits, a general block of flasher, timing and count settings, and one data
 * item for each curve shape named below. Each item inherits NotifyPropertyChanged and routes every
 * property setter through SetField with its own property name. Each also implements IParameterItem
 * the same way: Clone returns a MemberwiseClone, and Copy casts the other item to its own type and
 * hands both to ReflectionExtension.Copy.
 */
using System;
using System.Xml.Serialization;
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Recipe
{
    /// <summary>
    /// 公共部分
    /// </summary>
    public class RecipeFcfCommonItem:NotifyPropertyChanged,IParameterItem
    {

        /// <summary>
        /// Starts as an empty string here, and the constructor sets it to "" again, so Mode reads
        /// as null only if a caller assigns null.
        /// </summary>
        private string _mode = "";

        /// <summary>
        /// A面,目标负载电压
        /// </summary>
        private double _targetLoadVoltageA;

        /// <summary>
        /// The A and B targets are separate doubles. Nothing in this class relates them to each
        /// other or to MinLoadVoltage and MaxLoadVoltage, so any range check lies with the caller.
        /// </summary>
        public double TargetLoadVoltageA
        {
            get { return _targetLoadVoltageA; }
            set { SetField(ref _targetLoadVoltageA, value, "TargetLoadVoltageA"); }
        }

        /// <summary>
        /// B面,目标负载电压
        /// </summary>
        private double _targetLoadVoltageB;

        public double TargetLoadVoltageB
        {
            get { return _targetLoadVoltageB; }
            set { SetField(ref _targetLoadVoltageB, value, "TargetLoadVoltageB"); }
        }

        /// <summary>
        /// 最大负载电压
        /// </summary>
        private double _maxLoadVoltage;

        /// <summary>
        /// No setter keeps MaxLoadVoltage above MinLoadVoltage. Both accept any double, including
        /// negatives and NaN.
        /// </summary>
        public double MaxLoadVoltage
        {
            get { return _maxLoadVoltage; }
            set { SetField(ref _maxLoadVoltage, value, "MaxLoadVoltage"); }
        }

        /// <summary>
        /// 最小负载电压
        /// </summary>
        private double _minLoadVoltage;

        public double MinLoadVoltage
        {
            get { return _minLoadVoltage; }
            set { SetField(ref _minLoadVoltage, value, "MinLoadVoltage"); }
        }

        /// <summary>
        /// 最小FET电压
        /// </summary>
        private double _minFetVoltage;

        public double MinFetVoltage
        {
            get { return _minFetVoltage; }
            set { SetField(ref _minFetVoltage, value, "MinFetVoltage"); }
        }

        /// <summary>
        /// 轨迹选择
        /// </summary>
        private double _trackselection;

        /// <summary>
        /// Stored as a double. The setter keeps whatever value it gets, so a caller that treats it
        /// as a choice must round or check it itself.
        /// </summary>
        public double Trackselection
        {
            get { return _trackselection; }
            set { SetField(ref _trackselection, value, "Trackselection"); }
        }

        public string Mode { get => _mode; set => SetField(ref _mode,value,"Mode"); }

        /// <summary>
        /// Only _mode needs setting here, because every double field already starts at 0.
        /// </summary>
        public RecipeFcfCommonItem()
        {
            _mode = "";
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. Every field declared in this class is a double or
        /// a string, so edits to the clone's properties do not reach the original.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is a different IParameterItem type. A
        /// null other passes the cast as null and goes straight into ReflectionExtension.Copy.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            ReflectionExtension.Copy<RecipeFcfCommonItem>(this, (RecipeFcfCommonItem)other);
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {
        }
    }

    /// <summary>
    /// 基础部分
    /// </summary>
    public class RecipeFcfGeneralItem:NotifyPropertyChanged,IParameterItem
    {

        /// <summary>
        /// The summaries for these backing fields sit on the matching properties below. The two
        /// strings and the profile type get starting values in the constructor, while the double
        /// and Int32 fields start at 0.
        /// </summary>
        ProfileTypeEnum _profileType;
        string _flasherType;
        string _comment;
        /// <summary>
        /// The trigger channel is held as a double, so a value given to it is stored without
        /// rounding to a whole channel number.
        /// </summary>
        double _triggerChannel;
        double _flashDelay;
        double _flashDuration;
        double _flashCurveType;
        /// <summary>
        /// The counts, the split time and the SunsVoc duration are Int32, while the delay, duration
        /// and curve type above are doubles. Moving a value between the two groups needs an
        /// explicit conversion.
        /// </summary>
        Int32 _autoFlashCount;
        Int32 _autoSpiltTime;
        Int32 _flashCount;
        Int32 _sunsVocDuration;

        /// <summary>
        /// 闪光模拟器
        /// </summary>
        public string FlasherType
        {
            get { return _flasherType; }
            set { SetField(ref _flasherType, value, "FlasherType"); }
        }
        /// <summary>
        /// 注解
        /// </summary>
        public string Comment
        {
            get { return _comment; }
            set { SetField(ref _comment, value, "Comment"); }
        }
        /// <summary>
        /// 触发通道
        /// </summary>
        public double TriggerChannel
        {
            get { return _triggerChannel; }
            set { SetField(ref _triggerChannel, value, "TriggerChannel"); }
        }
        /// <summary>
        /// 闪光延时
        /// </summary>
        public double FlashDelay
        {
            get { return _flashDelay; }
            set { SetField(ref _flashDelay, value, "FlashDelay"); }
        }
        /// <summary>
        /// 闪光持续时间
        /// </summary>
        public double FlashDuration
        {
            get { return _flashDuration; }
            set { SetField(ref _flashDuration, value, "FlashDuration"); }
        }
        /// <summary>
        /// 闪光曲线
        /// </summary>
        public double FlashCurveType
        {
            get { return _flashCurveType; }
            set { SetField(ref _flashCurveType, value, "FlashCurveType"); }
        }
        /// <summary>
        /// 自动闪光次数
        /// </summary>
        public Int32 AutoFlashCount
        {
            get { return _autoFlashCount; }
            set { SetField(ref _autoFlashCount, value, "AutoFlashCount"); }
        }
        /// <summary>
        /// 自动拆分时间
        /// </summary>
        public Int32 AutoSpiltTime
        {
            get { return _autoSpiltTime; }
            set { SetField(ref _autoSpiltTime, value, "AutoSpiltTime"); }
        }
        /// <summary>
        /// 闪光数量
        /// </summary>
        public Int32 FlashCount
        {
            get { return _flashCount; }
            set { SetField(ref _flashCount, value, "FlashCount"); }
        }
        /// <summary>
        /// SunsVoc持续时间
        /// </summary>
        public Int32  SunsVocDuration
        {
            get { return _sunsVocDuration; }
            set { SetField(ref _sunsVocDuration, value, "SunsVocDuration"); }
        }

        public ProfileTypeEnum ProfileType
        {
            get { return _profileType; }
            set { SetField(ref _profileType, value, "ProfileType"); }
        }

        /// <summary>
        /// The strings start empty rather than null. ProfileType starts at Plateau whatever the
        /// enum's zero value is.
        /// </summary>
        public RecipeFcfGeneralItem()
        {
            _flasherType = "";
            _comment = "";
            _profileType = ProfileTypeEnum.Plateau;
        }

        /// <summary>
        /// This is the same shallow copy as in RecipeFcfCommonItem. The enum, the numbers and the
        /// strings here hold no shared mutable object.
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

        /// <summary>
        /// Like the other items, this throws InvalidCastException if other is not a
        /// RecipeFcfGeneralItem.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            ReflectionExtension.Copy<RecipeFcfGeneralItem>(this, (RecipeFcfGeneralItem)other);
        }

        public void Reset()
        {
        }
    }

    /// <summary>
    /// A plateau item carries only a start percentage. It has no written constructor, so
    /// StartPercent begins at 0.
    /// </summary>
    public class RecipePlateauDataItem:NotifyPropertyChanged,IParameterItem
    {
        double _startPercent;
        public double StartPercent
        {
            get { return _startPercent; }
            set { SetField(ref _startPercent, value, "StartPercent"); }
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
            ReflectionExtension.Copy<RecipePlateauDataItem>(this, (RecipePlateauDataItem)other);
        }
        public void Reset()
        {
        }
    }

    /// <summary>
    /// A ramp is set by a start and a stop percentage. Nothing orders them, so StopPercent may be
    /// below StartPercent, for example 80 then 20.
    /// </summary>
    public class RecipeRampDataItem:NotifyPropertyChanged,IParameterItem
    {
        double _startPercent;
        public double StartPercent
        {
            get { return _startPercent; }
            set { SetField(ref _startPercent, value, "StartPercent"); }
        }
        double _stopPercent;
        public double StopPercent
        {
            get { return _stopPercent; }
            set { SetField(ref _stopPercent, value, "StopPercent"); }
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
            ReflectionExtension.Copy<RecipeRampDataItem>(this, (RecipeRampDataItem)other);
        }
        public void Reset()
        {
        }


    }

    //Step;No_72;No_74;No_76;No_78;No_80;No_82
    public class RecipeStepDataItem:NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// 电平1
        /// </summary>
        private double _niveau1;
        /// <summary>
        /// The two levels are independent doubles. No setter ties Niveau2 to Niveau1 or limits
        /// either to a range.
        /// </summary>
        public double Niveau1
        {
            get { return _niveau1; }
            set { SetField(ref _niveau1, value, "Niveau1"); }
        }

        /// <summary>
        /// 电平2
        /// </summary>
        private double _niveau2;
        public double Niveau2
        {
            get { return _niveau2; }
            set { SetField(ref _niveau2, value, "Niveau2"); }
        }
        /// <summary>
        /// 过渡时间
        /// </summary>
        private double _transientTime;
        public double TransientTime
        {
            get { return _transientTime; }
            set { SetField(ref _transientTime, value, "TransientTime"); }
        }
        /// <summary>
        /// 过渡持续时间
        /// </summary>
        private double _transientDuration;
        public double TransientDuration
        {
            get { return _transientDuration; }
            set { SetField(ref _transientDuration, value, "TransientDuration"); }
        }

        /// <summary>
        /// Sets nothing, so both levels and both transition values start at 0.
        /// </summary>
        public RecipeStepDataItem()
        {
            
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
            ReflectionExtension.Copy<RecipeStepDataItem>(this, (RecipeStepDataItem)other);
        }
        public void Reset()
        {
        }

    }


    /// <summary>
    /// The double-step item widens the step layout to three levels and two transition times that
    /// share one duration. Each one is an independent double with no check against the others.
    /// </summary>
    public class RecipeDoubleStepDataItem:NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// Double-Step 1-Niv. 0:6
        /// </summary>
        private double _niveau1;
        public double Niveau1
        {
            get { return _niveau1; }
            set { SetField(ref _niveau1, value, "Niveau1"); }
        }

        /// <summary>
        /// Double-Step 2-Niv.
        /// </summary>
        private double _niveau2;
        public double Niveau2
        {
            get { return _niveau2; }
            set { SetField(ref _niveau2, value, "Niveau2"); }
        }

        /// <summary>
        /// Double-Step: Niv. 3
        /// </summary>
        private double _niveau3;
        public double Niveau3
        {
            get { return _niveau3; }
            set { SetField(ref _niveau3, value, "Niveau3"); }
        }

        /// <summary>
        /// Tps Transitoire 1
        /// </summary>
        private double _transientTime1;
        public double TransientTime1
        {
            get { return _transientTime1; }
            set { SetField(ref _transientTime1, value, "TransientTime1"); }
        }

        /// <summary>
        /// Tps tansitoire 2
        /// </summary>
        private double _transientTime2;
        public double TransientTime2
        {
            get { return _transientTime2; }
            set { SetField(ref _transientTime2, value, "TransientTime2"); }
        }

        /// <summary>
        /// Tps of tansition Duree
        /// </summary>
        private double _transientDuration;
        public double TransientDuration
        {
            get { return _transientDuration; }
            set { SetField(ref _transientDuration, value, "TransientDuration"); }
        }

        /// <summary>
        /// Sets nothing, so all six values start at 0.
        /// </summary>
        public RecipeDoubleStepDataItem()
        {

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
            ReflectionExtension.Copy<RecipeDoubleStepDataItem>(this, (RecipeDoubleStepDataItem)other);
        }
        public void Reset()
        {
        }
    }


    //Multi-Step; No_85; No.87
    public class RecipeMultiStepDataItem:NotifyPropertyChanged, IParameterItem
    {
        /// <summary>
        /// Multi-Step 
        /// </summary>
        private double _number;
        /// <summary>
        /// Number is a double. It is stored apart from the six fixed level slots and five
        /// transition slots below, and no setter checks one against the others.
        /// </summary>
        public double Number
        {
            get { return _number; }
            set { SetField(ref _number, value, "Number"); }
        }

        /// <summary>
        /// Multi-Step Niveau1
        /// </summary>
        private double _mNiveau1;
        public double MNiveau1
        {
            get { return _mNiveau1; }
            set { SetField(ref _mNiveau1, value, "MNiveau1"); }
        }
        /// <summary>
        /// Multi-Step Niveau2
        /// </summary>
        private double _mNiveau2;
        public double MNiveau2
        {
            get { return _mNiveau2; }
            set { SetField(ref _mNiveau2, value, "MNiveau2"); }
        }

        /// <summary>
        /// Multi-Step Niveau3
        /// </summary>
        private double _mNiveau3;
        public double MNiveau3
        {
            get { return _mNiveau3; }
            set { SetField(ref _mNiveau3, value, "MNiveau3"); }
        }
        /// <summary>
        /// Multi-Step Niveau4
        /// </summary>
        private double _mNiveau4;
        public double MNiveau4
        {
            get { return _mNiveau4; }
            set { SetField(ref _mNiveau4, value, "MNiveau4"); }
        }

        /// <summary>
        /// Multi-Step Niveau5
        /// </summary>
        private double _mNiveau5;
        public double MNiveau5
        {
            get { return _mNiveau5; }
            set { SetField(ref _mNiveau5, value, "MNiveau5"); }
        }

        /// <summary>
        /// Multi-Step Niveau6
        /// </summary>
        private double _mNiveau6;
        public double MNiveau6
        {
            get { return _mNiveau6; }
            set { SetField(ref _mNiveau6, value, "MNiveau6"); }
        }

        /// <summary>
        /// Multi-Step Tps tansitoire 1
        /// </summary>
        private string _mTransientTime1;
        /// <summary>
        /// Unlike the step and double-step items, the multi-step transition times and duration are
        /// strings. Any reader of this item has to turn them into numbers.
        /// </summary>
        public string MTransientTime1
        {
            get { return _mTransientTime1; }
            set { SetField(ref _mTransientTime1, value, "MTransientTime1"); }
        }

        /// <summary>
        /// Multi-Step Tps tansitoire 2
        /// </summary>
        private string _mTransientTime2;
        public string MTransientTime2
        {
            get { return _mTransientTime2; }
            set { SetField(ref _mTransientTime2, value, "MTransientTime2"); }
        }
        /// <summary>
        /// Multi-Step Tps tansitoire 3
        /// </summary>
        private string _mTransientTime3;
        public string MTransientTime3
        {
            get { return _mTransientTime3; }
            set { SetField(ref _mTransientTime3, value, "MTransientTime3"); }
        }

        /// <summary>
        /// Multi-Step Tps tansitoire 4
        /// </summary>
        private string _mTransientTime4;
        public string MTransientTime4
        {
            get { return _mTransientTime4; }
            set { SetField(ref _mTransientTime4, value, "MTransientTime4"); }
        }

        /// <summary>
        /// Multi-Step Tps tansitoire 5
        /// </summary>
        private string _mTransientTime5;
        public string MTransientTime5
        {
            get { return _mTransientTime5; }
            set { SetField(ref _mTransientTime5, value, "MTransientTime5"); }
        }

        /// <summary>
        /// Multi-Step  Duree
        /// </summary>
        private string _mTransientDuration;
        public string MTransientDuration
        {
            get { return _mTransientDuration; }
            set { SetField( ref _mTransientDuration, value, "MTransientDuration"); }
        }


        /// <summary>
        /// Assigns the six strings through their properties, not their fields, so SetField runs for
        /// each one during construction. The number and level fields stay at 0.
        /// </summary>
        public RecipeMultiStepDataItem()
        {
            MTransientTime1 = "";
            MTransientTime2 = "";
            MTransientTime3 = "";
            MTransientTime4 = "";
            MTransientTime5 = "";
            MTransientDuration = "";
        }

        /// <summary>
        /// MemberwiseClone copies the string references. Strings cannot change in place, so a new
        /// value set on the clone leaves the original as it was.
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
        public void Copy(IParameterItem other)
        {
            // Throws InvalidCastException if other is not a RecipeMultiStepDataItem.
            ReflectionExtension.Copy<RecipeMultiStepDataItem>(this, (RecipeMultiStepDataItem)other);
        }
        public void Reset()
        {
        }
    }
}
