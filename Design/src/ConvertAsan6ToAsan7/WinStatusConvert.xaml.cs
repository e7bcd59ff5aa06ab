/*
 * A WPF window whose content comes entirely from its XAML markup.
 */
namespace Design.ConvertAsan6ToAsan7
{
    using System.Windows;
    using System.Windows.Controls;

    public partial class WinStatusConvert : Window
    {
        public WinStatusConvert()
        {
            // Builds the XAML-declared content; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
