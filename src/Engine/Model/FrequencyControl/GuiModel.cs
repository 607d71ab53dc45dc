/*
 * Keeps an enable flag and a rounded double copy of the frequency deviation threshold in step with
 * the inherited object-typed threshold. A non-null threshold switches the flag on, passes the
 * value to the base setter and refreshes the double; editing the double writes the inherited
 * _frequencyDeviationThreshold field directly instead.
 */
using System;
using Gurux.DLMS;


namespace BrareLix.Engine.Model.FrequencyControl
{
    /// <summary>
    /// Shows the threshold in hertz as a double; the register scales it by the scaler read before it.
    /// </summary>
    public class GuiModel : Model
    {
        bool _frequencyDeviationIsEnble = true;
        public bool FrequencyDeviationIsEnble
        {
            get => _frequencyDeviationIsEnble;
            set
            {
                _frequencyDeviationIsEnble = value;
                OnPropertyChanged(nameof(FrequencyDeviationIsEnble));
            }

        }
        double _frequencyDeviationThresholdDouble;
        public double FrequencyDeviationThresholdDouble
        {
            get => _frequencyDeviationThresholdDouble;
            set
            {
                _frequencyDeviationThresholdDouble = value;
                // Writing the field skips the override below, so the flag is left alone and no
                // rounding applies; 50.12345 entered here stays 50.12345, while the override would
                // store 50.123.
                _frequencyDeviationThreshold = _frequencyDeviationThresholdDouble;
                OnPropertyChanged(nameof(FrequencyDeviationThresholdDouble));
            }
        }

        public override object FrequencyDeviationThreshold
        {
            get => base.FrequencyDeviationThreshold;
            set
            {
                if (value is not null)
                {
                    FrequencyDeviationIsEnble = true;

                    base.FrequencyDeviationThreshold = value;
                    // The backing field is set directly so the threshold is not recomputed.
                    _frequencyDeviationThresholdDouble = Math.Round(Convert.ToDouble(value), 3);
                    OnPropertyChanged(nameof(FrequencyDeviationThresholdDouble));
                }
                else
                {
                    // Null only clears the flag; the stored threshold and its double copy keep
                    // their previous values.
                    FrequencyDeviationIsEnble = false;
                }
            }
        }

    }
}
