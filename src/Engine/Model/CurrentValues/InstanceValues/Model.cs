/*
 * Holds a set of measured values (voltage, phase and neutral currents, active, reactive and
 * apparent power, power factor, frequency, differential current, current unbalance and load
 * tangent), each paired with a scaler property, and raises PropertyChanged when a setter accepts a
 * new value. Values are stored as the objects they arrive as. The reading getters turn them into
 * text, try to parse a number and round it to three decimals. The scaler getters return plain
 * text. Setters ignore null, and VoltageScaler alone unpacks its value from a Gurux DLMS
 * structure.
 */
using System;
using System.ComponentModel;

namespace BrareLix.Engine.Model.CurrentValues.InstanceValues
{
    public class Model: INotifyPropertyChanged
    {
        #region OBIS IMSTANT VALUES

        #region OBIS 1.0.32.7.0.255

        #region PRIVATE FIELD
        /// <summary>
        /// Stays null until the first non-null assignment, so Voltage reads as an empty string
        /// before then.
        /// </summary>
        protected object voltage = null;
        #endregion

        #region PUBLIC PROPERTIES
        public virtual object Voltage 
        { 
            get
            {
                String v = this.voltage == null ? String.Empty : this.voltage.ToString();              

                // -1 marks "not parsed", so a reading whose rounded value is exactly -1, such as
                // "-1.0004", is returned as its original text instead of "-1".
                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(v);
                    // Math.Round with a digit count rounds halves to even: "230.12345" gives
                    // 230.123, and 2.0625 gives 2.062 rather than 2.063.
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                // Reached whether parsing worked or not. On failure v still holds the unparsed
                // text, so a value such as "n/a" comes back unchanged.
                if (numberOfV != -1)
                {
                    v = numberOfV.ToString();
                }
                // Only the returned text is rounded. The stored object keeps its full precision,
                // while anyone who reads Voltage and passes it on passes the rounded string.
                return v; 
            }

            set
            {
                if (value == null) return;

                // The stored value is whatever object the caller passed. When that is not a
                // string, String.Equals(object) returns false, and the event fires even for an
                // unchanged reading.
                if (value.ToString().Equals(this.voltage)) return;

                this.voltage = value;
                // The event is raised after the field is written, so a handler that reads Voltage
                // gets the new rounded text.
                OnPropertyChanged("Voltage");
            }
        }        
        #endregion
        protected object voltageScaler = null;
        /// <summary>
        /// Returns the stored element's text, or an empty string before any structure has been
        /// received.
        /// </summary>
        public virtual object VoltageScaler
        {
            get
            {
                if (this.voltageScaler == null)
                {
                    return String.Empty;
                }

                return this.voltageScaler.ToString();
            }
            set
            {
                if (value == null) return;

                // Any value that is not a GXStructure, including a plain number, is ignored and
                // raises no event.
                if (value is Gurux.DLMS.GXStructure)
                {
                    // Only the first element of the structure is kept; its other elements are
                    // dropped.
                    object scaler = (value as Gurux.DLMS.GXStructure)[0];                    

                    // There is no equality check here, so every accepted structure raises
                    // VoltageScaler changed, even when its first element is the same as before.
                    this.voltageScaler = scaler;
                    OnPropertyChanged("VoltageScaler");
                }
            }
        }

        #endregion
        #region OBIS 1.0.31.7.0.255

        #region PRIVATE FIELD
        protected object currentA = null;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Uses the same parse-and-round display as Voltage; for example, a stored 5.1236 reads as
        /// 5.124.
        /// </summary>
        public virtual object CurrentA
        {
            get
            {
                String c = this.currentA == null ? String.Empty : this.currentA.ToString();

                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(c);
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                if (numberOfV != -1)
                {
                    c = numberOfV.ToString();
                }
                return c;
            }

            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.currentA)) return;

                this.currentA = value;
                OnPropertyChanged("CurrentA");
            }
        }       
        #endregion
        protected object currentAScaler = null;
        /// <summary>
        /// Unlike VoltageScaler, this setter keeps the object exactly as given. A structure passed
        /// here is stored whole, and the getter returns that object's text rather than its first
        /// element.
        /// </summary>
        public virtual object CurrentAScaler
        {
            get
            {
                if (this.currentAScaler == null)
                {
                    return String.Empty;
                }

                return this.currentAScaler.ToString();
            }
            set
            {
                if (value == null) return;

                // The new text is compared with the stored object, so the event can be skipped
                // only after a string was stored.
                if (value.ToString().Equals(this.currentAScaler)) return;

                this.currentAScaler = value;
                OnPropertyChanged("CurrentAScaler");
            }
        }
        #endregion
        #region OBIS 1.0.51.7.0.255

        #region PRIVATE FIELD
        protected object currentN = null;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Small readings collapse after rounding; for example, "0.0004" rounds to 0 and is shown
        /// as "0".
        /// </summary>
        public virtual object CurrentN
        {
            get
            {
                String c = this.currentN == null ? String.Empty : this.currentN.ToString();

                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(c);
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                if (numberOfV != -1)
                {
                    c = numberOfV.ToString();
                }
                return c;
            }

            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.currentN)) return;

                this.currentN = value;
                OnPropertyChanged("CurrentN");
            }
        }
        protected object currentNScaler = null;
        /// <summary>
        /// Returns text even for numeric scalers, so a stored -3 reads as "-3", and callers doing
        /// arithmetic must parse it back.
        /// </summary>
        public virtual object CurrentNScaler
        {
            get
            {
                if (this.currentNScaler == null)
                {
                    return String.Empty;
                }

                return this.currentNScaler.ToString();
            }
            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.currentNScaler)) return;

                this.currentNScaler = value;
                OnPropertyChanged("CurrentNScaler");
            }
        }
        #endregion
        #endregion
        #region OBIS 1.0.1.7.0.255

        #region PRIVATE FIELD
        protected object activePower = null;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Negative readings are rounded the same way, so "-12.3456" becomes "-12.346". Only a
        /// result of exactly -1 skips rounding, because of the sentinel check.
        /// </summary>
        public virtual object ActivePower
        {
            get
            {
                String p = this.activePower == null ? String.Empty : this.activePower.ToString();

                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(p);
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                if (numberOfV != -1)
                {
                    p = numberOfV.ToString();
                }
                return p;
            }

            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.activePower)) return;

                this.activePower = value;
                OnPropertyChanged("ActivePower");
            }
        }       
        #endregion
        protected object activePowerScaler = null;
        /// <summary>
        /// Null is ignored, so once a scaler is stored there is no way to clear it through this
        /// property.
        /// </summary>
        public virtual object ActivePowerScaler
        {
            get
            {
                if (this.activePowerScaler == null)
                {
                    return String.Empty;
                }

                return this.activePowerScaler.ToString();
            }
            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.activePowerScaler)) return;

                this.activePowerScaler = value;
                OnPropertyChanged("ActivePowerScaler");
            }
        }
        #endregion
        #region OBIS 1.0.9.7.0.255

        #region PRIVATE FIELD
        protected object reactivePower = null;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Integer text such as "150" parses to 150 and is returned as "150", so whole values gain
        /// no decimal point.
        /// </summary>
        public virtual object ReactivePower
        {
            get
            {
                String q = this.reactivePower == null ? String.Empty : this.reactivePower.ToString();

                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(q);
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                if (numberOfV != -1)
                {
                    q = numberOfV.ToString();
                }
                return q;
            }

            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.reactivePower)) return;

                this.reactivePower = value;
                OnPropertyChanged("ReactivePower");
            }
        }        
        #endregion
        protected object reactivePowerScaler = null;
        public virtual object ReactivePowerScaler
        {
            get
            {
                if (this.reactivePowerScaler == null)
                {
                    return String.Empty;
                }

                return this.reactivePowerScaler.ToString();
            }
            set
            {
                if (value == null) return;

                // A stored non-string scaler never equals the new text, so each reassignment
                // raises ReactivePowerScaler changed again.
                if (value.ToString().Equals(this.reactivePowerScaler)) return;

                this.reactivePowerScaler = value;
                OnPropertyChanged("ReactivePowerScaler");
            }
        }
        #endregion
        #region OBIS 1.0.9.7.0.255

        #region PRIVATE FIELD
        protected object apparentPower = null;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// The parse accepts spaces around a number, so " 12.5 " comes back trimmed as "12.5".
        /// </summary>
        public virtual object ApparentPower
        {
            get
            {
                String w = this.apparentPower == null ? String.Empty : this.apparentPower.ToString();

                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(w);
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                if (numberOfV != -1)
                {
                    w = numberOfV.ToString();
                }
                return w;
            }

            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.apparentPower)) return;

                this.apparentPower = value;
                OnPropertyChanged("ApparentPower");
            }
        }        
        #endregion
        protected object apparentPowerScaler = null;
        public virtual object ApparentPowerScaler
        {
            get
            {
                if (this.apparentPowerScaler == null)
                {
                    return String.Empty;
                }

                return this.apparentPowerScaler.ToString();
            }
            set
            {
                if (value == null) return;

                // Follows the same rule as the other plain scalers: the object is stored
                // unchanged, and the getter returns its text.
                if (value.ToString().Equals(this.apparentPowerScaler)) return;

                this.apparentPowerScaler = value;
                OnPropertyChanged("ApparentPowerScaler");
            }
        }
        #endregion
        #region OBIS 1.0.13.7.0.255

        #region PRIVATE FIELD
        protected object powerFactor = null;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// A reading such as 0.98765 is shown as 0.988; the stored object keeps all its digits.
        /// </summary>
        public virtual object PowerFactor
        {
            get
            {
                String pF = this.powerFactor == null ? String.Empty : this.powerFactor.ToString();

                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(pF);
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                if (numberOfV != -1)
                {
                    pF = numberOfV.ToString();
                }
                return pF;
            }

            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.powerFactor)) return;

                this.powerFactor = value;
                OnPropertyChanged("PowerFactor");
            }
        }        
        #endregion
        protected object powerFactorScaler = null;
        public virtual object PowerFactorScaler
        {
            get
            {
                if (this.powerFactorScaler == null)
                {
                    return String.Empty;
                }

                return this.powerFactorScaler.ToString();
            }
            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.powerFactorScaler)) return;

                this.powerFactorScaler = value;
                OnPropertyChanged("PowerFactorScaler");
            }
        }
        #endregion
        #region OBIS 1.0.14.7.0.255

        #region PRIVATE FIELD
        protected object frequency = null;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Rounding can carry into the integer part and drop all decimals; for example, "49.9996"
        /// rounds to 50 and is shown as "50".
        /// </summary>
        public virtual object Frequency
        {
            get
            {
                String f = this.frequency == null ? String.Empty : this.frequency.ToString();

                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(f);
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                if (numberOfV != -1)
                {
                    f = numberOfV.ToString();
                }
                return f;
            }

            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.frequency)) return;

                this.frequency = value;
                OnPropertyChanged("Frequency");
            }
        }        
        #endregion
        protected object frequencyScaler = null;
        public virtual object FrequencyScaler
        {
            get
            {
                if (this.frequencyScaler == null)
                {
                    return String.Empty;
                }

                return this.frequencyScaler.ToString();
            }
            set
            {
                if (value == null) return;

                // Null is dropped before the comparison, so value.ToString() is always called on a
                // real object here.
                if (value.ToString().Equals(this.frequencyScaler)) return;

                this.frequencyScaler = value;
                OnPropertyChanged("FrequencyScaler");
            }
        }
        #endregion
        #region OBIS 1.0.91.7.0.255

        #region PRIVATE FIELD
        protected object differentialCurrent = null;
        #endregion

        #region PUBLIC PROPERTIES
        public virtual object DifferentialCurrent
        {
            get
            {
                String c = this.differentialCurrent == null ? String.Empty : this.differentialCurrent.ToString();

                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(c);
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                if (numberOfV != -1)
                {
                    c = numberOfV.ToString();
                }
                return c;
            }

            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.differentialCurrent)) return;

                this.differentialCurrent = value;
                OnPropertyChanged("DifferentialCurrent");
            }
        }       
        #endregion
        protected object differentialCurrentScaler = null;
        public virtual object DifferentialCurrentScaler
        {
            get
            {
                if (this.differentialCurrentScaler == null)
                {
                    return String.Empty;
                }

                return this.differentialCurrentScaler.ToString();
            }
            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.differentialCurrentScaler)) return;

                this.differentialCurrentScaler = value;
                OnPropertyChanged("DifferentialCurrentScaler");
            }
        }
        #endregion
        #region OBIS 0.0.47.7.1.255

        #region PRIVATE FIELD
        protected object unbalanceCurrents = null;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// A stored double is first turned into text with ToString and then parsed back. The
        /// current culture is used in both directions, so the number survives the round trip before
        /// rounding.
        /// </summary>
        public virtual object UnbalanceCurrents
        {
            get
            {
                String y = this.unbalanceCurrents == null ? String.Empty : this.unbalanceCurrents.ToString();

                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(y);
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                if (numberOfV != -1)
                {
                    y = numberOfV.ToString();
                }
                return y;
            }

            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.unbalanceCurrents)) return;

                this.unbalanceCurrents = value;
                OnPropertyChanged("UnbalanceCurrents");
            }
        }       
        #endregion
        protected object unbalanceCurrentsScaler = null;
        /// <summary>
        /// Before the first non-null assignment this returns an empty string, never null.
        /// </summary>
        public virtual object UnbalanceCurrentsScaler
        {
            get
            {
                if (this.unbalanceCurrentsScaler == null)
                {
                    return String.Empty;
                }

                return this.unbalanceCurrentsScaler.ToString();
            }
            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.unbalanceCurrentsScaler)) return;

                this.unbalanceCurrentsScaler = value;
                OnPropertyChanged("UnbalanceCurrentsScaler");
            }
        }
        #endregion
        #region OBIS 0.0.13.7.0.255

        #region PRIVATE FIELD
        protected object tangentLoad = null;
        #endregion

        #region PUBLIC PROPERTIES
        /// <summary>
        /// Uses the same -1 sentinel as the other readings, so a tangent that rounds to exactly -1
        /// is returned in its raw text, for example "-1.000" rather than "-1".
        /// </summary>
        public virtual object TangentLoad
        {
            get
            {
                String tg = this.tangentLoad == null ? String.Empty : this.tangentLoad.ToString();

                double numberOfV = -1;
                try
                {
                    numberOfV = Convert.ToDouble(tg);
                    numberOfV = Math.Round(numberOfV, 3);
                }
                catch
                {

                }

                if (numberOfV != -1)
                {
                    tg = numberOfV.ToString();
                }
                return tg;
            }

            set
            {
                if (value == null) return;

                if (value.ToString().Equals(this.tangentLoad)) return;

                this.tangentLoad = value;
                OnPropertyChanged("TangentLoad");
            }
        }        
        #endregion
        protected object tangentLoadScaler = null;
        public virtual object TangentLoadScaler
        {
            get
            {
                if (this.tangentLoadScaler == null)
                {
                    return String.Empty;
                }

                return this.tangentLoadScaler.ToString();
            }
            set
            {
                if (value == null) return;

                // The comparison is against the stored object, so assigning the same string twice
                // raises the event only once.
                if (value.ToString().Equals(this.tangentLoadScaler)) return;

                this.tangentLoadScaler = value;
                OnPropertyChanged("TangentLoadScaler");
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Raised by OnPropertyChanged with the name of the property that changed. Each reading and
        /// scaler notifies on its own, so a handler for Voltage is not told about VoltageScaler.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// With no subscribers the null-conditional call does nothing. Each setter passes its own
        /// name, so the empty default is not used here.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName = "") 
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
