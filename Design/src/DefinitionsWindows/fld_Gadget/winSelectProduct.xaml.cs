/*
 * Window for choosing a time range with radio buttons. It starts on all time and reports the
 * choice as a day count.
 */
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Gadget
{
    /// <summary>
    /// Interaction logic for winSelectProduct.xaml
    /// </summary>
    public partial class winSelectProduct : Window
    {
        public winSelectProduct()
        {
            InitializeComponent();
            rdAll.IsChecked = true;
        }

        /// <summary>
        /// Returns -1 for no time limit, otherwise days back: 30, 7, 0 for today or 1 for
        /// yesterday.
        /// </summary>
        public int GetHowManyDays()
        {
            if (rdAll.IsChecked == true) return -1;
            if (rd30pastDay.IsChecked == true) return 30;
            if (rd7pastDay.IsChecked == true) return 7;
            if (rdToday.IsChecked == true) return 0;
            if (rdYesterday.IsChecked == true) return 1;

            return -1;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void rd_Checked(object sender, RoutedEventArgs e)
        {
            // Shared handler for the radio buttons that copies the checked button's caption into
            // the expander header.
            expTimeSelector.Header = "محدودیت زمانی  : " + (sender as RadioButton).Content.ToString();
        }
    }
}
