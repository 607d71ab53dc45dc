/*
 * Defines the LED output modes as an enum whose numbers are the integers written to RightLED and
 * LeftLED. Two maps give each mode a Russian caption for the drop-down lists.
 */
using System.Collections.Generic;

namespace BrareLix.Engine.Model._3Ph.PulseOutput
{
    public class Data
    {
        /// <summary>
        /// The left output offers only the six energy modes and has no clock-pulse entries.
        /// </summary>
        public static Dictionary<Indicator, string> leftLEDcmbBox = new Dictionary<Indicator, string>
        {
            { Indicator.ActiveEnergyConsumption, "Потребление активной энергии" },
            { Indicator.ActiveEnergyGeneration, "Генерация активной энергии" },
            { Indicator.TotalActiveEnergy, "Полная активная энергия" },
            { Indicator.ReactiveEnergyConsumption, "Потребление реактивной энергии" },
            { Indicator.ReactivePowerGeneration, "Генерация реактивной энергии" },
            { Indicator.TotalReactiveEnergy, "Полная реактивная энергия" }
        };


        /// <summary>
        /// The right output adds the 1 Hz, 8 Hz and 16 Hz clock-pulse modes to the six energy
        /// modes, nine entries in all.
        /// </summary>
        public static Dictionary<Indicator, string> rightLEDcmbBox = new Dictionary<Indicator, string>
        {
            { Indicator.OutputOfPulses1Hz, "Вывод импульсов частотой 1 Гц, тактируемых от часового кварца (используется для поверки часов)" },
            { Indicator.ActiveEnergyConsumption, "Потребление активной энергии" },
            { Indicator.ActiveEnergyGeneration, "Генерация активной энергии" },
            { Indicator.TotalActiveEnergy, "Полная активная энергия" },
            { Indicator.ReactiveEnergyConsumption, "Потребление реактивной энергии" },
            { Indicator.ReactivePowerGeneration, "Генерация реактивной энергии" },
            { Indicator.TotalReactiveEnergy, "Полная реактивная энергия" },
            { Indicator.OutputOfPulses8Hz, "Вывод импульсов частотой 8 Гц, тактируемых от часового кварца" },
            { Indicator.OutputOfPulses16Hz, "Вывод импульсов частотой 16 Гц, тактируемых от часового кварца" }
        };
        /// <summary>
        /// The values are not contiguous: 8 Hz is 108 and 16 Hz is 116. Convert by casting, not by
        /// list position; for example, 116 casts to OutputOfPulses16Hz.
        /// </summary>
        public enum Indicator
        {
            OutputOfPulses1Hz = 1,
            ActiveEnergyConsumption = 2,
            ActiveEnergyGeneration = 3,
            TotalActiveEnergy = 4,
            ReactiveEnergyConsumption = 5,
            ReactivePowerGeneration = 6,
            TotalReactiveEnergy = 7,
            OutputOfPulses8Hz = 108,
            OutputOfPulses16Hz = 116
        }
    }
}
