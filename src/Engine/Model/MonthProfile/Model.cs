/*
 * Holds a jagged-array payload and two entry values for binding. Only Entries and EntriesInUse
 * raise PropertyChanged, and their getters always hand back text, never null. The backing fields
 * are public, so writing them directly bypasses the setter checks and the event.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.MonthProfile
{
    public class Model : INotifyPropertyChanged
    {

        //profile data;
        public object data;
        //entries
        public object entries;
        //entriesInuser
        public object entriesInUse;

        public virtual object Data
        {
            get
            {
                return data;
            }
            set
            {
                // The discarded cast makes the setter throw InvalidCastException for anything that
                // is not an object[][] (a string[][] passes by array covariance); null casts fine
                // and is stored, and no event is raised for Data.
                _ = (object[][])value;
                data = value;
            }
        }
        public virtual object Entries
        {
            get
            {
                // Returns the value's text, so a stored 12 reads back as "12"; an unset field
                // reads as the empty string.
                if (entries != null)
                    return entries.ToString();
                else
                    return string.Empty;
            }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(entries)) { return; }
                entries = value;
                OnPropertyChanged("Entries");

            }
        }

        public virtual object EntriesInUse
        {
            get
            {
                if (entriesInUse != null)
                    return entriesInUse.ToString();
                else
                    return string.Empty;
            }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(entriesInUse)) { return; }
                entriesInUse = value;
                OnPropertyChanged("EntriesInUse");

            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
    }
}
