/*
 * Shows returned Amanat items in a paged grid, filtered by the controls on this view, and opens a
 * detail tab when a row is double-clicked. SearchAmanat reads the filters, asks
 * FillAmanatReturnProduct for the current page, binds that page to the grid and returns the total
 * row count, which is stored in ucPaging.TotalCount. Construction, the View button and the pager's
 * ChangedIndex command all rerun that search, while pressing Enter in the bill-number box runs a
 * separate lookup by number alone. IsEdit decides which editor a double-click opens and which
 * access code is checked. The print buttons are loaded from report files, and each prints the rows
 * currently bound to the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Amanat;
using SharedDLL.TranslateLanguage.Classes;
using DataBase;

namespace Design.DefinitionsWindows.fld_AmanatKala
{
    /// <summary>
    /// Interaction logic for ucAmanatReturnProduct.xaml
    /// </summary>
    public partial class ucAmanatReturnProduct
    {
        #region Constractor
        public ucAmanatReturnProduct(bool _IsEdit)
        {
            InitializeComponent();
            IsEdit = _IsEdit;
            // The command must exist before PagingInitial, which hands it to the pager and binds
            // it on this control.
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucAmanatReturnProduct));

            // PagingInitial also runs the first search, so the grid is filled as soon as the view
            // is built.
            PagingInitial();
          
        }
        #endregion
   
        #region Prop
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// The pager executes this routed command when its page changes, and
        /// OnChangeIndexCommandHandler handles it through the binding added in PagingInitial.
        /// </summary>
        readonly RoutedUICommand changedIndex;
        List<csAmanat> allAmanatKala = new List<csAmanat>();
        /// <summary>
        /// Set once by the constructor: true opens ucAmanatExitProduct under access code 648, false
        /// opens ucAmanatConvertFactor under code 653.
        /// </summary>
        private bool IsEdit=false;
        /// <summary>
        /// Key passed to GetPrintFile when the print buttons are loaded.
        /// </summary>
        private int atf = 72;
        #endregion

        #region Method

        void PagingInitial()
        {
            try
            {
                ucPaging.ChangedIndexCommand = changedIndex;
                // The binding sits on this control, so the command executed by the pager routes up
                // to here.
                CommandBinding myBinding = new CommandBinding(changedIndex);
                myBinding.Executed += OnChangeIndexCommandHandler;
                CommandBindings.Add(myBinding);
                ucPaging.TotalCount = SearchAmanat();
            }
            catch (Exception ex)
            {
                // Errors are reported instead of thrown, so the view still finishes construction
                // if the first search fails.
                ClassExceptions.exeption(ex, "");
            }
        }


        void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            // Reruns the search with the pager's new PageIndex and refreshes the total, because
            // the filters may have changed since the last search.
            ucPaging.TotalCount = SearchAmanat();
        }

        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            // Index 0 stays as it is; otherwise the combo is set to 1 only when ucCustomer holds a
            // customer with a positive ID, and any other selection (such as -1 after the opened
            // handler) is left alone, so SearchAmanat then ignores the customer.
            if (cmbCustomer.SelectedIndex == 0)
            {
                cmbCustomer.SelectedIndex = 0;
            }
            else if (ucCustomer.CustomerCode != null && ucCustomer.CustomerCode.ID > 0)
                cmbCustomer.SelectedIndex = 1;

        }

        private void cmbProduct_DropDownClosed(object sender, EventArgs e)
        {
            // Every index other than 0, including -1 left by the opened handler, becomes 1, so
            // SearchAmanat then decides by whether Product_ID is non-zero.
            if (cmbProduct.SelectedIndex == 0)
            {
                cmbProduct.SelectedIndex = 0;
            }
            else
            {
                cmbProduct.SelectedIndex = 1;
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            // Clearing the selection leaves the embedded customer search free to choose, and focus
            // goes to its search box.
            cmbCustomer.SelectedItem = null;
            ucCustomer.txtSearchCuName.Focus();
        }

        private void cmbProduct_DropDownOpened(object sender, EventArgs e)
        {
            cmbProduct.SelectedItem = null;
            ucProduct.txtSearchAll.Focus();
        }

        private void BtnView_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Going back to page 1 keeps the page index valid when the new filters return
                // fewer rows.
                ucPaging.PageIndex = 1;
                //Fill AllAmanat
                ucPaging.TotalCount = SearchAmanat();
                // The bill number is cleared because the grid now shows the filter search, not a
                // bill lookup.
                txtBillNumber.Text = "";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private int SearchAmanat()
        {
            // Count stays 0 when validation stops the search or an exception is caught, so the
            // pager then shows no rows.
            int Count = 0;
            try
            {
                bool? _StatusID = false;
                // Index 0 passes false, 1 passes true and 2 passes null; any other index keeps the
                // initial false.
                switch (cmbStatus.SelectedIndex)
                {
                    case 0:
                        _StatusID = false;
                        break;
                    case 1:
                        _StatusID = true;
                        break;
                    case 2:
                        _StatusID = null;
                        break;
                }

                int? _cuID = null;
                TimeSpan? _tpStartFormat = null;
                TimeSpan? _tpEndFormat = null;
                int? _StartNum = null;
                int? _EndNum = null;

                // int.Parse throws on non-numeric text; the catch below reports it, leaves the
                // grid unchanged and returns 0.
                if (txtStartNum.Text != "")
                    _StartNum = int.Parse(txtStartNum.Text);

                if (txtEndtNum.Text != "")
                    _EndNum = int.Parse(txtEndtNum.Text);

                // This applies only when both numbers are given; for example, start 50 and end 10
                // shows the error and returns 0 without querying.
                if (_StartNum > _EndNum && _StartNum != null && _EndNum != null)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheNumberIsLargerThanTheNumber", "شماره شروع بزرگتر از شماره پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }

                // Only the date parts are compared; time-of-day limits go to the query separately
                // through tpkStart and tpkEnd.
                if (dtpStart.SelectedDateTime.HasValue && dtpEnd.SelectedDateTime.HasValue && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return 0;
                }
                // The customer and product IDs are sent only when their combo index is above 0 and
                // the ID is non-zero, and otherwise null; time pickers are cut to hour, minute and
                // second; the bill number is null; Count receives the total across all pages.
                allAmanatKala = new ClassFillMyForm().FillAmanatReturnProduct(SharedClassStatic.USID, (ucCustomer.CustomerCode.ID != 0 && cmbCustomer.SelectedIndex > 0) ? ucCustomer.CustomerCode.ID : _cuID,
                   dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, _StartNum, _EndNum, tpkStart.Value == null ? _tpStartFormat : new TimeSpan(tpkStart.Value.Value.Hour, tpkStart.Value.Value.Minute, tpkStart.Value.Value.Second),
                   tpkEnd.Value == null ? _tpEndFormat : new TimeSpan(tpkEnd.Value.Value.Hour, tpkEnd.Value.Value.Minute, tpkEnd.Value.Value.Second), (ucProduct.SelectedProduct.Product_ID != 0 && cmbProduct.SelectedIndex > 0) ? ucProduct.SelectedProduct.Product_ID : _cuID, txtGuarantyCertificate.Text.Trim(), _StatusID
                   , null, ucPaging.PageIndex, ucPaging.PageSize, out Count);

                //Clear Item
                grdReturnProduct.ItemsSource = null;
                //Set Item
                grdReturnProduct.ItemsSource = allAmanatKala;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Count;
        }

        private void TxtBillNumber_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs a lookup by bill number alone: the other filters are null, the
            // certificate text is empty and the status is false.
            if (e.Key == Key.Return)
            {
                if (!string.IsNullOrEmpty(txtBillNumber.Text.Trim()))
                {
                    try
                    {
                        long _BillNumber = 0;
                        int Count = 0;
                        // TryParse leaves 0 when the text is not a number, so the query then runs
                        // with bill number 0.
                        long.TryParse(txtBillNumber.Text.Trim(), out _BillNumber);
                        // The Count from this call is not passed to the pager, so ucPaging keeps
                        // the total from the last filter search.
                        allAmanatKala = new ClassFillMyForm().FillAmanatReturnProduct(SharedClassStatic.USID, null, null, null, null, null, null, null, null, "", false,
                            _BillNumber, ucPaging.PageIndex, ucPaging.PageSize, out Count);
                        //Clear Item
                        grdReturnProduct.ItemsSource = null;
                        //Set Item
                        grdReturnProduct.ItemsSource = allAmanatKala;
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                    }
                }

            }
        }
        #endregion

        #region Event
       
        private void GrdReturnProduct_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {

                // A double-click with no selected row does nothing.
                if (grdReturnProduct.SelectedItem != null)
                {
                    //ودیعه کالا برگشتی
                    if (IsEdit)
                    {
                        //بررسی دسترسی
                        if (!ClassSettings.CheckAccessUser(648))
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        // The selected row's AmanatID opens the exit editor in a new closable tab,
                        // titled with the customer's name and selected as it is added.
                        var _ModelTemp = grdReturnProduct.SelectedItem as csAmanat;
                        ucAmanatExitProduct Control = new ucAmanatExitProduct((grdReturnProduct.SelectedItem as csAmanat).AmanatID);
                        var tbcItem = new TabItem();
                        var Button = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbcItem);
                        Button.lblName.Content = _ModelTemp.CustomerName;
                        tbcItem.Header = Button;

                        tbcItem.Content = Control;
                        tbcItem.IsSelected = true;
                        tbcMain.Items.Add(tbcItem);
                        // Focus is queued on the Dispatcher so it runs after the current handler,
                        // once the tab is in tbcMain.
                        this.Dispatcher.BeginInvoke(new Action(() => { tbcItem.Focus(); }));

                    }
                    //مشاهده تغییرات
                    else
                    {
                        //بررسی دسترسی
                        if (!ClassSettings.CheckAccessUser(653))
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            return;
                        }
                        // Same tab setup as the edit path, but it opens ucAmanatConvertFactor and
                        // only this path writes a log entry.
                        var _ModelTemp = grdReturnProduct.SelectedItem as csAmanat;
                        ucAmanatConvertFactor Control = new ucAmanatConvertFactor((grdReturnProduct.SelectedItem as csAmanat).AmanatID);
                        var tbcItem = new TabItem();
                        var Button = new Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct.ucClosableTab(tbcMain, tbcItem);
                        Button.lblName.Content = _ModelTemp.CustomerName;
                        tbcItem.Header = Button;

                        tbcItem.Content = Control;
                        tbcItem.IsSelected = true;
                        tbcMain.Items.Add(tbcItem);
                        this.Dispatcher.BeginInvoke(new Action(() => { tbcItem.Focus(); }));

                        // The log records code 653 with the viewed AmanatID.
                        new ClassSettings().SaveLog(
                            653,
                            (grdReturnProduct.SelectedItem as csAmanat).AmanatID);

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void SplbtnPrint_OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clearing first stops the buttons being added twice when Loaded fires again.
                stpPrint.Children.Clear();
                var PrintButtons = new csReportFilePrint().GetPrintFile(atf, "", 0);  
                foreach (var _PrintButton in PrintButtons)
                {
                    stpPrint.Children.Add(_PrintButton.pButton);
                }

                // Each button sends its click to PrintReturnProduct, which reads the print ID from
                // the button's Tag.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += PrintReturnProduct;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
          
        }

        private void SplbtnPrint_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clicking the main part of the split button prints with the first button in the
                // dropdown; with no buttons, nothing happens.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button btn = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    // Passing null event args is fine, because PrintReturnProduct reads only the
                    // sender.
                    this.PrintReturnProduct(btn, null);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            
        }

        private void PrintReturnProduct(object sender, RoutedEventArgs e)
        {
            try
            {
                string _PrintID = (sender as Button).Tag.ToString();
                // Printing goes ahead only when the grid holds a List<csAmanat> whose first row
                // has a positive AmanatID; the whole bound page is then printed with the selected
                // date range.
                var _FirstAmanat = (grdReturnProduct.ItemsSource as List<csAmanat>) == null ? null : (grdReturnProduct.ItemsSource as List<csAmanat>).FirstOrDefault();
                if (_FirstAmanat != null && _FirstAmanat.AmanatID > 0)
                {
                    new csPrintPrepare().PrintListReturnProduct(_PrintID, "لیست کالاها", dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime,
                        (grdReturnProduct.ItemsSource as List<csAmanat>));
                    // Printing is logged as code 654 with 0 as the record ID.
                    new ClassSettings().SaveLog(654, 0);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

		#endregion

	}
}
