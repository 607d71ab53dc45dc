/*
 * Holds one untyped schedule value for binding; the setter ignores null and any value Equal to the
 * stored one, so only a real change raises PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Gurux.DLMS.Objects;

namespace BrareLix.Engine.Model.ControlConfigs.BillingDatePageModel;

public class Model : INotifyPropertyChanged
{
	/// <summary>
	/// Public field: writing it directly skips the setter's checks and raises no event.
	/// </summary>
	public object actionSchedule;
	
	public virtual object ActionSchedule
	{
		get { return  actionSchedule; }
		set
		{
			if(value == null)
				return;

			if (value.Equals(actionSchedule))
				return;
			actionSchedule = value;
			OnPropertyChanged(nameof(ActionSchedule));
		}
	}
	
	public event PropertyChangedEventHandler PropertyChanged;

	protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
