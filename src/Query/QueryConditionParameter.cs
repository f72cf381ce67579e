/*
 * Describes a result query as twelve fixed slots: numeric range conditions (MaxValue, MinValue,
 * IsUse) and text conditions (Text, IsUse). Create adds the slots in a set order, and each named
 * property on QueryConditionParameter reads a slot by its position, so the order in Create and the
 * indices in the properties must match. Named setters do not replace a slot. They copy selected
 * values into the item already stored there and leave its IsUse flag as it was.
 */
using Brinofen.Pvc.Parameter.Core;

namespace Brinofen.Pvc.Parameter.Query
{
    /// <summary>
    /// One numeric range condition; this class does not require MinValue to be less than or equal
    /// to MaxValue.
    /// </summary>
    public class QueryConditionParameterItem : Common.NotifyPropertyChanged, IParameterItem
    {
        private bool _isUse;
        private double _maxValue;
        private double _minValue;

        public double MaxValue
        {
            get { return _maxValue; }
            set { SetField(ref _maxValue, value); }
        }
        public double MinValue
        {
            get { return _minValue; }
            set { SetField(ref _minValue, value); }
        }
        public bool IsUse
        {
            get { return _isUse; }
            set { SetField(ref _isUse, value); }
        }
        public QueryConditionParameterItem()
        {
        }

        public void Reset()
        {
        }

        public QueryConditionParameterItem(QueryConditionParameterItem other)
        {
            Copy(other);
        }
        #region IParameterItem

        /// <summary>
        /// Shallow MemberwiseClone; the fields are doubles and a bool, so the clone is independent
        /// of the source.
        /// </summary>
        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }
        #endregion
    }

    /// <summary>
    /// One text condition, such as a comment or a time bound. Clone copies the string reference,
    /// which is harmless because strings are immutable.
    /// </summary>
    public class QueryConditionTextItem : Common.NotifyPropertyChanged, IParameterItem
    {

        private string _text;
        private bool _isUse;
        public string Text
        {
            get { return _text; }
            set { SetField(ref _text, value); }
        }
        public bool IsUse
        {
            get { return _isUse; }
            set { SetField(ref _isUse, value); }
        }

        public QueryConditionTextItem()
        {
        }

        public void Reset()
        {
        }

        public QueryConditionTextItem(QueryConditionTextItem other)
        {
            Copy(other);
        }

        #region IParameterItem

        public IParameterItem Clone()
        {
            return MemberwiseClone() as IParameterItem;
        }

        public void Copy(IParameterItem other)
        {
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }
        #endregion
    }

    [Common.AutoCreate]
    public class QueryConditionParameter : IFileParameter
    {
        #region 索引_QueryCondition

        /// <summary>
        /// Slot 0. The setter copies only MaxValue and MinValue. A null value throws
        /// NullReferenceException. So does a slot that no longer holds a
        /// QueryConditionParameterItem, because this[0] then returns null.
        /// </summary>
        public QueryConditionParameterItem Uoc
        {
            get { return this[0]; }
            set
            { this[0].MaxValue = value.MaxValue;
                this[0].MinValue = value.MinValue;
            }
        }
        public QueryConditionParameterItem Isc
        {
            get { return this[1]; }
            set
            {
                this[1].MaxValue = value.MaxValue;
                this[1].MinValue = value.MinValue;
            }
        }
        public QueryConditionParameterItem Eta
        {
            get { return this[2]; }
            set
            {
                this[2].MaxValue = value.MaxValue;
                this[2].MinValue = value.MinValue;
            }
        }
        public QueryConditionParameterItem Tcell
        {
            get { return this[3]; }
            set
            {
                this[3].MaxValue = value.MaxValue;
                this[3].MinValue = value.MinValue;
            }
        }
        public QueryConditionParameterItem Tmcell
        {
            get { return this[4]; }
            set
            {
                this[4].MaxValue = value.MaxValue;
                this[4].MinValue = value.MinValue;
            }
        }
        public QueryConditionParameterItem Insol
        {
            get { return this[5]; }
            set
            {
                this[5].MaxValue = value.MaxValue;
                this[5].MinValue = value.MinValue;
            }
        }
        public QueryConditionParameterItem FF
        {
            get { return this[6]; }
            set
            {
                this[6].MaxValue = value.MaxValue;
                this[6].MinValue = value.MinValue;
            }
        }
        /// <summary>
        /// Slots 7, 9 and 10 hold QueryConditionTextItem, which the new indexer would turn into
        /// null through its as-cast, so these properties use base[] directly. The setter's hard
        /// cast throws InvalidCastException if the slot holds another type.
        /// </summary>
        public QueryConditionTextItem Comment
        {
            get { return base[7] as QueryConditionTextItem; }
            set { ((QueryConditionTextItem)base[7]).Text = value.Text; }
        }
        /// <summary>
        /// Unlike the other range slots, the Bin setter copies MaxValue only, so the stored
        /// MinValue is left unchanged.
        /// </summary>
        public QueryConditionParameterItem Bin
        {
            get { return this[8]; }
            set
            {
                this[8].MaxValue = value.MaxValue;
            }
        }
        public QueryConditionTextItem StartTime
        {
            get { return base[9] as QueryConditionTextItem; }
            set { ((QueryConditionTextItem)base[9]).Text = value.Text; }
        }
        public QueryConditionTextItem EndTime
        {
            get { return base[10] as QueryConditionTextItem; }
            set { ((QueryConditionTextItem)base[10]).Text = value.Text; }
        }
        public QueryConditionParameterItem UniqueId
        {
            get { return this[11]; }
            set
            {
                this[11].MaxValue = value.MaxValue;
                this[11].MinValue = value.MinValue;
            }
        }

        /// <summary>
        /// Hides the base indexer with a typed view; it returns null instead of throwing when the
        /// slot holds any other item type, such as the text items.
        /// </summary>
        public new QueryConditionParameterItem this[int index] => base[index] as QueryConditionParameterItem;

        #endregion

        public QueryConditionParameter()
        {

        }

        /// <summary>
        /// Adds the twelve slots in index order: seven ranges (0 to 6), the comment text (7), the
        /// bin range (8), the start and end time texts (9 and 10), and the unique-id range (11).
        /// The two time texts are seeded with preset date strings rather than left empty.
        /// </summary>
        public override void Create()
        {
            Add(new QueryConditionParameterItem());
            Add(new QueryConditionParameterItem());
            Add(new QueryConditionParameterItem());
            Add(new QueryConditionParameterItem());
            Add(new QueryConditionParameterItem());
            Add(new QueryConditionParameterItem());
            Add(new QueryConditionParameterItem());
            Add(new QueryConditionTextItem());
            Add(new QueryConditionParameterItem());
            Add(new QueryConditionTextItem() { Text = @"1/1/0001 12:00:00 AM" });
            Add(new QueryConditionTextItem() { Text = @"12/31/2030 12:00:00 AM" });
            Add(new QueryConditionParameterItem()); 
        }
    }

}
