using System.ComponentModel;

namespace BrareLix
{
    /// <summary>
    /// Base of the display rows: raises PropertyChanged for a property that changed.
    /// </summary>
    public abstract class BaseInpc : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged; a row that overrides this reacts to its own changes.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
