/*
 * A display entry that pairs a DLMS object with a title, a checked flag, a series number or list,
 * and a position; its constructors fill different subsets of these, and any change notification
 * other than StatusCheck's marks the entry as checked.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Gurux.DLMS.Objects;

namespace BrareLix.Windows.ControlConfig
{
    public class ObjectDisplay : BaseInpc, INotifyPropertyChanged
    {
        public GXDLMSObject Obis { get; set; }
        public string Title { get; set; }
        public bool StatusCheck { get; set; }
        public int Series { get; set; }
        public int Position { get; set; }
        public ObservableCollection<int> SeriesList { get { return seriesList; } set { seriesList = value; } }
        /// <summary>
        /// Starts as an empty collection, so SeriesList is non-null unless a caller passes null to
        /// the constructor taking a collection or to the setter.
        /// </summary>
        private ObservableCollection<int> seriesList = new ObservableCollection<int>();

        public ObjectDisplay(GXDLMSObject obis, string title, bool status, int series)
        {
            Obis = obis;
            Title = title;
            StatusCheck = status;
            // Fills only the single Series value; SeriesList stays the empty collection from its
            // initializer.
            Series = series;
        }
        public ObjectDisplay()
        {
        }

        public ObjectDisplay(GXDLMSObject obis, string title, bool status, ObservableCollection<int> series)
        {
            Obis = obis;
            Title = title;
            StatusCheck = status;
            // Replaces the default empty collection with the caller's instance, so both share the
            // same object.
            seriesList = series;
        }

        public ObjectDisplay(GXDLMSObject obis, string title, bool status)
        {
            Obis = obis;
            Title = title;
            StatusCheck = status;
        }
        public ObjectDisplay(GXDLMSObject obis, string title, int position)
        {
            Obis = obis;
            Title = title;
            Position = position;
        }

        public ObjectDisplay(GXDLMSObject obis, string title)
        {
            Obis = obis;
            Title = title;
        }
        /// <summary>
        /// Every change notification for a property other than StatusCheck sets StatusCheck
        /// to true.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            // The base handler runs first, so the original change is reported before StatusCheck
            // is raised to true.
            base.OnPropertyChanged(propertyName, oldValue, newValue);
            if (propertyName != nameof(StatusCheck))
            {
                StatusCheck = true;
            }
        }
    }

}
