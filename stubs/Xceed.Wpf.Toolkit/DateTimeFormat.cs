// Stand-in for the Xceed Extended WPF Toolkit, written for this program.

namespace Xceed.Wpf.Toolkit
{
    /// <summary>How a <see cref="DateTimePicker"/> shows its value: the two forms the pages set.</summary>
    public enum DateTimeFormat
    {
        /// <summary>The pattern in <see cref="DateTimePicker.FormatString"/>.</summary>
        Custom,

        /// <summary>The current culture's short time pattern, e.g. "8:30".</summary>
        ShortTime
    }
}
