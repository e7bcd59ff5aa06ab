/*
 * Shows packing rows for one product over a date range, loaded through a csPacking instance. The
 * constructor stores the product ID and dates, restores the grid's column settings under key 183,
 * then calls Search. Search copies the stored dates into the two pickers and loads the grid. The
 * button reloads the grid from the picker dates, and collapsing the expander saves the column
 * settings under the same key 183.
 */
using System.Windows;
using System.Windows.Controls;
using SharedDLL;
using System;
using System.Linq;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Packing;

namespace Report.SQLReport.Controls.fld_Packing
{
    /// <summary>
    /// Interaction logic for ucProductCardexPacking.xaml
    /// </summary>
    public partial class ucProductCardexPacking : UserControl
    {
        DateTime? StartDate;
        DateTime? EndDate;
        int ProductID = 0;
        private csPacking packing = new csPacking();

        public ucProductCardexPacking(int _productID, DateTime? start, DateTime? end)
        {
            ProductID = _productID;
            StartDate = start;
            EndDate = end;
            // InitializeComponent creates the grid and pickers, so it must run before the settings
            // load and Search, which both use them.
            InitializeComponent();
            new csSettDevGrid().LoadGridSetting(grdProductPackingCardex.Columns.ToList(), 183);
            Search();
        }
        private void Search()
        {

            // The pickers show the range the first query used, so a later button click starts from
            // those same dates.
            dtpStart.SelectedDateTime = StartDate;
            dtpEnd.SelectedDateTime = EndDate;
            grdProductPackingCardex.ItemsSource = null;
            grdProductPackingCardex.ItemsSource = packing.GetProductCardexPacking(StartDate, EndDate, ProductID);

        }
        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            if (dtpStart.SelectedDateTime != null && dtpEnd.SelectedDateTime != null)
                grdProductPackingCardex.ItemsSource = null;
            grdProductPackingCardex.ItemsSource = packing.GetProductCardexPacking(dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, ProductID);

        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdProductPackingCardex.Columns.ToList(), 183);
            }

            catch (Exception ex)
            {
                // Any failure while saving is passed to the shared handler with empty text, so the
                // collapse event never throws.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
