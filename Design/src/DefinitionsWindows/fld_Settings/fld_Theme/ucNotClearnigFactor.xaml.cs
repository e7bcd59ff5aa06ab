/*
 * WPF user control code-behind; its constructor only loads the layout declared in the paired XAML.
 */
namespace Design.DefinitionsWindows.fld_Settings.fld_Theme {
    
    
    /// <summary>
    /// ucNotClearnigFactor
    /// </summary>
    public partial class ucNotClearnigFactor : System.Windows.Controls.UserControl {
        
        public ucNotClearnigFactor() {
            // Builds the elements defined in XAML; without this call the control shows nothing.
            InitializeComponent();
        }
    }
}
