/*
 * A bindable tariff row with a title and a grey default brush.
 */
using System.Windows.Media;

namespace BrareLix.Models
{
    public class TariffConfigObject : BaseInpc
    {
        public string Title { get; set; }
        public Brush color { get; set; } = (Brush)new BrushConverter().ConvertFrom("#bcbcbc");

        /// <summary>
        /// Only forwards to the base class.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            base.OnPropertyChanged(propertyName, oldValue, newValue);
        }
    }
}
