/*
 * A dialog for setting default product sale prices in bulk. The constructor copies the given
 * invoice detail rows into the private list `lst`, adds each product's stored default sale price
 * from the database, and binds the list to the grid. Calculate fills each row's
 * FactorDetail_NewFeeSale from a chosen base price, a percentage or a fixed amount, and a rounding
 * step. Save writes those new prices back to Products inside one transaction, then closes the host
 * window. `lst` is shared by all three steps, so Save stores whatever the last calculation
 * produced.
 */
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using AsanControls;
    using DevExpress.Xpf.Grid;
    using SharedDLL;
    using SharedDLL.DatabaseContext;
    using SharedDLL.fld_ControlClass.fld_JournalClass;
    using SharedDLL.fld_ControlClass.classes;
    using SharedDLL.TranslateLanguage.Classes;
    using SharedDLL.AsanMessageBox;
    using System.Transactions;

    public partial class ucSetDafaultSaleProducts : UserControl
    {
        /// <summary>
        /// Working rows shown in grdSaleFee. Calculate writes into these same objects, and Save
        /// reads them back through the grid's ItemsSource.
        /// </summary>
        private List<ClassFactorDetail> lst = new List<ClassFactorDetail>();

        /// <summary>
        /// Resolves message text by key, falling back to the Persian text passed with each key.
        /// </summary>
        private csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Builds only the visual tree. The list stays empty and the combo boxes are not filled, so
        /// Calculate and Save have no rows to work on.
        /// </summary>
        public ucSetDafaultSaleProducts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Column visibility and title choices are set before the rows are loaded. Both depend on
        /// user option 22.
        /// </summary>
        public ucSetDafaultSaleProducts(List<ClassFactorDetail> lstDetail)
        {
            InitializeComponent();
            ColumnVisibility();
            LoadCmbTitle();

            // One data context serves every product lookup in the loop below.
            using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
            {
                // Row numbers shown in the grid start at 1 and follow the order of lstDetail.
                var i = 1;
                foreach (var item in lstDetail)
                {
                    // Each row is a new object, so calculating prices never changes the caller's
                    // detail rows. The stored default sale price is read from Products by product
                    // ID, and a null price becomes 0.
                    var ness = new ClassFactorDetail()
                    {
                        FactorDetail_ProductID = item.FactorDetail_ProductID,
                        FactorDetail_ProductName = item.FactorDetail_ProductName,
                        FactorDetail_ProductShortName = item.FactorDetail_ProductShortName,
                        FactorDetail_ProductCode = item.FactorDetail_ProductCode,
                        FactorDetail_PrimarySerial = item.FactorDetail_PrimarySerial,
                        LastBuyProductFee = item.LastBuyProductFee,
                        SerialPrimery = item.SerialPrimery,
                        FactorDetail_Fee = item.FactorDetail_Fee,
                        FactorDetail_PrimaryFeeSale = db.Products.FirstOrDefault(a => a.Product_ID == item.FactorDetail_ProductID).Product_PrimeryFiSale ?? 0,
                        row = i++
                    };

                    lst.Add(ness);
                }

                // Clearing ItemsSource before assigning the same list makes the grid rebind and
                // show the current row values.
                grdSaleFee.ItemsSource = null;
                grdSaleFee.ItemsSource = lst;
            }
        }

        private void ColumnVisibility()
        {
            try
            {
                // When user option 22 is false, the last-buy price and stored sale price columns
                // are removed. Only an explicit false does this; true or null leaves both columns
                // in place.
                bool? showsell = new ClassUserOptions().UserOption_boolValue(22);
                if (showsell == false)
                {
                    grdSaleFee.Columns.Remove(colProductLastFeeBuy);
                    grdSaleFee.Columns.Remove(colProductprimaryFeeSale);
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x);
            }
        }

        private void LoadCmbTitle()
        {
            try
            {
                // Must agree with ColumnVisibility. When option 22 is false, only the base-price
                // entry with Tag 0 is offered, so Calculate can only take its first branch.
                bool? showsell = new ClassUserOptions().UserOption_boolValue(22);
                if (showsell == false)
                {
                    var list = new List<ComboBoxItem>();
                    list.Insert(0, new ComboBoxItem() { Content = "قیمت خرید", Tag = 0 });
                    cmbTitle.ItemsSource = null;
                    cmbTitle.ItemsSource = list;

                }
                else
                {
                    // The three entries map in order to the three branches in Calculate: invoice
                    // fee (0), last buy price (1) and stored sale price (2).
                    cmbTitle.ItemsSource = null;
                    var newList = new List<ComboBoxItem>();
                    newList.Insert(0, new ComboBoxItem() { Content = "قیمت خرید", Tag = 0 });
                    newList.Insert(1, new ComboBoxItem() { Content = "قیمت آخرین خرید", Tag = 1 });
                    newList.Insert(2, new ComboBoxItem() { Content = "قیمت فروش", Tag = 2 });                 
                    cmbTitle.ItemsSource = newList;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x);
            }
        }

        private void btnCalc_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Calculate();
        }

        private void Calculate()
        {
            try
            {
                decimal percent;
                // A text that does not parse leaves percent at 0. The check below then skips the
                // calculation, so invalid input silently does nothing.
                decimal.TryParse(txtPercent.Text, out percent);
                // Every combo box must have a selection. Otherwise no row is changed and the grid
                // is not rebound.
                if (percent != 0 && cmbPercent.SelectedIndex >= 0 && cmbTitle.SelectedIndex >= 0 && cmbRound.SelectedIndex >= 0)
                {
                    int i = 0;
                    // cmbPercent index 0 treats the value as a percentage increase. Any other
                    // index adds it as a fixed amount. For example, with fee 123,456 and 10
                    // percent, 12,345.6 + 123,456 = 135,801.6, which then goes through
                    // CreateRoundedNumber.
                    if (cmbTitle.SelectedIndex == 0)
                    {
                        if (cmbPercent.SelectedIndex == 0)
                        {
                            foreach (var item in lst)
                            {
                                lst[i].FactorDetail_NewFeeSale = CreateRoundedNumber(((item.FactorDetail_Fee * percent) / 100) + item.FactorDetail_Fee);
                                i++;
                            }
                        }
                        else
                        {
                            foreach (var item in lst)
                            {
                                lst[i].FactorDetail_NewFeeSale = CreateRoundedNumber(item.FactorDetail_Fee + percent);
                                i++;
                            }
                        }
                    }
                    else if (cmbTitle.SelectedIndex == 1)
                    {
                        if (cmbPercent.SelectedIndex == 0)
                        {
                            foreach (var item in lst)
                            {
                                lst[i].FactorDetail_NewFeeSale = CreateRoundedNumber(((item.LastBuyProductFee * percent) / 100) + item.LastBuyProductFee);
                                i++;
                            }
                        }
                        else
                        {
                            foreach (var item in lst)
                            {
                                lst[i].FactorDetail_NewFeeSale = CreateRoundedNumber((item.LastBuyProductFee + percent));
                                i++;
                            }
                        }
                    }
                    else if (cmbTitle.SelectedIndex == 2)
                    {
                        if (cmbPercent.SelectedIndex == 0)
                        {
                            foreach (var item in lst)
                            {
                                lst[i].FactorDetail_NewFeeSale = CreateRoundedNumber(((item.FactorDetail_PrimaryFeeSale * percent) / 100) + item.FactorDetail_PrimaryFeeSale);
                                i++;
                            }
                        }
                        else
                        {
                            foreach (var item in lst)
                            {
                                lst[i].FactorDetail_NewFeeSale = CreateRoundedNumber((item.FactorDetail_PrimaryFeeSale + percent));
                                i++;
                            }
                        }
                    }
                    // The list is not observable, so the grid is rebound to show the new values.
                    grdSaleFee.ItemsSource = null;
                    grdSaleFee.ItemsSource = lst;
                }
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x);
            }
        }

        /// <summary>
        /// Rounds down to a multiple of 1000, 10000 or 100000, picked by the cmbRound index. The
        /// decimal is first cut to a long, then long integer division drops the remainder. For
        /// example, 135,801.6 becomes 135,801, then 135 × 1000 = 135,000 at index 0. Any other
        /// index returns 0, and an exception returns -1.
        /// </summary>
        private decimal CreateRoundedNumber(decimal calculatedValue)
        {
            decimal finalResult = 0;
            try
            {
                switch (cmbRound.SelectedIndex)
                {
                    case 0:
                        finalResult = (long)calculatedValue / 1000 * 1000;
                        break;
                    case 1:
                        finalResult = (long)calculatedValue / 10000 * 10000;
                        break;
                    case 2:
                        finalResult = (long)calculatedValue / 100000 * 100000;
                        break;
                    default:
                        break;
                }
                return finalResult;
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x);
                return -1;
            }
        }

        private void Save()
        {
            try
            {
                // All product updates share one TransactionScope. Complete runs only after every
                // row has been submitted. If any step throws, Complete is skipped and the scope is
                // disposed without being completed.
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                using (var trs = new TransactionScope())
                {
                    // Reads the grid's ItemsSource, which is the same `lst` object that Calculate
                    // filled.
                    foreach (var item in (grdSaleFee.ItemsSource as List<ClassFactorDetail>))
                    {
                        var pr = db.Products.Where(a => a.Product_ID == item.FactorDetail_ProductID).FirstOrDefault();
                        pr.Product_PrimeryFiSale = item.FactorDetail_NewFeeSale;
                        db.SubmitChanges();
                    }
                    trs.Complete();
                }
                // The confirmation and the window close happen only after the transaction block
                // ends without an exception.
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProductFeeSaleAreSaved.", "ذخیره قیمت فروش پیش فرض انجام شد."), Lang.ChangLanguage("Message.Information", "پیام"),
                    System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk);

                (this.Parent as System.Windows.Window).Close();
            }
            catch (Exception x)
            {
                ClassExceptions.exeption(x);
            }
        }

        /// <summary>
        /// Left arrow and Enter move focus forward in tab order. Right arrow moves focus back. The
        /// key event is marked handled so the text box does not also act on it.
        /// </summary>
        private void txtPercent_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Left || e.Key == System.Windows.Input.Key.Return)
            {
                GoNext();
                e.Handled = true;
            }
            
            if (e.Key == System.Windows.Input.Key.Right)
            {
                GoPrevious();
                e.Handled = true;
            }
        }

         /// <summary>
         /// Moves focus from whichever element has keyboard focus, not necessarily txtPercent.
         /// Nothing happens when no UIElement has focus.
         /// </summary>
         private void GoNext()
         {
             try
             {
                 TraversalRequest tRequest = new TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next);
                 UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                 if (keyboardFocus != null)
                 {
                     keyboardFocus.MoveFocus(tRequest);
                 }
             }
             catch (Exception x)
             {
                 ClassExceptions.exeption(x);
             }
         }

         /// <summary>
         /// Mirror of GoNext, moving to the previous element in the tab order.
         /// </summary>
         private void GoPrevious()
         {
             try
             {
                 TraversalRequest tRequest = new TraversalRequest(System.Windows.Input.FocusNavigationDirection.Previous);
                 UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                 if (keyboardFocus != null)
                 {
                     keyboardFocus.MoveFocus(tRequest);
                 }
             }
             catch (Exception x)
             {
                 ClassExceptions.exeption(x);
             } 
         }

        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Enter in the new sale price column moves the grid view to the next row.
        /// </summary>
        private void colProductNewFeeSale_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
                grdView.MoveNextRow();
        }
    }
}
