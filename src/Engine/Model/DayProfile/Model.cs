/*
 * Holds day-profile data and two entry counts for binding. Data takes only jagged object arrays
 * and raises no change event. Entries and EntriesInUse ignore null, compare the incoming value's
 * string form with the stored object, and read back as strings, or an empty string while unset.
 */
using System;
using System.ComponentModel;

namespace BrareLix.Engine.Model.DayProfile
{
    public class Model : INotifyPropertyChanged
    {
        public virtual object Data
        {
            get => data;
            set {
                // The cast throws InvalidCastException for any non-null value that is not an
                // object[][], so such a value never reaches the field; null passes the cast and is
                // stored.
                var dayProfileObject = (object[][]) value;
                data = value;
            }
        }

        public virtual object Entries
        {
            get
            {
                if (entries != null)
                {
                    // The getter returns the stored value's string form, so a stored 5 reads back
                    // as "5".
                    return entries.ToString();
                }
                return String.Empty;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                if (value.ToString().Equals(entries))
                {
                    return;
                }
                entries = value;
                OnPropertyChanged("Entries");
            }
        }

        public virtual object EntriesInUse
        {
            get
            {
                if (entriesInUse != null)
                {
                    return entriesInUse.ToString();
                }
                return String.Empty;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                if (value.ToString().Equals(entriesInUse))
                {
                    return;
                }
                entriesInUse = value;
                OnPropertyChanged("EntriesInUse");
            }
        }

        /// <summary>
        /// Writing these public fields directly bypasses the setters' null and equality checks and
        /// raises no PropertyChanged.
        /// </summary>
        public object data;
        public object entries;
        public object entriesInUse;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
