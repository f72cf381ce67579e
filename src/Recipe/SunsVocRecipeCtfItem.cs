/*
 * Holds sweep settings for a SunsVoc pass: one scan range and one SunsVoc range, each given as
 * start, end, point count and duration, plus a flash threshold, a delay and an on/off flag. Every
 * property reads its field and writes through the inherited SetField with a lambda naming the
 * property. Clone, Copy and Compare fill the IParameterItem role.
 */
using Brinofen.Common;
using Brinofen.Common.Extension;
using Brinofen.Pvc.Parameter.Core;
using System.Xml.Serialization;

namespace Brinofen.Pvc.Parameter.Recipe
{
    /// <summary>
    /// Has no constructor, so every field starts at zero or false, unlike RecipeCtfItem, whose
    /// FlashThreshold starts at 10.
    /// </summary>
    public class SunsVocRecipeCtfItem : NotifyPropertyChanged, IParameterItem
    {
        private double _scanStart;
        private double _scanEnd;
        private int _scanDataPoints;
        /// <summary>
        /// The durations here are doubles, while RecipeCtfItem keeps Duration as an int.
        /// </summary>
        private double _scanDuration;

        private double _sunsVocStart;
        private double _sunsVocEnd;
        private int _sunsVocPoints;
        private double _sunsVocDuration;

        private double _flashThreshold;
        private double _delay;

        private bool _isUsing;

        public double ScanStart
        {
            get { return _scanStart; }
            set { SetField(ref _scanStart, value, () => ScanStart); }
        }

        public double ScanEnd
        {
            get { return _scanEnd; }
            set { SetField(ref _scanEnd, value, () => ScanEnd); }
        }

        public int ScanDataPoints
        {
            get { return _scanDataPoints; }
            set { SetField(ref _scanDataPoints, value, () => ScanDataPoints); }
        }

        public double ScanDuration
        {
            get { return _scanDuration; }
            set { SetField(ref _scanDuration, value, () => ScanDuration); }
        }

        public double SunsVocStart
        {
            get { return _sunsVocStart; }
            set { SetField(ref _sunsVocStart, value, () => SunsVocStart); }
        }

        public double SunsVocEnd
        {
            get { return _sunsVocEnd; }
            set { SetField(ref _sunsVocEnd, value, () => SunsVocEnd); }
        }

        public int SunsVocPoints
        {
            get { return _sunsVocPoints; }
            set { SetField(ref _sunsVocPoints, value, () => SunsVocPoints); }
        }

        public double SunsVocDuration
        {
            get { return _sunsVocDuration; }
            set { SetField(ref _sunsVocDuration, value, () => SunsVocDuration); }
        }

        public double FlashThreshold
        {
            get { return _flashThreshold; }
            set { SetField(ref _flashThreshold, value, () => FlashThreshold); }
        }

        public double Delay
        {
            get { return _delay; }
            set { SetField(ref _delay, value, () => Delay); }
        }

        public bool IsUsing
        {
            get { return _isUsing; }
            set { SetField(ref _isUsing, value, () => IsUsing); }
        }

        /// <summary>
        /// MemberwiseClone copies all fields by value, since every field is numeric or bool.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        /// <summary>
        /// Reports false with null results for any input.
        /// </summary>
        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// The cast throws InvalidCastException when other is not a SunsVocRecipeCtfItem.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            ReflectionExtension.Copy(this, (SunsVocRecipeCtfItem)other);
        }

        /// <summary>
        /// Empty: the item's values stay as they are.
        /// </summary>
        public void Reset()
        {
        }
    }
}
