/*
 * Checks, lays out and totals the lines of the Factor invoice control. It warns when a return
 * quantity exceeds the last matching purchase or sale line, wires the storage drop-down and its
 * store list to the selected grid row, and adds up the grid lines into the summary text boxes.
 * Before a save it checks serial numbers and confirms the next invoice number, and after a save it
 * records discount-card use and walk-in customer details. The methods share the control's state:
 * lstFactor, the grdFactorSale grid whose ItemsSource is read as a List of ClassFactorDetail,
 * ReferFactor and the customer selected in CustomerFrm. Most methods catch their own exceptions
 * and pass them to ClassExceptions.exeption, while DiscountCard_Process and
 * Save_otherCustomer_Data have no catch and let failures reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_CustomerClub;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;



namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    public partial class Factor : UserControl
    {
        /// <summary>
        /// this function is used for check return count
        /// </summary>
        /// <param name="ReturnCount"></param>
        private void CheckReturnCount(decimal ReturnCount, int ProductID)
        {
            // Only shows warnings; it returns nothing and leaves the entered count unchanged, so
            // the caller keeps the value whatever is shown. The checks run only when ReferFactor
            // is 31 or 32, the second item of cmbSearchPeopel is chosen and the selected customer
            // has a positive ID; in every other case nothing happens.
            try
            {


                //فاکتورخرید بازرگان
                if (ReferFactor == 31 && cmbSearchPeopel.SelectedIndex == 1 && CustomerFrm.CustomerCode.Customer_ID > 0)
                {
                    // The lookup fills objFactorDetail through the out parameter. This branch and
                    // the one below differ only in the first argument passed, 1 here and 2 there.
                    AccountingDataContext.FactorDetail objFactorDetail = null;
                    LoadFactorItem.GetFeeAmountFromFactorDetailWithCustomer(1, ProductID, CustomerFrm.CustomerCode.Customer_ID, out objFactorDetail);

                    // A null result means no earlier line was found for this product and customer,
                    // so a not-registered warning is shown instead of the quantity comparison.
                    if (objFactorDetail == null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.PurchaseInvoiceIsNotRegisteredWithProfile", "فاکتور خرید با این مشخصات ثبت نشده است")
                            , Lang.ChangLanguage("Message.Warning", "هشدار")
                            , MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    else if (ReturnCount > objFactorDetail.FactorDetail_Count)
                    {
                        // When FactorDetail_Count is null the lifted comparison above is false, so
                        // no warning appears. The limit is printed with format #.####, so for
                        // example 12.5 prints as 12.5 and 3 prints as 3.
                        AsanMessageBox.csAsanMessageBox.Show(string.Format(Lang.ChangLanguage("Message.ReturnsNumberGreaterNumberLastPurchase", "تعداد مرجوعی بیشتر از تعداد آخرین خرید")
                                                             + " ({0}) " + Lang.ChangLanguage("Message.Is", "می باشد")
                                                             , (objFactorDetail.FactorDetail_Count ?? 0).ToString("#.####"))
                            , Lang.ChangLanguage("Message.Warning", "هشدار")
                            , MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }

                //فاکتورفروش بازرگان
                else if (ReferFactor == 32 && cmbSearchPeopel.SelectedIndex == 1 && CustomerFrm.CustomerCode.Customer_ID > 0)
                {

                    AccountingDataContext.FactorDetail objFactorDetail = null;
                    // Same lookup and warnings as the purchase branch, with 2 as the first
                    // argument and sale wording in the messages.
                    LoadFactorItem.GetFeeAmountFromFactorDetailWithCustomer(2, ProductID, CustomerFrm.CustomerCode.Customer_ID, out objFactorDetail);

                    if (objFactorDetail == null)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(
                            Lang.ChangLanguage("Message.SalesInvoiceIsNotRegisteredWithProfile", "فاکتور فروش با این مشخصات ثبت نشده است")
                            , Lang.ChangLanguage("Message.Warning", "هشدار")
                            , MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                    else if (ReturnCount > objFactorDetail.FactorDetail_Count)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(string.Format(Lang.ChangLanguage("Message.ReturnsNumberGreaterTheLastSale", "تعداد مرجوعی بیشتر از تعداد آخرین فروش")
                                                             + " ({0}) " + Lang.ChangLanguage("Message.Is", "می باشد")
                                                             , (objFactorDetail.FactorDetail_Count ?? 0).ToString("#.####"))
                            , Lang.ChangLanguage("Message.Warning", "هشدار")
                            , MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup or the message boxes is reported here, and the method
                // then returns normally.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Expects the combo box to hold a TextBox at index 0, a TextBlock at index 1 and a
        /// ListView at index 2; if that layout changes, the as-casts give null and the resulting
        /// exception is caught below. The drop-down is opened last, after the visibility and column
        /// widths are set.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                // User option 486 decides whether the first two items are shown or collapsed, and
                // both always get the same visibility.
                if (new ClassUserOptions().CheckOption_BooleanValue(486))
                {
                    ((sender as ComboBox).Items[0] as TextBox).Visibility = Visibility.Visible;
                    ((sender as ComboBox).Items[1] as TextBlock).Visibility = Visibility.Visible;
                }
                else
                {
                    ((sender as ComboBox).Items[0] as TextBox).Visibility = Visibility.Collapsed;
                    ((sender as ComboBox).Items[1] as TextBlock).Visibility = Visibility.Collapsed;
                }
                // Columns 3 to 5 are hidden by setting their width to 0 rather than removing them,
                // so the indexes of the other columns stay the same.
                if (!new ClassUserOptions().CheckOption_BooleanValue(493)) //دسترسی مشاهده قیمت هر انبار
                {
                    var v = (sender as ComboBox).Items[2] as ListView;
                    ((v.View as GridView).Columns[3]).Width = 0;
                    ((v.View as GridView).Columns[4]).Width = 0;
                    ((v.View as GridView).Columns[5]).Width = 0;
                }

                (sender as ComboBox).IsDropDownOpen = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Focuses the store list and, when it has items, selects the store already chosen on the
        /// selected invoice row, or the first store when the row has none.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {

                    // Select maps user option detail code 1 for the current user to whether its
                    // state is false. The test therefore passes only when such a row exists with
                    // state false, because FirstOrDefault gives false when no row is found.
                    if (SharedDLL.SharedClassStatic.lstUserOptionDetail.Where(w => w.UserOptionDetail_Code == 1 && w.UserId == SharedClassStatic.USID).Select(w => w.UserOptionDetail_State == false).FirstOrDefault())
                    {
                        // True when ReferFactor is 32, 2, 46 or 40. In those cases the column is
                        // found by its exact header text, so renaming that header stops it from
                        // being removed.
                        if (!(ReferFactor != 32 && ReferFactor != 2 && ReferFactor != 46) || ReferFactor == 40) //انتقال به انبار
                        {
                            var col = (((sender as ListView).View as GridView)).Columns;
                            (col).Remove(col.Where(w => w.Header.ToString() == "موجودی کالا").FirstOrDefault());
                        }
                    }

                    // Casting SelectedItem to ClassFactorDetail assumes the grid rows are of that
                    // type; a row without a SelectedStore falls back to index 0.
                    if (grdFactorSale.SelectedIndex > -1 && (grdFactorSale.SelectedItem as ClassFactorDetail).SelectedStore != null)
                    {
                        (sender as ListView).SelectedItem = (grdFactorSale.SelectedItem as ClassFactorDetail).SelectedStore;

                    }
                    else
                        (sender as ListView).SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Writes the chosen store's name into the TextBlock at index 1 of the parent combo box,
        /// and its ID and name into the invoice line at the grid's selected index.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if ((sender as ListView).SelectedIndex > -1)
                {
                    ((((sender as ListView).Parent as ComboBox).Items[1] as TextBlock).Text) = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
                    // Only the entry whose index equals grdFactorSale.SelectedIndex is changed,
                    // which relies on lstFactor being in the same order as the grid rows; with no
                    // selection (-1) no line changes.
                    for (int i = 0; i < lstFactor.Count; i++)
                    {
                        if (grdFactorSale.SelectedIndex == i)
                        {
                            lstFactor[i].FactorDetail_StoreID = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreID;
                            lstFactor[i].FactorDetail_StoreName = ((sender as ListView).SelectedItem as ClassFactorDetail.StoreProduct).StoreName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// this function is used for Calcute Allc for end of sale invoice
        /// </summary>

        public void CalcuteAmount()
        {
            // Recomputes every total from the grid's list on each call, so it can run after any
            // line edit. Lines with ReferFactoDetailID 42 to 45 are left out of fee times count,
            // and their FactorDetail_TotalAmount goes into one total instead: 45 to the pure
            // amount, 42 to the discount, 44 to tax and 43 to dues.
            try
            {
                decimal totalamountpure = ((grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID != 42 & w.FactorDetail_ReferFactoDetailID != 43 & w.FactorDetail_ReferFactoDetailID != 44 & w.FactorDetail_ReferFactoDetailID != 45).Sum(s => s.FactorDetail_Fee * s.DisplayCount));
                // Only the first line with ID 45 is used and any later ones are ignored; when
                // there is none the value is 0.
                decimal totalamountPureDIN = (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID == 45).Select(w => w.FactorDetail_TotalAmount ?? 0).FirstOrDefault();

                totalamountpure += totalamountPureDIN;

                txtTotalAmountPure.Text = totalamountpure.ToString("0.#,##");

                // Discount is the sum of both per-line discount amounts minus the total of the ID
                // 42 lines. For example, line discounts 10 and 5 with an ID 42 line of -20 give 10
                // + 5 + 20 = 35.
                decimal totalamountdiscount = (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Sum(s => s.FactorDetail_DiscountAmount) + (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Sum(s => s.FactorDetail_DiscountAmount2) + decimal.MinusOne * (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID == 42).Sum(s => s.FactorDetail_TotalAmount ?? 0);

                txtDiscount.Text = (totalamountdiscount).ToString("0.#,##");
                // The discount, tax and dues fields are only made visible here; a later total of
                // zero does not hide them again.
                if (totalamountdiscount > 0)
                {
                    txtDiscount.Visibility = Visibility.Visible;
                    lblDiscount.Visibility = Visibility.Visible;
                }

                decimal totalamounttax = (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Sum(s => s.FactorDetail_TaxAmount ?? 0) + (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID == 44).Sum(s => s.FactorDetail_TotalAmount ?? 0);
                txtTax.Text = (totalamounttax).ToString("0.#,##");
                if (totalamounttax > 0)
                {
                    txtTax.Visibility = Visibility.Visible;
                    lblTax.Visibility = Visibility.Visible;
                }

                decimal totalamountDues = (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Sum(s => s.FactorDetail_DuesAmount ?? 0) + (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID == 43).Sum(s => s.FactorDetail_TotalAmount ?? 0);
                txtDues.Text = totalamountDues.ToString("0.#,##");
                if (totalamountDues > 0)
                {
                    txtDues.Visibility = Visibility.Visible;
                    lblDues.Visibility = Visibility.Visible;
                }

                //تعداد
                txtTotalCount.Text = lstFactor.Where(w => w.FactorDetail_ReferFactoDetailID == 41).Sum(w => w.DisplayCount).ToString("#,##0.##");

                // Grand total = pure + tax + dues - discount. For example, pure 1000, tax 90, dues
                // 10 and discount 35 give 1065.
                txttotallAmount.Text = ((totalamountpure + totalamounttax + totalamountDues) - totalamountdiscount).ToString("0.#,##");

                // Runs after all summary fields have been filled.
                CalcVisitorAmount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Returns false, with fd set to the first line marked FactorDetail_UseSerialAll whose
        /// serial list is missing or whose serial count differs from DisplayCount. It returns true,
        /// with fd a new empty ClassFactorDetail, when option 499 is on, when every such line
        /// matches, or when an exception is caught.
        /// </summary>
        private bool CheckSerial(out ClassFactorDetail fd)
        {
            try
            {
                fd = new ClassFactorDetail();

                bool UserOption = new ClassUserOptions().CheckOption_BooleanValue(499);

                if (UserOption)
                    return true;
                foreach (var item in lstFactor.Where(w => w.FactorDetail_UseSerialAll == true))
                {
                    // For example, a line with DisplayCount 3 and two serials fails the check.
                    if (item.lstSerial == null || item.DisplayCount != item.lstSerial.Count)
                    {

                        fd = item;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            fd = new ClassFactorDetail();
            return true;
        }
       
        /// <summary>
        /// Returns 0 when the text in txtFactorNumber still matches the next number from
        /// GetFactorNumber, or when that number is not positive. Otherwise it writes the new number
        /// into the box and asks the user: No returns -1 and Yes repeats the whole check. An
        /// exception also gives 0.
        /// </summary>
        private decimal IsNewFactorNum()
        {
            decimal returnFactorNumber = default(decimal);

            try
            {
             
                using (AccountingDataContextDataContext _db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    decimal factorNum = LoadFactorItem.GetFactorNumber(ReferFactor, factorGroupID);
                    // The comparison uses the #.## text form, so 105 is compared as "105" with
                    // whatever the user or an earlier call left in the box.
                    if (txtFactorNumber.Text != factorNum.ToString("#.##"))
                    {
                        if (factorNum > 0)
                        {
                            txtFactorNumber.Text = LoadFactorItem.GetFactorNumber(ReferFactor, factorGroupID).ToString("#.##");
                            if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FactorNumber", "شماره فاکتور")
                                                                          + " " + factorNum.ToString("#.##") + " " + Lang.ChangLanguage("Message.DoYouWant", "می باشد. آیا فاکتور را ذخیره می کنید؟")
                                                                          + " ", Lang.ChangLanguage("Header.Message", "پیام")
                                , MessageBoxButton.YesNo, MessageBoxImage.Information) == MessageBoxResult.Yes)
                            {
                                // After the user says yes, the check runs again to catch a number
                                // taken in the meantime, and its result is returned.
                                return IsNewFactorNum();
                            }
                            else
                            {
                                return -1;
                            }
                        }
                    }

                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return returnFactorNumber;
            }
            return returnFactorNumber;
        }

        //این تابع مسئول صدور حواله جواز استفاده تخفیف است
        private void DiscountCard_Process(int factorID)
        {
            // Runs only when willInsertDocumentforDiscountCard is true and DiscountCards has
            // items. The used cards are recorded with the customer, the date picker's date and the
            // saved factorID, and the message shown depends on the returned flag.
            if (willInsertDocumentforDiscountCard == true && DiscountCards.Any())
            {
                // No try block surrounds the engine call, so its exceptions reach the caller.
                DocumentEngineDiscountCard engin = new DocumentEngineDiscountCard();
                bool outInsert = engin.Insert_UsedDiscountCard(DiscountCards, CustomerFrm.CustomerCode.Customer_ID, dtpDate.SelectedDateTime, factorID);
                if (outInsert == true)
                {
                    AsanMessageBox.csAsanMessageBox.Show("سند کوپن تخفیف صادر شد"
                    , ""
                    , MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    AsanMessageBox.csAsanMessageBox.Show("صدور سند کوپن تخفیف با مشکل مواجه شد."
                        , ""
                        , MessageBoxButton.OK, MessageBoxImage.Information);

                }
            }
        }

        /// <summary>
        /// Saves the free-form customer from winOtherCustomer only when the selected customer is
        /// marked OtherCustomer, the name is not blank and the ID is positive. The ID goes into the
        /// pre-invoice column when _isPishfactor is true and into the invoice column otherwise, so
        /// exactly one of the two is set.
        /// </summary>
        void Save_otherCustomer_Data(int _FactorID, bool _isPishfactor = false)
        {
            if (CustomerFrm.CustomerCode.OtherCustomer
                && winOtherCustomer.CustomerName != null
                && winOtherCustomer.CustomerName?.Trim() != ""
                && _FactorID > 0)
            {
                using (AccountingDataContextDataContext _db = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    AccountingDataContext.OtherCustomer otherCustomerNew = new AccountingDataContext.OtherCustomer();
                    otherCustomerNew.OtherCustomer_CustomerName = winOtherCustomer.CustomerName;
                    otherCustomerNew.OtherCustomer_CustomerMobile = winOtherCustomer.CustomerMobile;
                    otherCustomerNew.OtherCustomer_CustomerTell = winOtherCustomer.CustomerTell;
                    otherCustomerNew.OtherCustomer_CustomerAddress = winOtherCustomer.CustomerAddress;
                    if (_isPishfactor)
                    {
                        otherCustomerNew.OtherCustomer_PishFactorID = _FactorID;
                    }
                    else
                    {
                        otherCustomerNew.OtherCustomer_FactorID = _FactorID;
                    }
                        

                    _db.OtherCustomers.InsertOnSubmit(otherCustomerNew);
                    // The row is written at once through its own context. OtherCustomer_ID is read
                    // only after this call, once the insert has run.
                    _db.SubmitChanges();

                    OtherCustomerID = otherCustomerNew.OtherCustomer_ID;
                }
            }
        }
    }
}
