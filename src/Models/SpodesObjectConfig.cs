/*
 * A bindable row for one OBIS object attribute and its value. The brush starts red until a caller
 * changes it, for example when FinishStatus is set.
 */
using System.Windows.Media;

namespace BrareLix.Models;

public class SpodesObjectConfig : BaseInpc
{
    public string Obis { get; set; }
    public string Title { get; set; }
    public double Attribute { get; set; }
    public object Value { get; set; }
    public Brush color { get; set; } = new SolidColorBrush(Colors.Red);
    public bool FinishStatus { get; set; }
    public double AttributePropName { get; set; }

    protected override void OnPropertyChanged(string propertyName, object oldValue, object newValue)
    {
        base.OnPropertyChanged(propertyName, oldValue, newValue);
    }
}
