/*
 * Holds five settings as untyped objects and raises PropertyChanged when a setter stores a new
 * value, so a bound view can refresh. Every setter discards null, so no property can be set back
 * to null through its setter. Entries and EntriesInUse read back as text, empty when unset, while
 * Period, Profile and RecordingInterval return the stored object as it is.
 */
using System;
using System.ComponentModel;

namespace BrareLix.Engine.Model._3Ph.CurrentValuesProfile3ph
{
    public class Model : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as a boxed integer zero, so Period reads 0 before anything is set; profile and
        /// recordingInterval start as null.
        /// </summary>
        protected object period = 0;
        protected object profile;
        protected object recordingInterval;
        public virtual object Period
        {
            get
            {
                return period;
            }
            set
            {
                if(value == null)
                {
                    return;
                }
                // The incoming value's text is compared with the stored object; on a mismatch the
                // raw value, not its text, is stored and the event is raised.
                if (value.ToString().Equals(period))
                {
                    return;
                }
                period = value;
                OnPropertyChanged("Period");
            }
        }
        /// <summary>
        /// Public, so assigning this field directly skips the setter and raises no change event.
        /// </summary>
        public object entries;
        public virtual object Entries
        {
            get
            {
                // Converted to text on every read; an unset value reads as an empty string rather
                // than null.
                if(entries != null)
                {
                    return entries.ToString();
                }
                return string.Empty;
            }
            set
            {
                if(value == null)
                {
                    return;
                }
                if (value.ToString().Equals(entries))
                {
                    return;
                }
                entries = value;
                OnPropertyChanged("Entries");
            }
        }
        /// <summary>
        /// Like entries, writing this public field directly bypasses the setter's null check and
        /// notification.
        /// </summary>
        public object entriesInUse;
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
                {
                    return;
                }
                entriesInUse = value;
                OnPropertyChanged("EntriesInUse");
            }
        }
        public virtual object Profile
        {
            get
            {
                return profile;
            }
            set
            {
                if(value == null)
                {
                    return;
                }
                if (value.ToString().Equals(profile))
                {
                    return;
                }
                profile = value;
                OnPropertyChanged("Profile");
            }
        }
        public virtual object RecordingInterval
        {
            get
            {
                return recordingInterval;
            }
            set
            {
                if(value == null)
                {
                    return;
                }
                if (value.ToString().Equals(recordingInterval))
                {
                    return;
                }
                recordingInterval = value;
                OnPropertyChanged("RecordingInterval");
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// Callers pass the property name explicitly; without an argument CallerMemberName supplies
        /// the calling member's name. With no subscribers the null-conditional call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
