/*
 * Holds serial link settings as loosely typed objects for data binding. Every setter drops null
 * and skips a value whose text equals a stored string. Every getter except Baudrate returns the
 * stored value's text, or an empty string when unset. Baudrate returns the raw object and raises
 * no event.
 */
using System.ComponentModel;

using Gurux.Serial;

namespace BrareLix.Engine.Model.SerialPort;

public class Model : INotifyPropertyChanged
{
    /// <summary>
    /// Backing fields keep whatever object was assigned; properties turn them into text only when
    /// read.
    /// </summary>
    protected object timeout;
    
    protected object windowSizeTx;
    
    protected object windowSizeRx;
    
    protected object maxLenTx;
    
    protected object maxLenRx;
    
    protected object devAddress;
    
    protected object baudrate;

    public virtual object Timeout
    {
        get
        {
            return (timeout != null) ? timeout.ToString() : string.Empty;
        }
        set
        {
            // Null is ignored rather than stored, so once set, a property can't be cleared back to
            // the empty string through its setter.
            if (value == null)
                return;

            // string.Equals(object) is true only when the stored value is a string with the same
            // text. A stored number never matches, so setting it again still stores it and raises
            // the event.
            if (value.ToString().Equals(timeout))
                return;

            timeout = value;

            OnPropertyChanged("Timeout");
        }
    }

    public virtual object WindowSizeTx
    {
        get
        {
            return (windowSizeTx != null) ? windowSizeTx.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(windowSizeTx))
                return;

            windowSizeTx = value;

            OnPropertyChanged("WindowSizeTx");
        }
    }

    public virtual object WindowSizeRx
    {
        get
        {
            return (windowSizeRx != null) ? windowSizeRx.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(windowSizeRx))
                return;

            windowSizeRx = value;

            OnPropertyChanged("WindowSizeRx");
        }
    }

    public virtual object MaxLenTx
    {
        get
        {
            return (maxLenTx != null) ? maxLenTx.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(maxLenTx))
                return;

            maxLenTx = value;

            OnPropertyChanged("MaxLenTx");
        }
    }

    public virtual object MaxLenRx
    {
        get
        {
            return (maxLenRx != null) ? maxLenRx.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(maxLenRx))
                return;

            maxLenRx = value;

            OnPropertyChanged("MaxLenRx");
        }
    }

    public virtual object DeviceAddress
    {
        get
        {
            return (devAddress != null) ? devAddress.ToString() : string.Empty;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(devAddress))
                return;

            devAddress = value;

            OnPropertyChanged("DeviceAddress");
        }
    }

    public virtual object Baudrate
    {
        get
        {
            // Returns the stored object itself rather than its text, so callers get null until a
            // value is set.
            return baudrate;
        }
        set
        {
            if (value == null)
                return;

            if (value.ToString().Equals(baudrate))
                return;

            // Stored without calling OnPropertyChanged, so bound listeners aren't told of the new
            // value.
            baudrate = value;
        }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// With no subscribers the null-conditional call does nothing. The default empty name means, by
    /// the INotifyPropertyChanged convention, that every property may have changed.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
