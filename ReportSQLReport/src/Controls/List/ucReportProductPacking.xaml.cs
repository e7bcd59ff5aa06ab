/*
 * Shows a grid of product packing report rows, filtered by storage and optionally by one parent
 * product. The rows load when the control is constructed, and again on the search button or F2.
 * Search turns the storage combo's selected Tag and the product picker's selection into nullable
 * filters, fetches rows through ClassFillMyForm and rebinds grdProduct. Printing and Excel export
 * of the grid first check user access code 1007. The print split button is filled with layout
 * buttons from GetPrintFile(atf), and each is wired to PrintProductPacking, which renders the
 * grid's visible rows into a Stimulsoft template.
 */
using Report.fld_Report;
using Report.SQLReport.Classess;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for ucReportProductPacking.xaml
    /// </summary>
    public partial class ucReportProductPacking : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Passed to GetPrintFile to choose which print layouts appear in the print drop-down.
        /// </summary>
        int atf = 162;
        public ucReportProductPacking()
        {
            InitializeComponent();
            // Must run before Search, because Search reads cmbStorage.SelectedItem, which is set
            // only once the combo has been filled.
            LoadComboStores();
            Search();
        }
        void Search()
        {
            try
            {

                int? StorageId = null;
                int Param = 0;
                // The leading entry has a null Tag, so TryParse fails and leaves Param at 0, which
                // means no storage filter; an item tagged "5" gives StorageId 5.
                int.TryParse((cmbStorage.SelectedItem as ComboBoxItem).Tag?.ToString(), out Param);
                if (Param != 0)
                    StorageId = Param;

                int? ProductId = null;

                // The product from ucParentProduct filters the rows only at index 1; at any other
                // index, or with no product chosen, ProductId stays null and all products are
                // reported.
                if (cmbParentProduct.SelectedIndex == 1)
                    ProductId = ucParentProduct?.SelectedProduct?.Product_ID;

                var lst = new ClassFillMyForm().GetReportProductPacking(ProductId, StorageId);
                // Clearing before assigning makes the grid drop its old rows and bind the fresh
                // list.
                grdProduct.ItemsSource = null; grdProduct.ItemsSource = lst;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        void LoadComboStores()
        {
            try
            {
                SharedDLL.LoadComboBoxes LCB = new SharedDLL.LoadComboBoxes();
                // The entry with a null Tag stands for all storages, and Search maps it to a null
                // StorageId.
                List<ComboBoxItem> LstCmb = new List<ComboBoxItem>() { new ComboBoxItem() { Tag = null, Content = "همه انبار ها" } };

                LstCmb.AddRange(LCB.LoadStoreCombo_Allowed());
                cmbStorage.ItemsSource = LstCmb;
                // Starts the report over all storages.
                cmbStorage.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbParentProduct_DropDownClosed(object sender, EventArgs e)
        {
            // Normalises the selection once the list closes: index 0 stays 0, and anything else
            // becomes 1, including the -1 left by the open handler, so the next Search filters by
            // the picked product.
            if (cmbParentProduct.SelectedIndex == 0)
            {
                cmbParentProduct.SelectedIndex = 0;
            }
            else
            {
                cmbParentProduct.SelectedIndex = 1;
            }
        }

        private void cmbParentProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Clears the selection and moves focus into the product search box; the close handler
            // then restores an index.
            cmbParentProduct.SelectedItem = null;
            ucParentProduct.txtSearchAll.Focus();
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }

        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The same access code guards both print and export and is also passed on to the
                // operation; without it, a message is shown and nothing happens.
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(1007))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }
                // Prints the grid as currently laid out through its view tbView.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(grdProduct, tbView, 1007);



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
                if (!SharedDLL.fld_ControlClass.onDemandClass.csForSetting.CheckAccessUser(1007))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Information);
                    return;
                }
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdProduct, "آمار ریز بسته بندی", 1007);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {

            // The main part of the split button prints with the first layout in the drop-down; it
            // does nothing if no layouts were added.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button b = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                PrintProductPacking(b, null);
            }
        }

        /// <summary>
        /// Prints the packing rows the grid shows, filtered and in the grid's order, with the
        /// template of the clicked layout button (its Tag holds the template file name).
        /// </summary>
        private void PrintProductPacking(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sender must be a Button with a non-null Tag; splbtnPrint_Click_1 passes the
                // first drop-down button directly.
                string fileName = (sender as Button).Tag.ToString();
                // Takes the rows as the grid currently shows them, so the printout follows the
                // user's filters and sort.
                List<SharedDLL.fld_ControlClass.fld_Packing.csPacking> lst = SharedDLL.fld_ControlClass.classes.GridManager<SharedDLL.fld_ControlClass.fld_Packing.csPacking>.GetFilteredSortData(grdProduct);
                csCompanyReport company = new csCompanyReport();
                csHeaderReport header = new csHeaderReport("گزارش بسته بندی کالا", 0);
                Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                // Each user's layouts live in their own folder under RepFile in the working
                // directory.
                report.Load(Environment.CurrentDirectory + @"\RepFile\\" + SharedDLL.SharedClassStatic.UserName + @"\" + fileName);
                // These registration names must match the business object names used inside the
                // template.
                report.RegBusinessObject("lstPacking", lst);
                report.RegBusinessObject("Header", header);
                report.RegBusinessObject("Company", company);
                report.Render();
                report.Show();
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
                // Loaded can fire more than once, and clearing first keeps the buttons from being
                // added twice.
                stpPrint.Children.Clear();
                List<csReportFilePrint> pr = new csReportFilePrint().GetPrintFile(atf);

                foreach (csReportFilePrint pl in pr)
                {
                    stpPrint.Children.Add(pl.pButton);
                }
                // Every layout button prints through the same handler, which tells the layouts
                // apart by the button's Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += PrintProductPacking;
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown sees F2 even while a child control has focus, so the search reruns
            // from anywhere in the control.
            if (e.Key == Key.F2)
            {
                Search();
            }
        }
    }
}
