/*
 * Code-behind for a WPF view whose controls are declared in its paired XAML markup.
 */
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct
{
    public partial class OrderAmount 
    {
        public OrderAmount()
        {
            // Builds those declared controls, so it must run before any of them is used.
            InitializeComponent();
        }

        private void TextBox_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            
        }
    }
}
