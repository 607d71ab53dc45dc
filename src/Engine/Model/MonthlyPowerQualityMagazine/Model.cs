/*
 * Holds counters, entry values and a profile for binding, raising PropertyChanged from each setter
 * that accepts a non-null value. Getters never return null: unset fields read back as
 * string.Empty, and Entries and EntriesInUse are turned into text. Two setter styles are mixed
 * here. CountOverEnergy, SumTimeEnergy and Profile raise the event on every non-null assignment,
 * while the entry properties skip values whose text matches a stored string.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.MonthlyPowerQualityMagazine
{
    public class Model : INotifyPropertyChanged
    {

        protected object _countOverEnergy;
        protected object _sumTimeEnergy;
        //entries
        public object _entries;
        //entriesInuser
        public object _entriesInUse;
        protected object _profile;

        public virtual object CountOverEnergy
        {
            get
            {
                if (_countOverEnergy != null)
                    return _countOverEnergy;
                else
                    return string.Empty;
            }
            set
            {
                if (value == null) { return; }
                // The != compares references, and the event below fires even when nothing changed,
                // so assigning the same object twice notifies twice.
                if (_countOverEnergy != value) { _countOverEnergy = value; }
                OnPropertyChanged("CountOverEnergy"); ;
            }
        }
        public virtual object SumTimeEnergy
        {
            get
            {
                if (_sumTimeEnergy != null)
                    return _sumTimeEnergy;
                else
                    return string.Empty;
            }
            set
            {
                if (value == null) { return; }
                if (_sumTimeEnergy != value) { _sumTimeEnergy = value; }
                OnPropertyChanged("SumTimeEnergy"); ;
            }
        }
        public virtual object Entries
        {
            get
            {
                if (_entries != null)
                    return _entries.ToString();
                else
                    return string.Empty;
            }
            set
            {
                if (value == null) { return; }
                // This only skips when _entries holds a string equal to the new text; a stored
                // number is replaced by an equal one and notifies again.
                if (value.ToString().Equals(_entries)) { return; }
                _entries = value;
                OnPropertyChanged("Entries");

            }
        }

        public virtual object EntriesInUse
        {
            get
            {
                if (_entriesInUse != null)
                    return _entriesInUse.ToString();
                else
                    return string.Empty;
            }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(_entriesInUse)) { return; }
                _entriesInUse = value;
                OnPropertyChanged("EntriesInUse");

            }
        }

        public virtual object Profile
        {
            get
            {
                if (_profile != null)
                    return _profile;
                else
                    return string.Empty;
            }
            set
            {
                if (value == null) { return; }
                if (_profile != value) { _profile = value; }
                OnPropertyChanged("Profile"); ;
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
    }
}
