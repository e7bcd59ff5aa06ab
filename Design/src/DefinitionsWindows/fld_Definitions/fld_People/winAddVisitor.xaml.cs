/*
 * Creates the visitor window and passes it to csLanguageManage.ConvertLanguage for translation;
 * the code-behind has no handlers or state of its own.
 */
using System.Windows;
using System.Windows.Controls;
using Design.Classes;
using SharedDLL.AsanMessageBox;

namespace Design.DefinitionsWindows.fld_Definitions.fld_People
{
    /// <summary>
    /// Interaction logic for winAddVisitor.xaml
    /// </summary>
    public partial class winAddVisitor : Window
    {
        public winAddVisitor()
        {
            InitializeComponent();
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
        }
    }
}
