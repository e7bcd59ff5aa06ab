/*
 * Loads a currency order into the edit form and decides what the user may change. The order is
 * found either by its fish number (OrderID 0) or by its order ID. Edit rights come from the
 * order's delivery status, its non-recycled currency costs, the restricted-customer list and
 * access to form 550. Results are stored in fields shared across the partial class (CurrOrderEdit,
 * FactorID, factorNumber, lstfactor, lststore, DocumentPrev, lstFile) and shown in the grid and
 * text boxes. Each loaded row passes through CalcuteCount and CalcuteFeeAmount before the grid is
 * bound and totals are calculated.
 */
using AccountingDataContext; 
using DataBase;
using DataBase.Class;
using DataBase.GetFromDatabase;
using FarsiLibrary.WPF.Controls;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// Interaction logic for ucEditFactor.xaml
    /// </summary>
    public partial class ucEditFactor : UserControl
    {
        /// <summary>
        /// OrderID 0 means the order is located by FishID and its edit rights are decided from its
        /// status. Any other value, null included, takes the else branch and reads currency costs
        /// by that ID. When no order comes back, the form is reset to an empty, non-editable state.
        /// Several paths return early after showing a message, and any UI state already set stays
        /// in place.
        /// </summary>
        private void LoadCurrencyOrder(int? OrderID, decimal FishID)
        {
            try
            {
                #region Declaration
                long? UserId = 0;
                // CurrOrderdetail holds the order status read below. It stays 0 when no order is
                // found or flagShowFactor is set, so the currency-cost lock further down can still
                // apply.
                int? CurrOrderdetail = 0;
                CurrencyOrder _CurrOrder = null;
                List<CurrencyOrder> _CurrOrderl = new List<CurrencyOrder>();
                List<CurrencyOrderDetail> _CurrOrderdetaill = new List<CurrencyOrderDetail>();
                List<CostCurrency> costCurs = new List<CostCurrency>();
                #endregion
                if (OrderID == 0)
                {
                    using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta(SharedDLL.DatabaseContext.csEnumContaxt.AccountingDataContexttax, "") as AccountingDataContextDataContext)
                    {
                        // Only orders whose recycle flag is false or null count, and the first
                        // match for the fish number is used.
                        var curencyOrder = Context.CurrencyOrders.FirstOrDefault(a => a.CurrencyOrder_FishID == FishID && ((a.CurrencyOrder_Recycle == false || a.CurrencyOrder_Recycle == null)));
                        // currencyAccDocID falls back to 0 when no order matches, so it never
                        // keeps the document ID of a previously loaded order.
                        currencyAccDocID = curencyOrder?.CurrencyOrder_AccountDocID ?? 0;
                        if (curencyOrder != null)
                        {
                            // Costs are read only for a found order and also skip recycled rows;
                            // otherwise costCurs stays empty and the cost lock below is skipped.
                            costCurs = Context.CostCurrencies.Where(w => w.CostCurrency_OrderID == curencyOrder.CurrencyOrder_ID && (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null)).ToList();
                        }
                    }
                    // Passing null as the order ID makes the lookup go by fish number. The call
                    // also fills User_Name and UserId, which are used later.
                    LoadFactorItem.GetCurrencyOrder(FishID, ReferFactor, null, out _CurrOrderl, out _CurrOrderdetaill, out User_Name, out UserId);
                    _CurrOrder = _CurrOrderl.FirstOrDefault();
                    // Edit rights are checked only in edit mode; when flagShowFactor is set the
                    // order is only being displayed.
                    if (_CurrOrder != null && !flagShowFactor)
                    {
                        // A null customer ID is compared as 0 against the restricted list.
                        if (lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(_CurrOrder.CurrencyOrder_CustomerID ?? 0))
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "محدودیت دسترسی به کد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        // Status is reread from the database rather than taken from _CurrOrder. 1
                        // means some items were already received, 2 means the whole order was
                        // delivered, and anything else leaves the order fully editable.
                        CurrencyOrder r = LoadOperation.Load_CurrencyStatus(_CurrOrder.CurrencyOrder_ID);
                        CurrOrderdetail = r.CurrencyOrder_Status;
                        if (CurrOrderdetail == 1)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.This Order Have Some Products That Have been Recieved.You Don't have permission to edit", "کالاهایی در این سفارش وجود دارد که قبلا تحویل گرفته شده و امکان ویرایش آن وجود ندارد.") + " ", Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            btnEdit.IsEnabled = false;
                            splbtnEditPrint.IsEnabled = false;
                            btnDelete.IsEnabled = false;
                            // Status 1 disables the whole grid and the customer and date inputs,
                            // which is stricter than status 2 below, where the grid stays enabled
                            // but read-only.
                            grdFactorSale.IsEnabled = false;
                            cmbSearchPeopel.IsEnabled = false;
                            dtpDate.IsEnabled = false;
                        }
                        else if (CurrOrderdetail == 2)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.This Order Has been Delivered Completly.You don't have permisssion", "این سفارش قبلا تحویل گرفته شده و امکان ویرایش وجود ندارد.") + " ", Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            btnEdit.IsEnabled = false;
                            splbtnEditPrint.IsEnabled = false;
                            btnDelete.IsEnabled = false;
                            grdFactorSale.IsReadOnly = true;
                        }
                        else
                        {
                            // These resets matter because the same controls may have been disabled
                            // by an earlier load of another order.
                            btnEdit.IsEnabled = true;
                            splbtnEditPrint.IsEnabled = true;
                            btnDelete.IsEnabled = true;
                            grdFactorSale.IsEnabled = true;
                        }
                    }
                    // The amount-only lock needs all three: recorded currency costs, not report
                    // mode, and no delivery status. In every other case the else branch shows all
                    // three buttons and enables the customer, visitor and coding combos.
                    if (costCurs.Count > 0 && !isReport && (CurrOrderdetail == 0 || CurrOrderdetail == null))
                    {

                        csAsanMessageBox.Show("برای این سفارش هزینه ارزی ثبت شده است و فقط امکان ویرایش مبلغ وجود دارد.", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                        btnEdit.Visibility = Visibility.Visible;
                        splbtnEditPrint.Visibility = Visibility.Visible;
                        btnDelete.Visibility = Visibility.Collapsed;
                        // isreadOnlyColumn is a shared flag. Together with the lines below it
                        // makes the product, store, unit, count and discount columns and the
                        // visitor and currency-price boxes read-only and blocks adding or deleting
                        // rows, leaving only amounts editable.
                        isreadOnlyColumn = true;
                        colPrCount.IsReadOnly = true;
                        colStore.IsReadOnly = true;
                        colPrUnit.IsReadOnly = true;
                        colPrCode.IsReadOnly = true;
                        colPrName.IsReadOnly = true;
                        colDisPer1.IsReadOnly = true;
                        colDisAmount1.IsReadOnly = true;
                        txtVisitorPer.IsReadOnly = true;
                        txtCurrencyPrice.IsReadOnly = true;
                        txtVisitorAmount.IsReadOnly = true;
                        colAdd.Visibility = Visibility.Collapsed;
                        MenuDelete.IsEnabled = false;
                    }
                    else
                    {
                        btnEdit.Visibility = Visibility.Visible;
                        splbtnEditPrint.Visibility = Visibility.Visible;
                        btnDelete.Visibility = Visibility.Visible;
                        cmbSearchPeopel.IsEnabled = true;
                        cmbfloat.IsEnabled = true;
                        cmbVisitor.IsEnabled = true;
                        cmbfloatVisitor.IsEnabled = true;
                        cmbPrimeryfloatCoding.IsEnabled = true;
                    }
                }
                else
                {
                    using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta(SharedDLL.DatabaseContext.csEnumContaxt.AccountingDataContexttax, "") as AccountingDataContextDataContext)
                    {
                        // With an explicit order ID, costs are read directly by that ID, with no
                        // lookup or recycle check on the order itself.
                        costCurs = Context.CostCurrencies.Where(w => w.CostCurrency_OrderID == OrderID && (w.CostCurrency_Recycle == false || w.CostCurrency_Recycle == null)).ToList();
                        
                    }
                    // Unlike the fish-number path, this branch only hides Delete. Columns and
                    // fields keep their current read-only state, and no status check is made.
                    if (costCurs.Count > 0 && !isReport)
                    {
                        csAsanMessageBox.Show("برای این سفارش هزینه ارزی ثبت شده است و فقط امکان ویرایش مبلغ وجود دارد .", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                        btnEdit.Visibility = Visibility.Visible;
                        splbtnEditPrint.Visibility = Visibility.Visible;
                        btnDelete.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        btnEdit.Visibility = Visibility.Visible;
                        splbtnEditPrint.Visibility = Visibility.Visible;
                        btnDelete.Visibility = Visibility.Visible;
                    }
                    // The order itself is loaded after the buttons are set, and passing OrderID
                    // makes selection go by ID.
                    LoadFactorItem.GetCurrencyOrder(FishID, ReferFactor, OrderID, out _CurrOrderl, out _CurrOrderdetaill, out User_Name, out UserId);
                }
                // OpenFormEdit is cleared before every load; LastDatetimeFactorUserOption can set
                // it through ref based on the order's date.
                OpenFormEdit = false;
                if (_CurrOrderl.Count > 0)
                {
                    // An order with no date throws at .Value, and the catch at the end logs it.
                    UserOprionDb.LastDatetimeFactorUserOption((int)DocType.FactorCurrency, ReferFactor, (int)DocTypeStatus.Edit, _CurrOrderl.FirstOrDefault().CurrencyOrder_Date.Value.Date, ref OpenFormEdit);
                    CurrOrderEdit = _CurrOrderl.FirstOrDefault();
                    // Access to form 550 is checked only after the order is loaded and the buttons
                    // are set. A user without access sees the message with those settings already
                    // applied.
                    int formID = 550;
                    if (!ClassSettings.CheckAccessUser(formID))
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    // Format "#.##" drops trailing zeros and writes nothing for 0. Fish number
                    // 1250 shows as "1250", and a missing one leaves the box empty.
                    txtFactorNumber.Text = (_CurrOrderl.FirstOrDefault().CurrencyOrder_FishID ?? 0).ToString("#.##");
                    factorNumber = _CurrOrderl.FirstOrDefault().CurrencyOrder_FishID ?? 0;
                    FactorID = _CurrOrderl.FirstOrDefault().CurrencyOrder_ID;
                    dtpDate.SelectedDateTime = _CurrOrderl.FirstOrDefault().CurrencyOrder_Date;
                    txtFactorDescription.Text = _CurrOrderl.FirstOrDefault().CurrencyOrder_Description;
                    txbUserName.Text = User_Name;
                    txtCurrencyNumber.Text = _CurrOrderl.FirstOrDefault().CurrencyOrder_Number;
                    // An unset creation time shows as an empty string instead of a formatted
                    // timestamp.
                    txbDateSet.Text = _CurrOrderl.FirstOrDefault().CurrencyOrder_DateSet == null ? "" : _CurrOrderl.FirstOrDefault().CurrencyOrder_DateSet.Value.ToString("yyyy/MM/dd - HH:mm");
                    // An order without an account document ID is treated as having no document.
                    // A missing document returns null and shows as "0".
                    AccountingDocument account = _CurrOrderl.FirstOrDefault().CurrencyOrder_AccountDocID.HasValue ? LoadFactorItem.GetAccountingDocument(_CurrOrderl.FirstOrDefault().CurrencyOrder_AccountDocID.Value) : null;
                    // DocumentPrev keeps the loaded document, or null, in a field shared by the
                    // partial class.
                    DocumentPrev = account;
                    lblAccount.Text = Lang.ChangLanguage("Message.NumberRecordingsThisOrder", "شماره سند ثبت شده به ازای این سفارش") + " = " + (account != null ? Convert.ToDecimal(account.AccountingDocument_IDCode).ToString("#.##") : "0");
                    // In display mode the customer is shown as plain text and the search controls
                    // are hidden. In edit mode the customer picker is preset instead.
                    if (flagShowFactor)
                    {
                        CustomerFrm.flagLoad = true;
                        cmbSearchPeopel.Visibility = Visibility.Collapsed;
                        btnSearchCustomer.Visibility = Visibility.Collapsed;
                        cmbVisitor.Visibility = Visibility.Collapsed;
                        // The customer is looked up in the cached lstAllCustomer list, not the
                        // database. Name, Family and Code are joined with spaces.
                        var customer = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == _CurrOrderl.FirstOrDefault().CurrencyOrder_CustomerID).FirstOrDefault();
                        txbCustomerName.Text = customer.Name + " " + customer.Family + " " + customer.Code;
                        Validation.SelectedItemValidation validation = new Validation.SelectedItemValidation();
                    }
                    else
                    {
                        CustomerFrm.txtSearchCuName.Text = "";
                        // Only this branch assigns CustomerCode, which the null check below tests.
                        // A customer missing from lstAllCustomer leaves it null.
                        CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == _CurrOrderl.FirstOrDefault().CurrencyOrder_CustomerID).FirstOrDefault();
                        CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode?.Name + " " + CustomerFrm.CustomerCode?.Family + " " + CustomerFrm.CustomerCode?.Code;
                        // Index 1 is selected here, whereas the empty-form path below uses index
                        // 0.
                        cmbSearchPeopel.SelectedIndex = 1;
                        btnSearchCustomer.Content = CustomerFrm.CustomerCode?.Name + " " + CustomerFrm.CustomerCode?.Family + " " + CustomerFrm.CustomerCode?.Code;
                    }

                    // In display mode CustomerCode is not assigned above, so this check sees the
                    // value left from earlier use of CustomerFrm. A null customer stops the load
                    // before the items, totals, log and attachments are filled.
                    if (CustomerFrm.CustomerCode == null)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده عملیات این شخص  را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    string currencyname = "";
                    string currencyprice = "";
                    // Rows are loaded by fish number, refer type and order ID. The currency name
                    // and price come back through out parameters and are shown after the grid is
                    // bound.
                    lstfactor = LoadOperation.Load_ListCurrencyFactor(FishID, ReferFactor, OrderID, out currencyname, out currencyprice);
                    // Iterating a ToList copy lets the helpers change each row while lstfactor is
                    // walked. CalcuteFeeAmount multiplies the fee in place, so each freshly loaded
                    // row must pass through it exactly once.
                    foreach (var factorRow in lstfactor.ToList())
                    {
                        CalcuteCount(factorRow);
                        CalcuteFeeAmount(factorRow);
                    }

                    UpdateLayoutDataGrid();

                    //for showing grid of factor items
                    grdFactorSale.ItemsSource = lstfactor;
                    grdFactorSale.SelectedIndex = 0;
                    //for got to dtp date when edit started
                    dtpDate.Focus();

                    // lststore records the store stock the rows already take. Rows with no store
                    // (null or 0) are skipped, and every other row becomes one StoreProduct with
                    // its product, store and count.
                    lststore = lstfactor.Where(w => w.FactorDetail_StoreID != 0 && w.FactorDetail_StoreID != null).ToList().Select(c => new StoreProduct { StoreProduct_ProductID = c.FactorDetail_ProductID, StoreProduct_StorageID = c.FactorDetail_StoreID, StoreProduct_Count = c.FactorDetail_Count }).ToList();
                    stpCurrency.Visibility = Visibility.Visible;
                    stpCurrencyPrice.Visibility = Visibility.Visible;
                    txtCurrency.Text = currencyname;
                    txtCurrencyPrice.Text = currencyprice;
                    // Totals are computed only after the rows have their recalculated count and
                    // fee and the currency price box is filled.
                    CalcuteAmount();

                    //For Insert to LogReport Table
                    ClassSettings cs = new ClassSettings();
                    // The view is logged under form 550 with the order ID and fish number.
                    cs.SaveLog(formID, _CurrOrderl.FirstOrDefault().CurrencyOrder_ID, _CurrOrderl.FirstOrDefault().CurrencyOrder_FishID, null, null, null, null);

                    // The customer's coding list also uses the UserId returned by
                    // GetCurrencyOrder, while the visitor list uses the order's visitor ID.
                    SetPrimeryFloatcodinglist(_CurrOrderl.FirstOrDefault().CurrencyOrder_CustomerID, UserId);
                    SetPrimeryFloatcodinglistVisitor(_CurrOrderl.FirstOrDefault().CurrencyOrder_VisitorID);

                    lstFile = new ClassAttachmentFile().LoadFileAttach(_CurrOrderl.FirstOrDefault().CurrencyOrder_ID, ReferFactor);
                    // The File menu tooltip shows the number of loaded attachments between two
                    // translated words.
                    MenuFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";

                }
                else
                {
                    // With no order found, edit, print and delete are disabled, the date is set to
                    // now, and the totals, description and account label are emptied.
                    btnDelete.IsEnabled = false;
                    btnEdit.IsEnabled = false;
                    splbtnEditPrint.IsEnabled = false;
                    dtpDate.SelectedDateTime = DateTime.Now;
                    txtNettotallAmount.Text = "";
                    lblAccount.Text = "";
                    txtFactorDescription.Text = "";
                    txttotallAmount.Text = "";
                    txtVisitorAmount.Text = "";
                    txtVisitorPer.Text = "";
                    cmbSearchPeopel.SelectedIndex = 0;
                    cmbVisitor.SelectedIndex = 0;
                    UpdateLayoutDataGrid();
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing date or a customer absent in display mode, ends
                // the load here and is passed to ClassExceptions. UI changes made before it stay
                // in place.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Scales a row's fee in place to its selected unit, treating a ratio of 0 as 1. For unit1
        /// the fee is multiplied by both ratios: fee 10 with RatioSecondTofirst 12 and
        /// RatioThirdToSecond 5 becomes 600. For unit2 only RatioThirdToSecond applies, giving 50.
        /// Any other unit, and a row with no selected unit, keeps the fee unchanged.
        /// </summary>
        private void CalcuteFeeAmount(ClassFactorDetail factorRow)
        {
            try
            {
                if (factorRow.selectUnit != null)
                {
                    if (factorRow.selectUnit.idUnit == factorRow.unit1)
                    {
                        factorRow.FactorDetail_Fee =
                            factorRow.FactorDetail_Fee *
                            (decimal)((factorRow.RatioSecondTofirst == 0 ? 1 : factorRow.RatioSecondTofirst) * (factorRow.RatioThirdToSecond == 0 ? 1 : factorRow.RatioThirdToSecond));
                    }
                    else if (factorRow.selectUnit.idUnit == factorRow.unit2)
                    {
                        factorRow.FactorDetail_Fee =
                            factorRow.FactorDetail_Fee *
                            (decimal)(factorRow.RatioThirdToSecond == 0 ? 1 : factorRow.RatioThirdToSecond);

                    }
                    else
                    {
                        factorRow.FactorDetail_Fee =
                            factorRow.FactorDetail_Fee;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are handed to ClassExceptions and not rethrown, so one failing row does
                // not stop the loop in LoadCurrencyOrder.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
