// Stand-in for the Xceed Extended WPF Toolkit, written for this program.

using System.Windows.Controls;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// A text box. The program sets no mask (it filters keys itself and casts the sender to
    /// <see cref="TextBox"/>), so this is a plain <see cref="TextBox"/> under the toolkit's name.
    /// </summary>
    public class MaskedTextBox : TextBox
    {
    }
}
