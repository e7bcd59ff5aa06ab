/*
 * Code-behind for a WPF user control; its constructor loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace Standard
{
    public partial class StandardPrivateHoliday : UserControl
    {
        public StandardPrivateHoliday()
        {
            InitializeComponent();
        }
    }
}
