/*
 * Holds one DLMS object with a title, a visibility string and a brush used to display a
 * configuration entry.
 */
using Gurux.DLMS.Objects;
using System.Windows.Media;

namespace BrareLix.Models
{
    public class ConfigObjectDisplay : BaseInpc
    {
        public GXDLMSObject Obis { get; set; }
        public string Title { get; set; }
        public string Visible { get; set; }
        /// <summary>
        /// Each instance gets its own gray brush, parsed from the hex string.
        /// </summary>
        public Brush color { get; set; } = (Brush)new BrushConverter().ConvertFrom("#bcbcbc");
        public ConfigObjectDisplay()
        {
        }

        protected override void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnPropertyChanged(propertyName, oldValue, newValue);
        }
    }
}
