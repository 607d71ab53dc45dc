/*
 * Holds the settings and contents of a values profile as untyped objects: capture period, entries,
 * entries in use, the profile data and the recording interval. Each setter raises PropertyChanged
 * when it accepts a value. Period, Profile and RecordingInterval return the stored object itself.
 * Entries and EntriesInUse return its text, or an empty string when nothing is stored. Every
 * setter ignores null and skips the event only when the new value's text equals a stored string.
 */
using System;
using System.ComponentModel;

namespace BrareLix.Engine.Model.CurrentValues.CurrentValuesProfile
{
    public class Model: INotifyPropertyChanged
    {
        #region OBIS PROFILE Capture Period 0.0.1.8.0.255

        /// <summary>
        /// Capture Period
        /// </summary>
        protected object period = 0;
        /// <summary>
        /// The field starts as the boxed integer 0, not a string, so the first assignment of any
        /// value, even 0, passes the equality check and raises the event.
        /// </summary>
        public virtual object Period 
        {             
            get
            {
                return this.period;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(this.period)) return;

                this.period = value;
                OnPropertyChanged("Period");
            }
        }
        #endregion

        #region OBIS PROFILE Entries 1.0.99.1.0.255

        /// <summary>
        /// Entries
        /// </summary>
        public object entries;
        /// <summary>
        /// The backing field entries is public, so code that writes it directly changes the value
        /// without raising PropertyChanged.
        /// </summary>
        public virtual object Entries
        {
            get
            {
                if (this.entries != null)
                {
                    return this.entries.ToString();
                }

                return String.Empty;
            }
            set
            {
                if (value == null) return;
                // The new text is compared against the stored object, so the event is skipped only
                // when a string with the same text is already stored.
                if (value.ToString().Equals(this.entries)) return;

                this.entries = value;
                OnPropertyChanged("Entries");
            }
        }
        #endregion

        #region OBIS EntriesInUse 0.0.96.2.19.255

        /// <summary>
        /// EntriesInUse
        /// </summary>
        public object entriesInUse;
        /// <summary>
        /// Returns text, so a caller that needs a count must parse it. Before any assignment it
        /// yields an empty string rather than null, and writing the public entriesInUse field
        /// directly raises no event.
        /// </summary>
        public virtual object EntriesInUse
        {
            get
            {
                if (this.entriesInUse != null)
                {
                    return this.entriesInUse.ToString();
                }

                return String.Empty;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(this.entriesInUse)) return;

                this.entriesInUse = value;
                OnPropertyChanged("EntriesInUse");
            }
        }
        #endregion

        #region OBIS ProfileGeneric 1.0.99.1.0.255

        /// <summary>
        /// Profile
        /// </summary>
        protected object profile = null;
        /// <summary>
        /// Returns the raw object and can return null until a non-null value has been assigned,
        /// because profile starts as null and null assignments are ignored.
        /// </summary>
        public virtual object Profile
        {
            get
            {
                return this.profile;
            }
            set
            {
                if (value == null) return;
                // A profile object whose ToString text differs from every stored string never
                // matches, so each assignment replaces the object and notifies subscribers.
                if (value.ToString().Equals(this.profile)) return;

                this.profile = value;
                OnPropertyChanged("Profile");
            }
        }
        #endregion

        #region OBIS PROFILE Profile Recording Interval (интервал записи профиля) 0.0.15.0.12.255

        /// <summary>
        /// Stays null until set, so RecordingInterval returns null, not an empty string, unlike
        /// Entries.
        /// </summary>
        protected object recordingInterval = null;
        public virtual object RecordingInterval 
        {             
            get
            {
                return this.recordingInterval;
            }
            set
            {
                if (value == null) return;
                if (value.ToString().Equals(this.recordingInterval)) return;

                this.recordingInterval = value;
                OnPropertyChanged("RecordingInterval");
            }
        }
        #endregion

        public event PropertyChangedEventHandler? PropertyChanged;
        /// <summary>
        /// The event is raised after the field is updated, so handlers see the new value. With no
        /// subscribers nothing happens.
        /// </summary>
        protected virtual void OnPropertyChanged(String propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
