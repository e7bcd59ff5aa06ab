using System.Windows;
using System.Windows.Controls;


namespace Personals.Class
{
    /// <summary>
    /// Interaction logic for CloseableHeader.xaml
    /// </summary>
    public partial class CloseableHeader : UserControl
    {
        /// <summary>
        /// Tab header that pairs a title label with a close button.
        /// </summary>
        public CloseableHeader()
        {
            InitializeComponent();
        }
    }
}
