// Stand-in for the Xceed Extended WPF Toolkit, written for this program.

using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A text box that holds a date and time: <see cref="Value"/> is shown in the pattern chosen by
    /// <see cref="Format"/> and <see cref="FormatString"/>, and typed text becomes the value on
    /// Enter or when focus leaves. <c>IsReadOnly</c> is the text box's own.
    /// </summary>
    public class DateTimePicker : TextBox
    {
        /// <summary>Identifies <see cref="Value"/>; binds two-way by default.</summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            nameof(Value), typeof(DateTime?), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        /// <summary>Identifies <see cref="Format"/>.</summary>
        public static readonly DependencyProperty FormatProperty = DependencyProperty.Register(
            nameof(Format), typeof(DateTimeFormat), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(DateTimeFormat.Custom, OnFormatChanged));

        /// <summary>Identifies <see cref="FormatString"/>.</summary>
        public static readonly DependencyProperty FormatStringProperty = DependencyProperty.Register(
            nameof(FormatString), typeof(string), typeof(DateTimePicker),
            new FrameworkPropertyMetadata(null, OnFormatChanged));

        /// <summary>Identifies <see cref="ValueChanged"/>.</summary>
        public static readonly RoutedEvent ValueChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(ValueChanged), RoutingStrategy.Bubble,
            typeof(RoutedPropertyChangedEventHandler<object>), typeof(DateTimePicker));

        /// <summary>The date and time shown; null shows nothing.</summary>
        public DateTime? Value
        {
            get => (DateTime?)GetValue(ValueProperty);
            set => SetValue(ValueProperty, value);
        }

        /// <summary>Which pattern shows the value.</summary>
        public DateTimeFormat Format
        {
            get => (DateTimeFormat)GetValue(FormatProperty);
            set => SetValue(FormatProperty, value);
        }

        /// <summary>
        /// The pattern for <see cref="DateTimeFormat.Custom"/>, e.g. "dd.MM.yyyy HH:mm:ss"; when
        /// empty, the culture's short date and long time.
        /// </summary>
        public string FormatString
        {
            get => (string)GetValue(FormatStringProperty);
            set => SetValue(FormatStringProperty, value);
        }

        /// <summary>Raised when <see cref="Value"/> changes, with the old and new value.</summary>
        public event RoutedPropertyChangedEventHandler<object> ValueChanged
        {
            add => AddHandler(ValueChangedEvent, value);
            remove => RemoveHandler(ValueChangedEvent, value);
        }

        /// <inheritdoc/>
        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            CommitText();
        }

        /// <inheritdoc/>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                CommitText();
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (DateTimePicker)d;
            picker.ShowValue();
            picker.RaiseEvent(new RoutedPropertyChangedEventArgs<object>(e.OldValue, e.NewValue, ValueChangedEvent));
        }

        private static void OnFormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DateTimePicker)d).ShowValue();
        }

        private string Pattern
        {
            get
            {
                DateTimeFormatInfo info = CultureInfo.CurrentCulture.DateTimeFormat;
                if (Format == DateTimeFormat.ShortTime)
                    return info.ShortTimePattern;
                return string.IsNullOrEmpty(FormatString)
                    ? info.ShortDatePattern + " " + info.LongTimePattern
                    : FormatString;
            }
        }

        private string Shown => Value.HasValue ? Value.Value.ToString(Pattern, CultureInfo.CurrentCulture) : string.Empty;

        private void ShowValue()
        {
            Text = Shown;
        }

        /// <summary>
        /// Turns the typed text into <see cref="Value"/>: untouched text leaves it as it is, empty
        /// text clears it, text that does not parse is replaced by the value again. Parts the
        /// pattern does not show (the date under a time pattern, the year and time under "dd.MM")
        /// are kept from the old value.
        /// </summary>
        private void CommitText()
        {
            if (IsReadOnly || Text == Shown)
                return;

            string text = Text.Trim();
            if (text.Length == 0)
            {
                Value = null;
                return;
            }

            string pattern = Pattern;
            if (!DateTime.TryParseExact(text, pattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime typed)
                && !DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out typed))
            {
                ShowValue();
                return;
            }

            DateTime old = Value ?? DateTime.Today;
            bool showsYear = pattern.Contains('y');
            bool showsDay = pattern.Contains('M') || pattern.Contains('d');
            bool showsTime = pattern.Contains('H') || pattern.Contains('h');
            int year = showsYear ? typed.Year : old.Year;
            int month = showsDay ? typed.Month : old.Month;
            int day = Math.Min(showsDay ? typed.Day : old.Day, DateTime.DaysInMonth(year, month));
            Value = new DateTime(year, month, day).Add(showsTime ? typed.TimeOfDay : old.TimeOfDay);
            ShowValue();
        }
    }
}
