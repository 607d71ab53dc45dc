/*
 * Holds a journal's entry count, entries in use and data as untyped values for binding. The counts
 * read back as text and the data as the stored object, each as an empty string when unset, and
 * every setter ignores null.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Gurux.DLMS.Objects;

namespace BrareLix.Engine.Model.ControlPowerJournal;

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
				return _entries.ToString();
			return string.Empty;
		}
		set
		{
			if (value == null)
				return;

			// Text is compared with the stored object, so storing boxed 5 and then setting 5 again
			// raises the event again.
			if (value.ToString().Equals(_entries))
				return;

			_entries = value;
			OnPropertyChanged(nameof(Entries));
		}
	}

	public virtual object EntriesInUse
	{
		get
		{
			if (_entriesInUse != null)
				return _entriesInUse.ToString();
			return string.Empty;
		}
		set
		{
			if (value == null)
				return;
			if (value.ToString().Equals(_entriesInUse))
				return;
			_entriesInUse = value;
			OnPropertyChanged(nameof(EntriesInUse));
		}
	}

	public virtual object Data
	{
		get
		{
			if (_data != null)
				return _data;
			return string.Empty;
		}
		set
		{
			if (value == null)
				return;

			// != compares references; the event fires after every non-null assignment, whether or
			// not it changed.
			if (_data != value)
				_data = value;

			OnPropertyChanged(nameof(Data));
		}
	}

	public event PropertyChangedEventHandler PropertyChanged;

	protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}

}
