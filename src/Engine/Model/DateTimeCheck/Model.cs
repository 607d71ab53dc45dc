/*
 * Holds a clock value and a time zone value for binding, raising PropertyChanged with the
 * property's name whenever a setter stores a new value. Both setters ignore null and skip the
 * store when the incoming value's string form equals the stored object.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.DateTimeCheck
{
    public class Model : INotifyPropertyChanged
    {
        public virtual object Clock
        {
            get => _clock;
            set
            {
                if (value == null)
                {
                    return;
                }

                // string.Equals(object) matches only when the stored object is a string with the
                // same characters, so setting "12:00" over a stored "12:00" is skipped, while a
                // stored non-string value never matches.
                if (value.ToString().Equals(_clock))
                {
                    return;
                }

                _clock = value;
                OnPropertyChanged("Clock");
            }
        }

        public virtual object TimeZone
        {
            get => _timeZone;
            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(_timeZone))
                {
                    return;
                }

                _timeZone = value;
                OnPropertyChanged("TimeZone");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private object _clock;
        private object _timeZone;
    }
}
