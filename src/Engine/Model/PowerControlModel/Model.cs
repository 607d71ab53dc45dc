using System;
using System.ComponentModel;

namespace BrareLix.Engine.Model.PowerControlModel
{
    /// <summary>
    /// Holds the power limits for binding: the overload threshold, the peak-hour threshold (both in
    /// watts, as the meter keeps them) and the two peak-hour windows (structures of start and end
    /// hour). Values arrive as untyped objects, and every setter ignores null.
    /// </summary>
    public class Model : INotifyPropertyChanged
    {
        #region Fields
        protected Object powerControlObj;
        protected Object powerControlHours;
        protected Object oneHour;
        protected Object twoHour;
        #endregion

        #region Properties
        public virtual Object PowerControlObj
        {
            get
            {
                return powerControlObj;
            }

            set
            {
                if (value == null) { return; }
                powerControlObj = value;
                OnPropertyChanged(nameof(PowerControlObj));
            }
        }

        public virtual Object PowerControlHours
        {
            get
            {
                return powerControlHours;
            }

            set
            {
                if (value == null) { return; }
                powerControlHours = value;
                OnPropertyChanged(nameof(PowerControlHours));
            }
        }

        public virtual Object OneHour
        {
            get
            {
                return oneHour;
            }

            set
            {
                if (value == null) { return; }
                oneHour = value;
                OnPropertyChanged(nameof(OneHour));
            }
        }

        public virtual Object TwoHour
        {
            get
            {
                return twoHour;
            }

            set
            {
                if (value == null) { return; }
                twoHour = value;
                OnPropertyChanged(nameof(TwoHour));
            }
        }
        #endregion

        #region Events
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
