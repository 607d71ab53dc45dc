/*
 * Maps each capture-period choice in a combo box to its minute count, shown as display text.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;

namespace BrareLix.Engine.Model.ControlConfigs.IntegrationIntervalsControl
{ 
    class Data
    {
        /// <summary>
        /// Keys are boxed enum values, so lookups must pass ComboBoxCaptureEnum values, because a
        /// plain integer key will not match.
        /// </summary>
        public static Dictionary<object, string> ComboBoxPeriodCapture = new Dictionary<object, string>
        {
            { ComboBoxCaptureEnum.MIN_1, "1" },
            { ComboBoxCaptureEnum.MIN_2, "2" },
            { ComboBoxCaptureEnum.MIN_3, "3" },
            { ComboBoxCaptureEnum.MIN_5, "5" },
            { ComboBoxCaptureEnum.MIN_10, "10" },
            { ComboBoxCaptureEnum.MIN_15, "15" },
            { ComboBoxCaptureEnum.MIN_20, "20" },
            { ComboBoxCaptureEnum.MIN_30, "30" },
            { ComboBoxCaptureEnum.MIN_60, "60" },
        };

        /// <summary>
        /// The values 0 to 8 are positions, not minutes; for example, MIN_5 is 3 while its text is
        /// "5".
        /// </summary>
        public enum ComboBoxCaptureEnum
        {
            MIN_1 = 0,
            MIN_2 = 1,
            MIN_3 = 2,
            MIN_5 = 3,
            MIN_10 = 4,
            MIN_15 = 5,
            MIN_20 = 6,
            MIN_30 = 7,
            MIN_60 = 8,
        }
    }
}
