/*
 * Converts the monthly power-quality log read from the meter into display rows and keeps a
 * used-of-capacity counter. Profile expects a jagged array whose rows each hold at least four
 * cells (time, duration, surge count and total up time), all shown as text. Profile sets the used
 * count from its row count and Entries sets capacity; EntriesInUse only passes through to the
 * base.
 */
using System;
using System.Collections.Generic;

namespace BrareLix.Engine.Model.MonthlyPowerQualityMagazine
{
    public class GuiModel : Model
    {
        public override object Profile
        {
            set
            {
                // A null profile is ignored entirely: rows, counter and base value stay as they
                // were.
                if (value == null)
                    return;
                
                // The old list is emptied in place and then replaced; base.Profile is stored last,
                // after the rows and used count are rebuilt.
                dataProfile.Clear();
                var records = new List<MonthlyPowerQualityMagazineItem>();
                // A value other than object[][] throws InvalidCastException before anything
                // reaches the base.
                var profile = (object[][])value;
                for (int i = 0; i < profile.Length; i++)
                    records.Add(new MonthlyPowerQualityMagazineItem() { Time = profile[i][0].ToString(),
                            Duration = profile[i][1].ToString(),
                            CountSurge = profile[i][2].ToString(), 
                            TotalUpTime = profile[i][3].ToString()});
                DataProfile = records;
                
                (recordCount as int[])[0] = records.Count;
                
                base.Profile = value;
            }
            get => base.Profile;
        }
        
        /// <summary>
        /// Capacity goes to slot 1; assigning the same array back through RecordCount mainly raises
        /// the notification.
        /// </summary>
        public override object Entries
        {
            set
            {
                base.Entries = value;
                (recordCount as int[])[1] = Convert.ToInt32(value);
                RecordCount = recordCount;
            }
            get => base.Entries;
        }
        
        /// <summary>
        /// This is a plain pass-through; the used count here comes only from Profile's row count.
        /// </summary>
        public override object EntriesInUse
        {
            set => base.EntriesInUse = value;
            get => base.EntriesInUse;
        }

        public List<MonthlyPowerQualityMagazineItem> DataProfile
        {
            get => dataProfile;
            set
            {
                dataProfile = value;
                OnPropertyChanged(nameof(DataProfile));
            }
        }
        
        private bool _isEnableReset = true;

        public bool IsEnableResetPower
        {
            get => _isEnableReset;
            set
            {    
                if (value.Equals(_isEnableReset)) return; 
                _isEnableReset = value; 
                OnPropertyChanged(nameof(IsEnableResetPower));
            }
        }
        
        private bool _isEnableCapture = true;

        public bool IsEnableCaptureProfile
        {
            get => _isEnableCapture;
            set
            {    
                if (value.Equals(_isEnableCapture)) return; 
                _isEnableCapture = value; 
                OnPropertyChanged(nameof(IsEnableCaptureProfile));
            }
        }

        /// <summary>
        /// Slot 0 holds rows in use and slot 1 holds capacity; both start at 0.
        /// </summary>
        public object recordCount = new int[2];

        public object RecordCount
        {
            get
            {
                string inUse = "";
                string capacity = "";
                
                // A recordCount that is not an int[] shows dashes here instead of throwing.
                try
                {
                    inUse = (recordCount as int[])[0].ToString();
                }
                catch {}
                
                try
                {
                    capacity = (recordCount as int[])[1].ToString();
                }
                catch {}
                
                inUse = string.IsNullOrEmpty(inUse) ? "----" : inUse;
                capacity = string.IsNullOrEmpty(capacity) ? "----" : capacity;
                
                return inUse + " из " + capacity;
            }
            // Replaces recordCount with whatever is assigned; anything but an int[] makes both
            // halves read as dashes.
            set
            {
                recordCount = value;
                OnPropertyChanged(nameof(RecordCount));
            }
        }
 
        private List<MonthlyPowerQualityMagazineItem> dataProfile = new List<MonthlyPowerQualityMagazineItem>();
    }
    
    /// <summary>
    /// Display row for the log; every field is preformatted text.
    /// </summary>
    public class MonthlyPowerQualityMagazineItem
    {
        public string Time { get; set; }
        public string Duration { get; set; }
        public string CountSurge { get; set; }
        public string TotalUpTime { get; set; }
    }
}
