/*
 * Keeps a journal's entries, entries-in-use and data values for data binding and raises
 * PropertyChanged whenever a setter accepts a value. Getters return an empty string in place of
 * null, and the two entry properties return their stored value's text rather than the object
 * itself. Setters ignore null, so no value can be cleared through a property once set.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.Journals.AmperageJournal
{

    public class Model : INotifyPropertyChanged
    {
        #region Fields

        public object _entries;
        public object _entriesInUse;
        protected object? _data;
        #endregion
        /// <summary>
        /// Gets or sets value of _Entries
        /// </summary>
        public virtual object Entries
        {
            get
            {
                if (_entries != null) { return _entries.ToString(); };
                return string.Empty;
            }
            set 
            {
                // The equality test matches only when the stored value is a string equal to the
                // new value's text, so a stored non-string object is always replaced and
                // re-announced.
                if (value == null) return;
                else if (value.ToString().Equals(_entries)) return;
                else
                {
                    _entries = value; OnPropertyChanged();
                }
            
            }
        }

        /// <summary>
        /// Gets or sets value of _EntriesInUse
        /// </summary>
        public virtual object EntriesInUse
        {
            get
            {
                if (_entriesInUse != null) { return _entriesInUse.ToString(); };
                return string.Empty;
            }
            set
            {
                if (value == null) return;
                else if (value.ToString().Equals(_entriesInUse)) return;
                else
                { _entriesInUse = value; OnPropertyChanged(); }

            }
        }

        /// <summary>
        /// Gets or sets value of Data
        /// </summary>
        public virtual object Data
        {
            get { if (_data != null) { return _data; } return string.Empty; }
            set 
            {
                if (value == null) return;
                // The event below fires on every non-null set, even when the same reference is
                // assigned again.
                if (_data != value) { _data = value; }
                OnPropertyChanged(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            // CallerMemberName supplies the calling property's name, so setters need not pass it.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
