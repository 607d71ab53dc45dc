using System;
using Gurux.DLMS;


namespace BrareLix.Engine.Model.FrequencyСontrol
{
    /// <summary>
    /// Shows the threshold in units of 0.1 as a double, while the base property keeps the integer
    /// tenths.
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
                var frequencyDeviationThresholdStr = value.ToString();
                _frequencyDeviationThresholdDouble = Convert.ToDouble(frequencyDeviationThresholdStr);
                // Example: 0.5 becomes 5; Convert rounds to nearest and throws OverflowException
                // outside 0..65535.
                _frequencyDeviationThreshold = Convert.ToUInt16(_frequencyDeviationThresholdDouble * 10);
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
                    // A non-null value from the meter means the threshold exists, so the field is
                    // enabled; null disables it.
                    FrequencyDeviationIsEnble = true;

                    base.FrequencyDeviationThreshold = value;
                    // Example: stored 5 shows as 0.5; the backing field is set directly so the
                    // tenths are not recomputed.
                    _frequencyDeviationThresholdDouble = Convert.ToDouble(value) * 0.1;
                    OnPropertyChanged(nameof(FrequencyDeviationThresholdDouble));
                }
                else
                {
                    FrequencyDeviationIsEnble = false;
                }
            }
        }

    }
}
