/*
 * Keeps a day-of-month value and ActionSchedule in step in both directions. Setting ActionSchedule
 * stores the value through the base, copies the first entry's day into _day and announces Day.
 * Setting Day clamps the input, stores it, writes a fresh one-entry GXDateTime array to
 * actionSchedule and announces Day.
 */
using Gurux.DLMS;


namespace BrareLix.Engine.Model.BillingDatePageModel
{
    public class GuiModel : BrareLix.Engine.Model.Model
    {

        
        private int _day;
        public override object? ActionSchedule
        {
            get => base.ActionSchedule;
            set
            {
                base.ActionSchedule = value;
                // Only the day of the first entry of a non-empty GXDateTime array is read and the
                // others are ignored.
                if (value is GXDateTime[] schedule && schedule.Length > 0)
                {
                    _day = schedule[0].Value.Day;
                    OnPropertyChanged(nameof(Day));
                }
                
            }
        }
        /// <summary>
        /// Reads 0 until either ActionSchedule or Day has been set, because _day starts at its
        /// default.
        /// </summary>
        public object? Day
        {
            get => _day;
            set
            {
                // The value must be non-null and its text must be an integer, or ToString or
                // int.Parse throws. Out-of-range input becomes 1, so "0" or "32" stores 1 while
                // "15" stores 15.
                int intValue = int.Parse(value.ToString());
                if (intValue <= 0 || intValue > 31)
                {
                    intValue = 1;
                }

                _day = intValue;

                var schedule = new[] {new GXDateTime(65535, 255, intValue, 0, 0, 0, 0)};

                actionSchedule = schedule;

                OnPropertyChanged(nameof(Day));
            }
        }
    }
}
