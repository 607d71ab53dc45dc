/*
 * A bindable push setting row with a title, bit, status and a grey default brush.
 */
using System.Windows.Media;

namespace BrareLix.Models
{
    public class PushConfigObject : BaseInpc
    {
        public string Title { get; set; }
        public string Bit { get; set; }
        public string Status { get; set; }
        public bool NotSuitablePush { get; set; }
        public Brush color { get; set; } = (Brush)new BrushConverter().ConvertFrom("#bcbcbc");

        /// <summary>
        /// Only forwards to the base class and adds no behaviour.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnPropertyChanged(propertyName, oldValue, newValue);
        }
    }
}
