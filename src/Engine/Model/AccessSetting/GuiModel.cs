/*
 * Mirrors the two passwords between byte arrays and text, converting with ASCII in each direction.
 */
using System.Text;

namespace BrareLix.Engine.Model.AccessSetting
{
    /// <summary>
    /// Keeps the meter's byte[] passwords and their ASCII text forms in step, so text boxes can
    /// bind to ConfigurationAccessText and ReaderAccessText.
    /// </summary>
    public class GuiModel : Model
    {
        private string _configurationAccessText;

        public string ConfigurationAccessText
        {
            get { return _configurationAccessText; }
            // Writes the inherited configurationAccess field, not the overriding property, so the
            // setter below does not run and convert the bytes back to text. Non-ASCII characters
            // become '?', so "пароль" is stored as six '?' bytes.
            set { _configurationAccessText = value; OnPropertyChanged(nameof(ConfigurationAccessText)); configurationAccess = ASCIIEncoding.ASCII.GetBytes(value); }
        }
        private string _readerAccessText;

        public string ReaderAccessText
        {
            get { return _readerAccessText; }
            set { _readerAccessText = value; OnPropertyChanged(nameof(ReaderAccessText)); readerAccess = ASCIIEncoding.ASCII.GetBytes(value); }
        }
        /// <summary>
        /// Expects a byte[] arriving from the meter side. It updates the backing text field and
        /// raises a ConfigurationAccessText change, so bound boxes show the new password.
        /// </summary>
        public override object ConfigurationAccess { get => base.ConfigurationAccess; set { value.GetType().ToString(); base.ConfigurationAccess = value; _configurationAccessText = ASCIIEncoding.ASCII.GetString(value as byte[]); OnPropertyChanged(nameof(ConfigurationAccessText)); } }
        public override object ReaderAccess { get => base.ReaderAccess; set { value.GetType().ToString(); base.ReaderAccess = value; _readerAccessText = ASCIIEncoding.ASCII.GetString(value as byte[]); OnPropertyChanged(nameof(ReaderAccessText)); } }
    }
}
