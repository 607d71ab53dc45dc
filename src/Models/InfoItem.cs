/*
 * A status message with its creation time and a background brush chosen from its InfoType.
 */
using System;
using System.Windows.Media;

namespace BrareLix.Models
{
    internal class InfoItem
    {
        public string Msg { get; set; }
        private InfoType _infoType;

        public InfoType InfoType
        {
            get => _infoType;
            // Only Normal, Error and Warning set a brush. Any other value leaves color as it was,
            // and the one-argument constructor never runs this setter, so color stays null.
            set
            {
                _infoType = value;
                if (value == InfoType.Normal)
                    color = (Brush)new BrushConverter().ConvertFrom("#9FE1C1");
                else if (value == InfoType.Error)
                    color = (Brush)new BrushConverter().ConvertFrom("#CD6C6C");
                else if (value == InfoType.Warning) color = (Brush)new BrushConverter().ConvertFrom("#EBD281");
            }
        }

        public Brush color { get; set; }
        /// <summary>
        /// The time is taken when the item is constructed, not when it is shown.
        /// </summary>
        public DateTime DateTime { get; set; } = DateTime.Now;

        public InfoItem(string msg) => Msg = msg;

        public InfoItem(string msg, InfoType infoType)
        {
            Msg = msg;
            InfoType = infoType;
        }
    }
}
