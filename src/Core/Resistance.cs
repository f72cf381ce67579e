using System;
using Brinofen.Common;

namespace Brinofen.Pvc.Parameter.Core
{
    /// <summary>
    /// One value of type T for each ResistanceIndex slot.
    /// </summary>
    public class Resistance<T> : NotifyPropertyChanged, IParameterItem
    {
        #region Fields
        private T[] _items;
        #endregion

        #region Properties
        /// <summary>
        /// All values, indexed by ResistanceIndex.
        /// </summary>
        public T[] Items
        {
            get { return _items; }
            set { SetField(ref _items, value); }
        }

        /// <summary>
        /// The value of one slot.
        /// </summary>
        public T this[ResistanceIndex index]
        {
            get { return _items[(int)index]; }
            set { _items[(int)index] = value; }
        }
        #endregion

        #region Constructor
        public Resistance()
        {
            _items = new T[(int)ResistanceIndex.RG_R_34 + 1];
        }
        #endregion

        #region IParameterItem
        /// <summary>
        /// A copy with its own array.
        /// </summary>
        public IParameterItem Clone()
        {
            var clone = (Resistance<T>)MemberwiseClone();
            clone._items = (T[])_items.Clone();
            return clone;
        }

        public void Copy(IParameterItem other)
        {
            Items = (T[])((Resistance<T>)other).Items.Clone();
        }

        public bool Compare(IParameterItem other, out ComparisonResult[] results)
        {
            results = null;
            return false;
        }

        public void Reset()
        {
            Array.Clear(_items, 0, _items.Length);
        }
        #endregion
    }
}
