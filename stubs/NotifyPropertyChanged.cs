// Stand-in for the maker's Brinofen.Common library, which cannot be had here: the change
// notification base classes that the parameter items derive from.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Brinofen.Common
{
    /// <summary>
    /// Base class of the bindable parameter items.
    /// </summary>
    public class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged, only when the value changed.
        /// </summary>
        protected void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }
            field = value;
            OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// The same, with the property named by an expression such as () => Name.
        /// </summary>
        protected void SetField<T>(ref T field, T value, Expression<Func<T>> property)
        {
            SetField(ref field, value, ((MemberExpression)property.Body).Member.Name);
        }
    }

    /// <summary>
    /// A NotifyPropertyChanged for items whose changes the host records.
    /// </summary>
    public class ChangeRecordNotifyPropertyChanged : NotifyPropertyChanged
    {
    }
}
