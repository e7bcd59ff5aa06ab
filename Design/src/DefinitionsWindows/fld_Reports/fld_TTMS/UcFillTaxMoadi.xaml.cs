/*
 * A user control that swaps the caption of tbUserName between two fixed texts as the cmbazeiat
 * selection moves between its first two entries.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Design.DefinitionsWindows.fld_Reports.fld_TTMS
{
    /// <summary>
    /// Interaction logic for UcFillTaxMoadi.xaml
    /// </summary>
    public partial class UcFillTaxMoadi : UserControl
    {
        List<ComboBoxItem> lstEdareKol = new List<ComboBoxItem>();

        public UcFillTaxMoadi()
        {
            InitializeComponent();
        }

        private void btnSabt_Click(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception)
            {
            }
        }

        private void cmbazeiat_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Indexes other than 0 and 1, including -1 when nothing is selected, leave the caption
            // as it was.
            if (cmbazeiat.SelectedIndex == 1)
            {
                tbUserName.Text="کد رهگیری";
            }
            else if (cmbazeiat.SelectedIndex == 0)
            {
                tbUserName.Text = "نام کاربری";
            }
        }
    }
}
