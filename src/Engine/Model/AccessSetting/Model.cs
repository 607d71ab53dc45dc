/*
 * Holds two access values for binding and raises PropertyChanged when a setter stores a new one.
 * Null assignments are ignored. The ReaderAccess setter always stores a byte array.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;

namespace BrareLix.Engine.Model.AccessSetting
{
    public class Model : INotifyPropertyChanged
    {
        protected object configurationAccess;
        protected object readerAccess;

        public virtual object ConfigurationAccess
        {
            get
            {
                return configurationAccess;
            }
            set
            {
                if (value == null) return;
                // String.Equals(object) is true only when the stored object is a string with the
                // same characters. With any other stored type, the setter goes on to store the
                // value and notify.
                if (value.ToString().Equals(configurationAccess)) return;
                configurationAccess = value;
                OnPropertyChanged(nameof(ConfigurationAccess));
            }
        }

        public virtual object ReaderAccess
        {
            get
            {
                return readerAccess;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(readerAccess)) return;
                // A byte array is stored as given. Any other value is stored as the ASCII bytes of
                // its text, so 12 becomes {0x31, 0x32}, and characters outside ASCII become '?'.
                if (value as byte[] is not null)
                {
                    readerAccess = value;
                }
                else
                {
                    readerAccess = Encoding.ASCII.GetBytes(value.ToString());
                }
                OnPropertyChanged(nameof(ReaderAccess));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
