/*
 * Keeps a journal's entries, entries-in-use, data and reactive-power values for data binding,
 * raising PropertyChanged whenever a setter accepts a value. Most getters replace null with a
 * fallback: an empty string for the entry properties and Data, and "0" for CefReactPower.
 * CefReactPowerScaler is the exception, passing its stored value straight through in both
 * directions. All setters except CefReactPowerScaler's ignore null.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.Journals.ExitTangentJournal
{

    public class Model : INotifyPropertyChanged
    {
        #region Fields

        public object _entries;
        public object _entriesInUse;
        protected object? _data;
        protected object? _cefReactPower;
        protected object? _cefReactPowerScaler;
        #endregion

        /// <summary>
        /// Gets or sets value of CefReactPower
        /// </summary>
        public virtual object CefReactPower
        {
            get
            {
                if (_cefReactPower != null) { return _cefReactPower.ToString(); };
                // An unset CefReactPower reads as the text "0", not an empty string, so callers
                // always get a number-like string.
                return "0";
            }
            set 
            {
                // The equality test matches only when the stored value is a string equal to the
                // new value's text, so a stored non-string object is always replaced and
                // re-announced.
                if (value == null) return;
                else if (value.ToString().Equals(_cefReactPower)) return;
                else
                {_cefReactPower = value; OnPropertyChanged(); }
            }
        }

        /// <summary>
        /// Gets or sets value of CefReactPowerScaler
        /// </summary>
        public virtual object CefReactPowerScaler
        {
            get
            {
                // Unlike the other getters, this returns the raw field, so it can be null.
                return _cefReactPowerScaler;
            }
            // No null or equality check here: every set, null included, stores the value and
            // raises the event.
            set
            {_cefReactPowerScaler = value; OnPropertyChanged(); }
        }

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
