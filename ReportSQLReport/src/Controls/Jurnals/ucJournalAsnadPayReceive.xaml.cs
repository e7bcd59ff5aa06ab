/*
 * Shows a journal of payment and receipt documents for a date range and type picked by the user.
 * The grid's column layout is loaded when the control is created and saved when the expander
 * collapses, both under setting key 185.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Report.SQLReport.Controls.Jurnals
{
    /// <summary>
    /// Interaction logic for ucJournalAsnadPayReceive.xaml
    /// </summary>
    public partial class ucJournalAsnadPayReceive : UserControl
    {
        public ucJournalAsnadPayReceive()
        {
            this.InitializeComponent();
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdAsnad.Columns.ToList(), 185);
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The type number comes from the chosen combo item's Tag. With nothing selected or
                // a non-numeric Tag this throws, and the catch reports it.
                int v =int.Parse((cmbType.SelectedItem as ComboBoxItem).Tag.ToString());
                grdAsnad.ItemsSource = null;
                // The procedure takes the end date first, then the start date, then the type.
                grdAsnad.ItemsSource = SharedDLL.SharedClassStatic.asan_dbAsan7_Shared.usp_DaftarAsnadPardakhti_daryafti(dtpEndDate.SelectedDateTime,dtpStartDate.SelectedDateTime, v);


            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdAsnad.Columns.ToList(), 185);
        }
    }
}
