/*
 * Holds three-phase symmetry readings and thresholds for display and binding, each as a value
 * property paired with a scaler property. Value setters normalise what they receive: the sequence
 * voltages become three-decimal text, the unbalance fixing threshold becomes an unsigned 16-bit
 * number, and the other values are kept as received. Scaler setters keep only the first element of
 * a Gurux DLMS structure. Every getter returns text, an empty string until a value is set, and
 * every accepted change raises PropertyChanged through OnPropertyChanged so bound views refresh.
 * No property reads another, so they can be set in any order.
 */
using Gurux.DLMS;
using System;
using System.ComponentModel;

namespace BrareLix.Engine.Model._3Ph.CheckSemmetry
{
    /// <summary>
    /// Members are virtual and fields protected, so a subclass can replace the conversion of a
    /// single reading while keeping the change notification.
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        #region VolumeParameters

        /// <summary>
        /// Holds the reading as text with three decimals, or null until the first non-null value is
        /// set.
        /// </summary>
        protected object _positiveSequenceVoltage;
        public virtual object PositiveSequenceVoltage
        {
            get
            {
                // Returns text even though the property is typed as object, and an empty string
                // while nothing is stored, so callers never receive null.
                return (_positiveSequenceVoltage != null) ? _positiveSequenceVoltage.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;
                // The early return fires only when the incoming value's text matches the stored
                // three-decimal text exactly. The string "230.500" is skipped. The double 230.5
                // gives "230.5", which differs, so it is reformatted and announced again.
                if (value.ToString().Equals(_positiveSequenceVoltage)) return;
                _positiveSequenceVoltage = Convert.ToDouble(value).ToString("F3");
                OnPropertyChanged(nameof(PositiveSequenceVoltage));
            }
        }

        protected object _positiveSequenceVoltageScaler;
        public virtual object PositiveSequenceVoltageScaler
        {
            get
            {
                return (_positiveSequenceVoltageScaler != null) ? _positiveSequenceVoltageScaler.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;

                // Only a GXStructure is accepted. Any other type is ignored without raising
                // PropertyChanged, and the earlier scaler stays in place.
                if (value is GXStructure structure)
                {
                    // In a DLMS scaler_unit structure, element 0 is the scaler, a power-of-ten
                    // exponent; the unit at element 1 is not kept. An empty structure makes this
                    // index throw.
                    _positiveSequenceVoltageScaler = structure[0];

                    OnPropertyChanged(nameof(PositiveSequenceVoltageScaler));
                }
            }
        }

        protected object _negativeSequenceVoltage;
        public virtual object NegativeSequenceVoltage
        {
            get
            {
                return (_negativeSequenceVoltage != null) ? _negativeSequenceVoltage.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;
                // Same skip rule as the positive sequence value: only an identical three-decimal
                // string counts as unchanged.
                if (value.ToString().Equals(_negativeSequenceVoltage)) return;
                _negativeSequenceVoltage = Convert.ToDouble(value).ToString("F3");
                OnPropertyChanged(nameof(NegativeSequenceVoltage));
            }
        }

        protected object _negativeSequenceVoltageScaler;
        public virtual object NegativeSequenceVoltageScaler
        {
            get
            {
                return (_negativeSequenceVoltageScaler != null) ? _negativeSequenceVoltageScaler.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;

                if (value is GXStructure structure)
                {
                    // Keeps only the scaler, as with the positive sequence scaler, so the unit is
                    // never available from this model.
                    _negativeSequenceVoltageScaler = structure[0];

                    OnPropertyChanged(nameof(NegativeSequenceVoltageScaler));
                }
            }
        }

        protected object _zeroSequenceVoltage;
        public virtual object ZeroSequenceVoltage
        {
            get
            {
                return (_zeroSequenceVoltage != null) ? _zeroSequenceVoltage.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_zeroSequenceVoltage)) return;
                // Stored as three-decimal text like the other two sequence voltages, so all three
                // show with the same precision.
                _zeroSequenceVoltage = Convert.ToDouble(value).ToString("F3");
                OnPropertyChanged(nameof(ZeroSequenceVoltage));
            }
        }

        protected object _zeroSequenceVoltageScaler;
        public virtual object ZeroSequenceVoltageScaler
        {
            get
            {
                return (_zeroSequenceVoltageScaler != null) ? _zeroSequenceVoltageScaler.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;

                if (value is GXStructure structure)
                {
                    _zeroSequenceVoltageScaler = structure[0];

                    OnPropertyChanged(nameof(ZeroSequenceVoltageScaler));
                }
            }
        }

        protected object _negativeVoltageUnbalance;
        public virtual object NegativeVoltageUnbalance
        {
            get
            {
                return (_negativeVoltageUnbalance != null) ? _negativeVoltageUnbalance.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_negativeVoltageUnbalance)) return;
                // Stored exactly as received, with no numeric conversion, so the getter shows
                // whatever ToString of the incoming object gives. The skip check above matches
                // only when the stored object is itself a string with the same text.
                _negativeVoltageUnbalance = value;
                OnPropertyChanged(nameof(NegativeVoltageUnbalance));
            }
        }

        protected object _negativeVoltageUnbalanceScaler;
        public virtual object NegativeVoltageUnbalanceScaler
        {
            get
            {
                return (_negativeVoltageUnbalanceScaler != null) ? _negativeVoltageUnbalanceScaler.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;

                if (value is GXStructure structure)
                {
                    // Same scaler rule: a GXStructure yields element 0, and anything else is
                    // ignored.
                    _negativeVoltageUnbalanceScaler = structure[0];

                    OnPropertyChanged(nameof(NegativeVoltageUnbalanceScaler));
                }
            }
        }

        protected object _zeroSequenceVoltageUnbalance;
        public virtual object ZeroSequenceVoltageUnbalance
        {
            get
            {
                return (_zeroSequenceVoltageUnbalance != null) ? _zeroSequenceVoltageUnbalance.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_zeroSequenceVoltageUnbalance)) return;
                // Kept as received, like the negative voltage unbalance, so its display format
                // depends on the caller's object type.
                _zeroSequenceVoltageUnbalance = value;
                OnPropertyChanged(nameof(ZeroSequenceVoltageUnbalance));
            }
        }

        protected object _zeroSequenceVoltageUnbalanceScaler;
        public virtual object ZeroSequenceVoltageUnbalanceScaler
        {
            get
            {
                return (_zeroSequenceVoltageUnbalanceScaler != null) ? _zeroSequenceVoltageUnbalanceScaler.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;

                if (value is GXStructure structure)
                {
                    _zeroSequenceVoltageUnbalanceScaler = structure[0];

                    OnPropertyChanged(nameof(ZeroSequenceVoltageUnbalanceScaler));
                }
            }
        }

        protected object _thresholdFixingVoltageUnbalance;
        public virtual object ThresholdFixingVoltageUnbalance
        {
            get
            {
                return (_thresholdFixingVoltageUnbalance != null) ? _thresholdFixingVoltageUnbalance.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_thresholdFixingVoltageUnbalance)) return;
                // Convert.ToUInt16 throws OverflowException outside 0 to 65535 and rounds
                // fractional numbers to the nearest integer, with halves going to the even
                // neighbour, so 12.5 becomes 12. Because a ushort is stored, the text comparison
                // above never matches, and each later non-null set raises PropertyChanged again.
                _thresholdFixingVoltageUnbalance = Convert.ToUInt16(value);
                OnPropertyChanged(nameof(ThresholdFixingVoltageUnbalance));
            }
        }

        protected object _thresholdFixingVoltageUnbalanceScaler;
        public virtual object ThresholdFixingVoltageUnbalanceScaler
        {
            get
            {
                return (_thresholdFixingVoltageUnbalanceScaler != null) ? _thresholdFixingVoltageUnbalanceScaler.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;

                if (value is GXStructure structure)
                {
                    // Same scaler rule as the other readings: element 0 of a GXStructure, other
                    // types ignored.
                    _thresholdFixingVoltageUnbalanceScaler = structure[0];

                    OnPropertyChanged(nameof(ThresholdFixingVoltageUnbalanceScaler));
                }
            }
        }

        protected object _negativeSequenceUnbalance;
        public virtual object NegativeSequenceUnbalance
        {
            get
            {
                return (_negativeSequenceUnbalance != null) ? _negativeSequenceUnbalance.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_negativeSequenceUnbalance)) return;
                // Kept as received, with no conversion or rounding, like the voltage unbalance
                // values.
                _negativeSequenceUnbalance = value;
                OnPropertyChanged(nameof(NegativeSequenceUnbalance));
            }
        }

        protected object _negativeSequenceUnbalanceScaler;
        public virtual object NegativeSequenceUnbalanceScaler
        {
            get
            {
                return (_negativeSequenceUnbalanceScaler != null) ? _negativeSequenceUnbalanceScaler.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;

                if (value is GXStructure structure)
                {
                    _negativeSequenceUnbalanceScaler = structure[0];

                    OnPropertyChanged(nameof(NegativeSequenceUnbalanceScaler));
                }
            }
        }

        protected object _frequencyDeviationThreshold;
        public virtual object FrequencyDeviationThreshold
        {
            get
            {
                return (_frequencyDeviationThreshold != null) ? _frequencyDeviationThreshold.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(_frequencyDeviationThreshold)) return;
                // The frequency threshold gets no numeric conversion, so any object type passes
                // through and is shown through its own ToString.
                _frequencyDeviationThreshold = value;
                OnPropertyChanged(nameof(FrequencyDeviationThreshold));
            }
        }

        protected object _frequencyDeviationThresholdScaler;
        public virtual object FrequencyDeviationThresholdScaler
        {
            get
            {
                return (_frequencyDeviationThresholdScaler != null) ? _frequencyDeviationThresholdScaler.ToString() : string.Empty;
            }
            set
            {
                if (value == null) return;

                if (value is GXStructure structure)
                {
                    // Only the scaler of the structure is stored, so applying it to the threshold
                    // is left to the reader of this property.
                    _frequencyDeviationThresholdScaler = structure[0];

                    OnPropertyChanged(nameof(FrequencyDeviationThresholdScaler));
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged

        /// <summary>
        /// Nullable because no handler may be attached. Bound views subscribe here to hear about
        /// each accepted change.
        /// </summary>
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// An empty property name, the default, tells WPF-style listeners that every property
        /// changed. Each setter here passes its own name with nameof, so only that binding
        /// refreshes.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            // The null-conditional call turns a change with no subscribers into a no-op instead of
            // a NullReferenceException.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
