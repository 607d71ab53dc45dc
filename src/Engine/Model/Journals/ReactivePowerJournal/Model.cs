/*
 * Stores entries, entries in use and a data object for one journal and reports changes through
 * PropertyChanged so bound views stay current. Entries and EntriesInUse are read back as text,
 * Data as the stored object, and unset values read as empty strings.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.Journals.ReactivePowerJournal;

public class Model : INotifyPropertyChanged
{
    public object _entries;

    /// <summary>
    /// Public field; assigning it directly bypasses the change check and notification in
    /// EntriesInUse.
    /// </summary>
    public object _entriesInUse;

    protected object _data;

    public virtual object Entries
    {
        get
        {
            if (_entries is not null)
            {
                return _entries.ToString();
            }
            return string.Empty;
        }
        set
        {
            if (value == null)
            {
                return;
            }
            if (value.ToString().Equals(_entries))
            {
                return;
            }
            _entries = value;
            OnPropertyChanged("Entries");
        }
    }

    public virtual object EntriesInUse
    {
        get
        {
            if (_entriesInUse is not null)
            {
                return _entriesInUse.ToString();
            }
            return string.Empty;
        }
        set
        {
            if (value == null)
            {
                return;
            }
            // If the new value's text matches the stored object, for example "on" set over "on",
            // the setter exits without notifying.
            if (value.ToString().Equals(_entriesInUse))
            {
                return;
            }
            _entriesInUse = value;
            OnPropertyChanged("EntriesInUse");
        }
    }

    public virtual object Data
    {
        get
        {
            if (_data is not null)
            {
                return _data;
            }
            return string.Empty;
        }
        set
        {
            // Null assignments are ignored here, as in the other setters.
            if (value == null)
            {
                return;
            }
            if (_data != value)
            {
                _data = value;
            }
            // Raised even when value is the instance already held, so repeated sets notify each
            // time.
            OnPropertyChanged("Data");
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
