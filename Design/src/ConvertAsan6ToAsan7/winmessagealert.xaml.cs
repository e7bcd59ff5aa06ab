/*
 * Shows a dialog whose two buttons both close it, recording in dontClose which one was pressed.
 */
using SharedDLL.TranslateLanguage.Classes;
using System.Windows;
using System.Windows.Controls;
namespace Design.ConvertAsan6ToAsan7
{
    /// <summary>
    /// Interaction logic for WinMessageAlert.xaml
    /// </summary>
    public partial class WinMessageAlert : Window
    {
        /// <summary>
        /// Stays false unless btnTaeed closed the window, including when it is closed without a
        /// button.
        /// </summary>
        public bool dontClose=false;
        public WinMessageAlert()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, so the loaded window is passed to ConvertLanguage.
            csLanguageManage csLangu = new csLanguageManage();
            csLangu.ConvertLanguage(this, 2);

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            dontClose = false;
            this.Close();
        }

        private void btnTaeed_Click(object sender, RoutedEventArgs e)
        {
            dontClose = true;
            this.Close();
        }

      
    }
}
