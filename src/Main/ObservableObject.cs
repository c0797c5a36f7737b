/*
 * Base class for change notification: setters go through SetValue, which raises PropertyChanged
 * with the calling property's name.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PLC.Viewport.Main
{
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string info = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }

        protected bool SetValue<T>(ref T backingField, T value, [CallerMemberName] string propertyName = "")
        {
            // object.Equals decides sameness, so an equal value, or null over null, returns false
            // and raises nothing.
            if (object.Equals(backingField, value))
            {
                return false;
            }

            backingField = value;

            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
