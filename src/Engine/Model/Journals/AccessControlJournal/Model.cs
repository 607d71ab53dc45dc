/*
 * Holds two entry counts and a journal data object, each set by the caller and announced through
 * PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.Journals.AccessControlJournal
{
    public class Model : INotifyPropertyChanged
    {
        /// <summary>
        /// These fields are public as well as wrapped, so code that writes them directly bypasses
        /// the notification.
        /// </summary>
        public object _entries;
        public object _entriesInUse;

        public virtual object Entries
        {
            get { return _entries?.ToString() ?? string.Empty; }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_entries)) return;
                _entries = value;
                OnPropertyChanged();
            }
        }

        public virtual object EntriesInUse
        {
            get { return _entriesInUse?.ToString() ?? string.Empty; }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_entriesInUse)) return;
                _entriesInUse = value;
                OnPropertyChanged();
            }
        }

        protected object _data;
        public virtual object Data
        {
            // Returns the raw object rather than its text, unlike the two count properties.
            get { return _data ?? string.Empty; }
            set
            {
                if (value == null) return;
                // != on object compares references, so the same instance is not reassigned, yet
                // PropertyChanged is raised on every non-null set, even one that changes nothing.
                if (_data != value) _data = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
