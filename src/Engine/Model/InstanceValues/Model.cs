/*
 * Holds one set of instantaneous meter readings and their scalers as bindable properties that
 * raise PropertyChanged. Each reading is stored as a raw object and read back as a string. The
 * value getters try to parse that text as a double and round it to three decimals, while the
 * scaler getters return the text as is. Setters ignore null and skip the assignment only when the
 * stored object is a string with the same text; otherwise they store the object and notify with
 * the property's own name. VoltageScaler alone takes a GXStructure and keeps its first element.
 */
using Gurux.DLMS;
using Gurux.DLMS.Objects;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.InstanceValues
{
    /// <summary>
    /// Every property is virtual and every backing field is protected, so a derived class can
    /// change the conversion or read the raw stored objects.
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        #region Атрибуты

        /// <summary>
        /// Raw reading values exactly as assigned, kept untyped; the matching properties turn them
        /// into strings only when read.
        /// </summary>
        protected object voltage;
        protected object currentA;
        protected object currentN;
        protected object activePower;
        protected object reactivePower;
        protected object apparentPower;
        protected object powerFactor;
        protected object frequency;
        protected object differentialCurrent;
        protected object unbalanceCurrents;
        protected object tangentLoad;

        #endregion

        #region Параметры

        /// <summary>
        /// Raw scaler values: voltageScaler holds the first element of a structure, and the others
        /// hold whatever object was assigned.
        /// </summary>
        protected object voltageScaler;
        protected object currentAScaler;
        protected object currentNScaler;
        protected object activePowerScaler;
        protected object reactivePowerScaler;
        protected object apparentPowerScaler;
        protected object powerFactorScaler;
        protected object frequencyScaler;
        protected object differentialCurrentScaler;
        protected object unbalanceCurrentsScaler;
        protected object tangentLoadScaler;

        #endregion

        public virtual object Voltage
        {
            get
            {
                string data = voltage == null ? string.Empty : voltage.ToString();
                // -1 marks a failed parse: if the conversion throws, result keeps this value and
                // the raw text is returned instead.
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                // Because -1 also serves as the failure marker, a reading that parses and rounds
                // to exactly -1, such as "-1.0004", comes back as its original unrounded text.
                if (result != -1) data = result.ToString();

                // The getter always returns a string, even though the property type is object.
                return data;
            }
            set
            {
                if (value == null) return;
                // string.Equals(object) is true only when the stored field is itself a string with
                // the same text; if a number or another object is stored, this check never
                // matches, so every assignment replaces it and raises PropertyChanged.
                if (value.ToString().Equals(voltage)) return;
                voltage = value;
                // CallerMemberName fills in "Voltage" as the property name.
                OnPropertyChanged();
            }
        }
        public virtual object VoltageScaler
        {
            // Returns the stored scaler's text without parsing or rounding, or an empty string
            // when no scaler is set.
            get { return voltageScaler == null ? string.Empty : voltageScaler.ToString(); }
            set
            {
                if (value == null) return;
                // Only a GXStructure is accepted; any other non-null value is ignored and the
                // previous scaler stays in place.
                if (value is GXStructure structure)
                {
                    // Keeps only the structure's first element and notifies on each such
                    // assignment, since no equality check is made here.
                    voltageScaler = structure[0];
                    OnPropertyChanged();
                }
            }
        }
        public virtual object CurrentA
        {
            get
            {
                string data = currentA == null ? string.Empty : currentA.ToString();
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                if (result != -1) data = result.ToString();

                return data;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(currentA)) return;
                currentA = value;
                OnPropertyChanged();
            }
        }
        public virtual object CurrentAScaler
        {
            get { return currentAScaler == null ? string.Empty : currentAScaler.ToString(); }
            // Unlike VoltageScaler, the other scaler setters store the assigned object itself and
            // use the same string-equality skip as the value setters.
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(currentAScaler)) return;
                currentAScaler = value;
                OnPropertyChanged();
            }
        }
        public virtual object CurrentN
        {
            get
            {
                string data = currentN == null ? string.Empty : currentN.ToString();
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                if (result != -1) data = result.ToString();

                return data;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(currentN)) return;
                currentN = value;
                OnPropertyChanged();
            }
        }
        public virtual object CurrentNScaler
        {
            get { return currentNScaler == null ? string.Empty : currentNScaler.ToString(); }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(currentNScaler)) return;
                currentNScaler = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// The scaler is not applied here: ActivePower and ActivePowerScaler are stored and read
        /// independently of each other.
        /// </summary>
        public virtual object ActivePower
        {
            get
            {
                string data = activePower == null ? string.Empty : activePower.ToString();
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                if (result != -1) data = result.ToString();

                return data;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activePower)) return;
                activePower = value;
                OnPropertyChanged();
            }
        }
        public virtual object ActivePowerScaler
        {
            get { return activePowerScaler == null ? string.Empty : activePowerScaler.ToString(); }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(activePowerScaler)) return;
                activePowerScaler = value;
                OnPropertyChanged();
            }
        }
        public virtual object ReactivePower
        {
            get
            {
                string data = reactivePower == null ? string.Empty : reactivePower.ToString();
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                if (result != -1) data = result.ToString();

                return data;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactivePower)) return;
                reactivePower = value;
                OnPropertyChanged();
            }
        }
        public virtual object ReactivePowerScaler
        {
            get { return reactivePowerScaler == null ? string.Empty : reactivePowerScaler.ToString(); }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(reactivePowerScaler)) return;
                reactivePowerScaler = value;
                OnPropertyChanged();
            }
        }
        public virtual object ApparentPower
        {
            get
            {
                string data = apparentPower == null ? string.Empty : apparentPower.ToString();
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                if (result != -1) data = result.ToString();

                return data;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(apparentPower)) return;
                apparentPower = value;
                OnPropertyChanged();
            }
        }
        public virtual object ApparentPowerScaler
        {
            get { return apparentPowerScaler == null ? string.Empty : apparentPowerScaler.ToString(); }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(apparentPowerScaler)) return;
                apparentPowerScaler = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// A stored 0.98765 reads back as "0.988"; the value is not limited to any range.
        /// </summary>
        public virtual object PowerFactor
        {
            get
            {
                string data = powerFactor == null ? string.Empty : powerFactor.ToString();
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                if (result != -1) data = result.ToString();

                return data;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(powerFactor)) return;
                powerFactor = value;
                OnPropertyChanged();
            }
        }
        public virtual object PowerFactorScaler
        {
            get { return powerFactorScaler == null ? string.Empty : powerFactorScaler.ToString(); }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(powerFactorScaler)) return;
                powerFactorScaler = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// A stored 49.9996 rounds to 50 and reads back as "50", because double.ToString drops
        /// trailing zeros.
        /// </summary>
        public virtual object Frequency
        {
            get
            {
                string data = frequency == null ? string.Empty : frequency.ToString();
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                if (result != -1) data = result.ToString();

                return data;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(frequency)) return;
                frequency = value;
                OnPropertyChanged();
            }
        }
        public virtual object FrequencyScaler
        {
            get { return frequencyScaler == null ? string.Empty : frequencyScaler.ToString(); }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(frequencyScaler)) return;
                frequencyScaler = value;
                OnPropertyChanged();
            }
        }
        public virtual object DifferentialCurrent
        {
            get
            {
                string data = differentialCurrent == null ? string.Empty : differentialCurrent.ToString();
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                if (result != -1) data = result.ToString();

                return data;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(differentialCurrent)) return;
                differentialCurrent = value;
                OnPropertyChanged();
            }
        }
        public virtual object DifferentialCurrentScaler
        {
            get { return differentialCurrentScaler == null ? string.Empty : differentialCurrentScaler.ToString(); }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(differentialCurrentScaler)) return;
                differentialCurrentScaler = value;
                OnPropertyChanged();
            }
        }
        public virtual object UnbalanceCurrents
        {
            get
            {
                string data = unbalanceCurrents == null ? string.Empty : unbalanceCurrents.ToString();
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                if (result != -1) data = result.ToString();

                return data;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(unbalanceCurrents)) return;
                unbalanceCurrents = value;
                OnPropertyChanged();
            }
        }
        public virtual object UnbalanceCurrentsScaler
        {
            get { return unbalanceCurrentsScaler == null ? string.Empty : unbalanceCurrentsScaler.ToString(); }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(unbalanceCurrentsScaler)) return;
                unbalanceCurrentsScaler = value;
                OnPropertyChanged();
            }
        }
        public virtual object TangentLoad
        {
            get
            {
                string data = tangentLoad == null ? string.Empty : tangentLoad.ToString();
                double result = -1;
                try
                {
                    result = Math.Round(Convert.ToDouble(data), 3);
                }
                catch { }
                if (result != -1) data = result.ToString();

                return data;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(tangentLoad)) return;
                tangentLoad = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Like the other scaler pairs, this one has no link to TangentLoad inside this class.
        /// </summary>
        public virtual object TangentLoadScaler
        {
            get { return tangentLoadScaler == null ? string.Empty : tangentLoadScaler.ToString(); }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(tangentLoadScaler)) return;
                tangentLoadScaler = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raised once per stored change, carrying the name of the property that changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Setters call this with no argument so that the compiler supplies the caller's name; the
        /// ?. call skips raising the event when no handler is attached.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
