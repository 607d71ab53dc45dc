/*
 * Holds limiter settings for a three-phase model as bindable properties. Each setter takes any
 * object, converts it to a fixed numeric type, stores it boxed in a protected field and raises
 * PropertyChanged with the property's name. Each getter returns the stored number as a string, or
 * an empty string when nothing has been stored yet, so a bound view sees text while the fields
 * keep numbers. The five main limiter setters also copy the outgoing value into a matching prev_
 * property before storing the new one. That lets a PropertyChanged handler compare the old and new
 * values.
 */
namespace BrareLix.Engine.Model._3Ph.LimitersList
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Every property and the notifier are virtual, so a derived class can override single settings
    /// or how the notification is raised.
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        // Электросеть
        protected object powerLimiter;
        /// <summary>
        /// Each backing field is null until its first successful set. After that it holds the boxed
        /// result of its setter's conversion, such as an int here.
        /// </summary>
        protected object amperageLimiter;
        protected object voltageLimiter;
        protected object magneticLimiter;
        protected object temperatureLimiter;
        protected object balanceLimiter;
        protected object powerLimiterDuration;
        protected object amperageLimiterDuration;
        protected object voltageLimiterDuration;
        protected object voltageLimiterTimer;
        protected object magneticLimiterDuration;
        protected object magneticLimiterTimer;
        protected object temperatureLimiterTimer;
        protected object temperatureLimiterDuration;

        /// <summary>
        /// Written by the matching limiter setter before the conversion runs. If the conversion
        /// throws, the prev_ value has already been replaced by the current value, which itself
        /// stays unchanged. A null input leaves both untouched.
        /// </summary>
        public object prev_powerLimiter { get; set; }
        public object prev_amperageLimiter { get; set; }
        public object prev_voltageLimiter { get; set; }
        public object prev_magneticLimiter { get; set; }
        public object prev_temperatureLimiter { get; set; }
        public object prev_balanceLimiter { get; set; }
        
        /// <summary>
        /// Example: setting the string "150" stores int 150, saves the old value in
        /// prev_powerLimiter and raises PropertyChanged("PowerLimiter"), and reading then returns
        /// "150". Convert.ToInt32 parses strings with the current culture and throws
        /// FormatException for text like "abc", leaving powerLimiter as it was. A null input is
        /// ignored and raises no notification.
        /// </summary>
        public virtual object PowerLimiter { get {
                if (this.powerLimiter != null)
                { return this.powerLimiter.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.powerLimiter)) { return; } this.prev_powerLimiter = this.powerLimiter; this.powerLimiter = Convert.ToInt32(value); this.OnPropertyChanged("PowerLimiter"); }
            }

        public virtual object AmperageLimiter { get {
                if (this.amperageLimiter != null)
                { return this.amperageLimiter.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.amperageLimiter)) { return; } this.prev_amperageLimiter = this.amperageLimiter; this.amperageLimiter = Convert.ToInt32(value); this.OnPropertyChanged("AmperageLimiter"); }
            }

        /// <summary>
        /// Converted to uint, so "-1" throws OverflowException, while values up to 4294967295 are
        /// accepted.
        /// </summary>
        public virtual object VoltageLimiter { get {
                if (this.voltageLimiter != null)
                { return this.voltageLimiter.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.voltageLimiter)) { return; } this.prev_voltageLimiter = this.voltageLimiter; this.voltageLimiter = Convert.ToUInt32(value); this.OnPropertyChanged("VoltageLimiter"); }
            }
        
        /// <summary>
        /// Stored as a byte: "200" is accepted, while "300" throws OverflowException and the stored
        /// value stays as it was.
        /// </summary>
        public virtual object MagneticLimiter { get {
                if (this.magneticLimiter != null)
                { return this.magneticLimiter.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.magneticLimiter)) { return; } this.prev_magneticLimiter = this.magneticLimiter; this.magneticLimiter = Convert.ToByte(value); this.OnPropertyChanged("MagneticLimiter"); }
            }
        /// <summary>
        /// Stored as a ushort, so the accepted range is 0 to 65535 and anything outside it throws
        /// OverflowException.
        /// </summary>
        public virtual object TemperatureLimiter { get {
                if (this.temperatureLimiter != null)
                { return this.temperatureLimiter.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.temperatureLimiter)) { return; } this.prev_temperatureLimiter = this.temperatureLimiter; this.temperatureLimiter = Convert.ToUInt16(value); this.OnPropertyChanged("TemperatureLimiter"); }
            }
        /// <summary>
        /// Duration and timer setters convert to uint like the voltage limiter but keep no prev_
        /// copy, so handlers see only the new value.
        /// </summary>
        public virtual object PowerLimiterDuration { get {
                if (this.powerLimiterDuration != null)
                { return this.powerLimiterDuration.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.powerLimiterDuration)) { return; }  this.powerLimiterDuration = Convert.ToUInt32(value); this.OnPropertyChanged("PowerLimiterDuration"); }
            }

        public virtual object AmperageLimiterDuration { get {
                if (this.amperageLimiterDuration != null)
                { return this.amperageLimiterDuration.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.amperageLimiterDuration)) { return; }  this.amperageLimiterDuration = Convert.ToUInt32(value); this.OnPropertyChanged("AmperageLimiterDuration"); }
            }
        public virtual object VoltageLimiterDuration { get {
                if (this.voltageLimiterDuration != null)
                { return this.voltageLimiterDuration.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.voltageLimiterDuration)) { return; }  this.voltageLimiterDuration = Convert.ToUInt32(value); this.OnPropertyChanged("VoltageLimiterDuration"); }
            }
        /// <summary>
        /// Follows the same read and write pattern as the duration properties. Before the first set
        /// the getter returns string.Empty, so a binding shows a blank field rather than zero.
        /// </summary>
        public virtual object VoltageLimiterTimer
        {
            get
            {
                if (this.voltageLimiterTimer != null)
                { return this.voltageLimiterTimer.ToString(); }
                return string.Empty;
            }
            set { if (value == null) { return; } if (value.ToString().Equals(this.voltageLimiterTimer)) { return; } this.voltageLimiterTimer = Convert.ToUInt32(value); this.OnPropertyChanged("VoltageLimiterTimer"); }
        }
        public virtual object MagneticLimiterDuration { get {
                if (this.magneticLimiterDuration != null)
                { return this.magneticLimiterDuration.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.magneticLimiterDuration)) { return; }  this.magneticLimiterDuration = Convert.ToUInt32(value); this.OnPropertyChanged("MagneticLimiterDuration"); }
            }
        public virtual object MagneticLimiterTimer
        {
            get
            {
                if (this.magneticLimiterTimer != null)
                { return this.magneticLimiterTimer.ToString(); }
                return string.Empty;
            }
            set { if (value == null) { return; } if (value.ToString().Equals(this.magneticLimiterTimer)) { return; } this.magneticLimiterTimer = Convert.ToUInt32(value); this.OnPropertyChanged("MagneticLimiterTimer"); }
        }
        public virtual object TemperatureLimiterDuration { get {
                if (this.temperatureLimiterDuration != null)
                { return this.temperatureLimiterDuration.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.temperatureLimiterDuration)) { return; }  this.temperatureLimiterDuration = Convert.ToUInt32(value); this.OnPropertyChanged("TemperatureLimiterDuration"); }
            }
        /// <summary>
        /// A double input such as 2.5 is rounded by Convert.ToUInt32 to the nearest even integer,
        /// giving 2. The string "2.5" instead throws FormatException.
        /// </summary>
        public virtual object TemperatureLimiterTimer { get {
                if (this.temperatureLimiterTimer != null)
                { return this.temperatureLimiterTimer.ToString(); }
                return string.Empty;
                } set { if (value == null) { return; } if (value.ToString().Equals(this.temperatureLimiterTimer)) { return; }  this.temperatureLimiterTimer = Convert.ToUInt32(value); this.OnPropertyChanged("TemperatureLimiterTimer"); }
            }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers the null-conditional call does nothing. By the
        /// INotifyPropertyChanged convention, the default empty name is read by listeners as all
        /// properties having changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
