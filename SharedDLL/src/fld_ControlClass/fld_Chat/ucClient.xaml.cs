using System;
using System.IO;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace SharedDLL.fld_ControlClass.fld_Chat
{
    /// <summary>
    /// One message bubble of the chat lists: the sender's name and the message time above, the
    /// sender's picture, and the message text.
    /// </summary>
    public partial class ucClient : UserControl
    {
        /// <summary>
        /// Leaves the name, message text and picture at their XAML defaults.
        /// </summary>
        public ucClient()
        {
            InitializeComponent();
        }

        public ucClient(string _userName, string _message, byte[] _picture, DateTime? _date)
        {
            InitializeComponent();
            // The time is added only when a date is given, as 24-hour HH:mm two spaces after the
            // name. A message at 2:05 pm shows the name followed by "  14:05".
            ucClientName.Text = _date.HasValue ? _userName + "  " + _date.Value.ToString("HH:mm") : _userName;
            txbMessage.Text = _message;
            try
            {
                // A null or empty picture leaves imgAvatar unchanged.
                if (_picture != null && _picture.Length > 0)
                {
                    BitmapImage image = new BitmapImage();
                    using (MemoryStream stream = new MemoryStream(_picture))
                    {
                        image.BeginInit();
                        // OnLoad reads the whole stream during EndInit, so the image stays usable
                        // after the using block disposes the MemoryStream.
                        image.CacheOption = BitmapCacheOption.OnLoad;
                        image.StreamSource = stream;
                        image.EndInit();
                    }
                    imgAvatar.Source = image;
                }
            }
            catch (Exception ex)
            {
                // Bytes that are not a readable image are only logged; the name and message set
                // above still show.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
