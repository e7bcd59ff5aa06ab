/*
 * Code-behind for a WPF user control: the constructor loads the control's XAML markup, and the
 * class declares mouse-button event handlers for its tab elements and an account element.
 */
using SharedDLL.TranslateLanguage.Classes;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    /// <summary>
    /// Interaction logic for uc_ClosingDocument.xaml
    /// </summary>
    public partial class uc_ClosingDocument : UserControl
    {
        readonly csLanguageManage Lang = new csLanguageManage();
        public uc_ClosingDocument()
        {
            // This call must run before any element named in the XAML is used, because it builds
            // the control's visual tree and assigns those named fields.
            InitializeComponent();
        }
        private void ControlAccount_Clicked(object sender, MouseButtonEventArgs e)
        {

        }

        private void tabTarazBenefit_Clicked(object sender, MouseButtonEventArgs e)
        {

        }

        private void tabTarazKol_Clicked(object sender, MouseButtonEventArgs e)
        {

        }

        private void tabClosingDocument_Clicked(object sender, MouseButtonEventArgs e)
        {

        }

        private void tabBegginingDocument_Clicked(object sender, MouseButtonEventArgs e)
        {

        }
    }
}
