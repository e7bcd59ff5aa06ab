/*
 * Shows a product report grid filtered by date, product group and parent product, in one of two
 * modes chosen by MinOrMax, and lets the user print or export it. The constructor fixes the mode,
 * hides the order column that does not belong to it, fills the group combo and runs a first
 * search. Each search replaces lstMinMaxProduct and rebinds grdAmareProduct. Printing reads the
 * grid's filtered and sorted rows, and the print buttons are built from layouts looked up by atf
 * when the split button loads.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Report.SQLReport.Classess;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.fld_ControlClass.classes;
using Report.fld_Report;

namespace Report.SQLReport.Controls.Kardex
{
    public partial class ucMinMaxOrderProduct : UserControl
    {
        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts appear; the constructor always
        /// overwrites the default 82.
        /// </summary>
        public int atf = 82;
        /// <summary>
        /// Set only in the constructor; it picks the hidden column, the query mode, the print title
        /// and the ids given to print and export.
        /// </summary>
        bool MinOrMax = false;
        List<ClassAmarProduct> lstMinMaxProduct = new List<ClassAmarProduct>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public ucMinMaxOrderProduct(bool _MinOrMax, int _atf)
        {
            atf = _atf;
            MinOrMax = _MinOrMax;
            InitializeComponent();
            // Runs after InitializeComponent because the columns exist only then; false hides
            // colMaxOrder, true hides colMinOrder.
            if (!MinOrMax)
            {
                colMaxOrder.Visible = false;
            }
            else
            { colMinOrder.Visible = false; }

            // The group combo is filled before the first search, which reads its selection.
            LoadcmbGroup();
            SearchProductMinMAx();
        }

        void LoadcmbGroup()
        {
            try
            {
                List<ComboBoxItem> cmb = new LoadComboBoxes().LoadProductGroup();
                // Index 0 is a placeholder with Tag -1; filters use only index > 0, so this tag is
                // never parsed.
                cmb.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = -1 });
                cmbGroupProduct.ItemsSource = null;
                cmbGroupProduct.ItemsSource = cmb;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        void SearchProductMinMAx()
        {
            try
            {
                // A real group (index > 0) has its Tag parsed as int; index 0 or nothing selected
                // (-1) gives null.
                int? Groupproduct = cmbGroupProduct.SelectedIndex > 0 ? int.Parse((cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;
                // Filters only when cmbParentProduct is past index 0 and the selected product's
                // Product_ID is not 0; with no selected product the ?. still yields null. The
                // value passed is Product_Code, not the ID.
                long? ParentProduct = ucParentProduct.SelectedProduct?.Product_ID != 0 && cmbParentProduct.SelectedIndex > 0
                            ? ucParentProduct.SelectedProduct?.Product_Code : (long?)null;
                
                lstMinMaxProduct = new ClassFillMyForm().MinMaxOrderProductList(dtpdatetime.SelectedDateTime,MinOrMax,ParentProduct,Groupproduct,chkMinMaxGet.IsChecked);

                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = lstMinMaxProduct;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// Prints with the first layout in the drop-down, passing that button as sender so
        /// Print_Click can read its Tag; with no layouts nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                Print_Click(btn, null);
            }

        }


        private void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader csc = new csSearchHeader();

                // The header gets the display names of the chosen group and parent product, or
                // null when unfiltered.
                csc.GroupKala = cmbGroupProduct.SelectedIndex > 0 ? (cmbGroupProduct.SelectedItem as ComboBoxItem).Content.ToString() : null;
                csc.HeadOfGroupKala = cmbParentProduct.SelectedIndex > 0 ? ucParentProduct.SelectedProduct?.Product_Name?.ToString() : null;

                string printType = (sender as Button).Tag.ToString();
                // Prints the rows as the grid currently filters and sorts them, not
                // lstMinMaxProduct itself.
                List<SharedDLL.fld_ControlClass.fld_ListClass.ClassAmarProduct> data = SharedDLL.fld_ControlClass.classes.GridManager<ClassAmarProduct>.GetFilteredSortData(grdAmareProduct);
                // The title depends on MinOrMax and ends with the date as yyyy/MM/dd, or a single
                // space when no date is picked.
                new csPrintPrepare().MinMaxOrderproductPrint(printType, SharedClassStatic.USID, (MinOrMax ? " گزارش بالا ترین نقطه سفارش کالا " : " گزارش پایین ترین نقطه سفارش کالا ") + (dtpdatetime.SelectedDateTime.HasValue ? dtpdatetime.SelectedDateTime.Value.ToString("yyyy/MM/dd") : " "), data, csc);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }



        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {

            try
            {

                // Cleared first so a repeated Loaded event does not stack duplicate buttons.
                stpPrint.Children.Clear();
                List<csReportFilePrint> files = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in files)
                {
                    stpPrint.Children.Add(item.pButton);
                }

                // Every layout button shares Print_Click, which tells them apart by Tag.
                foreach (object item in stpPrint.Children)
                {
                    (item as Button).Click += Print_Click;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {

        }

        private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
        {
            if (cmbParentProduct.SelectedIndex == 0)
            {
                cmbParentProduct.SelectedIndex = 0;
            }
            else
            {
                cmbParentProduct.SelectedIndex = 1;
            }
        }

        private void cmbParentProduct_DropDownClosed(object sender, EventArgs e)
        {

        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Print and export both pass 1015 when MinOrMax is false and 1017 when true.
                if (MinOrMax == false)
                
                    new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdAmareProduct, viewdev, 1015);
                if (MinOrMax == true)
                    new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdAmareProduct, viewdev, 1017);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (MinOrMax == false)
                {
                    new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdAmareProduct, "پایین ترین نقطه سفارش کالا", 1015);
                }
                else if (MinOrMax == true)
                {
                    new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdAmareProduct, "بالا ترین نقطه سفارش کالا", 1017);
                }
            }
            catch (Exception ex)
            { SharedDLL.ClassExceptions.exeption(ex, " "); }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            SearchProductMinMAx();
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// getKey stores the mapped operation in KeyboardShortcut.KeyOperation; only Search is
        /// handled, and only while btnSearch is enabled.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {

                KeyboardShortcut.getKey(Convert.ToInt16(e.Key));
                KeyOperationM KeyOperation = KeyboardShortcut.KeyOperation;
                switch (KeyOperation)
                {
                    case KeyOperationM.Search:

                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);

                        break;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
    }
}
