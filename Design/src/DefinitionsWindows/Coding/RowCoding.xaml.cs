/*
 * Editor placed in a tree item's Header, with text boxes for ID and title; once loaded, it copies
 * both texts into the public ID and Title fields and moves keyboard focus to the title box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.Coding
{
    /// <summary>
    /// Interaction logic for RowCoding.xaml
    /// </summary>
    public partial class RowCoding : UserControl
    {
        public string ID, Title;
        public RowCoding()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            ID = TXT_ID.Text;
            Title = TXT_Title.Text;
            Keyboard.Focus(TXT_Title);
        }
    }
}
