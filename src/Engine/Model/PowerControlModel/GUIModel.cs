/*
 * Binds a power-control view to the base Model's values. Two view doubles are stored as
 * thousandths, and two hour windows are split into start and end bytes. Each setter writes the
 * paired backing value directly and raises notifications, so the two sides do not re-enter each
 * other. Checkbox properties reset or fill the windows.
 */
using GalaSoft.MvvmLight;
using Gurux.DLMS.Objects.Enums;
using Gurux.DLMS;

namespace BrareLix.Engine.Model.PowerControlModel
{
    public class GuiModel : Model
    {
        protected byte _lim1Start, _lim1End, _lim2Start, _lim2End;

        protected double _powerControlObjView, _powerControlHoursView;
        protected bool isCheckedAllDay;
        /// <summary>
        /// Scales the shown value by 1000, so 1.5 is stored as 1500; Convert.ToUInt32 rounds to
        /// nearest and throws OverflowException for negative or too large results.
        /// </summary>
        public double PowerControlHoursView { get => _powerControlHoursView; set { _powerControlHoursView = value; powerControlHours = System.Convert.ToUInt32(value * 1000); OnPropertyChanged("PowerControlHoursView"); } }
        public double PowerControlObjView  { get => _powerControlObjView; set { _powerControlObjView = value; powerControlObj = System.Convert.ToUInt32(value * 1000); OnPropertyChanged("PowerControlObjView"); } }
        public bool IsEnabledActiveIntervals { get => isEnabledActiveIntervals; set { 
                isEnabledActiveIntervals = value;
                // Disabling zeroes all four bounds through their setters, so both stored windows
                // become {0, 0}.
                if(!value)
                {
                    Lim1Start = 0;
                    Lim1End = 0;
                    Lim2Start = 0;
                    Lim2End = 0;
                }
                OnPropertyChanged("IsEnabledActiveIntervals"); } }
        public bool IsActiveIntervalsChecked {
            get => isActiveIntervals; set {
                // Reads the old checked state before storing the new one. Going from true to false
                // disables the intervals and zeroes the windows; going from false to true enables
                // them.
                IsEnabledActiveIntervals = !IsActiveIntervalsChecked;
                isActiveIntervals = value;OnPropertyChanged("IsActiveIntervalsChecked"); }
        }
        /// <summary>
        /// Sets both windows to 0..23 when checked, then stores the value as given.
        /// </summary>
        public bool IsCheckedAllDay { get => isCheckedAllDay; set { if (value) { Lim1Start = 0; Lim1End = 23; Lim2Start = 0; Lim2End = 23; } isCheckedAllDay = value; OnPropertyChanged("IsCheckedAllDay"); } }
        /// <summary>
        /// Reverse of the view setter: a stored 2500 shows as 2.5. The field is written directly,
        /// so the view setter does not run again.
        /// </summary>
        public override object PowerControlObj { get => base.PowerControlObj; set { base.PowerControlObj = value; _powerControlObjView = System.Convert.ToDouble(value) / 1000; OnPropertyChanged("PowerControlObjView"); } }
        public override object PowerControlHours { get => base.PowerControlHours; set { base.PowerControlHours = value; _powerControlHoursView = System.Convert.ToDouble(value) / 1000; OnPropertyChanged("PowerControlHoursView"); } }
        /// <summary>
        /// Null is ignored. Otherwise elements 0 and 1 become the first window's start and end,
        /// each parsed as a byte, so values outside 0..255 throw.
        /// </summary>
        public override object OneHour { get => base.OneHour; set { if (value == null) return; base.OneHour = value; _lim1Start = byte.Parse(((value as GXStructure)[0]).ToString()); _lim1End = byte.Parse(((value as GXStructure)[1]).ToString()); OnPropertyChanged("Lim1Start"); OnPropertyChanged("Lim1End"); } }
        public override object TwoHour { get => base.TwoHour; set { if (value == null) return; base.TwoHour = value; _lim2Start = byte.Parse(((value as GXStructure)[0]).ToString()); _lim2End = byte.Parse(((value as GXStructure)[1]).ToString()); OnPropertyChanged("Lim2Start"); OnPropertyChanged("Lim2End");  } }
        /// <summary>
        /// Rebuilds the pair from the current bounds (start 6 with end 22 gives {6, 22}) and writes
        /// base.OneHour, which skips the override's parsing.
        /// </summary>
        public object Lim1Start { get=> _lim1Start; set { _lim1Start = byte.Parse(value.ToString()); GXStructure structure = new GXStructure() { _lim1Start, _lim1End }; base.OneHour = structure; OnPropertyChanged("Lim1Start"); } }
        public object Lim1End { get => _lim1End; set { _lim1End = byte.Parse(value.ToString()); GXStructure structure = new GXStructure() { _lim1Start, _lim1End }; base.OneHour = structure; OnPropertyChanged("Lim1End"); } }
        public object Lim2Start { get => _lim2Start; set { _lim2Start = byte.Parse(value.ToString()); GXStructure structure = new GXStructure() { _lim2Start, _lim2End }; base.TwoHour = structure; OnPropertyChanged("Lim2Start"); } }
        public object Lim2End { get => _lim2End; set { _lim2End = byte.Parse(value.ToString()); GXStructure structure = new GXStructure() { _lim2Start, _lim2End }; base.TwoHour = structure; OnPropertyChanged("Lim2End"); } }
        /// <summary>
        /// Both start true, so the intervals begin checked and editable.
        /// </summary>
        protected bool isActiveIntervals = true;
        protected bool isEnabledActiveIntervals = true;
    }
}
