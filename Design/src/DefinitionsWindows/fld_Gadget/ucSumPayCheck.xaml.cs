/*
 * WPF user control code-behind whose constructor only loads the layout declared in its XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Gadget
{
    /// <summary>
    /// ucSumPayCheck.xaml 的互動邏輯
    /// </summary>
    public partial class ucSumPayCheck : UserControl
    {
        public ucSumPayCheck()
        {
            // Named XAML elements stay null until this call builds them.
            InitializeComponent();
        }
    }
}
