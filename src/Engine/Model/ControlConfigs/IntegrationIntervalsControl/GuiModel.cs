/*
 * Keeps two integer intervals for the GUI in step with the byte-valued recording intervals of
 * Model. Setting an integer property writes a byte into the base member, and the overridden object
 * properties copy incoming values back into the integers. Both directions raise change
 * notifications under the integer property names.
 */
using System;
using System.Diagnostics.Contracts;

namespace BrareLix.Engine.Model.ControlConfigs.IntegrationIntervalsControl
{ 
    public class GuiModel : Model
    {
        private int _firstInterval;
        private int _secondInterval;
        public int FirstInterval
        {
            get
            {
                return _firstInterval;
            }
            set
            {
                // Convert.ToByte throws OverflowException outside 0 to 255, for example on 300,
                // before the integer field changes. Writing the lowercase member keeps the
                // RecordingIntervalFirst override from running.
                this.recordingIntervalFirst = Convert.ToByte(value);
                this._firstInterval = value;

                OnPropertyChanged("FirstInterval");
            }
        }
        public int SecondInterval
        {
            get
            {
                return _secondInterval;
            }
            set
            {
                this.recordingIntervalSecond = Convert.ToByte(value);
                this._secondInterval = value;
                OnPropertyChanged("SecondInterval");
            }
        }
        public override object RecordingIntervalFirst
        {
            get
            {
                return base.RecordingIntervalFirst;
            }
            set
            {
                // Null values are ignored and leave both the base value and FirstInterval
                // unchanged.
                if (value == null) return;
                
                base.RecordingIntervalFirst = value;
                _firstInterval = Convert.ToByte(value);
                // Raises FirstInterval rather than RecordingIntervalFirst, so controls bound to
                // the integer property refresh.
                OnPropertyChanged("FirstInterval");

            }
        }
        public override object RecordingIntervalSecond
        {
            get
            {
                return base.RecordingIntervalSecond;
            }
            set
            {
                // Null values are ignored here too, leaving SecondInterval as it was.
                if (value == null) return;
                
                base.RecordingIntervalSecond = value;
                _secondInterval = Convert.ToByte(value);
                OnPropertyChanged("SecondInterval");
            }
        }
    }
}
