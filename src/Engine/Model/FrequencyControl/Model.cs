/*
 * Holds the frequency deviation threshold and its scaler for a UI form, raising PropertyChanged on
 * each accepted change. The threshold setter stores its input as a double, and the scaler setter
 * keeps the first element of a DLMS structure. Neither getter applies the scaler to the threshold.
 */
using System;
using Gurux.DLMS;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.FrequencyControl
{
    /// <summary>
    /// Frequency control (1.6.3.3)
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        protected object _frequencyDeviationThreshold;//Пороговое значение отклонения от установленной частоты (A_FROWARNING), [Гц] sint16
        protected object _frequencyDeviationThresholdScaler;//sbyte ∙ 10
        public virtual object FrequencyDeviationThreshold
        {
            get { return _frequencyDeviationThreshold; }
            set
            {
                if (value == null) { return; }
                // Once set, the field holds a double, so this string comparison never matches.
                // Every non-null value is therefore converted and announced.
                if (value.ToString().Equals(_frequencyDeviationThreshold)) { return; }
                _frequencyDeviationThreshold = Convert.ToDouble(value);
                OnPropertyChanged($"FrequencyDeviationThreshold");
            }
        }
        public virtual object FrequencyDeviationThresholdScaler
        {
            get { return _frequencyDeviationThresholdScaler; }
            set
            {
                if (value == null) { return; }
                // Input that is not a GXStructure is dropped without an event.
                if (value is GXStructure structure)
                {
                    _frequencyDeviationThresholdScaler = structure[0];
                    OnPropertyChanged($"FrequencyDeviationThresholdScaler");
                }
            }
        }
        /// <summary>
        /// Событие для отлова изменения полей на форме UI
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
