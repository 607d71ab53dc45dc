/*
 * Exposes journal entries, the entries in use and a data object as bindable properties that notify
 * listeners through PropertyChanged. Each setter drops null, and a null field reads back as an
 * empty string rather than null.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.Journals.ProgrammingJournal;

public class Model : INotifyPropertyChanged
{
    public object _entries;

    public object _entriesInUse;

    protected object _data;

    public virtual object Entries
    {
        get
        {
            // The stored object is returned as its ToString text, so callers get a string whatever
            // type was assigned.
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
            // Text of the incoming value is compared with the stored object; an equal string such
            // as "log" leaves the field and listeners untouched.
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
            // Returned as the original object, not converted to text as Entries and EntriesInUse
            // are.
            if (_data is not null)
            {
                return _data;
            }
            return string.Empty;
        }
        set
        {
            if (value == null)
            {
                return;
            }
            if (_data != value)
            {
                _data = value;
            }
            // Fires for every non-null set, including repeats of the same instance.
            OnPropertyChanged("Data");
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
