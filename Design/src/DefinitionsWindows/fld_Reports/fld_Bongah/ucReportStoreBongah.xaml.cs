/*
 * Shows a paged stock-on-hand report that can be narrowed to one store. The constructor fills the
 * store combo with an all-stores entry on top and selects it. It then creates the routed command,
 * and PagingInitial binds it to the pager and runs the first query. SearchProductCardex reads the
 * selected store's Tag and the customer check box, fetches the current page and returns the total
 * to the pager. Both pager commands and store selection changes re-run this search. Print buttons
 * come from the layouts listed for atf and print the grid's filtered and sorted rows without a
 * date range.
 */
using Report.fld_Report;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.GetFromSharedDLL;
using SharedDLL.Model.Bongah.ReportBongah;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// Interaction logic for ucReportStoreBongah.xaml
    /// </summary>
    public partial class UcReportStoreBongah : UserControl
    {
        GetReportLoad LoadOperation = new GetReportLoad();
        /// <summary>
        /// Readonly, so it is created only in the constructor, before PagingInitial binds it.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        List<csPersonDetailbongah> lsvMohodi = new List<csPersonDetailbongah>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Key passed to GetPrintFile to list the print layouts offered for this report.
        /// </summary>
        int atf = 65;
        List<AccountingDataContext.Product> lstProduct;
        public UcReportStoreBongah()
        {
            InitializeComponent();
            // The combo must be filled before PagingInitial, because the search reads its selected
            // item's Tag.
            LoadStore();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(UcReportStoreBongah));
            PagingInitial();
        }
        private void LoadStore()
        {
            try
            {
                List<ComboBoxItem> lstStore = new LoadComboBoxes().LoadStorageCombo();
                // Tag 0 stands for all stores. The search parses each Tag with int.Parse, so every
                // store item's Tag must parse as an int.
                lstStore.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "همه انبارها"), Tag = 0 });
                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = lstStore;
                // Selecting the first entry makes the first search cover all stores.
                cmbStore.SelectedIndex = 0;


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs when the pager executes the bound command; it re-queries and writes the new total
        /// back to the pager.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            int from = this.ucPaging.PageIndex;
            int pageSize = this.ucPaging.PageSize;
            ucPaging.TotalCount = SearchProductCardex();
        }
        private void PagingInitial()
        {
            try
            {
                this.ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding _changedIndex = new CommandBinding();
                _changedIndex.Command = changedIndex;
                _changedIndex.Executed += new ExecutedRoutedEventHandler(this.OnChangeIndexCommandHandler);
                this.CommandBindings.Add(_changedIndex);
                // Runs the first page query, so the grid is filled as soon as the control is
                // built.
                this.ucPaging.TotalCount = SearchProductCardex();
            }
            catch (Exception ex)
            {
                // Errors here are shown in a message box rather than sent to the shared exception
                // handler.
                MessageBox.Show(ex.Message);
            }
        }
        int SearchProductCardex()
        {
            int total = 0;
            try
            {
                // IsChecked is a nullable bool and is passed as is, so an indeterminate check box
                // sends null. If nothing is selected in the combo, the cast yields null and the
                // exception goes to the shared handler.
                lsvMohodi = new GetHavaleBongah().LoadStoreBongah(int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString()), ucPaging.PageIndex, ucPaging.PageSize, chkCustomer.IsChecked, out total);
                grdHavale.ItemsSource = null;
                grdHavale.ItemsSource = lsvMohodi;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // On failure the grid keeps its previous rows.
            return total;
        }
     



        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            // The panel is cleared first, so a repeated Loaded event does not add the buttons
            // twice. Every child is cast to Button and given the same handler.
            stpPrint.Children.Clear();

            List<csReportFilePrint> lstprint = new csReportFilePrint().GetPrintFile(atf, "");

            foreach (csReportFilePrint item in lstprint)
            {
                stpPrint.Children.Add(item.pButton);

            }
            foreach (var B_click in stpPrint.Children)
            {
                ((Button)B_click).Click += new RoutedEventHandler(ucReportPersonDetailBongah_Click);

            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Prints with the first layout in the drop-down, and does nothing when there are none.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (((splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button);
                ucReportPersonDetailBongah_Click(btn, null);
            }
        }

        private void ucReportPersonDetailBongah_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string title = (sender as Button).Tag.ToString();
                var filtersort = GridManager<csPersonDetailbongah>.GetFilteredSortData(grdHavale);

                // This report has no date range, so both dates are passed as null.
                new csPrintPrepare().PersonDetailBongahPrint(title, SharedClassStatic.USID, null, null, ToolTip?.ToString(), filtersort);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Re-runs the search for the newly selected store, using the pager's current PageIndex as
        /// it is.
        /// </summary>
        private void cmbStore_SelectionChanged(object sender, EventArgs e)
        {
            ucPaging.TotalCount = SearchProductCardex();
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid under this report's user-task id.
                new csGeneralSettingControlOperation().PrintDev(grdHavale, tbView, (int)SharedClass.UsersTasks.BongahStoreCardex);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the grid with a fixed sheet title under the same user-task id.
                new csGeneralSettingControlOperation().ExcelExport(grdHavale, "لیست موجودی انبار", (int)SharedClass.UsersTasks.BongahStoreCardex);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
