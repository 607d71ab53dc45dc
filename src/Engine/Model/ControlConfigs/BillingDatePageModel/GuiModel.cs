/*
 * Presents the billing date to the GUI as a single day-of-month number kept in step with the
 * action schedule. Setting the schedule pulls the day out of it, and setting the day builds a new
 * one-entry schedule.
 */
using Gurux.DLMS;

namespace BrareLix.Engine.Model.ControlConfigs.BillingDatePageModel
{ 
    public class GuiModel : Model
    {
        private int _day;
        /// <summary>
        /// Overrides the base schedule so that an incoming schedule also refreshes Day for the GUI.
        /// </summary>
        public override dynamic ActionSchedule
        {
            get
            {
                return base.ActionSchedule;
            }
            set
            {
                base.ActionSchedule = value;
                // Only the first entry's day of a non-empty GXDateTime array is used.
                GXDateTime[] schedule = value as GXDateTime[];
                if (schedule != null && schedule.Length > 0)
                {
                    _day = schedule[0].Value.Day;
                    OnPropertyChanged("Day");
                }
            }
        }
        public dynamic Day
        {
            get
            {
                return _day;
            }
            set
            {
                int day = int.Parse(value.ToString());
                // Out-of-range days such as 0 or 32 fall back to 1, and int.Parse throws on
                // non-numeric text before this check runs.
                if(day <= 0 || day > 31)
                {
                    day = 1;
                }
                _day = day;
                GXDateTime[] gXDateTime = { new GXDateTime(65535, 255, day, 0, 0, 0, 0) };
                // Assigns actionSchedule rather than the overridden ActionSchedule property, so
                // the setter above does not run again.
                this.actionSchedule = gXDateTime;
                OnPropertyChanged("Day");
            }
        }
    }
}
