/*
 * Holds optical port settings as untyped objects: a timeout, transmit and receive window sizes,
 * maximum lengths, a device address and a baud rate. Every property except Baudrate returns the
 * stored value's text, or an empty string when unset. Each of those setters ignores null and skips
 * a value whose text equals a stored string. Otherwise it stores the value and raises
 * PropertyChanged through OnPropertyChanged. Baudrate returns the raw object, and its setter
 * raises no event.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.OpticalPort
{
    public class Model : INotifyPropertyChanged
    {
        #region Fields (7)

        /// <summary>
        /// These fields are protected, so only this class and its subclasses can bypass the setters
        /// by writing the fields directly.
        /// </summary>
        protected object timeout;
        protected object windowSizeTx;
        protected object windowSizeRx;
        protected object maxLenTx;
        protected object maxLenRx;

        /// <summary>
        /// This is the backing field for DeviceAddress, and the field name differs from the
        /// property name.
        /// </summary>
        protected object devAddress; // DA

        protected object baudrate;

        #endregion Fields

        #region Properties (7)

        public virtual object Timeout
        {
            get
            {
                // A stored int 30 reads back as the string "30", so callers get text rather than
                // the original type.
                if (timeout != null)
                {
                    return timeout.ToString();
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                // The early return only fires when timeout already holds a string. After an int 30
                // is stored, setting 30 again notifies once more, because "30".Equals(30) is
                // false.
                if (value.ToString().Equals(timeout))
                    return;

                timeout = value;

                OnPropertyChanged(nameof(Timeout));
            }
        }

        /// <summary>
        /// WindowSizeTx, WindowSizeRx, MaxLenTx, MaxLenRx and DeviceAddress follow the same getter
        /// and setter pattern as Timeout.
        /// </summary>
        public virtual object WindowSizeTx
        {
            get
            {
                if (windowSizeTx != null)
                {
                    return windowSizeTx.ToString();
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(windowSizeTx))
                    return;

                windowSizeTx = value;

                OnPropertyChanged(nameof(WindowSizeTx));
            }
        }

        public virtual object WindowSizeRx
        {
            get
            {
                if (windowSizeRx != null)
                {
                    return windowSizeRx.ToString();
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(windowSizeRx))
                    return;

                windowSizeRx = value;

                OnPropertyChanged(nameof(WindowSizeRx));
            }
        }

        public virtual object MaxLenTx
        {
            get
            {
                if (maxLenTx != null)
                {
                    return maxLenTx.ToString();
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(maxLenTx))
                    return;

                maxLenTx = value;

                OnPropertyChanged(nameof(MaxLenTx));
            }
        }

        public virtual object MaxLenRx
        {
            get
            {
                if (maxLenRx != null)
                {
                    return maxLenRx.ToString();
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(maxLenRx))
                    return;

                maxLenRx = value;

                OnPropertyChanged(nameof(MaxLenRx));
            }
        }

        public virtual object DeviceAddress
        {
            get
            {
                if (devAddress != null)
                {
                    return devAddress.ToString();
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(devAddress))
                    return;

                devAddress = value;

                OnPropertyChanged(nameof(DeviceAddress));
            }
        }

        public virtual object Baudrate
        {
            get
            {
                // Returns the raw object, which stays null until a non-null value is set.
                return baudrate;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(baudrate))
                    return;

                // No OnPropertyChanged call follows, so listeners are not told when the baud rate
                // changes.
                baudrate = value;
            }
        }

        #endregion Properties
        /// <summary>
        /// The CallerMemberName default supplies the caller's name when no argument is given; the
        /// setters here pass nameof explicitly, and with no subscribers the null-conditional invoke
        /// does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
