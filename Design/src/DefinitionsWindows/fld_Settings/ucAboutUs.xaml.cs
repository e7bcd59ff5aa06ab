using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Settings
{
    /// <summary>
    /// Interaction logic for ucAboutUs.xaml
    /// </summary>
    public partial class ucAboutUs : UserControl
    {
        public ucAboutUs()
        {
            // Loads the layout from ucAboutUs.xaml; without it the control shows nothing.
            InitializeComponent();
        }
    }
}
