/*
 * A WPF search screen that lists a product's serial-number movements in a paged grid and lets the
 * user print or export them. Search reads the product picker, the serial text box, the movement
 * radio buttons and the pager's page, then fills Lsv1 and returns the total row count for the
 * pager. grdMain_Loaded runs once: it may lock the screen to a preset ProductID, then calls
 * PagingInitial to wire page changes back to Search and load the first page. Print buttons come
 * from GetPrintFile and all share one click handler, which prints the grid's current filtered and
 * sorted rows.
 */
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.fld_Serial
{
    /// <summary>
    /// Interaction logic for ucSearchStatusSerial.xaml
    /// </summary>
    public partial class ucSearchStatusSerial : UserControl
    {
        #region Define
        /// <summary>
        /// Routed command handed to the pager; a CommandBinding on this control turns its execution
        /// into a new Search.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        public bool IsSaveOk { get; set; }
        /// <summary>
        /// When nonzero before the first Loaded, the screen opens already filtered to this product
        /// with the product and serial inputs hidden.
        /// </summary>
        public int ProductID { get; set; }
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Report title passed to the print routine.
        /// </summary>
        private string HeaderName = "سریال فنی کالا";
        /// <summary>
        /// Key passed to GetPrintFile to fetch this screen's print layouts.
        /// </summary>
        private int atf = 136;

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is re-attached to the
        /// visual tree, so this keeps the setup in grdMain_Loaded to a single run.
        /// </summary>
        bool flagFirstLoad = true;
        #endregion

        public ucSearchStatusSerial()
        {            
            InitializeComponent();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucSearchSerialsNew));
        }

        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Runs when the pager executes changedIndex. Search reads the pager's new PageIndex
            // and returns the total, which keeps the pager's count current.
            ucPaging.TotalCount = Search();
        }
        
        private void PagingInitial()
        {
            try
            {
                // The command must be given to the pager and bound here before the first Search,
                // or later page changes would not reach OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                var page = new CommandBinding() { Command = changedIndex };
                page.Executed += OnChangeIndexCommandHandler;
                this.CommandBindings.Add(page);
                ucPaging.TotalCount = Search();
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
            }
        }
        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection leaves SelectedIndex at -1 and puts focus in the product
            // search box inside the drop-down.
            cmbProduct.SelectedItem = null;
            ucProduct.txtSearchAll.Focus();
        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            // Any index other than 0 becomes 1. A drop-down closed right after DropDownOpened
            // cleared it (-1) ends up at 1, which tells Search to filter by the picked product.
            if (cmbProduct.SelectedIndex == 0)
            {
                cmbProduct.SelectedIndex = 0;
            }
            else
            {
                cmbProduct.SelectedIndex = 1;
            }
        }

        int Search()
        {
            int _totalcount = 0;
            
            try
            {
                // Movement kind sent to GetStatusSerial: 1 to 4 by radio button. If no radio
                // button is checked, it stays 1.
                int kind = 1;
                if (rdoEnter.IsChecked == true)
                {
                    kind = 1;
                }
                else if (rdoExit.IsChecked == true)
                {
                    kind = 2;
                }
                else if (rdoJustEnter.IsChecked == true)
                {
                    kind = 3;
                }
                else if (rdoJustExit.IsChecked == true)
                {
                    kind = 4;
                }
    
                int? sortingKind = null;
                ClassFillMyForm t = new ClassFillMyForm();
                // Product ID and code go in only when cmbProduct is past index 0 and the value is
                // nonzero; otherwise null is sent. An empty serial box also sends null. The total
                // row count comes back through _totalcount.
                var res = t.GetStatusSerial(
                                                SharedClassStatic.USID,
                                                (ucProduct.SelectedProduct?.Product_ID != 0 && cmbProduct.SelectedIndex > 0 )?ucProduct.SelectedProduct?.Product_ID : sortingKind,
                                                ((ucProduct.SelectedProduct != null && ucProduct.SelectedProduct.Product_Code != 0 && cmbProduct.SelectedIndex > 0) ? ucProduct.SelectedProduct?.Product_Code : sortingKind),
                                                (txtSearchSerial.Text != "" ? txtSearchSerial.Text : null),
                                                kind,
                                                ucPaging.PageIndex,
                                                ucPaging.PageSize,
                                                out _totalcount);


                // Clearing ItemsSource before assigning the new result makes the grid drop its old
                // rows before binding the new ones.
                Lsv1.ItemsSource = null;
                Lsv1.ItemsSource = res;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Stays 0 if GetStatusSerial throws, so the pager then shows no rows.
            return _totalcount;

        }

        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new search starts again from page 1 and refreshes the pager's TotalCount.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The split button's own click acts like a click on the first button in its drop-down.
            // The null event args are never read by the handler.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                var senderr = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchStatusSerial_Click(senderr, null);
            }
        }
        private void ucSearchStatusSerial_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csSearchHeader header = new csSearchHeader();
                // Reads SelectedProduct whenever the picker item is selected. The name stays null
                // if no product was chosen.
                header.ProductName = cmbProduct.SelectedIndex > 0 ? ucProduct.SelectedProduct?.Product_Name?.ToString() : null;
                #region CheckAccess
                // The access check comes before any printing or logging. A user without right 508
                // only sees the message.
                if (!csForSetting.CheckAccessUser(508))
                {
                    var answer = csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"),
                                                    Lang.ChangLanguage("Header.Message", "پيام"),
                                                    MessageBoxButton.OK,
                                                    MessageBoxImage.Information);
                    return;
                }
                #endregion
                // Each generated print button carries its layout flag in Tag. A sender that is not
                // a Button, or has no Tag, throws here and is caught below.
                string Flag = (sender as Button).Tag.ToString();
                // Prints the rows as the grid currently filters and sorts them, not the raw result
                // of Search.
                List<csProductSerial> QuantityDataView = GridManager<csProductSerial>.GetFilteredSortData(Lsv1);
                new csPrintPrepare().SearchNumeratorPrint1(
                                                            Flag,
                                                            HeaderName,
                                                            QuantityDataView,                                                              
                                                            header
                    );
                csSaveLog l = new csSaveLog();
                // Written only after the print call returns without an exception.
                l.SaveLog(845);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first keeps buttons from piling up if this Loaded handler runs more
                // than once.
                stpPrint.Children.Clear();
                List<csReportFilePrint> _listPrintFile = new csReportFilePrint().GetPrintFile(atf, "");
                foreach (var item in _listPrintFile)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every child of stpPrint, including each button just added, gets the shared print
                // handler.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSearchStatusSerial_Click;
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
                // Prints the grid through the viewdev view.
                new csGeneralSettingControlOperation().PrintDev(Lsv1, viewdev, 1024);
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
                new csGeneralSettingControlOperation().ExcelExport(Lsv1, "عملکرد سریال فنی", 1024);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdMain_Loaded(object sender, RoutedEventArgs e)
        {
            if (flagFirstLoad)
            {
                flagFirstLoad = false;
                // Preset mode: the product is chosen and index 1 is set so Search applies the
                // product filter. The inputs are hidden and rdoJustEnter makes Search use kind 3.
                if (ProductID != 0)
                {
                    ucProduct.SelectProduct(ProductID);
                    cmbProduct.SelectedIndex = 1;
                    cmbProduct.Visibility = Visibility.Collapsed;
                    txbNameKala.Visibility = Visibility.Collapsed;
                    txbSerialNumber.Visibility = Visibility.Collapsed;
                    txtSearchSerial.Visibility = Visibility.Collapsed;
                    rdoJustEnter.IsChecked = true;
                }
                // Runs after the preset above so the first search already uses the locked product
                // and movement kind.
                PagingInitial();
            }
        }
    }
}
