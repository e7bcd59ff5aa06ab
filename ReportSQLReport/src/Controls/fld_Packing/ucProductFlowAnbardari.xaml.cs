/*
 * Lists header rows from usp_ProductCirculate_in_Storage_Header for an optional date range and
 * opens a per-product detail view on double-click. The constructor restores column settings under
 * key 184 and loads the list with both dates null. The show button reruns the query with the
 * picker dates. A double-click builds a ucProductCardexPacking for the selected row's product_ID
 * and the current picker dates and shows it in a new modal window. Collapsing the expander saves
 * the column settings under key 184.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL;
using System;
using System.Linq;
using SharedDLL.fld_Control.fld_OnDemandControl;

namespace Report.SQLReport.Controls.fld_Packing
{
    /// <summary>
    /// Interaction logic for ucProductFlowAnbardari.xaml
    /// </summary>
    public partial class ucProductFlowAnbardari : UserControl
    {

        public ucProductFlowAnbardari()
        {
            InitializeComponent();
            new csSettDevGrid().LoadGridSetting(grdProductFlowAnbardari.Columns.ToList(), 184);
            // Both dates are passed to the procedure as null for the first load, before the user
            // has picked a range.
            Search(null, null);
        }
        void Search(DateTime? start,DateTime? end)
        {
            try
            {
                // ToList runs the query here, inside the try, so database errors reach the handler
                // instead of surfacing later when the grid enumerates the results.
                var query = SharedClassStatic.asan_dbAsan7_Shared.usp_ProductCirculate_in_Storage_Header(start,end).ToList();
               
                grdProductFlowAnbardari.ItemsSource = query;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
           

        }
        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            Search(dtpStart.SelectedDateTime,dtpEnd.SelectedDateTime);
        }
        void grdHeader_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (grdProductFlowAnbardari.SelectedItem != null)
            {
                try
                {
                    // If the selected item is not this result type, "as" gives null,
                    // item.product_ID then throws, and the catch below handles it.
                    var item = grdProductFlowAnbardari.SelectedItem as usp_ProductCirculate_in_Storage_HeaderResult;
                    // The detail control runs its own search in its constructor, so the window
                    // opens already filled for this product and range.
                    ucProductCardexPacking uc = new ucProductCardexPacking(item.product_ID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
                    Window w = new Window();

                    // The header is set after construction because the constructor takes no name.
                    uc.txbheader.Text = item.product_name;
                    w.Content = uc;
                    w.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                    w.ShowInTaskbar = true;
                    // ShowDialog blocks until the detail window closes, so this list gets no
                    // further double-clicks while it is open.
                    w.ShowDialog();
                }
                catch(Exception ex)
                {
                    SharedDLL.ClassExceptions.exeption(ex, "");
                }
                
            }
        }
        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdProductFlowAnbardari.Columns.ToList(), 184);
            }

            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
