/*
 * Shows a product report grid filtered by date, product group and parent product, loaded through
 * MinMaxOrderProductListSefareshat, with printing and export. The parameterless constructor leaves
 * MinOrMax false and atf at 82, fills the group combo and runs a first search at once. Each search
 * rebinds grdAmareProduct to a fresh list. Printing takes the grid's filtered and sorted rows, and
 * the print buttons are built from the layouts found for atf when the split button loads.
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
    public partial class ucMinMaxOrderProductSefareshat : UserControl
    {
        /// <summary>
        /// Public and read only when the print button loads, so a change must happen before that to
        /// affect which layouts appear.
        /// </summary>
        public int atf = 82;
        /// <summary>
        /// Never assigned in this control, so every search passes false.
        /// </summary>
        bool MinOrMax = false;
        List<ClassAmarProduct> lstMinMaxProduct = new List<ClassAmarProduct>();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public ucMinMaxOrderProductSefareshat()
        {
            InitializeComponent();
            LoadcmbGroup();
            SearchProductMinMAx();
        }

        void LoadcmbGroup()
        {
            try
            {
                List<ComboBoxItem> cmb = new LoadComboBoxes().LoadProductGroup();
                // Index 0 is a placeholder with Tag -1 meaning no group; filters use only index >
                // 0.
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
                // Index 0 or nothing selected gives null; otherwise the Tag is parsed as the group
                // id.
                int? Groupproduct = cmbGroupProduct.SelectedIndex > 0 ? int.Parse((cmbGroupProduct.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;
                // Needs a parent chosen past index 0 and a product whose Product_ID is not 0; the
                // value passed is Product_Code.
                long? ParentProduct = ucParentProduct.SelectedProduct?.Product_ID != 0 && cmbParentProduct.SelectedIndex > 0
                            ? ucParentProduct.SelectedProduct?.Product_Code : (long?)null;

                lstMinMaxProduct = new ClassFillMyForm().MinMaxOrderProductListSefareshat(dtpdatetime.SelectedDateTime, MinOrMax, ParentProduct, Groupproduct, chkMinMaxGet.IsChecked);

                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = lstMinMaxProduct;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // Uses the first layout button as sender so Print_Click can read its Tag; with none,
            // nothing prints.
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
                // Left empty, so this print header carries no group or parent names.
                csSearchHeader csc = new csSearchHeader();

                string printType = (sender as Button).Tag.ToString();
                List<SharedDLL.fld_ControlClass.fld_ListClass.ClassAmarProduct> data = SharedDLL.fld_ControlClass.classes.GridManager<ClassAmarProduct>.GetFilteredSortData(grdAmareProduct);
                // The title is the control's ToolTip text, a space, then the date as yyyy/MM/dd or
                // a space if none is picked; a null ToolTip leaves only the date part.
                new csPrintPrepare().MinMaxOrderproductPrint(printType, SharedClassStatic.USID, this.ToolTip?.ToString() + " " + (dtpdatetime.SelectedDateTime.HasValue ? dtpdatetime.SelectedDateTime.Value.ToString("yyyy/MM/dd") : " "), data, csc);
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

                // Cleared first so a repeated Loaded event does not add the buttons twice.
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
                // Print and export both pass 1016 along with the grid.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdAmareProduct, viewdev, 1016);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdAmareProduct, "پایین ترین نقطه سفارش کالا همراه با سفارشات", 1016);
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            SearchProductMinMAx();
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// getKey stores the mapped operation in KeyboardShortcut.KeyOperation; Search runs only
        /// while btnSearch is enabled, the same gate as the button.
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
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
