/*
 * Holds two untyped recording interval values for binding. Each property ignores null and Equal
 * values, and raises PropertyChanged with its own name only when the stored value changes.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Gurux.DLMS.Objects.Enums;

namespace BrareLix.Engine.Model.ControlConfigs.IntegrationIntervalsControl;

public class Model : INotifyPropertyChanged
{
	
	/// <summary>
	/// Public fields: assigning them directly bypasses the setters, so no event fires.
	/// </summary>
	public object recordingIntervalFirst;
	public object recordingIntervalSecond;
	
	public virtual object RecordingIntervalFirst
	{
		get
		{
			
			return recordingIntervalFirst;

		}
		set
		{
			if (value == null)
				return;

			// Uses the incoming value's Equals, so assigning a boxed 15 over a stored boxed 15
			// returns early.
			if (value.Equals(recordingIntervalFirst))
				return;
			recordingIntervalFirst = value;
			OnPropertyChanged(nameof(RecordingIntervalFirst));
		}
	}
	
	public virtual object RecordingIntervalSecond
	{
		get
		{
			
			return recordingIntervalSecond;

		}
		set
		{
			if (value == null)
				return;

			if (value.Equals(recordingIntervalSecond))
				return;
			recordingIntervalSecond = value;
			OnPropertyChanged(nameof(RecordingIntervalSecond));
		}
	}
	
	public event PropertyChangedEventHandler PropertyChanged;
	
	protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
	{
		PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
	}
}
