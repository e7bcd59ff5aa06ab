/*
 * Lists product statistics for a chosen store up to a chosen date, filters them by the sign of
 * their count, previews a marked-up sale price and prints the result. The constructor fills the
 * store combo, restores saved grid columns and runs a first search. Each search fetches rows
 * through ClassFillMyForm.AmarProduct, filters them by the two check boxes and rebinds the grid.
 * SetPercent then rewrites the shown sale price on whatever list is bound to the grid. Print
 * buttons are rebuilt each time the split button loads, and all of them share one print handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ListClass;
using System.Data;
using System.Windows.Input;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.classes;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL;

namespace Report.SQLReport.Controls.List
{
    public partial class UcReportAmareProductDate : UserControl
    {
        #region Declarations

        /// <summary>
        /// Holds the unfiltered result of the last search, while the grid may be bound to a
        /// filtered copy of it.
        /// </summary>
        List<ClassAmarProduct> lstAmareResult = new List<ClassAmarProduct>();

        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 40;

        #endregion

        #region Methods

        public UcReportAmareProductDate()
        {
            InitializeComponent();

            try
            {
                LoadStorage();
                // Uses key 47, the same key Expander_Collapsed saves under, so the saved column
                // layout comes back.
                new csSettDevGrid().LoadGridSetting(grdAmareProduct.Columns.ToList(), 47);

                SearchProduct();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        void LoadStorage()
        {

            try
            {
                List<ComboBoxItem> lstarea = new LoadComboBoxes().LoadStorageCombo();
                // The placeholder sits at index 0 with Tag 0, and SearchProduct treats index 0 or
                // no selection as no store filter.
                lstarea.Insert(0, new ComboBoxItem()
                {
                    Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"),
                    Tag = 0
                });
                // Setting null first makes the combo drop its old binding before the new list is
                // assigned.
                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = lstarea;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void SetPercent()
        {
            int persentToman = 100;

            try
            {
                decimal? increaseSalesDec = 0;
                // Empty text means a zero markup. Non-numeric text makes decimal.Parse throw,
                // which is reported, and the prices stay unchanged.
                if (txtIncreaseSales.Text != "")
                {
                    increaseSalesDec = decimal.Parse(txtIncreaseSales.Text);
                }
                List<ClassAmarProduct> lstPercent;
                // Works on the list bound to the grid, so after a sign filter only the rows in
                // view are updated.
                lstPercent = grdAmareProduct.ItemsSource as List<ClassAmarProduct>;

                for (int i = 0; i < lstPercent.Count(); i++)
                {
                    var item = lstPercent[i];

                    // Adds the markup percentage to the base price, for example 2000 with 15 gives
                    // 2000*15/100 + 2000 = 2300. A null base price makes the whole sum null, and
                    // ?? turns it into 0.
                    item.Product_PrimeryFiSaleShow = (((lstPercent[i].Product_PrimeryFiSale * increaseSalesDec) / persentToman) + lstPercent[i].Product_PrimeryFiSale) ?? 0;

                }

                // Rebinding the same list makes the grid read the changed prices again.
                grdAmareProduct.ItemsSource = null;

                grdAmareProduct.ItemsSource = lstPercent;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchProduct();

                // The markup runs after the search so the freshly loaded rows also get the current
                // increase.
                SetPercent();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private int SearchProduct()
        {
            int? TotalCount = 0;
            try
            {
                // Only an index above 0 is a real store, and its Tag holds the storage ID.
                int? storageID = cmbStore.SelectedIndex > 0 ? int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString()) as int? : null;

                // The sixth argument is true only when the positive box is unchecked. A null check
                // state counts as checked.
                lstAmareResult = new ClassFillMyForm().AmarProduct(null, null, storageID, dtpCash.SelectedDateTime, null, !(chkPositiveCount.IsChecked ?? true), null, null, out TotalCount);
                List<ClassAmarProduct> lstAmar = lstAmareResult;
                // Only negative gives Count < 0, only positive gives Count > 0, and both give
                // every non-zero count. Neither leaves all fetched rows.
                if (chkNegativeCount.IsChecked == true && chkPositiveCount.IsChecked == false)
                {
                    lstAmar = lstAmareResult.Where(w => w.Count < 0).ToList();
                }
                else if (chkNegativeCount.IsChecked == false && chkPositiveCount.IsChecked == true)
                {
                    lstAmar = lstAmareResult.Where(w => w.Count > 0).ToList();
                }
                else if (chkNegativeCount.IsChecked == true && chkPositiveCount.IsChecked == true)
                {
                    lstAmar = lstAmareResult.Where(w => w.Count > 0 || w.Count < 0).ToList();
                }

                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = lstAmar;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return TotalCount.Value;
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                stpPrint.Children.Clear();
                // Each returned layout carries a ready button, and its Tag names the template that
                // the print handler reads.
                List<csReportFilePrint> lstConrol = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (csReportFilePrint item in lstConrol)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Each child is assumed to be a Button, and every one of them goes to the same
                // print handler.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += UcReportAmareProductPrint_Click;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // A plain click prints with the first layout in the drop-down. With no layouts,
            // nothing happens.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button currentButton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                // Null event args are enough because the handler reads only the sender.
                UcReportAmareProductPrint_Click(currentButton, null);
            }
        }

        /// <summary>
        /// Prints the rows the grid shows, filtered and in the grid's order, with the template of
        /// the clicked layout button (its Tag holds the template file name). The chosen store and
        /// the date go into the report header.
        /// </summary>
        private void UcReportAmareProductPrint_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string fileName = (sender as Button).Tag.ToString();
                List<ClassAmarProduct> lst = GridManager<ClassAmarProduct>.GetFilteredSortData(grdAmareProduct);
                string storeName = cmbStore.SelectedIndex > 0 ? (cmbStore.SelectedItem as ComboBoxItem).Content.ToString() : "";
                csSearchHeader searchHeader = new csSearchHeader() { EndDate = dtpCash.SelectedDateTime };
                new csPrintPrepare().AmareProductPrint(fileName, SharedClassStatic.USID, "آمار کالا", lst, searchHeader, storeName);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Events

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            // Saves the column layout under key 47, which the constructor reads back.
            new csSettDevGrid().SaveGridSetting(grdAmareProduct.Columns.ToList(), 47);
        }

        private void grdAmareProduct_CustomUnboundColumnData(object sender, DevExpress.Xpf.Grid.GridColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "_RowNumber1")
            {
                // ListSourceRowIndex counts from 0 in the source list, so the first source row
                // shows 1, whatever the sort order.
                e.Value = e.ListSourceRowIndex + 1;
            }
        }

        private void txtIncreaseSales_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // Enter applies the markup to the rows now shown, without a new search.
                if (e.Key == Key.Return)
                {
                    SetPercent();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                // Prints the grid itself as a table through PrintDev, with key 259.
                new csGeneralSettingControlOperation().PrintDev(grdAmareProduct, viewdev, 259);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                // getKey sets KeyboardShortcut.KeyOperation, which the switch then reads. Only F2
                // is handled, and it searches only while the search button is enabled.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case (KeyOperationM.F2):
                        {
                            if (btnSearch.IsEnabled)
                                this.btnSearch_Click_1(sender, e);
                            break;
                        }
                }

            }
            catch (Exception exc)
            {

                ClassExceptions.exeption(exc, "");

            }
        }


    }
}
