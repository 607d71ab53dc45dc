/*
 * Holds LP1_Interval, LP1_Data, LP1_Entries and LP1_EntriesInUse as untyped objects for binding.
 * The Interval, Entries and EntriesInUse setters ignore null, skip a value whose text matches a
 * stored string, and raise PropertyChanged. The two Entries getters return text, or an empty
 * string when unset. Data is stored without notification, and writing the public backing fields
 * directly also bypasses notification.
 */
using System;
using System.ComponentModel;

namespace BrareLix.Engine.Model.UserLoadProfile
{
    public class Model : INotifyPropertyChanged
    {
        public virtual object LP1_Interval
        {
            get { return lp1_Interval; }
            set
            {
                if (value == null) return;
                //Значение не изменилось
                if (value.ToString().Equals(lp1_Interval)) return;

                lp1_Interval = value;
                OnPropertyChanged("LP1_Interval");
            }
        }
        public virtual object LP1_Data
        {
            get { return lp1_Data; }
            set
            {
                // The discarded cast throws InvalidCastException unless value is null or an
                // object[][], so a wrongly shaped value is rejected before it is stored. Null
                // passes the cast and is stored.
                _ = (object[][])value;

                lp1_Data = value;
            }
        }
        public virtual object LP1_Entries
        {
            get { return lp1_Entries != null ? lp1_Entries.ToString() : string.Empty; }
            set
            {
                if (value == null) return;
                //Значение не изменилось
                if (value.ToString().Equals(lp1_Entries)) return;

                lp1_Entries = value;
                OnPropertyChanged("LP1_Entries");
            }
        }
        public virtual object LP1_EntriesInUse
        {
            get { return lp1_EntriesInUse != null ? lp1_EntriesInUse.ToString() : string.Empty; }
            set
            {
                if (value == null) return;
                //Значение не изменилось
                if (value.ToString().Equals(lp1_EntriesInUse)) return;

                lp1_EntriesInUse = value;
                OnPropertyChanged("LP1_EntriesInUse");
            }
        }

        public object lp1_Interval;
        public object lp1_Data;
        public object lp1_Entries;
        public object lp1_EntriesInUse;

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
