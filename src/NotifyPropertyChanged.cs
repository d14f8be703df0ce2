/*
 * A base class for change-notifying objects. Set writes a new value into a backing field only when
 * the default equality comparer reports a difference, and then raises PropertyChanged using the
 * calling property's name. It returns whether a change happened.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Dialogs
{
    public class NotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyOfPropertyChange(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool Set<T>(ref T oldValue, T newValue, [CallerMemberName] string propertyName = null)
        {
            // Assigning an equal value, such as the same string twice, leaves the field unchanged
            // and raises no event.
            if (EqualityComparer<T>.Default.Equals(oldValue, newValue))
            {
                return false;
            }

            oldValue = newValue;

            // CallerMemberName fills in the property name; passing null explicitly stores the
            // value without raising the event.
            if (propertyName != null)
            {
                NotifyOfPropertyChange(propertyName);
            }

            return true;
        }
    }
}
