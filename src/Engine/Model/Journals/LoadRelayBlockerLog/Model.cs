/*
 * Keeps two text-valued journal properties and one object-valued Data property observable through
 * PropertyChanged. The getters turn Entries and EntriesInUse into strings, Data comes back as
 * stored, and a null field reads as an empty string.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.Journals.LoadRelayBlockerLog;

public class Model : INotifyPropertyChanged
{
    public object _entries;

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
            // Null is ignored, so once set, a field cannot be cleared back to null through this
            // setter.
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
            // Skips the event when the text of the new value equals the stored object, e.g.
            // setting "x" twice notifies only once.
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
            if (value == null)
            {
                return;
            }
            // Reference comparison only; the assignment is skipped for the same instance, but the
            // event below still fires.
            if (_data != value)
            {
                _data = value;
            }
            OnPropertyChanged("Data");
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName = "")
    {
        // With no subscribers the null-conditional call does nothing.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
