/*
 * Shows a window whose text is translated when it is built and whose button panel can be hidden.
 * Closing it stops ucActionUser's shared timer and clears isshow.
 */
using SharedDLL.TranslateLanguage.Classes;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_UserPerformance
{
    /// <summary>
    /// Interaction logic for winShowEvent.xaml
    /// </summary>
    public partial class winShowEvent : Window
    {
        public winShowEvent(bool visiblebutton)
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            if (visiblebutton == false)
                stpButton.Visibility = Visibility.Collapsed;
        }

        private void Window_Closing_1(object sender, CancelEventArgs e)
        {
            // The timer is also stopped when the user closes the window, not only when Timer_Tick
            // reaches the last row.
            ucActionUser.Timer.Stop();
            ucActionUser.isshow = false;
        }
    }
}
