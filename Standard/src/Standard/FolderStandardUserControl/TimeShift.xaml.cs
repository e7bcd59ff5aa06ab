/*
 * Code-behind for a WPF user control laid out in XAML; the constructor only builds it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Standard.FolderStandardUserControl
{
    public partial class TimeShift : UserControl
    {
        public TimeShift()
        {
            InitializeComponent();
        }
    }
}
