/*
 * Code-behind for a WPF user control; the constructor loads the XAML-defined layout through
 * InitializeComponent, and the control's behaviour comes from that markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    /// <summary>
    /// Interaction logic for AddOrderAmount.xaml
    /// </summary>
    public partial class AddOrderAmount : UserControl
    {
        public AddOrderAmount()
        {
            InitializeComponent();
        }

        private void TextBox_Loaded_1(object sender, RoutedEventArgs e)
        {

        }
    }
}
