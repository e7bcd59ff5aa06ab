/*
 * Displays a message inside a user control by making the message string its data context, so the
 * markup binds to it directly.
 */
using System.Windows.Controls;

namespace SharedDLL.AsanMessageBox
{
    /// <summary>
    /// Interaction logic for ucToolTipMessage.xaml
    /// </summary>
    public partial class ucToolTipMessage : UserControl
    {
        public ucToolTipMessage(string _message)
        {
            InitializeComponent();
            this.DataContext = _message;
        }

    }
}
