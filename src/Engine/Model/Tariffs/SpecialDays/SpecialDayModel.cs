/*
 * Holds bindable tariff data. SpecialDay is one row of a special-days table, and Model carries the
 * table and the active day profile as untyped objects. SpecialDay's Date, DayId and Index setters
 * store the value, raise PropertyChanged, then raise ChangeSpecialDay with the row itself. Model's
 * setters drop null and raise PropertyChanged after storing.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace BrareLix.Engine.Model.Tariffs.SpecialDays
{
    public class SpecialDay :INotifyPropertyChanged
    {
        /// <summary>
        /// Raised after every set of Date, DayId or Index, even when the value is unchanged, and
        /// passes the changed row.
        /// </summary>
        public event Action<SpecialDay>  ChangeSpecialDay ;


        private DateTime date;
        public DateTime Date
        {
            get { return date; }
            set
            {
                date = value;
                OnPropertyChanged("Date");
                ChangeSpecialDay?.Invoke(this);
            }
        }

        private int dayId;
        public int DayId 
        {
            get { return dayId; }
            set
            {
                dayId = value;
                OnPropertyChanged("DayId");
                ChangeSpecialDay?.Invoke(this);
            }
        }

        /// <summary>
        /// The fields the read date leaves unspecified: a date without a year repeats every year.
        /// A field, so the page's grid makes no column of it.
        /// </summary>
        public Gurux.DLMS.Enums.DateTimeSkips Skip;

        /// <summary>
        /// Holds no list of its own and returns whatever GuiModel.Days gives.
        /// </summary>
        public  ObservableCollection<int> Days { get { return GuiModel.Days; } }

        private int index;
        public int Index
        {
            get { return index; }
            set
            {
                index = value;
                OnPropertyChanged("Index");
                ChangeSpecialDay?.Invoke(this);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    public class Model : INotifyPropertyChanged
    {
        protected object specialDaysTable;
        protected object activeDayProfile;

        public virtual object SpecialDaysTable
        {
            get { return specialDaysTable; }
            set
            {
                // Null is ignored, so this setter cannot clear the table.
                if (value == null) return;
                //Значение не изменилось
                if (value.ToString().Equals(specialDaysTable)) return;

                // The early return fires only when the stored object is a string matching
                // value.ToString(). For example, a stored "1" skips a new int 1, but a stored
                // non-string never matches.
                specialDaysTable = value;
                OnPropertyChanged("SpecialDaysTable");
            }
        }

        public virtual object ActiveDayProfile
        {
            // Returns the stored profile as text, or an empty string before any set.
            // SpecialDaysTable instead returns the raw object.
            get { return activeDayProfile != null ? activeDayProfile.ToString() : string.Empty; }
            set
            {
                if (value == null) return;
                //Значение не изменилось
                if (value.ToString().Equals(activeDayProfile)) return;

                activeDayProfile = value;
                OnPropertyChanged("ActiveDayProfile");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
