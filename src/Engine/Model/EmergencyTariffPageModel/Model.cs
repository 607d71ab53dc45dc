/*
 * Holds the emergency tariff number for a UI form and raises PropertyChanged when the setter
 * stores a new value, so bound controls refresh.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.EmergencyTariffPageModel
{
    /// <summary>
    /// EmergencyTariff
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        protected object emergencyTariffNumber;//Номер аварийного тарифа (enum, 1-2)
        public virtual object EmergencyTariffNumber
        {
            // Reads return text, or empty text before any value is set.
            get { if (emergencyTariffNumber != null) { return emergencyTariffNumber.ToString(); } else { return string.Empty; } }
            set
            {
                if (value == null) { return; }
                // Only a stored string with the same text counts as unchanged; a stored number
                // never equals the string, so assigning it again raises the event again.
                if (value.ToString().Equals(emergencyTariffNumber)) { return; }
                emergencyTariffNumber = value;
                OnPropertyChanged($"EmergencyTariffNumber");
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
