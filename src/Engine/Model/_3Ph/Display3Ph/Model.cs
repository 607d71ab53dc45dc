/*
 * Keeps four display settings as bindable properties that raise PropertyChanged through
 * OnPropertyChanged after each stored change. The three object setters ignore null and return
 * early when the new value's text equals the stored object. Jki stores its value converted to a
 * byte, while PeriodAutoProkrut and DisplayObj store the value as passed.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;

namespace BrareLix.Engine.Model._3Ph.Display3Ph
{
    public class Model : INotifyPropertyChanged
    {
        
        public object _jki;
        
        public object _periodAutoProkrut;
        
        public bool _cleanPush;
        
        public object _displayObj;


        /// <summary>
        /// Unlike the object properties, this setter raises the event on every assignment, even
        /// when the value is unchanged.
        /// </summary>
        public virtual bool CleanPush {
            get { return this._cleanPush; }
            set
            {
                this._cleanPush = value;
                this.OnPropertyChanged("CleanPush");
            }
        }

        public virtual object Jki {
            get { return this._jki; }
            set {
                // A negative value, one above 255, or non-numeric text makes Convert.ToByte throw,
                // so the old value and no event remain.
                if (value == null) return;
                if (value.ToString().Equals(this._jki))
                    return;
                // Converted, so the int the checkboxes compose is held as the meter's byte.
                this._jki = Convert.ToByte(value);
                this.OnPropertyChanged("Jki");
            }
        }

        public virtual object PeriodAutoProkrut {
            get { return this._periodAutoProkrut; }
            set {
                if (value == null) return;
                if (value.ToString().Equals(this._periodAutoProkrut))
                    return;
                this._periodAutoProkrut = value;
                this.OnPropertyChanged("PeriodAutoProkrut");
            }
        }
        
        public virtual object DisplayObj {
            get { return this._displayObj; }
            set {
                if (value == null) return;
                if (value.ToString().Equals(this._displayObj))
                    return;
                this._displayObj = value;
                this.OnPropertyChanged("DisplayObj");
            }
        }
        

        /// <summary>
        /// With no subscribers the invoke does nothing; an empty name tells bindings that all
        /// properties changed.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
