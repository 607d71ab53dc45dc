/*
 * Keeps two unbalance-current settings, Porog and PorogTime, as untyped objects and raises
 * PropertyChanged whenever a setter stores a new value, so a bound view can refresh. Both getters
 * return the stored value's text, or an empty string while nothing has been set.
 */
using System;

namespace BrareLix.Engine.Model.CurrentUnbalanceControlModell
{
    internal class Model: System.ComponentModel.INotifyPropertyChanged
    {
        #region OBIS Unbalance Currents Porog 0.0.96.7.21` B.2.36.15  0.0.96.7.21.255

        #region PRIVATE FIELD
        /// <summary>
        /// Stays null until the first non-null assignment, so Porog reads as an empty string before
        /// then.
        /// </summary>
        private object? porog = null;
        #endregion

        #region PUBLIC PROPERTIES
        public virtual object Porog 
        { 
            get
            {
                if (this.porog != null)
                {
                    return this.porog.ToString();
                }

                return String.Empty;
            }
            set
            {
                // Null is ignored, so once a value is stored it cannot be cleared through this
                // property.
                if (value == null) return;

                // String.Equals(object) matches only when the stored object is a string with the
                // same text, so assigning a number over an equal stored number still raises the
                // event.
                if (value.ToString().Equals(this.porog)) return;

                this.porog = value;
                // Raised after the field is written, so handlers that read Porog already see the
                // new text.
                OnPropertyChanged("Porog");
            }
        }       
        #endregion
        #endregion

        #region OBIS Unbalance Currents PorogTime 0.0.96.12.21` B.2.37.6  0.0.96.12.21.255

        #region PRIVATE FIELD
        private object? porogTime = null;
        #endregion

        #region PUBLIC PROPERTIES
        public virtual object PorogTime
        {
            get
            {
                if (this.porogTime != null)
                {
                    return this.porogTime.ToString();
                }

                return String.Empty;
            }
            set
            {
                // Same rules as Porog: null is dropped, and only a stored string with equal text
                // skips the update.
                if (value == null) return;

                if (value.ToString().Equals(this.porogTime)) return;

                this.porogTime = value;
                OnPropertyChanged("PorogTime");
            }
        }
        #endregion
        #endregion

        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// With no subscribers the null-conditional call does nothing; the empty default name would
        /// mean every property changed, but each setter here passes its own name.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
