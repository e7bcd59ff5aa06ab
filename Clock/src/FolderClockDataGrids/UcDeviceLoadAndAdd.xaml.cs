/*
 * Code-behind for a WPF user control that only loads its XAML-declared layout.
 */
namespace Clock.FolderClockDataGrids
{
    using System.Windows.Controls;

    public partial class UcDeviceLoadAndAdd : UserControl
    {
        public UcDeviceLoadAndAdd()
        {
            this.InitializeComponent();
        }
    }
}
