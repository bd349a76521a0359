/*
 * Base class for the view models. SetProperty stores a new value and raises PropertyChanged, named
 * through CallerMemberName, only when EqualityComparer<T>.Default reports a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace MovieEditor
{
    public class VMBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // With no subscribers, the event is null, so nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        protected void SetProperty<T>(ref T item, T value, [CallerMemberName] string strPropertyName = null)
        {
            // Setting 5 over 5 stores nothing and raises nothing. Setting 5 over 4 stores the
            // value first and then notifies, so handlers read 5.
            if (!EqualityComparer<T>.Default.Equals(item, value))
            {
                item = value;
                OnPropertyChanged(strPropertyName);
            }
        }
    }
}
