/*
 * Adds display logic on top of Model for the limiter settings. The overridden threshold setters
 * store the raw value, convert it into a display field (power divided by 1e6, amperage and voltage
 * by 1000) and derive two flags per limiter. IsChecked means the limiter is off, and IsEnabled is
 * its opposite. In the other direction, the display setters scale back to the raw value, and
 * ticking a checkbox disables the limiter and zeroes its stored value. Backing fields or base
 * setters are written directly wherever going through the public setters would re-enter these
 * chains, and OnPropertyChanged is raised by name.
 */
using System.Windows;
using System;
using BrareLix.Models;

namespace BrareLix.Engine.Model.Limiters
{
    public class GuiModel: Model
    {
        /// <summary>
        /// Checkbox states, true when the matching limiter is off. They default to false, paired
        /// with the isEnabled fields at the end of the class, which default to true.
        /// </summary>
        protected bool isCheckedPowerLimiter;
        protected bool isCheckedAmperageLimiter;
        protected bool isCheckedVoltageLimiter;
        protected bool isCheckedMagneticLimiter;
        protected bool isCheckedTemperatureLimiter;
        protected bool isCheckedBalanceLimiter;

        public override object PowerLimiter
        {
            get => base.PowerLimiter;
            set
            {
                base.PowerLimiter = value;

                double newVal = (Convert.ToDouble(value) / 1e6);

                // The checkbox field is set directly instead of through IsCheckedPowerLimiter,
                // whose setter would write PowerLimiterUpd = 0 back into the raw value. The
                // notification is raised by hand below.
                if(newVal == 0D)
                {
                    IsEnabledPowerLimiter = false;
                    isCheckedPowerLimiter = true;
                }
                else
                {
                    IsEnabledPowerLimiter = true;
                    isCheckedPowerLimiter = false;
                }

                // Writes the field, not PowerLimiterUpd, so the display value is not converted
                // back into powerLimiter and rounded a second time.
                _PowerLimiterUpd = newVal;
                OnPropertyChanged("PowerLimiterUpd");
                OnPropertyChanged("IsCheckedPowerLimiter");
            }
        }

        public override object AmperageLimiter
        {
            get => base.AmperageLimiter;
            set
            {
                base.AmperageLimiter = value;

                // A raw 5000 becomes 5.0; only an exact zero switches the limiter off.
                double newVal = (Convert.ToDouble(value) / 1000D);

                if(newVal == 0D)
                {
                    // If the limiter was enabled, this runs the IsEnabledAmperageLimiter
                    // switch-off branch. That branch records the value just stored in
                    // prev_amperageLimiter and writes 0 through base.
                    IsEnabledAmperageLimiter = false;
                    isCheckedAmperageLimiter = true;
                }
                else
                {
                    IsEnabledAmperageLimiter = true;
                    isCheckedAmperageLimiter = false;
                }

                _AmperageLimiterUpd = newVal;
                OnPropertyChanged("AmperageLimiterUpd");
                OnPropertyChanged("IsCheckedAmperageLimiter");
            }
        }

        public override object VoltageLimiter
        {
            get => base.VoltageLimiter;
            set
            {
                base.VoltageLimiter = value;

                // Integer division: 230000 gives 230, but 999 gives 0, which counts as off. If the
                // limiter was enabled, the switch-off branch then overwrites base.VoltageLimiter
                // with 0. A negative input makes Convert.ToUInt32 throw OverflowException after
                // the base value is stored.
                if (Convert.ToUInt32(value) / 1000u == 0)
                {
                    IsEnabledVoltageLimiter = false;
                    isCheckedVoltageLimiter = true;
                }
                else
                {
                    IsEnabledVoltageLimiter = true;
                    isCheckedVoltageLimiter = false;
                }

                // The same quotient as in the test above, stored in the field so the
                // VoltageLimiterUpd setter does not multiply it back. Going through that setter,
                // 230500 would become 230000.
                _VoltageLimiterUpd = Convert.ToUInt32(value) / 1000u;
                OnPropertyChanged("VoltageLimiterUpd");
                OnPropertyChanged("IsCheckedVoltageLimiter");
            }
        }

        /// <summary>
        /// This limiter has no display field; the value is only tested for zero.
        /// </summary>
        public override object TemperatureLimiter
        {
            get => base.TemperatureLimiter;
            set
            {
                base.TemperatureLimiter = value;

                // Convert.ToUInt16 throws OverflowException for values above 65535 or below 0,
                // after the base value has already been stored.
                if(Convert.ToUInt16(value) == 0)
                {
                    IsEnabledTemperatureLimiter = false;
                    // Uses the property, not the field, so the flag change is announced. Its
                    // setter then sets IsEnabledTemperatureLimiter to the value just set, which
                    // the equality guard turns into a no-op.
                    IsCheckedTemperatureLimiter = true;
                }
                else
                {
                    IsEnabledTemperatureLimiter = true;
                    IsCheckedTemperatureLimiter = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as TemperatureLimiter: zero turns the limiter off, anything else turns it
        /// on.
        /// </summary>
        public override object BalanceLimiter
        {
            get => base.BalanceLimiter;
            set
            {
                base.BalanceLimiter = value;

                if (Convert.ToUInt16(value) == 0)
                {
                    IsEnabledBalanceLimiter = false;
                    IsCheckedBalanceLimiter = true;
                }
                else
                {
                    IsEnabledBalanceLimiter = true;
                    IsCheckedBalanceLimiter = false;
                }
            }
        }

        private double _PowerLimiterUpd;
        public double PowerLimiterUpd
        {
            get => _PowerLimiterUpd;
            set
            {
                double newValue = value;
                _PowerLimiterUpd = newValue;
                // Writes the field directly, skipping both this class's PowerLimiter override and
                // the base setter. Convert.ToInt32 rounds to the nearest integer, so 2.5 gives
                // 2500000. Above about 2147.48 the product exceeds Int32 and throws
                // OverflowException.
                powerLimiter = Convert.ToInt32(newValue * 1e6);
                OnPropertyChanged("PowerLimiterUpd");
            }
        }

        private double _AmperageLimiterUpd;
        public double AmperageLimiterUpd
        {
            get => _AmperageLimiterUpd;
            set
            {
                double newValue = value;
                _AmperageLimiterUpd = newValue;
                // Goes through base, not the override, so the display value is not recomputed and
                // the flags are left alone. An input of 5.5 is stored as the double 5500.0.
                base.AmperageLimiter =  newValue * 1000D;
                OnPropertyChanged("AmperageLimiterUpd");
            }
        }

        private uint _VoltageLimiterUpd;
        public uint VoltageLimiterUpd
        {
            get => _VoltageLimiterUpd;
            set
            {
                uint newValue = value;
                _VoltageLimiterUpd = newValue;
                // Goes through base for the same reason as amperage; 230 becomes 230000. In the
                // default unchecked context, an input above 4294967 wraps around.
                base.VoltageLimiter = newValue * 1000u;
                OnPropertyChanged("VoltageLimiterUpd");
            }
        }

        /// <summary>
        /// Unlike the other limiters, switching power off here does not zero the stored value;
        /// IsCheckedPowerLimiter does that through PowerLimiterUpd.
        /// </summary>
        public virtual bool IsEnabledPowerLimiter
        {
            get => isEnabledPowerLimiter;
            set
            {
                // Returning on an unchanged value stops the switch-off side effects and
                // notifications from repeating.
                if (value.Equals(isEnabledPowerLimiter))
                    return;
                isEnabledPowerLimiter = value;
                OnPropertyChanged("IsEnabledPowerLimiter");
            }
        }

        public virtual bool IsEnabledAmperageLimiter
        {
            get => isEnabledAmperageLimiter;
            set
            {
                if (value.Equals(isEnabledAmperageLimiter))
                    return;
                isEnabledAmperageLimiter = value;
                
                // Saves the current value in prev_amperageLimiter before zeroing. The zero goes
                // through base so the override does not run again. Re-enabling restores nothing in
                // this setter.
                if(value == false)
                {
                    prev_amperageLimiter = AmperageLimiter;
                    base.AmperageLimiter = 0;
                }

                OnPropertyChanged("IsEnabledAmperageLimiter");
            }
        }

        public virtual bool IsEnabledVoltageLimiter
        {
            get => isEnabledVoltageLimiter;
            set
            {
                if (value.Equals(isEnabledVoltageLimiter))
                    return;
                isEnabledVoltageLimiter = value;

                if(value == false)
                {
                    // Written through base so that the VoltageLimiter override, which would flip
                    // the flags again, is bypassed.
                    base.VoltageLimiter = 0;
                }

                OnPropertyChanged("IsEnabledVoltageLimiter");
            }
        }

        public virtual bool IsEnabledMagneticLimiter
        {
            get => isEnabledMagneticLimiter;
            set
            {
                if (value.Equals(isEnabledMagneticLimiter))
                    return;
                isEnabledMagneticLimiter = value;

                if(value == false)
                {
                    // MagneticLimiter has no override in this class, so this write changes only
                    // the base value.
                    base.MagneticLimiter = 0;
                }
                
                OnPropertyChanged("IsEnabledMagneticLimiter");
            }
        }

        public virtual bool IsEnabledTemperatureLimiter
        {
            get => isEnabledTemperatureLimiter;
            set
            {
                if (value.Equals(isEnabledTemperatureLimiter))
                    return;
                isEnabledTemperatureLimiter = value;

                if (value == false)
                {
                    base.TemperatureLimiter = 0;
                }

                OnPropertyChanged("IsEnabledTemperatureLimiter");
            }
        }

        public virtual bool IsEnabledBalanceLimiter
        {
            get => isEnabledBalanceLimiter;
            set
            {
                if (value.Equals(isEnabledBalanceLimiter))
                    return;
                isEnabledBalanceLimiter = value;

                if (value == false)
                {
                    base.BalanceLimiter = 0;
                }

                OnPropertyChanged("IsEnabledBalanceLimiter");
            }
        }

        /// <summary>
        /// A ticked checkbox means the limiter is off, so the enabled flag is set to the opposite.
        /// When ticked, the display value is zeroed, which also writes 0 to the raw power value.
        /// Unticking leaves the value at 0.
        /// </summary>
        public virtual bool IsCheckedPowerLimiter
        {
            get => isCheckedPowerLimiter;
            set
            {
                if (value.Equals(isCheckedPowerLimiter))
                    return;
                isCheckedPowerLimiter = value;

                IsEnabledPowerLimiter = !value;

                if (value == true)
                {
                    PowerLimiterUpd = 0D;
                }

                OnPropertyChanged("IsCheckedPowerLimiter");
            }
        }

        /// <summary>
        /// When ticked, the enabled setter first saves the previous value and zeroes the raw
        /// amperage. Zeroing AmperageLimiterUpd then brings the display value in line.
        /// </summary>
        public virtual bool IsCheckedAmperageLimiter
        {
            get => isCheckedAmperageLimiter;
            set
            {
                if (value.Equals(isCheckedAmperageLimiter))
                    return;
                isCheckedAmperageLimiter = value;

                IsEnabledAmperageLimiter = !value;

                if (value == true)
                {
                    AmperageLimiterUpd = 0D;
                }

                OnPropertyChanged("IsCheckedAmperageLimiter");
            }
        }

        /// <summary>
        /// Ticking disables the limiter, which zeroes the raw voltage value, then resets
        /// VoltageLimiterUpd to 0 so the display matches.
        /// </summary>
        public virtual bool IsCheckedVoltageLimiter
        {
            get => isCheckedVoltageLimiter;
            set
            {
                if (value.Equals(isCheckedVoltageLimiter))
                    return;
                isCheckedVoltageLimiter = value;

                IsEnabledVoltageLimiter = !value;

                if (value == true)
                {
                    VoltageLimiterUpd = 0;
                }

                OnPropertyChanged("IsCheckedVoltageLimiter");
            }
        }

        /// <summary>
        /// Magnetic, temperature and balance have no display field, so their checkboxes only toggle
        /// the enabled flag. That flag's setter zeroes the value when switching off.
        /// </summary>
        public virtual bool IsCheckedMagneticLimiter
        {
            get => isCheckedMagneticLimiter;
            set
            {
                if (value.Equals(isCheckedMagneticLimiter))
                    return;
                isCheckedMagneticLimiter = value;

                IsEnabledMagneticLimiter = !value;

                OnPropertyChanged("IsCheckedMagneticLimiter");
            }
        }

        public virtual bool IsCheckedTemperatureLimiter
        {
            get => isCheckedTemperatureLimiter;
            set
            {
                if (value.Equals(isCheckedTemperatureLimiter))
                    return;
                isCheckedTemperatureLimiter = value;

                IsEnabledTemperatureLimiter = !value;

                OnPropertyChanged("IsCheckedTemperatureLimiter");
            }
        }

        public virtual bool IsCheckedBalanceLimiter
        {
            get => isCheckedBalanceLimiter;
            set
            {
                if (value.Equals(isCheckedBalanceLimiter))
                    return;
                isCheckedBalanceLimiter = value;

                IsEnabledBalanceLimiter = !value;

                OnPropertyChanged("IsCheckedBalanceLimiter");
            }
        }

        /// <summary>
        /// Every limiter starts enabled, consistent with the isChecked fields starting false.
        /// </summary>
        protected bool isEnabledPowerLimiter = true;
        protected bool isEnabledAmperageLimiter = true;
        protected bool isEnabledVoltageLimiter = true;
        protected bool isEnabledMagneticLimiter = true;
        protected bool isEnabledTemperatureLimiter = true;
        protected bool isEnabledBalanceLimiter = true;
    }
}
