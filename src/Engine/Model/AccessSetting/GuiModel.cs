using System.Text;

namespace BrareLix.Engine.Model.AccessSetting
{
    /// <summary>
    /// Keeps the meter's byte[] passwords and their ASCII text forms in step, so text boxes can
    /// bind to ConfigurationAccess1 and ReaderAccess1.
    /// </summary>
    public class GuiModel : Model
    {
        private string _configurationAccess1;

        public string ConfigurationAccess1
        {
            get { return _configurationAccess1; }
            // Text typed in the GUI is encoded to ASCII bytes for the meter value. Characters
            // outside ASCII become '?'.
            set { _configurationAccess1 = value; OnPropertyChanged(nameof(ConfigurationAccess1)); configurationAccess = ASCIIEncoding.ASCII.GetBytes(value); }
        }
        private string _readerAccess1;

        public string ReaderAccess1
        {
            get { return _readerAccess1; }
            set { _readerAccess1 = value; OnPropertyChanged(nameof(ReaderAccess1)); readerAccess = ASCIIEncoding.ASCII.GetBytes(value); }
        }
        /// <summary>
        /// A value from the meter must be a byte[]. It is decoded to text, and only the text
        /// property's change is raised, so the bound text box refreshes.
        /// </summary>
        public override object ConfigurationAccess { get => base.ConfigurationAccess; set { value.GetType().ToString(); base.ConfigurationAccess = value; _configurationAccess1 = ASCIIEncoding.ASCII.GetString(value as byte[]); OnPropertyChanged(nameof(ConfigurationAccess1)); } }
        public override object ReaderAccess { get => base.ReaderAccess; set { value.GetType().ToString(); base.ReaderAccess = value; _readerAccess1 = ASCIIEncoding.ASCII.GetString(value as byte[]); OnPropertyChanged(nameof(ReaderAccess1)); } }
    }
}
