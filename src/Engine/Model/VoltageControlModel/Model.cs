/*
 * Holds voltage limit settings and raises PropertyChanged after each accepted change so that bound
 * views can refresh. The settings are a matched voltage plus surge, dip and power-failure levels,
 * each kept both as a percent and as a volt value, with a scaler beside each value. Value setters
 * ignore null: percent setters parse the value's text into a byte, while volt setters store the
 * raw object and their getters divide it by 1000. Scaler setters accept only a GXStructure from
 * the Gurux DLMS library and keep its first element. No property reads another, so values and
 * scalers can be set in any order.
 */
using Gurux.DLMS;
using System;
using System.ComponentModel;

namespace BrareLix.Engine.Model.VoltageControlModel
{
    public class Model : INotifyPropertyChanged
    {
        #region Fields
        /// <summary>
        /// Value fields are protected, so derived classes can write them directly, which skips the
        /// setters' parsing and change events. Scaler fields stay private.
        /// </summary>
        protected Object matchedVoltage;
        Object matchedVoltageScaler;
        protected Object voltageSurgePrecent;
        Object voltageSurgePrecentScaler;
        protected Object voltageSurgeVolt;
        Object voltageSurgeVoltScaler;
        protected Object voltageDipPrecent;
        Object voltageDipPrecentScaler;
        protected Object voltageDipVolt;
        Object voltageDipVoltScaler;
        protected Object powerFailurePrecent;
        Object powerFailurePrecentScaler;
        protected Object powerFailureVolt;
        Object powerFailureVoltScaler;
        #endregion

        #region Properties
        public virtual Object MatchedVoltage
        {
            // Returns the stored value's text, or an empty string before any set, so readers
            // always get a string.
            get
            {
                if (matchedVoltage != null)
                    return matchedVoltage.ToString();
                return String.Empty;
            }

            set
            {
                if (value == null) { return; }
                // string.Equals(object) is true only when the stored object is itself a string
                // with the same text, so the early return matches only stored strings. Other
                // stored types let the assignment and event run again.
                if (value.ToString().Equals(matchedVoltage)) { return; }
                matchedVoltage = value;
                OnPropertyChanged(nameof(MatchedVoltage));
            }
        }
        public virtual Object MatchedVoltageScaler
        {
            get
            {
                if (matchedVoltageScaler != null)
                    return matchedVoltageScaler.ToString();
                return String.Empty;
            }

            set
            {
                if (value == null) { return; }
                // Only a GXStructure is accepted, and its first element becomes the scaler. Any
                // other non-null value is dropped without raising an event.
                if (value is GXStructure structure)
                {
                    matchedVoltageScaler = structure[0];
                    OnPropertyChanged(nameof(MatchedVoltageScaler));
                }
            }
        }

        public virtual Object VoltageSurgePrecent
        {
            get
            {
                return voltageSurgePrecent;
            }

            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(voltageSurgePrecent)) { return; }
                // Byte.Parse needs the text to be a whole number from 0 to 255. Other text throws
                // FormatException or OverflowException before the field changes. The field then
                // holds a byte, which the text comparison above does not match on later sets.
                voltageSurgePrecent = Byte.Parse(value.ToString());
                OnPropertyChanged(nameof(VoltageSurgePrecent));
            }
        }
        public virtual Object VoltageSurgePrecentScaler
        {
            get
            {
                if (voltageSurgePrecentScaler != null)
                    return voltageSurgePrecentScaler.ToString();
                return String.Empty;
            }

            set
            {
                if (value == null) { return; }
                if (value is GXStructure structure)
                {
                    voltageSurgePrecentScaler = structure[0];
                    OnPropertyChanged(nameof(VoltageSurgePrecentScaler));
                }
            }
        }

        public virtual Object VoltageSurgeVolt
        {
            get
            {
                return voltageSurgeVolt == null ? 0.0 : Convert.ToDouble(voltageSurgeVolt) / 1000.0;
            }

            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(voltageSurgeVolt)) { return; }

                // The value is stored unconverted, so the division by 1000 happens on every read
                // rather than here.
                voltageSurgeVolt = value;
                OnPropertyChanged(nameof(VoltageSurgeVolt));
            }
        }
        public virtual Object VoltageSurgeVoltScaler
        {
            get
            {
                if (voltageSurgeVoltScaler != null)
                    return voltageSurgeVoltScaler.ToString();
                return String.Empty;
            }

            set
            {
                if (value == null) { return; }
                if (value is GXStructure structure)
                {
                    voltageSurgeVoltScaler = structure[0];
                    OnPropertyChanged(nameof(VoltageSurgeVoltScaler));
                }
            }
        }

        public virtual Object VoltageDipPrecent
        {
            get
            {
                return voltageDipPrecent;
            }

            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(voltageDipPrecent)) { return; }

                // Same byte parsing as the surge percent, so text outside 0 to 255 throws and
                // nothing changes.
                voltageDipPrecent = Byte.Parse(value.ToString());
                OnPropertyChanged(nameof(VoltageDipPrecent));
            }
        }
        public virtual Object VoltageDipPrecentScaler
        {
            get
            {
                // Unlike the string-returning scaler getters, this returns the stored element
                // itself, which is null until a structure is set.
                return voltageDipPrecentScaler;
            }

            set
            {
                if (value == null) { return; }
                if (value is GXStructure structure)
                {
                    voltageDipPrecentScaler = structure[0];
                    OnPropertyChanged(nameof(VoltageDipPrecentScaler));
                }
            }
        }

        public virtual Object VoltageDipVolt
        {
            get
            {
                // Same division as the surge volt value: a stored 200000 reads as 200.0, and an
                // unset value reads as 0.0.
                return voltageDipVolt == null ? 0.0 : Convert.ToDouble(voltageDipVolt) / 1000.0;
            }

            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(voltageDipVolt)) { return; }

                voltageDipVolt = value;
                OnPropertyChanged(nameof(VoltageDipVolt));
            }
        }
        public virtual Object VoltageDipVoltScaler
        {
            get
            {
                if (voltageDipVoltScaler != null)
                    return voltageDipVoltScaler.ToString();
                return String.Empty;
            }

            set
            {
                if (value == null) { return; }
                if (value is GXStructure structure)
                {
                    voltageDipVoltScaler = structure[0];
                    OnPropertyChanged(nameof(VoltageDipVoltScaler));
                }
            }
        }

        public virtual Object PowerFailurePrecent
        {
            get
            {
                return powerFailurePrecent;
            }

            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(powerFailurePrecent)) { return; }

                // Parsed to a byte like the other percents, so the power-failure percent cannot
                // exceed 255.
                powerFailurePrecent = Byte.Parse(value.ToString());
                OnPropertyChanged(nameof(PowerFailurePrecent));
            }
        }
        public virtual Object PowerFailurePrecentScaler
        {
            get
            {
                if (powerFailurePrecentScaler != null)
                    return powerFailurePrecentScaler.ToString();
                return String.Empty;
            }

            set
            {
                if (value == null) { return; }
                if (value is GXStructure structure)
                {
                    powerFailurePrecentScaler = structure[0];
                    OnPropertyChanged(nameof(PowerFailurePrecentScaler));
                }
            }
        }
        public virtual Object PowerFailureVoltScaler
        {
            get
            {
                // Returns the raw first element of the last accepted structure, or null if none
                // has been set.
                return powerFailureVoltScaler;
            }

            set
            {
                if (value == null) { return; }
                if (value is GXStructure structure)
                {
                    powerFailureVoltScaler = structure[0];
                    OnPropertyChanged(nameof(PowerFailureVoltScaler));
                }
            }
        }
        public virtual Object PowerFailureVolt
        {
            get
            {
                // A stored 150000 reads as 150.0. The value is divided on every read, never on
                // write.
                return powerFailureVolt == null ? 0.0 : Convert.ToDouble(powerFailureVolt) / 1000.0;
            }

            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(powerFailureVolt)) { return; }

                powerFailureVolt = value;
                OnPropertyChanged(nameof(PowerFailureVolt));
            }
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged for the given name. When no handler is attached, the
        /// null-conditional call does nothing, so setters can call it unconditionally.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
