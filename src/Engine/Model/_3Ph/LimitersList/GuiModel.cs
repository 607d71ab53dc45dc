
/*
 * Turns raw limiter values into display units and keeps two flags per limiter, enabled and
 * checked, that stay opposite to each other. When a raw value is assigned to an overridden
 * property, the setter stores it in the base model, derives the display value and sets the flags
 * from whether it is zero. Editing a display property scales the number back and writes it to the
 * base. Ticking a checkbox disables the limiter and writes zero to its stored value. The power,
 * amperage and voltage overrides write the display backing fields and lowercase checked fields
 * directly, so the display and checkbox setters, with their write-backs, do not run while a value
 * is being loaded.
 */
namespace BrareLix.Engine.Model._3Ph.LimitersList
{
    public class GuiModel : Model
    {
        /// <summary>
        /// Checked means the disabled checkbox is ticked. Each flag starts false to match the true
        /// default of its isEnabled field.
        /// </summary>
        protected bool isCheckedPowerLimiter = false;
        protected bool isCheckedAmperageLimiter = false;
        protected bool isCheckedVoltageLimiter = false;
        protected bool isCheckedMagneticLimiter = false;
        protected bool isCheckedTemperatureLimiter = false;

        /// <summary>
        /// The raw value is divided by 1_000_000 for display, so 2_500_000 shows as 2.5. Null
        /// converts to 0 and therefore counts as disabled.
        /// </summary>
        public override object PowerLimiter
        {
            get => base.PowerLimiter;
            set
            {
                base.PowerLimiter = value;
             
                double v = Convert.ToDouble(value) / 1_000_000;
                if (v == 0)
                {
                    IsEnabledPowerLimiter = false;
                    isCheckedPowerLimiter = true;
                }
                else
                {
                    IsEnabledPowerLimiter = true;
                    isCheckedPowerLimiter = false;
                }

                // This assigns the field rather than PowerLimiterUpd, so the value just received
                // is not converted back and rewritten. Both notifications are raised by hand
                // because the field writes bypass the setters that would raise them.
                _PowerLimiterUpd = v;
                OnPropertyChanged(nameof(PowerLimiterUpd));
                OnPropertyChanged(nameof(IsCheckedPowerLimiter));
            }
        }

        public override object AmperageLimiter
        {
            get => base.AmperageLimiter;
            set
            {
                base.AmperageLimiter = value;

                double v = Convert.ToDouble(value) / 1_000;     // мА -> А
                // Zero turns the limiter off. If it was on, the IsEnabledAmperageLimiter setter
                // also copies the just-stored value to prev_amperageLimiter and writes 0 to the
                // base.
                if (v == 0)
                {
                    IsEnabledAmperageLimiter = false;
                    isCheckedAmperageLimiter = true;
                }
                else
                {
                    IsEnabledAmperageLimiter = true;
                    isCheckedAmperageLimiter = false;
                }

                _AmperageLimiterUpd = v;
                OnPropertyChanged(nameof(AmperageLimiterUpd));
                OnPropertyChanged(nameof(IsCheckedAmperageLimiter));
            }
        }

        public override object VoltageLimiter
        {
            get => base.VoltageLimiter;
            set
            {
                base.VoltageLimiter = value;

                uint v = Convert.ToUInt32(value);   // В -> В  округление
                // Integer division makes any raw value under 1000 count as off: 999 gives 0, and
                // if the limiter was enabled, the IsEnabledVoltageLimiter setter then replaces the
                // stored 999 with 0. A raw 230_600 displays as 230.
                if ((v / 1000) == 0)
                {
                    IsEnabledVoltageLimiter = false;
                    isCheckedVoltageLimiter = true;
                }
                else
                {
                    IsEnabledVoltageLimiter = true;
                    isCheckedVoltageLimiter = false;
                }

                _VoltageLimiterUpd = v/1000;
                OnPropertyChanged(nameof(VoltageLimiterUpd));
                OnPropertyChanged(nameof(IsCheckedVoltageLimiter));
            }
        }

        public override object TemperatureLimiter
        {
            get => base.TemperatureLimiter;
            set
            {
                base.TemperatureLimiter = value;
                // Temperature has no display conversion, and Convert.ToUInt16 throws for values
                // outside 0 to 65535. Unlike the other overrides, this one goes through the
                // IsCheckedTemperatureLimiter property, whose call back into
                // IsEnabledTemperatureLimiter finds the flag already set and returns early.
                if (Convert.ToUInt16(value) == 0)
                {
                    IsEnabledTemperatureLimiter = false;
                    IsCheckedTemperatureLimiter = true;
                }
                else
                {
                    IsEnabledTemperatureLimiter = true;
                    IsCheckedTemperatureLimiter = false;
                }
            }
        }


        private double _PowerLimiterUpd;
        public double PowerLimiterUpd
        {
            get => _PowerLimiterUpd;
            set 
            {
                _PowerLimiterUpd = value;
                // Convert.ToInt32 rounds to nearest with ties to even, so 1.5 becomes 1_500_000.
                // It throws OverflowException past int.MaxValue, so any entry above about 2147.48
                // fails here.
                powerLimiter = Convert.ToInt32(value * 1_000_000);
                OnPropertyChanged(nameof(PowerLimiterUpd));
            }
        }

        private double _AmperageLimiterUpd;
        public double AmperageLimiterUpd
        {
            get => _AmperageLimiterUpd;
            set
            {
                _AmperageLimiterUpd = value;
                // This writes base.AmperageLimiter rather than the override, so the flags are not
                // recomputed from the edit. The stored value is a boxed double: 5.5 becomes
                // 5500.0.
                base.AmperageLimiter = value * 1_000;         // А -> в мА
                OnPropertyChanged(nameof(AmperageLimiterUpd));
            }
        }

        private uint _VoltageLimiterUpd;
        public uint VoltageLimiterUpd
        {
            get => _VoltageLimiterUpd;
            set
            {
                _VoltageLimiterUpd = value;
                // The display holds whole volts, so a stored 230_600 shown as 230 comes back as
                // 230_000 after an edit.
                base.VoltageLimiter = value * 1_000;      // округление
                OnPropertyChanged(nameof(VoltageLimiterUpd));
            }
        }


        #region Свойство 'вкл./выкл.'

        /// <summary>
        /// Every limiter starts enabled. The setters return early when the value is unchanged, so
        /// their side effects run only on a real transition.
        /// </summary>
        protected bool isEnabledPowerLimiter = true;
        protected bool isEnabledAmperageLimiter = true;
        protected bool isEnabledVoltageLimiter = true;
        protected bool isEnabledMagneticLimiter = true;
        protected bool isEnabledTemperatureLimiter = true;

        /// <summary>
        /// Disabling power changes only the flag. The power value is zeroed by
        /// IsCheckedPowerLimiter through PowerLimiterUpd, not here.
        /// </summary>
        public virtual bool IsEnabledPowerLimiter
        {
            get { return isEnabledPowerLimiter; }
            set
            {
                if (value.Equals(isEnabledPowerLimiter))
                {
                    return;
                }
                isEnabledPowerLimiter = value;
                OnPropertyChanged(nameof(IsEnabledPowerLimiter));
            }
        }

        public virtual bool IsEnabledAmperageLimiter
        {
            get { return isEnabledAmperageLimiter; }
            set
            {
                if (value.Equals(isEnabledAmperageLimiter))
                {
                    return;
                }
                isEnabledAmperageLimiter = value;
                
                // если отлючаем или выключаем свойство, то сохраняем предыдущее значение для отслеживания
                if (!value)
                {
                    // This reads through the override getter, which returns the base value.
                    // Re-enabling does not restore the saved value in this setter.
                    prev_amperageLimiter = AmperageLimiter;
                    base.AmperageLimiter = 0;
                }

                OnPropertyChanged(nameof(IsEnabledAmperageLimiter));
            }
        }

        public virtual bool IsEnabledVoltageLimiter
        {
            get { return isEnabledVoltageLimiter; }
            set
            {
                if (value.Equals(isEnabledVoltageLimiter))
                {
                    return;
                }
                isEnabledVoltageLimiter = value;
                // Voltage, magnetic and temperature are zeroed in the base on disable, without
                // keeping the old value.
                if (!value)
                {
                    base.VoltageLimiter = 0;
                }
                OnPropertyChanged(nameof(IsEnabledVoltageLimiter));
            }
        }

        public virtual bool IsEnabledMagneticLimiter
        {
            get { return isEnabledMagneticLimiter; }
            set
            {
                if (value.Equals(isEnabledMagneticLimiter))
                {
                    return;
                }
                isEnabledMagneticLimiter = value;
                if (!value)
                {
                    base.MagneticLimiter = 0;
                }
                OnPropertyChanged(nameof(IsEnabledMagneticLimiter));
            }
        }

        public virtual bool IsEnabledTemperatureLimiter
        {
            get { return isEnabledTemperatureLimiter; }
            set
            {
                if (value.Equals(isEnabledTemperatureLimiter))
                {
                    return;
                }
                isEnabledTemperatureLimiter = value;
                if (!value)
                {
                    base.TemperatureLimiter = 0;
                }
                OnPropertyChanged(nameof(IsEnabledTemperatureLimiter));
            }
        }
        #endregion


        #region Свойство 'выкл./вкл.' (чекбоксы 'Отключен')

        /// <summary>
        /// Ticking disables the limiter and then zeroes the display value, whose setter writes 0
        /// back. Unticking only re-enables it, leaving the value at 0 until a new one is entered.
        /// </summary>
        public virtual bool IsCheckedPowerLimiter
        {
            get { return isCheckedPowerLimiter; }
            set
            {
                if (value.Equals(isCheckedPowerLimiter))
                {
                    return;
                }
                isCheckedPowerLimiter = value;
                IsEnabledPowerLimiter = !value;
                if (value)
                {
                    PowerLimiterUpd = 0;
                }
                OnPropertyChanged(nameof(IsCheckedPowerLimiter));
            }
        }

        public virtual bool IsCheckedAmperageLimiter
        {
            get { return isCheckedAmperageLimiter; }
            set
            {
                if (value.Equals(isCheckedAmperageLimiter))
                {
                    return;
                }
                isCheckedAmperageLimiter = value;
                IsEnabledAmperageLimiter = !value;
                if (value)
                {
                    AmperageLimiterUpd = 0;
                }
                OnPropertyChanged(nameof(IsCheckedAmperageLimiter));
            }
        }

        public virtual bool IsCheckedVoltageLimiter
        {
            get { return isCheckedVoltageLimiter; }
            set
            {
                if (value.Equals(isCheckedVoltageLimiter))
                {
                    return;
                }
                isCheckedVoltageLimiter = value;
                IsEnabledVoltageLimiter = !value;
                if (value)
                {
                    VoltageLimiterUpd = 0;
                }
                OnPropertyChanged(nameof(IsCheckedVoltageLimiter));
            }
        }

        /// <summary>
        /// Magnetic and temperature have no display property, so ticking relies on the IsEnabled
        /// setter to zero the stored value. No override in this class sets the magnetic flags from
        /// a loaded MagneticLimiter value.
        /// </summary>
        public virtual bool IsCheckedMagneticLimiter
        {
            get { return isCheckedMagneticLimiter; }
            set
            {
                if (value.Equals(isCheckedMagneticLimiter))
                {
                    return;
                }
                isCheckedMagneticLimiter = value;
                IsEnabledMagneticLimiter = !value;
                OnPropertyChanged(nameof(IsCheckedMagneticLimiter));
            }
        }

        public virtual bool IsCheckedTemperatureLimiter
        {
            get { return isCheckedTemperatureLimiter; }
            set
            {
                if (value.Equals(isCheckedTemperatureLimiter))
                {
                    return;
                }
                isCheckedTemperatureLimiter = value;
                IsEnabledTemperatureLimiter = !value;
                OnPropertyChanged(nameof(IsCheckedTemperatureLimiter));
            }
        }
        #endregion
    }
}
