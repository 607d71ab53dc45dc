/*
 * Holds a one-hour profile as untyped objects: an interval, a jagged array in Data, and two entry
 * values. PropertyChanged is raised through OnPropertyChanged when Interval, Entries or
 * EntriesInUse take a new value. Data is stored without any notification.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.OneHourProfileModel
{
    public class Model : INotifyPropertyChanged
    {
        #region Fields (4)

        /// <summary>
        /// These fields are public, so writing them directly bypasses the null checks and the
        /// notification.
        /// </summary>
        public object data;
        public object entries;
        public object entriesInUse;
        public object interval;

        #endregion Fields

        #region Properties (4)

        public virtual object Interval
        {
            get
            {
                // Returns the raw field, which is null until a non-null value is set, whereas
                // Entries and EntriesInUse return an empty string when unset.
                return interval;
            }

            set
            {

                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(interval))
                    return;

                interval = value;

                OnPropertyChanged(nameof(Interval));
            }
        }

        public virtual object Data
        {
            get
            {
                return data;
            }

            set
            {
                // The cast only checks the type. A value that is not an object[][], or a covariant
                // array such as string[][], throws InvalidCastException before data is assigned.
                // Null passes the cast and is stored.
                object[][] _ = (object[][]) value;
                data = value;
            }
        }

        public virtual object Entries
        {
            get
            {
                if (entries != null)
                {
                    return entries.ToString();
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(entries))
                    return;

                entries = value;

                OnPropertyChanged(nameof(Entries));
            }
        }

        public virtual object EntriesInUse
        {
            get
            {
                if (entriesInUse != null)
                {
                    return entriesInUse.ToString();
                }

                return string.Empty;
            }

            set
            {
                if (value == null)
                {
                    return;
                }

                if (value.ToString().Equals(entriesInUse))
                    return;

                entriesInUse = value;

                OnPropertyChanged(nameof(EntriesInUse));
            }
        }
        #endregion Properties

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // With no subscribers the null-conditional invoke does nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
