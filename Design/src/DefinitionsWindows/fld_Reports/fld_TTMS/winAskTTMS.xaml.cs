/*
 * Small dialog that closes on any of its three buttons and stores which one was pressed in
 * ResultTtms as 1, 2 or 3.
 */
using System.Windows;

namespace Design.DefinitionsWindows.fld_Reports.fld_TTMS
{
    public partial class winAskTTMS:Window
    {
        /// <summary>
        /// Stays 1 if the window is closed without pressing any of the three buttons.
        /// </summary>
        public int ResultTtms=1;
        public winAskTTMS()
        {
            InitializeComponent();
        }

        private void btnLastYear_Click(object sender, RoutedEventArgs e)
        {
            ResultTtms=1;
            Close();
        }

        private void btnInYear_Click(object sender, RoutedEventArgs e)
        {
            ResultTtms = 2;
            Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            ResultTtms = 3;
            Close();
        }
    }
}
