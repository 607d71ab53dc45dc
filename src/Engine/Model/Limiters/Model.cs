/*
 * Stores a set of limiter settings, durations and timers as boxed numbers, and exposes each one as
 * an Object property that reads as a string and writes by converting the input to a fixed numeric
 * type. Every setter follows the same steps: it ignores null, and it ignores a value whose string
 * form equals the stored value's string form. Otherwise it converts the value, stores it and
 * raises PropertyChanged with the property's own name. The six limiter setters also copy the old
 * boxed value into the matching prev_ property before overwriting it, while the duration and timer
 * setters keep no earlier value. Getters return an empty string while a field is unset, so a bound
 * view shows "" until the first non-null write.
 */
using System;

namespace BrareLix.Engine.Model.Limiters
{
    /// <summary>
    /// No constructor is shown, so every field starts out null. The fields are protected, so a
    /// subclass can assign them directly, which skips both the change check and the notification.
    /// </summary>
    public class Model : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// After their setters run, these fields hold a boxed Int32 for power and amperage, a
        /// UInt32 for voltage, a Byte for magnetic, and a UInt16 for temperature and balance.
        /// </summary>
        protected Object powerLimiter;
        protected Object amperageLimiter;
        protected Object voltageLimiter;
        protected Object magneticLimiter;
        protected Object temperatureLimiter;
        protected Object balanceLimiter;

        /// <summary>
        /// After their setters run, the duration and timer fields each hold a boxed UInt32.
        /// </summary>
        protected Object powerLimiterDuration;
        /// <summary>
        /// Each prev_ property receives the boxed value that its field held just before a change.
        /// After the first change it is null, because the field started out null. Assigning it
        /// directly raises no event.
        /// </summary>
        public Object prev_powerLimiter { get; set; }
        protected Object amperageLimiterDuration;
        public Object prev_amperageLimiter { get; set; }
        protected Object voltageLimiterDuration;
        public Object prev_voltageLimiter { get; set; }

        protected Object voltageLimiterTimer;
        protected Object magneticLimiterDuration;
        public Object prev_magneticLimiter { get; set; }

        protected Object magneticLimiterTimer;
        protected Object temperatureLimiterDuration;
        public Object prev_temperatureLimiter { get; set; }

        protected Object temperatureLimiterTimer;
        protected Object balanceLimiterDuration;
        public Object prev_balanceLimiter { get; set; }

        /// <summary>
        /// The getter returns the stored number's ToString(), so a value read and written back
        /// unchanged hits the equality check in the setter and does nothing.
        /// </summary>
        public virtual Object PowerLimiter
        {
            get
            {
                if (powerLimiter != null)
                {
                    return powerLimiter.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                // A null value is dropped silently, so this property cannot be cleared back to
                // unset through its setter.
                if (value == null)
                    return;
                
                // The comparison is on strings, not numbers. With 5 stored, setting "5" or the int
                // 5 gives "5".Equals("5"), so the setter returns with no event. Setting "05" does
                // not match, so Convert.ToInt32 stores 5 again, prev_powerLimiter becomes 5 and
                // the event still fires. While the field is null, the right side is null, so the
                // first non-null write always goes through.
                if (value.ToString().Equals(powerLimiter?.ToString()))
                    return;

                // The old value is captured before the field is replaced. Moving this below the
                // assignment would make the prev_ property equal the new value.
                prev_powerLimiter = powerLimiter;
                // Non-numeric strings throw FormatException and out-of-range values throw
                // OverflowException. By then prev_powerLimiter has already been overwritten, while
                // powerLimiter keeps its old value and no event fires. A double such as 2.5 is
                // rounded to even, giving 2.
                powerLimiter = Convert.ToInt32(value);

                OnPropertyChanged("PowerLimiter");
            }
        }
        public virtual Object AmperageLimiter
        {
            get
            {
                if (amperageLimiter != null)
                {
                    return amperageLimiter.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(amperageLimiter?.ToString()))
                    return;

                // Amperage follows the same Int32 path as power, including prev_amperageLimiter
                // being set before a conversion that may throw.
                prev_amperageLimiter = amperageLimiter;
                amperageLimiter = Convert.ToInt32(value);

                OnPropertyChanged("AmperageLimiter");
            }
        }



        public virtual Object VoltageLimiter
        {
            get
            {
                if (voltageLimiter != null)
                {
                    return voltageLimiter.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(voltageLimiter?.ToString()))
                    return;

                prev_voltageLimiter = voltageLimiter;
                // This converts to UInt32, so any negative input such as "-1" throws
                // OverflowException after prev_voltageLimiter has already been assigned.
                voltageLimiter = Convert.ToUInt32(value);

                OnPropertyChanged("VoltageLimiter");
            }
        }


        public virtual Object MagneticLimiter
        {
            get
            {
                if (magneticLimiter != null)
                {
                    return magneticLimiter.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(magneticLimiter?.ToString()))
                    return;

                prev_magneticLimiter = magneticLimiter;
                // This converts to Byte, so only 0 to 255 is accepted. For example "256" or "-1"
                // throws OverflowException.
                magneticLimiter = Convert.ToByte(value);

                OnPropertyChanged("MagneticLimiter");
            }
        }

        public virtual Object TemperatureLimiter
        {
            get
            {
                if (temperatureLimiter != null)
                {
                    return temperatureLimiter.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(temperatureLimiter?.ToString()))
                    return;

                prev_temperatureLimiter = temperatureLimiter;
                // This converts to UInt16, so the accepted range is 0 to 65535 and anything
                // outside it throws.
                temperatureLimiter = Convert.ToUInt16(value);

                OnPropertyChanged("TemperatureLimiter");
            }
        }

        public virtual Object BalanceLimiter
        {
            get
            {
                if (balanceLimiter != null)
                {
                    return balanceLimiter.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(balanceLimiter?.ToString()))
                    return;

                prev_balanceLimiter = balanceLimiter;
                // Balance uses the same UInt16 range as temperature.
                balanceLimiter = Convert.ToUInt16(value);

                OnPropertyChanged("BalanceLimiter");
            }
        }

        public virtual Object PowerLimiterDuration
        {
            get
            {
                if (powerLimiterDuration != null)
                {
                    return powerLimiterDuration.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(powerLimiterDuration?.ToString()))
                    return;

                // Durations keep no previous value. The stored value is a UInt32, so negative
                // input throws and the field is left unchanged.
                powerLimiterDuration = Convert.ToUInt32(value);

                OnPropertyChanged("PowerLimiterDuration");
            }
        }

        public virtual Object AmperageLimiterDuration
        {
            get
            {
                if (amperageLimiterDuration != null)
                {
                    return amperageLimiterDuration.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(amperageLimiterDuration?.ToString()))
                    return;

                amperageLimiterDuration = Convert.ToUInt32(value);

                OnPropertyChanged("AmperageLimiterDuration");
            }
        }

        public virtual Object VoltageLimiterDuration
        {
            get
            {
                if (voltageLimiterDuration != null)
                {
                    return voltageLimiterDuration.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(voltageLimiterDuration?.ToString()))
                    return;

                voltageLimiterDuration = Convert.ToUInt32(value);

                OnPropertyChanged("VoltageLimiterDuration");
            }
        }

        public virtual Object VoltageLimiterTimer
        {
            get
            {
                if (voltageLimiterTimer != null)
                {
                    return voltageLimiterTimer.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(voltageLimiterTimer?.ToString()))
                    return;

                // The timer setters follow the duration pattern: UInt32, no previous value, and
                // one notification per accepted change.
                voltageLimiterTimer = Convert.ToUInt32(value);

                OnPropertyChanged("VoltageLimiterTimer");
            }
        }


        public virtual Object MagneticLimiterDuration
        {
            get
            {
                if (magneticLimiterDuration != null)
                {
                    return magneticLimiterDuration.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(magneticLimiterDuration?.ToString()))
                    return;

                // The magnetic duration is stored as a UInt32 even though the magnetic limiter
                // itself is a Byte.
                magneticLimiterDuration = Convert.ToUInt32(value);

                OnPropertyChanged("MagneticLimiterDuration");
            }
        }

        public virtual Object MagneticLimiterTimer
        {
            get
            {
                if (magneticLimiterTimer != null)
                {
                    return magneticLimiterTimer.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(magneticLimiterTimer?.ToString()))
                    return;

                magneticLimiterTimer = Convert.ToUInt32(value);

                OnPropertyChanged("MagneticLimiterTimer");
            }
        }

        public virtual Object TemperatureLimiterDuration
        {
            get
            {
                if (temperatureLimiterDuration != null)
                {
                    return temperatureLimiterDuration.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(temperatureLimiterDuration?.ToString()))
                    return;

                // The temperature duration is stored as a UInt32 even though the temperature
                // limiter is a UInt16.
                temperatureLimiterDuration = Convert.ToUInt32(value);

                OnPropertyChanged("TemperatureLimiterDuration");
            }
        }

        public virtual Object TemperatureLimiterTimer
        {
            get
            {
                if (temperatureLimiterTimer != null)
                {
                    return temperatureLimiterTimer.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
               
                if (value == null)
                    return;
                if (value.ToString().Equals(temperatureLimiterTimer?.ToString()))
                    return;

                // Like the other timers, this is stored as a UInt32 and raises its event only when
                // its string form actually changes.
                temperatureLimiterTimer = Convert.ToUInt32(value);

                OnPropertyChanged("TemperatureLimiterTimer");
            }
        }

        public virtual Object BalanceLimiterDuration
        {
            get
            {
                if (balanceLimiterDuration != null)
                {
                    return balanceLimiterDuration.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }

            set
            {
                
                if (value == null)
                    return;
                if (value.ToString().Equals(balanceLimiterDuration?.ToString()))
                    return;

                // This is the last setter. Like the other durations, it raises its event without
                // touching any prev_ property.
                balanceLimiterDuration = Convert.ToUInt32(value);

                OnPropertyChanged("BalanceLimiterDuration");
            }
        }

        /// <summary>
        /// Listeners attached here receive one event per accepted setter call. Rejected writes
        /// (null, same string, or a failed conversion) raise nothing.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setters pass literal property names, so renaming a property also requires changing
        /// its string here or bindings stop updating. Calling it with the default empty name is,
        /// under the INotifyPropertyChanged convention, a signal that all properties changed. The
        /// method is virtual, so a subclass can intercept every notification.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName = "")
        {
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
