/*
 * Holds two untyped values and raises PropertyChanged through OnPropertyChanged whenever a setter
 * accepts a new one, so bound listeners see updates; both setters ignore null and try to skip
 * unchanged values.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrareLix.Engine.Model.LoadTangentControlmModel
{
    public class Model : INotifyPropertyChanged
    {

        protected object porogTang;
        protected object timePorogTang1;

        public virtual object PorogTang
        {
            get
            {
                return porogTang;
            }
            set
            {
                if (value == null) { return; }
                // The skip only happens when the stored value is a string equal to the new value's
                // text: stored "5" with new 5 skips, but stored int 5 with new 5 still assigns and
                // raises the event.
                if (value.ToString().Equals(porogTang)) { return; }
                porogTang = value;
                OnPropertyChanged("PorogTang");

            }
        }
        public virtual object TimePorogTang1
        {
            get
            {
                return timePorogTang1;
            }
            set
            {
                if (value == null) { return; }
                if (value.ToString().Equals(timePorogTang1)) { return; }
                timePorogTang1 = value;
                OnPropertyChanged("TimePorogTang1");

            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "")
        { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
    }
}
