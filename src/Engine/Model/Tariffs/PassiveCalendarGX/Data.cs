/*
 * Holds a shared list of four WPF brushes in a fixed order, for use by index.
 */
using System.Windows.Media;

namespace BrareLix.Engine.Model.Tariffs.PassiveCalendarGX;

public class Data
{
    public static List<SolidColorBrush> ColorList = new List<SolidColorBrush>()
    {
        new SolidColorBrush(Colors.CadetBlue),
        new SolidColorBrush(Colors.Red),
        new SolidColorBrush(Colors.Yellow),
        new SolidColorBrush(Colors.Purple),
    };
}
