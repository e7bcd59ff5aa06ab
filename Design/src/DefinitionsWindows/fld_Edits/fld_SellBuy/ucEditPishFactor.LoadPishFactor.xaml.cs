/*
 * Loads one stored master record and its detail rows into this editing control, then recomputes
 * and shows the totals of the rows bound to the grid. LoadPishFactor gets the master through
 * LoadFactorItem.GetPishFactor and runs the access, customer-limit and user-option checks, any of
 * which can stop the load early. It then fills the header controls, builds the detail list and
 * binds it to grdFactorSale. Only after that binding does it call CalcuteAmount, which reads its
 * rows back from the grid's ItemsSource. SetFloatReferlist builds the list of floating codings
 * shown for the selected customer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using System.Windows.Controls.Primitives;
using SharedDLL;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditPishFactor : UserControl
    {
        #region CalcSumAmount

        /// <summary>
        /// Sums the rows as ClassFactorDetail items, treating four FactorDetail_ReferFactoDetailID
        /// values as special. Rows with 42 to 45 are left out of the fee total. Rows with 42 add
        /// their fee to the discount, rows with 43 add their total to dues, and rows with 44 add
        /// their total to tax. For example, fee 1000, tax 90, dues 10 and discount 100 give a net
        /// of 1000. Ends by calling CalcVisitorAmount.
        /// </summary>
        public void CalcuteAmount()
        {
            // If ItemsSource is not a List of ClassFactorDetail, the cast gives null and the query
            // throws. The exception goes to ClassExceptions.exeption, and text boxes after the
            // failing step keep their earlier values.
            try
            {
                decimal sumFeeAmount = ((grdFactorSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID != 42 && w.FactorDetail_ReferFactoDetailID != 43 && w.FactorDetail_ReferFactoDetailID != 44 && w.FactorDetail_ReferFactoDetailID != 45).Sum(s => s.FactorDetail_Fee * s.DisplayCount));
                // With the "#,##" format, 1234567 shows as "1,234,567" and a zero total shows as
                // an empty string.
                txttotallAmount.Text = sumFeeAmount.ToString("#,##");
                // Discount is the sum of both discount fields over every row, plus the
                // FactorDetail_Fee of rows whose refer ID is 42.
                decimal sumDiscountAmount = ((grdFactorSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Sum(s => s.FactorDetail_DiscountAmount) +
                  (grdFactorSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Sum(s => s.FactorDetail_DiscountAmount2) +
                  (grdFactorSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID == 42).Sum(s => s.FactorDetail_Fee));
                txtDiscount.Text = sumDiscountAmount.ToString("#,##");
                // Null tax amounts count as 0; rows with refer ID 44 add their
                // FactorDetail_TotalAmount on top.
                decimal txtsumTax = ((grdFactorSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Sum(s => s.FactorDetail_TaxAmount ?? 0) + (grdFactorSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID == 44).Sum(s => s.FactorDetail_TotalAmount ?? 0));
                txtTax.Text = txtsumTax.ToString("#,##");
                // Null dues count as 0; rows with refer ID 43 add their FactorDetail_TotalAmount
                // on top.
                decimal sumDuesAmount = ((grdFactorSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Sum(s => s.FactorDetail_DuesAmount ?? 0) + (grdFactorSale.ItemsSource as List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>).Where(w => w.FactorDetail_ReferFactoDetailID == 43).Sum(s => s.FactorDetail_TotalAmount ?? 0));
                txtDues.Text = sumDuesAmount.ToString("#,##");
                // Net equals fee plus tax plus dues minus discount, using the four values already
                // computed above.
                txtNettotallAmount.Text = (sumFeeAmount + txtsumTax + sumDuesAmount - sumDiscountAmount).ToString("0.#,##");
                CalcVisitorAmount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        #endregion

        /// <summary>
        /// Recomputes the totals through CalcuteAmount whatever Type is passed.
        /// </summary>
        private void calculateText(int Type)
        {
            try
            {
                CalcuteAmount();

                if (Type == 1)
                {

                }
                else if (Type == 2)
                {

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region LoadPishFactor
        /// <summary>
        /// Either idfactor or FactorNum selects the record to load. When idfactor is 0, null is
        /// passed as the id to GetPishFactor; in both branches the first master row returned is
        /// used. If no master is found, the only extra step is LoadPage when type is 3.
        /// </summary>
        public void LoadPishFactor(decimal FactorNum, int idfactor = 0)
        {
            try
            {

                #region EnableAll
                // These controls are enabled and isfirstLoad is set before any lookup, so they
                // stay enabled even when no record is found or a check returns early.
                btnSearchCustomer.IsEnabled = true;
                cmbSearchPeopel.IsEnabled = true;
                isfirstLoad = true;
                cmbSearchPeopel.IsEnabled = true;
                cmbfloat.IsEnabled = true;
                cmbVisitor.IsEnabled = true;
                cmbfloatVisitor.IsEnabled = true;
                cmbPrimeryfloatCoding.IsEnabled = true;
                #endregion

                // Both unit lists must be loaded first. GetLoadPishFactor receives lstUnit, and
                // the currency title lookup further down reads lstCurrencyUnit.
                lstUnit = reposit.GetUnit().ToList();
                lstCurrencyUnit = reposit.GetCurrencyUnit();

                long? customerCoding = 0;
                long? visitorCoding = 0;
                int visitorId = 0;


                LoadVisitor();

                AccountingDataContext.PishFactor ex = new AccountingDataContext.PishFactor();
                List<AccountingDataContext.PishFactor> dtMaster = new List<AccountingDataContext.PishFactor>();
                List<AccountingDataContext.PishFactorDeatail> dtDeatail = new List<AccountingDataContext.PishFactorDeatail>();
                if (idfactor == 0)
                {
                    // visitorId comes back as an out value and is used later for
                    // SetPrimeryFloatcodinglistVisitor. It is a separate value from the visitorID
                    // field set from the visitor combo.
                    LoadFactorItem.GetPishFactor(FactorNum, ReferFactor, null, out dtMaster, out dtDeatail, out visitorId);
                    ex = dtMaster.FirstOrDefault();
                }
                else
                {
                    LoadFactorItem.GetPishFactor(FactorNum, ReferFactor, idfactor, out dtMaster, out dtDeatail, out visitorId);
                    ex = dtMaster.FirstOrDefault();
                }
                if (ex != null)
                {
                    #region AccessUser
                    // The access code checked is 243 when the master's PishFactor_ReferID is 33
                    // and 249 otherwise. Without access, a message is shown and nothing else is
                    // filled.
                    if (!DataBase.ClassSettings.CheckAccessUser(ex.PishFactor_ReferID == 33 ? 243 : 249, null))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    #endregion

                    #region Limit User
                    // A null restriction list skips this check. A null customer ID is compared as
                    // 0.
                    if (lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(ex.PishFactor_CustomerID ?? 0))
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "محدودیت دسترسی به کد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Stop);
                        return;
                    }
                    #endregion

                    #region EditOperation
                    // Editing is allowed by default. It is switched off when the record date is
                    // earlier than the last edit-operation date, unless IsReport is true. The
                    // message is shown but the load still continues.
                    canUserEdit_op464 = true;
                    DateTime? lastEditOperation = new DataBase.GetFromDatabase.GetFactorForLoad().GetLastEditOperation();
                    if (lastEditOperation != null && IsReport == false)
                    {
                        if (ex.PishFactor_FactorDate < lastEditOperation)
                        {
                            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ عملیات کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                            canUserEdit_op464 = false;
                        }
                    }
                    #endregion

                    #region User Option
                    bool canEditUserVisitor = false;
                    // The check reports through the ref flag. When it comes back true the load
                    // stops, and the store check below works the same way.
                    UserOprionDb.CheckVisitorUserOptionInEdit(4, ReferFactor, null, ex, ref canEditUserVisitor);

                    if (canEditUserVisitor)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.UOVisitorACD", "به علت نداشتن دسترسی به ویزیتور این فاکتور شما اجازه ویرایش ندارید") + "\n" + Lang.ChangLanguage("Message.ContactAdminEdit", "برای ویرایش با مدیر سیستم هماهنگ شود"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    bool canEditUserStore = false;
                    UserOprionDb.CheckStoreUserOptionInEdit(2, ReferFactor, null, ex, ref canEditUserStore);

                    if (canEditUserStore)
                    {
                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.UOStoreACD", "به علت نداشتن دسترسی به یکی از انبارهای کالا در این فاکتور شما اجازه ویرایش ندارید") + "\n" + Lang.ChangLanguage("Message.ContactAdminEdit", "برای ویرایش با مدیر سیستم هماهنگ شود"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    #endregion

                    // Grid and buttons are enabled only after every blocking check has passed.
                    grdFactorSale.IsEnabled = true;
                    btnEdit.IsEnabled = true;
                    splbtnPrint.IsEnabled = true;
                    btnDelete.IsEnabled = true;


                    customerCoding = ex.PishFactor_CustomerCoding;
                    visitorCoding = ex.PishFactor_VisitorCoding;

                    if (ex.PishFactor_ClearingDate != null)
                    {
                        // Days between the factor date and the clearing date, using dates only. A
                        // factor dated the 1st and cleared on the 31st of the same month shows 30.
                        txtClearingDay.Text = (ex.PishFactor_ClearingDate.Value.Date - ex.PishFactor_FactorDate.Value.Date).Days.ToString();
                        txtClearingDay.Visibility = Visibility.Visible;
                        txbClearing.Visibility = Visibility.Visible;
                    }
                    txtFactorNumber.Text = ex.PishFactor_FactorNum.Value.ToString("0.##");
                    // When a request number exists, this text is replaced further down by its
                    // default ToString form.
                    txtRequestNumber.Text = ex.PishFactor_RequestNumber.HasValue ? ex.PishFactor_RequestNumber.Value.ToString("#.##") : "";

                    lstVisitor = reposit.GetVisitor().ToList();
                    // Kept as the record being edited; the float coding selection below matches
                    // against its PishFactor_CustomerFloatID.
                    pishfactorEdit = ex;
                    dtpDate.SelectedDateTime = ex.PishFactor_FactorDate;
                    txtFactorDescription.Text = ex.PishFactor_Description;
                    // Status 0, 1 and 2 each pick a label; any other value leaves lblAccount
                    // unchanged.
                    if (ex.PishFactor_Status == 0)
                        lblAccount.Content = Lang.ChangLanguage("General.Status", "وضعیت") + " : " + Lang.ChangLanguage("General.NotConfim", "تایید نشده");
                    else if (ex.PishFactor_Status == 1)
                        lblAccount.Content = Lang.ChangLanguage("General.Status", "وضعیت") + " : " + Lang.ChangLanguage("General.SetConfim", "تایید شده");
                    else if (ex.PishFactor_Status == 2)
                    {
                        lblAccount.Content = Lang.ChangLanguage("General.Status", "وضعیت") + " : " + Lang.ChangLanguage("General.Definite", "قطعی شده");

                        #region User Options
                        // When user option 425 is off, a status-2 record only triggers a warning,
                        // and the rest of the load still runs.
                        if (!new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(425, null))
                        {
                            AsanMessageBox.csAsanMessageBox.Show("این پیش فاکتور قطعی شده و قابل ویرایش نمی باشد", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                        #endregion
                    }
                    txtVisitorPer.Text = ex.PishFactor_VisitorPercent.ToString();

                    // The customer is looked up in CustomerFrm.lstAllCustomer by ID. Its name,
                    // family and code are then shown in three places.
                    var cuscode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == ex.PishFactor_CustomerID).FirstOrDefault();

                    CustomerFrm.TreeDevSelectCustomer(cuscode.Customer_ID);
                    CustomerFrm.lblSEarchPersonDef.Text = cuscode.Name + " " + cuscode.Family + " " + cuscode.Code;
                    txbCustomerName.Text = cuscode.Name + " " + cuscode.Family + " " + cuscode.Code;
                    btnSearchCustomer.Content = cuscode.Name + " " + cuscode.Family + " " + cuscode.Code;


                    // A missing visitor amount is shown as 0, which the "#,##" format renders
                    // empty.
                    decimal _VisitorAmount = ex.PishFactor_VisitorAmount.HasValue ? Convert.ToDecimal(ex.PishFactor_VisitorAmount) : 0;
                    txtVisitorAmount.Text = _VisitorAmount.ToString("#,##");
                    btnDelete.IsEnabled = true;
                    btnEdit.IsEnabled = true; ;
                    splbtnPrint.IsEnabled = true;

                    txbErrorMessage.Visibility = Visibility.Collapsed;


                    cmbSearchPeopel.IsDropDownOpen = true;
                    cmbSearchPeopel.IsDropDownOpen = false;
                    cmbSearchPeopel.SelectedIndex = 1;
                    // Selects the visitor item whose Tag equals the stored visitor ID and copies
                    // that Tag into visitorID. If no item matches, the selection and visitorID
                    // keep their previous values.
                    foreach (var item in cmbVisitor.Items)
                    {
                        if ((item as ComboBoxItem).Tag != null && (Convert.ToInt32((item as ComboBoxItem).Tag) == ex.PishFactor_VisitorID))
                        {
                            cmbVisitor.SelectedItem = item;
                            visitorID = Convert.ToInt32((item as ComboBoxItem).Tag);
                            break;
                        }
                    }


                    if (ex.PishFactor_RequestNumber.HasValue)
                    {
                        txbRequestNumber.Visibility = Visibility.Visible;
                        txtRequestNumber.Visibility = Visibility.Visible;
                        txtRequestNumber.Text = ex.PishFactor_RequestNumber.ToString();
                    }


                    // The other-customer fields on winOtherCustomer are overwritten only when such
                    // data exists for this record.
                    var dtOtherCustomer = reposit.GetOtherCustomerDataForPishFactor(ex.PishFactor_ID);
                    if (dtOtherCustomer != null)
                    {
                        winOtherCustomer.CustomerName = dtOtherCustomer.OtherCustomer_CustomerName;
                        winOtherCustomer.CustomerMobile = dtOtherCustomer.OtherCustomer_CustomerMobile;
                        winOtherCustomer.CustomerTell = dtOtherCustomer.OtherCustomer_CustomerTell;
                        winOtherCustomer.CustomerAddress = dtOtherCustomer.OtherCustomer_CustomerAddress;
                    }

                    lstfactor = LoadFactorItem.GetLoadPishFactor(ex.PishFactor_ID, lstUnit);

                    if (CustomerFrm.CustomerCode != null)
                    {
                        stpFloatCodingCustomer.Visibility = Visibility.Visible;
                        // The list always starts with a placeholder entry of ID 0. A count of 1
                        // therefore means there are no real codings, and the panel is hidden.
                        var lstfloatCoding = SetFloatReferlist(CustomerFrm.CustomerCode.Customer_Coding ?? 0);
                        this.cmbfloat.ItemsSource = lstfloatCoding;
                        this.cmbfloat.SelectedIndex = 0;
                        if (lstfloatCoding.Count == 1)
                        {
                            stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                        }
                        // Replaces the index-0 selection with the entry matching the stored float
                        // ID. If nothing matches, FirstOrDefault gives null and the selection is
                        // cleared.
                        this.cmbfloat.SelectedItem = lstfloatCoding.Where(w => w.CodingfloatRefer_floatCodeID == pishfactorEdit.PishFactor_CustomerFloatID).FirstOrDefault();
                    }
                    // Only the last detail row gets its visible property set to Visible here.
                    lstfactor[lstfactor.Count - 1].visible = Visibility.Visible;

                    // Count and fee are recomputed for each row before binding, so the grid and
                    // the later totals see the derived values.
                    foreach (var dr in lstfactor)
                    {
                        CalcuteCount(dr);
                        CalcuteFeeAmount(dr);

                    }

                    UpdateLayoutDataGrid();

                    // CalcuteAmount reads grdFactorSale.ItemsSource, so this binding has to come
                    // before the totals call further down.
                    grdFactorSale.ItemsSource = lstfactor;
                    grdFactorSale.SelectedIndex = 0;
                    grdFactorSale.Focus();

                    // Copies product, store and count of each loaded row into new StoreProduct
                    // objects held in lststore.
                    lststore = lstfactor.Select(c => new AccountingDataContext.StoreProduct() { StoreProduct_ProductID = c.FactorDetail_ProductID, StoreProduct_StorageID = c.FactorDetail_StoreID, StoreProduct_Count = c.FactorDetail_Count }).ToList();

                    // The first row's currency decides the panels. An ID above 1 shows the
                    // currency title and price, and otherwise both are hidden and the price is
                    // cleared.
                    if (lstfactor.FirstOrDefault().CurrencyId > 1)
                    {
                        stpCurrency.Visibility = Visibility.Visible;
                        stpCurrencyPrice.Visibility = Visibility.Visible;
                        txbCurrency.Text = lstCurrencyUnit.Where(w => w.CurrencyUnit_ID == lstfactor.FirstOrDefault().CurrencyId).Select(s => s.CurrencyUnit_Title).FirstOrDefault();
                        txtCurrencyPrice.Text = lstfactor.FirstOrDefault().CurrencyPrice.ToString("0.#,##");
                    }
                    else
                    {
                        stpCurrency.Visibility = Visibility.Collapsed;
                        stpCurrencyPrice.Visibility = Visibility.Collapsed;
                        txtCurrencyPrice.Text = "";
                    }
                    CalcuteAmount();

                    // The customer float codings use the master's customer ID and coding, while
                    // the visitor codings use visitorId from GetPishFactor.
                    SetPrimeryFloatcodinglist(ex.PishFactor_CustomerID, customerCoding);
                    SetPrimeryFloatcodinglistVisitor(visitorId, visitorCoding);

                    lstFile = new SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.ClassAttachmentFile().LoadFileAttach(ex.PishFactor_ID, ReferFactor);
                    // A log entry is saved only for ReferFactor 33 or 46. It uses code 243 for 33
                    // and 249 for 46, the same mapping as the access check.
                    if (ReferFactor == 33 || ReferFactor == 46)
                    {
                        new ClassSettings().SaveLog((ReferFactor == 33 ? 243 : 249), ex.PishFactor_ID, ex.PishFactor_FactorNum, null, null, null, null);
                    }
                }
                else
                {
                    if (type == 3)
                        LoadPage();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Load Coding

        #region fill Data

        /// <summary>
        /// Returns a placeholder item with ID 0 followed by the codings loaded for _coding. On an
        /// exception, it reports the error and returns null instead of a list.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> SetFloatReferlist(long? _coding)
        {
            try
            {
                List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer> lstcoding = new List<SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer>();

                lstcoding.Add(new SharedDLL.fld_ControlClass.fld_AccountDocument.csCodingfloatRefer { CodingfloatRefer_floatCodeID = 0, CodingfloatRefer_floatCodeTitle = "انتخاب کنید..." });

                lstcoding.AddRange(new SharedDLL.DocumentEngine.OperationLoad.LoadfloatCodeAndReferfloat().GetListCodingfloatRefer(_coding).ToList());

                return lstcoding;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return null;
            }
        }
        #endregion
        #endregion
    }
}
