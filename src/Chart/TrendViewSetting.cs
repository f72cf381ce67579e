/*
 * Stores settings for named trend chart views. TrendViewCurveSettingItem holds the display values
 * for one curve. TrendViewSettingParameterItem holds a view's name, its layout, an array of curves
 * and a list of value names. Assigning Layout rebuilds the curve array to suit that layout.
 * TrendViewSettingParameter.Create adds twelve views, then calls Reset on each of them, and Reset
 * fills UsedValues with 23 names. Clone and Copy replace the curve array and the list instead of
 * sharing them, so two items never point at the same curves.
 */
using Brinofen.Common;
using Brinofen.Pvc.Parameter.Core;
using System.Collections.Generic;
using System.Linq;

namespace Brinofen.Pvc.Parameter.Chart
{
    public class TrendViewCurveSettingItem : NotifyPropertyChanged
    {
        private int _points;
        private double _autoScale;
        private double _dotSize;
        private double _dispShift;
        private double _scaleMin;
        private double _scaleMax;

        public int Points
        {
            get => _points;
            set => SetField(ref _points, value);
        }

        public double AutoScale
        {
            get => _autoScale;
            set => SetField(ref _autoScale, value);
        }

        public double DotSize
        {
            get => _dotSize;
            set => SetField(ref _dotSize, value);
        }

        public double DispShift
        {
            get => _dispShift;
            set => SetField(ref _dispShift, value);
        }

        public double ScaleMin
        {
            get => _scaleMin;
            set => SetField(ref _scaleMin, value);
        }

        public double ScaleMax
        {
            get => _scaleMax;
            set => SetField(ref _scaleMax, value);
        }

        public TrendViewCurveSettingItem()
        {
            Reset();
        }

        /// <summary>
        /// Sets only Points, ScaleMin and ScaleMax. AutoScale, DotSize and DispShift keep their
        /// current values, which are 0 on a new instance.
        /// </summary>
        public void Reset()
        {
            Points = 100;
            ScaleMin = 0;
            ScaleMax = 10;
        }

        public TrendViewCurveSettingItem Clone()
        {
            // Every field is a number, so the memberwise copy is fully separate from the original.
            return MemberwiseClone() as TrendViewCurveSettingItem;
        }
    }

    public class TrendViewSettingParameterItem : NotifyPropertyChanged, IParameterItem
    {
        private string _name;
        private TrendViewLayout _layout;
        private TrendViewCurveSettingItem[] _curves;
        private List<string> _usedValues;

        public string Name
        {
            get => _name;
            set => SetField(ref _name, value);
        }

        public TrendViewLayout Layout
        {
            get => _layout;
            // Goes through SetField first and then always calls CreateCurves. Assigning the same
            // layout again therefore still replaces Curves with new default curves.
            set
            {
                SetField(ref _layout, value);
                CreateCurves(value);
            }
        }

        public TrendViewCurveSettingItem[] Curves
        {
            get => _curves;
            set => SetField(ref _curves, value);
        }

        public List<string> UsedValues
        {
            get => _usedValues;
            set => SetField(ref _usedValues, value);
        }

        public TrendViewSettingParameterItem()
        {
            // Writes the backing field directly, so the Layout setter does not run. A new item
            // keeps Curves null until Layout is assigned, and UsedValues stays null until Reset or
            // Copy gives it a list.
            _layout = TrendViewLayout.Grid;
        }

        public void Reset()
        {
            // Replaces the whole list with the 23 default value names instead of clearing the
            // existing list.
            _usedValues = new List<string>()
            {
                "Bin","Isc","Uoc","FF","Eta","Pmpp","Insol","Tcell","Tmonicell","Irev1","Irev2","RserIEC","RshuntDf","Umpp","Jsc","Ivld1","Ivld2","Jvld1","Jvld2","Uvld1","Uvld2","InsolMpp","Tenv"
            };
        }

        public TrendViewSettingParameterItem(TrendViewSettingParameterItem other)
        {
            // Copy clears the existing list and refills it, so the list has to exist before Copy
            // is called.
            _usedValues = new List<string>();
            Copy(other);
        }

        public IParameterItem Clone()
        {
            // MemberwiseClone would leave the clone sharing the list and the curve array, so both
            // are replaced below. UsedValues must not be null at this point, because the list
            // constructor copies it.
            var c = MemberwiseClone() as TrendViewSettingParameterItem;
            c.UsedValues = new List<string>(UsedValues);
            if (Curves!= null)
            {
                c.Curves = new TrendViewCurveSettingItem[Curves.Length];
                for (var j = 0; j < Curves.Length; j++)
                {
                    c.Curves[j] = Curves[j].Clone();
                }
            }
            return c;
        }

        /// <summary>
        /// Layout is assigned before Curves because its setter rebuilds the curves; the following
        /// line then gives this item clones of the other item's curves.
        /// </summary>
        public void Copy(IParameterItem other)
        {
            // other must be a TrendViewSettingParameterItem; for any other type the cast gives
            // null.
            var o = other as TrendViewSettingParameterItem;
            Name = o.Name;
            Layout = o.Layout;
            Curves = o.Curves?.Select(c => c.Clone()).ToArray();
            // Refills the same list object instead of assigning a new one, so anything that
            // already holds this item's list sees the copied names. The list must already exist.
            UsedValues.Clear();
            UsedValues.AddRange(o.UsedValues);
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        /// <summary>
        /// Each new curve starts with Points 100, ScaleMin 0 and ScaleMax 10 from its constructor.
        /// T3 gives three curves, T6 gives six, and Grid or any other layout sets Curves to null.
        /// </summary>
        private void CreateCurves(TrendViewLayout layout)
        {
            if (layout == TrendViewLayout.T3)
            {
                this.Curves = new TrendViewCurveSettingItem[3];
                for (int i  = 0; i < 3; i++)
                {
                    this.Curves[i] = new TrendViewCurveSettingItem();
                }

            }
            else if (layout == TrendViewLayout.T6)
            {
                this.Curves = new TrendViewCurveSettingItem[6];
                for (int i = 0; i < 6; i++)
                {
                    this.Curves[i] = new TrendViewCurveSettingItem();
                }
            }
            else
            {
                this.Curves = null;
            }
        }
    }

    [AutoCreate]
    public class TrendViewSettingParameter : IFileParameter
    {
        /// <summary>
        /// A typed indexer over the base one; the cast gives null for an item that is not a
        /// TrendViewSettingParameterItem.
        /// </summary>
        public TrendViewSettingParameterItem this[int index] { get { return base[index] as TrendViewSettingParameterItem; } }

        /// <summary>
        /// Adds six views and then the same six names with a B suffix. Every view keeps the default
        /// Grid layout, so its Curves is null. The loop afterwards calls Reset on each one to fill
        /// UsedValues.
        /// </summary>
        public override void Create()
        {
            Add(new TrendViewSettingParameterItem() { Name = "Result" });
            Add(new TrendViewSettingParameterItem() { Name = "Result+Statis" });
            Add(new TrendViewSettingParameterItem() { Name = "Result+Bin Statis" });
            Add(new TrendViewSettingParameterItem() { Name = "Trend Isc" });
            Add(new TrendViewSettingParameterItem() { Name = "Trend Uoc" });
            Add(new TrendViewSettingParameterItem() { Name = "Trend BIN" });

            Add(new TrendViewSettingParameterItem() { Name = "ResultB" });
            Add(new TrendViewSettingParameterItem() { Name = "Result+StatisB" });
            Add(new TrendViewSettingParameterItem() { Name = "Result+Bin StatisB" });
            Add(new TrendViewSettingParameterItem() { Name = "Trend IscB" });
            Add(new TrendViewSettingParameterItem() { Name = "Trend UocB" });
            Add(new TrendViewSettingParameterItem() { Name = "Trend BINB" });
            foreach (TrendViewSettingParameterItem item in this)
            {
                item.Reset();
            }
        }
    }
}
