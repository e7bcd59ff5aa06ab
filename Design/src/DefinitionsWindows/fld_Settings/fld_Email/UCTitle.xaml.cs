/*
 * Code-behind for a WPF user control; its constructor just loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Settings.fld_Email
{
    public partial class UcString : UserControl
    {
        public UcString()
        {
            InitializeComponent();
        }
    }
}
