/*
 * Holds the active tariff calendar fields as loosely typed objects for binding. Each setter drops
 * null and skips a value whose text equals a stored string. Otherwise it stores the value and
 * raises PropertyChanged under the property's name. Getters return the stored value's text or an
 * empty string, except ActiveteTime, which converts its value to a DateTime.
 */
using System;
using System.ComponentModel;

using Gurux.DLMS;
using Gurux.DLMS.Objects;

namespace BrareLix.Engine.Model.Tariffs.ActiveCalendarGX;

public class Model : INotifyPropertyChanged
{
    protected object calendarName;

    protected object activeDayProfile;

    protected object activeWeekProfile;

    protected object activeSeasonProfile;

    protected object emergencyTariffNumber;

    protected object currentActiveTariffNumber;

    /// <summary>
    /// Kept as an object so it can hold either a GXDateTime from the DLMS library or another value;
    /// the ActiveteTime getter handles both.
    /// </summary>
    protected object activeteTime;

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

            // Equality is checked with string.Equals against the stored object, so only a stored
            // string with identical text stops the update. A number stored earlier is replaced and
            // announced again even when its text is the same.
            if (value.ToString().Equals(calendarName))
                return;

            calendarName = value;

            OnPropertyChanged("CalendarName");
        }
    }

    public virtual object ActiveDayProfile
    {
        get
        {
            return (activeDayProfile != null) ? activeDayProfile.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(activeDayProfile))
                return;

            activeDayProfile = value;

            OnPropertyChanged("ActiveDayProfile");
        }
    }

    public virtual object ActiveWeekProfile
    {
        get
        {
            return (activeWeekProfile != null) ? activeWeekProfile.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(activeWeekProfile))
                return;

            activeWeekProfile = value;

            OnPropertyChanged("ActiveWeekProfile");
        }
    }

    public virtual object ActiveSeasonProfile
    {
        get
        {
            return (activeSeasonProfile != null) ? activeSeasonProfile.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(activeSeasonProfile))
                return;

            activeSeasonProfile = value;

            OnPropertyChanged("ActiveSeasonProfile");
        }
    }

    public virtual object EmergencyTariffNumber
    {
        get
        {
            return (emergencyTariffNumber != null) ? emergencyTariffNumber.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(emergencyTariffNumber))
                return;

            emergencyTariffNumber = value;

            OnPropertyChanged("EmergencyTariffNumber");
        }
    }

    public virtual object CurrentActiveTariffNumber
    {
        get
        {
            return (currentActiveTariffNumber != null) ? currentActiveTariffNumber.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(currentActiveTariffNumber))
                return;

            currentActiveTariffNumber = value;

            OnPropertyChanged("CurrentActiveTariffNumber");
        }
    }

    /// <summary>
    /// Returns a boxed DateTime rather than text, so binding code gets a date even before anything
    /// has been set.
    /// </summary>
    public virtual object ActiveteTime
    {
        // DateTime.Parse uses the current culture, so the stored value's ToString text must read
        // back as a date under that culture. Text that doesn't parse makes the getter throw
        // FormatException.
        get
        {
            // A GXDateTime is read through its Value; any other stored type is parsed from its
            // text. An unset field reads as DateTime.MinValue, not an empty string.
            return (activeteTime == null) ? DateTime.MinValue : DateTime.Parse(((activeteTime as GXDateTime)?.Value ?? activeteTime).ToString());
        }
        set
        {
            if (value == null)
                return;

            // A GXDateTime stored here never equals the incoming text, so assigning the same date
            // again still raises the ActiveteTime notification.
            if (value.ToString().Equals(activeteTime))
                return;

            activeteTime = value;

            OnPropertyChanged("ActiveteTime");
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged(string propertyName = "")
    {
        // Passes the given name to the handlers; with none attached, the null-conditional call
        // does nothing.
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
