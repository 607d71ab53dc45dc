/*
 * Keeps two views of the clock in step: the raw Gurux values in Clock and TimeZone, and the
 * DateTime and label forms ClockDT and TimeZoneStr, which raise change notifications. Each setter
 * updates the other view through the base member or the backing field, not through the paired
 * property, so an update never loops back.
 */
using System;
using System.Linq;
using Gurux.DLMS;

namespace BrareLix.Engine.Model.DateTimeCheck
{
    public class GuiModel: Model
    {
        
        private DateTime _clockDT;
        public DateTime ClockDT
        {
            get { return _clockDT; }
            set { _clockDT = value;
                base.Clock = new GXDateTime(value);
                OnPropertyChanged("ClockDT");
            }
        }

        private string _timeZoneStr;
        public string TimeZoneStr
        {
            get { return _timeZoneStr; }
            set { _timeZoneStr = value;
                // An unknown label yields the default pair, so TimeZone becomes key 0, which is
                // UTC+00:00.
                base.TimeZone = Data.clockZoneDictionary.Where(x => x.Value == value).FirstOrDefault().Key;
                OnPropertyChanged("TimeZoneStr");
            }
        }
                
        public override object Clock { get => base.Clock; set { base.Clock = value;
                if (value is GXDateTime gxClock) { _clockDT = (DateTime)gxClock; OnPropertyChanged("ClockDT"); }
            }
        }
        public override object TimeZone
        {
            get => base.TimeZone; set { base.TimeZone = value;
                // Convert.ToInt16 turns null into 0. A key missing from the table leaves the label
                // null.
                _timeZoneStr = Data.clockZoneDictionary.Where(x => x.Key == Convert.ToInt16(value)).FirstOrDefault().Value;
                OnPropertyChanged("TimeZoneStr");
            }
        }
    }
}
