/*
 * Keeps three journal values behind properties that notify listeners through PropertyChanged.
 * Entries and EntriesInUse return text, while Data returns the object it holds. Null assignments
 * are dropped without an event, and setting the public fields directly raises nothing.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.Journals.TimeChangeJournal
{
    public class Model : INotifyPropertyChanged
    {
        public object _entries;
        public object _entriesInUse;
        protected object _data;

        public virtual object Entries
        {
            get
            {
                if (_entries != null)
                {
                    return _entries.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_entries)) return;
                _entries = value;
                OnPropertyChanged("Entries");
            }
        }

        /// <summary>
        /// The getter never returns null. An unset field reads as an empty string, and any other
        /// value reads as its ToString() result.
        /// </summary>
        public virtual object EntriesInUse
        {
            get
            {
                if (_entriesInUse != null)
                {
                    return _entriesInUse.ToString();
                }
                return string.Empty;
            }
            set
            {
                if (value == null) return;
                // This skip happens only if _entriesInUse is already a string equal to the new
                // value's text. Any other stored type always counts as changed.
                if (value.ToString().Equals(_entriesInUse)) return;
                _entriesInUse = value;
                OnPropertyChanged("EntriesInUse");
            }
        }

        public virtual object Data
        {
            get
            {
                // Unlike the other two getters, this returns the stored object itself rather than
                // its string form.
                if (_data != null) { return _data; }
                return string.Empty;
            }
            set
            {
                if (value == null) return;
                if (_data != value)
                {
                    _data = value;
                }
                // This sits outside the if, so it is raised for every non-null value, whether or
                // not _data changed.
                OnPropertyChanged("Data");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName = "") => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
