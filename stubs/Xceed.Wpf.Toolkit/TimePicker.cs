// Stand-in for the Xceed Extended WPF Toolkit, written for this program.

using System.Windows;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A <see cref="DateTimePicker"/> for a time of day: shows <see cref="DateTimeFormat.ShortTime"/>
    /// unless told otherwise; typing a time keeps the date of the old value.
    /// </summary>
    public class TimePicker : DateTimePicker
    {
        static TimePicker()
        {
            FormatProperty.OverrideMetadata(typeof(TimePicker),
                new FrameworkPropertyMetadata(DateTimeFormat.ShortTime));
        }
    }
}
