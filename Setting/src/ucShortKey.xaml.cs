/*
 * Offers the letters A to Z as key choices and, on delete, asks the WinHelp given to the
 * constructor to remove this control.
 */
using System.Windows;
using System.Windows.Controls;

namespace Setting
{
    public partial class UCshortkey : UserControl
    {
        WinHelp ShortKey = new WinHelp();
        public UCshortkey(WinHelp _ShortKey)
        {
            ShortKey = _ShortKey;
            InitializeComponent();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Casting 65 through 90 to char yields A to Z.
            for (int i = 65; i <= 90; i++)
            {
                char C = (char)i;
                cmbKey.Items.Add(C.ToString());
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            ShortKey.Remove_key(this);

        }
    }
}
