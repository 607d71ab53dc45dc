using System.ComponentModel;

namespace BrareLix.Engine.Model
{
    /// <summary>
    /// Shared base of the models that hold an action schedule (the billing date models).
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        public object actionSchedule;

        /// <summary>
        /// The schedule's execution times; a change raises PropertyChanged.
        /// </summary>
        public virtual object ActionSchedule
        {
            get => actionSchedule;
            set
            {
                actionSchedule = value;
                OnPropertyChanged(nameof(ActionSchedule));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
