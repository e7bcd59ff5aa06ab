/*
 * Window that loads its XAML, applies the language conversion to itself, and closes on its close
 * button.
 */
using System.Windows;
using System.Windows.Controls;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Coding
{
    /// <summary>
    /// Interaction logic for winAddCodeConfig.xaml
    /// </summary>
    public partial class winAddCodeConfig : Window
    {
        public winAddCodeConfig()
        {
            InitializeComponent();
            csLanguageManage language = new csLanguageManage();
            // Runs after InitializeComponent, so the window's controls exist when they are
            // converted.
            language.ConvertLanguage(this, 2);
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
