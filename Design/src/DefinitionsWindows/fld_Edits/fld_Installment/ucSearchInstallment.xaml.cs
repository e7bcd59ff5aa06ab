/*
 * A WPF user control that lists installment records, filters them by customer name as the user
 * types, and opens the chosen record for editing in a new closable tab of tbcMain. LoadPage
 * fetches the restricted customer ids and the full record list, then Search either filters that
 * cached list in memory or, when forced, queries again. A save in any opened edit tab re-runs
 * LoadPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DataBase.GetFromDatabase;
using SharedDLL.fld_ControlClass.fld_Installment;

namespace Design.DefinitionsWindows.fld_Edits.fld_Installment
{
    public partial class ucSearchInstallment : UserControl
    {
        private GetInstallment LoadOperation = new GetInstallment();
        /// <summary>
        /// Customer ids from GetLimitAccess, passed to every record query; refreshed only by
        /// LoadPage.
        /// </summary>
        private List<int> lstNoAccessCustomerID = new List<int>();
        /// <summary>
        /// Cached result of the last query, which a non-forced Search filters without touching the
        /// database.
        /// </summary>
        private List<csInstalment> lstAll = new List<csInstalment>();

        public ucSearchInstallment()
        {
            try
            {
                InitializeComponent();
                LoadPage();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void LoadPage()
        {
            lstNoAccessCustomerID = LoadOperation.GetLimitAccess();
            lstAll = LoadOperation.GetInstallmentEditSearch("", lstNoAccessCustomerID);
            Search();
        }

        public void Search(bool ForceUpdate = false)
        {
            try
            {
                lsvInstallment.ItemsSource = null;
                // A forced update queries again with an empty filter and shows every record;
                // otherwise CustomerName is matched with a case-sensitive Contains, so "Ali" does
                // not match "ali".
                if (ForceUpdate)
                {
                    lstAll = LoadOperation.GetInstallmentEditSearch("", lstNoAccessCustomerID);
                    lsvInstallment.ItemsSource = lstAll;
                }
                else
                    lsvInstallment.ItemsSource = lstAll.Where(p => p.CustomerName.Contains(txtSearch.Text));



            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void txtSearch_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Return opens the selected row, Down moves focus into the list, an emptied box
            // reloads from the database, and any other key refilters the cache.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                var SelectedRow = lsvInstallment.GetRowByListIndex(0);
                if (lsvInstallment.SelectedItem != null)
                    ShowInstalment();
            }
            else if (e.Key == System.Windows.Input.Key.Down)
                lsvInstallment.Focus();
            else if (txtSearch.Text == "")
                Search(true);
            else
                Search();
        }

        private void lsvInstallment_MouseDoubleClick_1(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ShowInstalment();
            // Marks the double-click handled so it goes no further up the element tree.
            e.Handled = true;
        }




        private void ShowInstalment()
        {
            if (lsvInstallment.SelectedItem != null)
            {
                System.Windows.Controls.TabItem it = new System.Windows.Controls.TabItem();
                fld_Definitions.fld_StoreProduct.ucClosableTab tab = new fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, it);

                tab.lblName.Content = (lsvInstallment.SelectedItem as csInstalment).CustomerName;
                it.Header = tab;
                // The editor gets the record's Id and FishIdFactor along with the tab control and
                // its own tab item.
                ucEditInstallment pg = new ucEditInstallment((lsvInstallment.SelectedItem as csInstalment).Id, tbcMain, it, (lsvInstallment.SelectedItem as csInstalment).FishIdFactor);
                // Reloads this list whenever the editor's save button is clicked.
                pg.btnSave.Click += new System.Windows.RoutedEventHandler(this.btnSave_Click);
                it.Content = pg;
                it.IsSelected = true;

                tbcMain.Items.Add(it);
                it.IsSelected = true;

            }
        }

        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Refreshes both the access list and the records, then refilters with the current
            // search text.
            LoadPage();
        }

        private void lsvInstallment_KeyUp_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                ShowInstalment();
            }
        }
    }
}
