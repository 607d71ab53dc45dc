/*
 * Holds the passive tariff calendar's name and its day, week and season profiles as loosely typed
 * objects for binding. Each setter drops null and skips a value whose text equals a stored string;
 * otherwise it stores the value and raises PropertyChanged with the property's name. Each getter
 * returns the stored value's text, or an empty string when unset.
 */
using System.ComponentModel;

using Gurux.DLMS;
using Gurux.DLMS.Objects;

namespace BrareLix.Engine.Model.Tariffs.PassiveCalendarGX;

public class Model : INotifyPropertyChanged
{
    /// <summary>
    /// Fields keep whatever object was assigned and are converted on every read, so the stored
    /// object's ToString decides what binding shows.
    /// </summary>
    protected object calendarName;

    protected object passiveDayProfile;

    protected object passiveWeekProfile;

    protected object passiveSeasonProfile;

    public virtual object CalendarName
    {
        get
        {
            return (calendarName != null) ? calendarName.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            // Only a stored string can match here, since string.Equals(object) is false for any
            // other type. Non-string values are stored and announced again on each assignment.
            if (value.ToString().Equals(calendarName))
                return;

            calendarName = value;

            OnPropertyChanged("CalendarName");
        }
    }

    public virtual object PassiveDayProfile
    {
        get
        {
            return (passiveDayProfile != null) ? passiveDayProfile.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(passiveDayProfile))
                return;

            passiveDayProfile = value;

            OnPropertyChanged("PassiveDayProfile");
        }
    }

    public virtual object PassiveWeekProfile
    {
        get 
        {
            return (passiveWeekProfile != null) ? passiveWeekProfile.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(passiveWeekProfile))
                return;

            passiveWeekProfile = value;

            OnPropertyChanged("PassiveWeekProfile");
        }
    }

    public virtual object PassiveSeasonProfile
    {
        get
        {
            return (passiveSeasonProfile != null) ? passiveSeasonProfile.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(passiveSeasonProfile))
                return;

            passiveSeasonProfile = value;

            OnPropertyChanged("PassiveSeasonProfile");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Null-conditional invoke: with no subscribers, raising the event does nothing.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
