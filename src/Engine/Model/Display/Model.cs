/*
 * Holds four display values for binding, and each property setter raises PropertyChanged through
 * OnPropertyChanged; the three object setters ignore null and skip a value whose text already
 * equals the stored field as a string.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.Display
{
    public class Model : INotifyPropertyChanged
    {
        public object _jki;
        public object _periodAutoProkrut;
        public bool   _cleanPush;
        public object _displayObj;
        public virtual bool CleanPush
        {
            get => _cleanPush;
            // Raises the event on every set, even when the new value equals the old one.
            set
            {
                _cleanPush = value;
                OnPropertyChanged(nameof(CleanPush));
            }
        }
        public virtual object Jki
        {
            get => _jki;
            set
            {
                if (value == null) return;
                // string.Equals(object) matches only when the stored field is a string with the
                // same text.
                if (value.ToString().Equals(_jki)) return;
                // Converted, so the int the checkboxes compose is held as the meter's byte.
                _jki = Convert.ToByte(value);
                OnPropertyChanged(nameof(Jki));
            }
        }
        public virtual object PeriodAutoProkrut
        {
            get => _periodAutoProkrut;
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_periodAutoProkrut)) return;
                _periodAutoProkrut = value;
                OnPropertyChanged(nameof(PeriodAutoProkrut));
            }
        }
        public virtual object DisplayObj
        {
            get => _displayObj;
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_displayObj)) return;
                _displayObj = value;
                OnPropertyChanged(nameof(DisplayObj));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            // Does nothing when no handler is attached.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
