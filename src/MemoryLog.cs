/*
 * Holds a path and a text content as properties for data binding, raising PropertyChanged with the
 * property's name on every assignment, even when the new value equals the old one.
 */
using System;

namespace TalneRen
{
    public class MemoryLog : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String property)
        {
            if (this.PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
        }

        private string _Path = "";
        public string Path
        {
            get { return _Path; }
            set { _Path = value; NotifyPropertyChanged("Path"); }
        }

        private string _Content = "";
        public string Content
        {
            get { return _Content; }
            set { _Content = value;  NotifyPropertyChanged("Content"); }
        }
    }
}
