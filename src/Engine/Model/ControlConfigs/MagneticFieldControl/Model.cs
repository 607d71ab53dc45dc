/*
 * Exposes one untyped value as text for binding: the getter returns its ToString, or an empty
 * string when it is unset.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Gurux.DLMS.Objects;

namespace BrareLix.Engine.Model.ControlConfigs.MagneticFieldControl;

public class Model : INotifyPropertyChanged
{
	protected object magneticField;
	
	public virtual object MagneticField
	{
		get
		{
			if (magneticField != null)
				return magneticField.ToString();
			return string.Empty;
		}
		set
		{
			// The new value's text is compared with the stored object, so this returns early only
			// for a stored string with that text, or both null.
			if (Equals(value?.ToString(), magneticField))
				return;
			magneticField = value;
			OnPropertyChanged(nameof(MagneticField));
		}
	}
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
