/*
 * Stores two LED values for binding and raises PropertyChanged when a setter stores a new value.
 * Reading an unset LED returns an empty string rather than null.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model._3Ph.PulseOutput
{
    public class Model : INotifyPropertyChanged
    {
        object rightLED;
        /// <summary>
        /// leftLED is public, so code that writes it directly bypasses the setter and raises no
        /// notification.
        /// </summary>
        public object leftLED;
        public virtual object RightLED
        {
            get
            {
                if (rightLED != null)
                    return rightLED;
                else
                    return string.Empty;
            }
            set
            {
                if (value == null) return;
                // Null is ignored, so once set, an LED can't be cleared back to its empty-string
                // reading through this setter.
                if (value.ToString().Equals(rightLED)) return;
                rightLED = value;
                OnPropertyChanged(nameof(RightLED));
            }
        }
        public virtual object LeftLED {
            get
            {
                if (leftLED != null)
                    return leftLED;
                else
                    return string.Empty;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(leftLED)) return;
                leftLED = value;
                OnPropertyChanged(nameof(LeftLED));
            }
        }
        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Public and without CallerMemberName, so outside callers can raise the event under any
        /// name. With no argument, the name is an empty string, which by convention means every
        /// property changed.
        /// </summary>
        public virtual void OnPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
