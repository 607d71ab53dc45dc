/*
 * Holds three network quality log values as untyped objects and reports changes through
 * INotifyPropertyChanged. Entries and EntriesInUse return the text of the stored value, and
 * NetworkQualityLogData returns the stored object itself. Each setter ignores null and reports a
 * change through OnPropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.NetworkQualityLog
{
    public class Model : INotifyPropertyChanged
    {
        #region Fields (3)


        /// <summary>
        /// These fields are public, so code can assign them directly; such writes skip the setters
        /// and raise no PropertyChanged.
        /// </summary>
        public object _entries;
        public object _entriesInUse;
        protected object _networkQualityLogData;

        #endregion Fields

        #region Properties (3)


        public virtual object Entries
        {
            get
            {
                // Returns text, so a stored int 12 reads back as "12"; an unset field gives an
                // empty string rather than null.
                if (_entries != null)
                {
                    return _entries.ToString();
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                // string.Equals(object) matches only when the stored field is already a string
                // with the same text, so a stored int 5 set again to 5 does not match and is
                // stored and notified again; EntriesInUse behaves the same way.
                if (value.ToString().Equals(_entries))
                    return;

                _entries = value;

                OnPropertyChanged(nameof(Entries));
            }
        }

        public virtual object EntriesInUse
        {
            get
            {
                if (_entriesInUse != null)
                {
                    return _entriesInUse.ToString();
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(_entriesInUse))
                    return;

                _entriesInUse = value;

                OnPropertyChanged(nameof(EntriesInUse));
            }
        }

        public virtual object NetworkQualityLogData
        {
            get
            {
                if (_networkQualityLogData != null)
                {
                    return _networkQualityLogData;
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                // OnPropertyChanged sits outside this reference check, so setting the same object
                // again still raises the event.
                if (_networkQualityLogData != value)
                {
                    _networkQualityLogData = value;
                }

                OnPropertyChanged(nameof(NetworkQualityLogData));
            }
        }

        #endregion Properties

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
