/*
 * Shows a grid of product rows that ClassFillMyForm returns for an optional product and storage
 * filter, and lets the user print, export or reprint them. The constructor fills the storage combo
 * and then runs one search straight away. The search button and the Search keyboard shortcut both
 * call the same search method, which replaces the list field and rebinds the grid. Print buttons
 * are built from report files looked up by the atf code, and each print sends the grid's currently
 * filtered and sorted rows along with a header naming the chosen product and storage.
 */
using DevExpress.Xpf.Printing;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SharedDLL;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.fld_ControlClass.fld_ListClass;
using Report.SQLReport.Classess;
 
using SharedDLL.TranslateLanguage.Classes;

using Report.SQLReport.Classess;
 
 
 

using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;
using Report.fld_Report;
 
namespace Report.SQLReport.Controls.Kardex
{
    /// <summary>
    /// Interaction logic for ucMinMaxOrderProductWithStorage.xaml
    /// </summary>
    public partial class ucMinMaxOrderProductWithStorage : System.Windows.Controls.UserControl
    {
         
        /// <summary>
        /// آدرس کلاس زبان آنتخابی
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

         

        /// <summary>
        /// لیست نمایش کالاهایی که از نقطه سفارش پایینتر آمده ودر انباردارای موجودی هستند
        /// </summary>
        List<ClassAmarProduct> lstMinMaxProduct = new List<ClassAmarProduct>();

        /// <summary>
        /// Report code passed to GetPrintFile, so it decides which report files show up as print
        /// buttons in the dropdown.
        /// </summary>
        public int atf = 147;


        /// <summary>
        /// نقطه سفارش کالا بر اساس انبار
        /// </summary>
        public ucMinMaxOrderProductWithStorage()
        {

            InitializeComponent();
            // Storage items must be loaded before the first search, because the search reads
            // cmbStore's selection; the search here runs with whatever the combos hold at
            // construction.
            LoadStorage();
            SearchProductMinMAx();
        }

        private void LoadStorage()
        {
            try
            {

                List<ComboBoxItem> LstAnbar = new SharedDLL.LoadComboBoxes().LoadStorageCombo();
                // The placeholder is put at index 0 with Tag 0, and the search skips any selection
                // at index 0 or below, so picking it means no storage filter.
                LstAnbar.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });

                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = LstAnbar;

            }
            catch (Exception ex)
            {
                // On failure the exception goes to the shared handler and the combo keeps whatever
                // source it had.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        
        /// <summary>
        /// تابع جستجو برای نقطه سفارش محصولات
        /// </summary>
        private void SearchProductMinMAx()
        {

            try
            {
                // Null IDs are passed through to the list query as "no filter" for that field.
                int? storgeID = null;
                int? productID = null;
                // Index -1 (nothing picked) and 0 (placeholder) both leave storgeID null; picking
                // index 2, for example, parses that item's Tag as the ID.
                if (cmbStore.SelectedIndex > 0)
                {
                    storgeID = int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString());
                }


                // Both a product ID other than 0 and a product combo index above 0 are needed;
                // when SelectedProduct is null the check passes but productID is still set to
                // null, so no product filter is applied.
                if (ucParentProduct.SelectedProduct?.Product_ID != 0 && cmbProduct.SelectedIndex > 0)
                {
                    productID = ucParentProduct.SelectedProduct?.Product_ID;
                }



                // The field is replaced, not added to, so each search shows only the latest
                // result.
                lstMinMaxProduct = new ClassFillMyForm().MinMaxOrderProductList(productID, storgeID);

                grdAmareProduct.ItemsSource = null;
                grdAmareProduct.ItemsSource = lstMinMaxProduct;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// متد لود شدن گزینه های پرینت
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {

            try
            {

                stpPrint.Children.Clear();
                // The panel is cleared first so that loading it again does not stack duplicate
                // buttons; each returned report entry supplies its own ready-made button.
                List<Report.fld_Report.csReportFilePrint> reportFiles = new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in reportFiles)
                {
                    stpPrint.Children.Add(item.pButton);
                }


                // Every child of the panel gets Print_Click, so the report choice reaches the
                // print code only through the clicked button's Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += Print_Click;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// متد کلیک روی دگمه پرینت
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {

            try
            {

                // A direct click on the split button prints with the first dropdown entry, and
                // does nothing when no report buttons were loaded; the event args are passed as
                // null.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button button = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    Print_Click(button, null);
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }
        /// <summary>
        /// متد کلیک روی دگمه های پرینت
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {



                //////////سرآیند جستجو
                csSearchHeader csPrintHeader = new csSearchHeader();
                // Header names are filled only for selections past the placeholder, otherwise they
                // stay null.
                csPrintHeader.ProductName = cmbProduct.SelectedIndex > 0 ? ucParentProduct.SelectedProduct?.Product_Name?.ToString() : null;
                csPrintHeader.AnbarName = cmbStore.SelectedIndex > 0 ? (cmbStore.SelectedItem as ComboBoxItem).Content.ToString() : null;



                //////////پنل فرم پرینت

                string printTag = (sender as Button).Tag.ToString();

                // Rows come from the grid's current filter and sort, not from lstMinMaxProduct, so
                // the printout matches what the user sees.
                List<ClassAmarProduct> ima = GridManager<ClassAmarProduct>.GetFilteredSortData(grdAmareProduct);

                // The clicked button's Tag picks the report; the current user ID and this
                // control's tooltip text go along with the rows and header.
                new Report.fld_Report.csPrintPrepare().MinMaxOrderproductPrint(printTag, SharedDLL.SharedClassStatic.USID,
                    this.ToolTip?.ToString(), ima, csPrintHeader);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// متد انتخاب کالا
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// متد باز شدن گزینه های کالا
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbProduct_DropDownOpened(Object sender, EventArgs e)
        {
            // When the dropdown opens, index 0 is kept; any other index, including -1 or 3, is
            // forced to 1.
            if (cmbProduct.SelectedIndex == 0)
                cmbProduct.SelectedIndex = 0;
            else
                cmbProduct.SelectedIndex = 1;
        }

        /// <summary>
        /// متد بسته شدن پنل ها
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
          
        }

     
        /// <summary>
        /// متد کلیک روی چاپ جدول
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid through its view, passing code 1018, the same code the Excel
                // export checks.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().PrintDev(this.grdAmareProduct, this.viewdev, 1018);
                }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// متد کلیک روی خروجی excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export is refused for users without access to code 1018; they get a message and
                // nothing is written.
                if (!csForSetting.CheckAccessUser(1018, null))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

            
                return;
                }
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(this.grdAmareProduct, "نقطه سفارش کالا بر اساس انبار", 1018);


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// متد کلیک روی جستجو
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                  // SearchProductMinMAx already catches its own exceptions, so this outer catch
                  // only sees failures outside it.
                  SearchProductMinMAx();

            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

 
        /// <summary>
        /// متد فشردن کلید میانبر
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {

            try
            {

                // getKey maps the pressed key's numeric code and stores the result in
                // KeyboardShortcut.KeyOperation, which is read right after.
                KeyboardShortcut.getKey(((int)e.Key));
                KeyOperationM _KeyOperation = KeyboardShortcut.KeyOperation;
                switch (_KeyOperation)
                {
                    case KeyOperationM.Search:
                        // The shortcut searches only while the button is enabled, so it cannot
                        // search when a click could not.
                        if (btnSearch.IsEnabled)
                            btnSearch_Click_1(sender, e);
                        break;


                    // Any other key operation is ignored here and the key goes on as normal.
                    default:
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
