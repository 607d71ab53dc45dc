/*
 * Holds three observable journal values and raises PropertyChanged when a setter accepts one, so
 * bound views can refresh. Entries and EntriesInUse return text, Data returns the stored object,
 * and each getter yields an empty string while its field is null.
 */
using System.ComponentModel;

namespace BrareLix.Engine.Model.Journals.ExternalInfluenceJournal;

public class Model : INotifyPropertyChanged
{
    /// <summary>
    /// Public, so writing _entries or _entriesInUse directly skips the setter and raises no event.
    /// </summary>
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
            if (value == null)
            {
                return;
            }
            // Compares the new value's text with the stored object; assigning "A" while _entries
            // already holds "A" returns here without an event.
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
            // Raised on every non-null assignment, even when the same object is set again, unlike
            // the text setters above.
            OnPropertyChanged("Data");
        }
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
