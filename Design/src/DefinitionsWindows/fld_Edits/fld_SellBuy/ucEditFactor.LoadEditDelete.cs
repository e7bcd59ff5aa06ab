using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Design.Classes;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Operation;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    /// <summary>
    /// The invoice edit screen's load, edit, delete and print, written after the screen's own
    /// currency-order pair (LoadCurrencyOrder, EditCurrencyOrder) and the register screen
    /// (Factor): an invoice is read by number or id through GetFactorLoad, shown in the grid,
    /// and saved back through InsertEditFactor.EditFactor.
    /// </summary>
    public partial class ucEditFactor : UserControl
    {
        /// <summary>
        /// Row kinds of utility bills (FactorDetail_ReferFactoDetailID). No code, comment or seed
        /// data gives their numbers, so the members are declared in order of first use without
        /// explicit values.
        /// </summary>
        enum DetailFactorType
        {
            BargheMasroufi,
            AbMasroufi,
            GazMasroufi
        }

        /// <summary>
        /// Option codes read through ClassUserOptions. Takhfif2RoiKolOrKhales is option 401 (the
        /// second column discount on the gross or net amount), the code every other caller of
        /// CalcForFactor passes; FactorPrecentOflaw is option 457 (warn when selling below the
        /// last purchase fee), the check the sale row makes with it. AvrageProduct is written
        /// down nowhere and takes the default numbering.
        /// </summary>
        enum OptionName
        {
            AvrageProduct,
            FactorPrecentOflaw = 457,
            Takhfif2RoiKolOrKhales = 401
        }

        /// <summary>
        /// Document kinds (ReferFactor) as the other callers of this screen pass them: buy 1, sale
        /// 2, buy return 31, sale return 32, currency order 51 and its delivery 53.
        /// </summary>
        enum clGartevelDocuments
        {
            BuyFactor = 1,
            SellFactor = 2,
            BuyReturn = 31,
            SellReturn = 32,
            Bill = 51,
            BillReturn = 53
        }

        /// <summary>
        /// Document kinds whose number the name carries: sale invoice 2, currency invoice 51.
        /// </summary>
        enum eDocumentEngine
        {
            facturFrosh_2 = 2,
            VahedFaktorArzi_51 = 51
        }

        /// <summary>
        /// Document kind and state the date-limit option is asked with. Written down nowhere, so
        /// the members take the default numbering.
        /// </summary>
        enum DocType
        {
            FactorCurrency
        }

        enum DocTypeStatus
        {
            Edit
        }

        /// <summary>
        /// Primary floating codings of the invoice's visitor; made on first use next to the
        /// visitor's floating coding, as the register screen makes its coding combo.
        /// </summary>
        ComboBox cmbPrimeryfloatCodingVisitor;

        #region LoadFactor
        /// <summary>
        /// Loads an invoice of this screen's kind by number, or by id when idfactor is not 0, into
        /// the form. Returns false when no invoice is found or the user may not see it.
        /// </summary>
        bool LoadFactor(decimal FactorNum, int idfactor = 0)
        {
            try
            {
                SetEvent(ReferFactor);
                List<AccountingDataContext.Factor> lstMaster;
                List<FactorDetail> lstDetail;
                long? customerCoding, visitorPrimeryCoding;
                int visitorCustomer;
                bool havaleFinish;
                string visitorName;
                LoadFactorItem.GetFactorLoad(FactorNum, ReferFactor, idfactor == 0 ? (int?)null : idfactor, out lstMaster, out lstDetail, out lstcsCodingfloatRefer,
                    out customerCoding, out visitorPrimeryCoding, out visitorCustomer, out havaleFinish, out visitorName);
                AccountingDataContext.Factor fa = lstMaster.FirstOrDefault();
                if (fa == null)
                {
                    // No invoice was found, so the form is reset to an empty state with today's
                    // date, and edit, delete and print are disabled.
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
                    lstfactor = new List<ClassFactorDetail>();
                    UpdateLayoutDataGrid();
                    grdFactorSale.ItemsSource = lstfactor;
                    return false;
                }

                if (lstNoAccessCustomerID != null && lstNoAccessCustomerID.Contains(fa.Factor_CustomerID ?? 0))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "محدودیت دسترسی به کد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Stop);
                    return false;
                }

                canUserEdit_op464 = true;
                DateTime? lastEditOperation = LoadFactorItem.GetLastEditOperation();
                if (lastEditOperation != null && !isReport && fa.Factor_FactorDate < lastEditOperation)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ عملیات کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    canUserEdit_op464 = false;
                }

                factorEdit = fa;
                _FactorDetailold = lstDetail;
                FactorID = fa.Factor_ID;
                factorNumber = fa.Factor_FactorNum ?? 0;
                FactorDate = fa.Factor_FactorDate;
                havalefinish = havaleFinish;
                HavaleFactor = (fa.Factor_HavaleID ?? 0) > 0 ? (LoadFactorItem.GetHavale(fa.Factor_HavaleID.Value) ?? new Havale()) : new Havale();
                FactorHavaleNumer = LoadFactorItem.GetFactorHavaleNumber(fa.Factor_ID);
                status = HavaleFactor.Havale_ID > 0 ? InsertEditFactor.FactorStatus.Havale : InsertEditFactor.FactorStatus.Else;
                isreadOnlyColumn = status == InsertEditFactor.FactorStatus.Havale;

                txtFactorNumber.Text = (fa.Factor_FactorNum ?? 0).ToString("0.##");
                dtpDate.SelectedDateTime = fa.Factor_FactorDate;
                txtFactorDescription.Text = fa.Factor_Description;
                txtRequestNum.Text = fa.Factor_RequestID;
                txbDateSet.Text = fa.Factor_DateSet == null ? "" : fa.Factor_DateSet.Value.ToString("yyyy/MM/dd - HH:mm");
                if (fa.Factor_ClearingDate != null && fa.Factor_FactorDate != null)
                    txtClearingDay.Text = (fa.Factor_ClearingDate.Value.Date - fa.Factor_FactorDate.Value.Date).Days.ToString();
                txtVisitorPer.Text = (fa.Factor_VisitorPercent ?? 0).ToString();
                txtVisitorAmount.Text = (fa.Factor_VisitorAmount ?? 0).ToString("#,##");
                txbVisitor.Text = visitorName;

                AccountingDocument account = fa.Factor_AccountDocID != null ? LoadFactorItem.GetAccountingDocument(fa.Factor_AccountDocID.Value) : null;
                DocumentPrev = account;
                lblAccount.Text = Lang.ChangLanguage("Message.NumberRecordingsThisFactor", "شماره سند ثبت شده به ازای این فاکتور") + " = " + (account != null ? Convert.ToDecimal(account.AccountingDocument_IDCode).ToString("#.##") : "0");

                csCustomer customer = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == fa.Factor_CustomerID).FirstOrDefault();
                if (customer == null)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به مشاهده عملیات این شخص  را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
                txbCustomerName.Text = customer.Name + " " + customer.Family + " " + customer.Code;
                if (flagShowFactor)
                {
                    CustomerFrm.flagLoad = true;
                    cmbSearchPeopel.Visibility = Visibility.Collapsed;
                    btnSearchCustomer.Visibility = Visibility.Collapsed;
                    cmbVisitor.Visibility = Visibility.Collapsed;
                    CustomerFrm.CustomerCode = customer;
                }
                else
                {
                    CustomerFrm.txtSearchCuName.Text = "";
                    CustomerFrm.CustomerCode = customer;
                    CustomerFrm.lblSEarchPersonDef.Text = customer.Name + " " + customer.Family + " " + customer.Code;
                    cmbSearchPeopel.SelectedIndex = 1;
                    btnSearchCustomer.Content = customer.Name + " " + customer.Family + " " + customer.Code;
                }

                visitorID = fa.Factor_VisitorID ?? 0;
                foreach (var item in cmbVisitor.Items)
                {
                    if ((item as ComboBoxItem)?.Tag != null && Convert.ToInt32((item as ComboBoxItem).Tag) == visitorID)
                    {
                        cmbVisitor.SelectedItem = item;
                        break;
                    }
                }

                var dtOtherCustomer = LoadFactorItem.GetOtherCustomerData(fa.Factor_ID);
                if (dtOtherCustomer != null)
                {
                    OtherCustomerId = dtOtherCustomer.OtherCustomer_ID;
                    winOtherCustomer.CustomerName = dtOtherCustomer.OtherCustomer_CustomerName;
                    winOtherCustomer.CustomerMobile = dtOtherCustomer.OtherCustomer_CustomerMobile;
                    winOtherCustomer.CustomerTell = dtOtherCustomer.OtherCustomer_CustomerTell;
                    winOtherCustomer.CustomerAddress = dtOtherCustomer.OtherCustomer_CustomerAddress;
                }

                if (unitMem == null || unitMem.Count == 0)
                    unitMem = reposit.GetUnit();
                lstVisitor = reposit.GetVisitor().ToList();
                lstfactor = FactorDetailRows(lstDetail);
                foreach (var factorRow in lstfactor)
                {
                    CalcuteCount(factorRow);
                    CalcuteFeeAmount(factorRow);
                }
                if (lstfactor.Count > 0)
                    lstfactor[lstfactor.Count - 1].visible = Visibility.Visible;

                UpdateLayoutDataGrid();
                grdFactorSale.ItemsSource = lstfactor;
                grdFactorSale.SelectedIndex = 0;
                dtpDate.Focus();

                lststore = lstfactor.Where(w => w.FactorDetail_StoreID != 0 && w.FactorDetail_StoreID != null).Select(c => new StoreProduct { StoreProduct_ProductID = c.FactorDetail_ProductID, StoreProduct_StorageID = c.FactorDetail_StoreID, StoreProduct_Count = c.FactorDetail_Count }).ToList();

                // Invoices in a foreign currency show the currency and its rate, taken from the
                // first row as the save writes it to every row.
                FactorDetail firstDetail = lstDetail.FirstOrDefault();
                if (firstDetail != null && (firstDetail.FactorDetail_CurrencyID ?? 1) > 1)
                {
                    stpCurrency.Visibility = Visibility.Visible;
                    stpCurrencyPrice.Visibility = Visibility.Visible;
                    txtCurrency.Text = customer.Currency;
                    txtCurrencyPrice.Text = (firstDetail.FactorDetail_CurrencyPrice ?? 0).ToString("0.###");
                }
                else
                {
                    stpCurrency.Visibility = Visibility.Collapsed;
                    stpCurrencyPrice.Visibility = Visibility.Collapsed;
                    txtCurrencyPrice.Text = "";
                }
                CalcuteAmount();

                stpFloatCodingCustomer.Visibility = Visibility.Visible;
                var lstfloatCoding = SetFloatReferlist(customer.Customer_Coding ?? 0);
                if (lstfloatCoding != null)
                {
                    cmbfloat.ItemsSource = lstfloatCoding;
                    cmbfloat.SelectedIndex = 0;
                    if (lstfloatCoding.Count == 1)
                        stpFloatCodingCustomer.Visibility = Visibility.Collapsed;
                    var savedFloat = lstfloatCoding.Skip(1).FirstOrDefault(w => lstcsCodingfloatRefer.Any(a => a.CodingfloatRefer_floatCodeID == w.CodingfloatRefer_floatCodeID));
                    if (savedFloat != null)
                        cmbfloat.SelectedItem = savedFloat;
                }

                SetPrimeryFloatcodinglist(fa.Factor_CustomerID, customerCoding);
                if (visitorCustomer > 0)
                {
                    Customer visitorCustomerRow = reposit.GetCustomer(visitorCustomer);
                    visitorCoding = visitorCustomerRow?.Customer_Coding;
                    var lstVisitorFloat = SetFloatReferlist(visitorCoding);
                    if (lstVisitorFloat != null)
                    {
                        stpFloatCodingVisitor.Visibility = lstVisitorFloat.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
                        cmbfloatVisitor.ItemsSource = lstVisitorFloat;
                        cmbfloatVisitor.SelectedIndex = 0;
                        var savedVisitorFloat = lstVisitorFloat.Skip(1).FirstOrDefault(w => lstcsCodingfloatRefer.Any(a => a.CodingfloatRefer_floatCodeID == w.CodingfloatRefer_floatCodeID));
                        if (savedVisitorFloat != null)
                            cmbfloatVisitor.SelectedItem = savedVisitorFloat;
                    }
                    SetPrimeryFloatcodinglistVisitor(visitorCustomer, visitorPrimeryCoding);
                }

                lstFile = new ClassAttachmentFile().LoadFileAttach(fa.Factor_ID, ReferFactor);
                MenuFile.ToolTip = Lang.ChangLanguage("Message.With", "دارای") + " " + lstFile.Count + " " + Lang.ChangLanguage("General.ZamaFile", "فایل ضمیمه") + " ";

                btnDelete.IsEnabled = canUserEdit_op464;
                btnEdit.IsEnabled = canUserEdit_op464;
                splbtnEditPrint.IsEnabled = canUserEdit_op464;
                splbtnPrint.IsEnabled = true;
                return true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Grid rows of the stored invoice lines, filled as the screen's print path fills them,
        /// with the product's units; the unit stored on the line is the chosen one, and the fee
        /// is the per-smallest-unit fee the save stores (CalcuteFeeAmount scales it to the unit).
        /// </summary>
        List<ClassFactorDetail> FactorDetailRows(List<FactorDetail> lstDetail)
        {
            long row = 0;
            List<ClassFactorDetail> rows = new List<ClassFactorDetail>();
            foreach (FactorDetail d in lstDetail)
            {
                Visitor vis = lstVisitor.FirstOrDefault(v => v.Visitor_Id == d.FactorDetail_VisitorID);
                ClassFactorDetail r = new ClassFactorDetail
                {
                    row = ++row,
                    FactorDetail_FactorID = d.FactorDetail_FactorID,
                    FactorDetail_ID = d.FactorDetail_ID,
                    FactorDetail_ProductCode = d.Product?.Product_Code,
                    FactorDetail_ProductID = d.FactorDetail_ProductID,
                    FactorDetail_ProductName = d.Product?.Product_Name,
                    FactorDetail_ReferFactoDetailID = d.FactorDetail_ReferFactoDetailID,
                    FactorDetail_Fee = d.FactorDetail_FeeAmount ?? 0,
                    FactorDetail_StoreID = d.FactorDetail_StoreID,
                    FactorDetail_StoreName = d.Storage != null ? d.Storage.Storage_Name : "",
                    FactorDetail_VisitorAmount = d.Factor_VisitorAmount ?? 0,
                    FactorDetail_VisitorPercent = d.Factor_VisitorPercent ?? 0,
                    FactorDetail_Count = d.FactorDetail_Count ?? 0,
                    DisplayCount = d.FactorDetail_DisplayCount ?? d.FactorDetail_Count ?? 0,
                    FactorDetail_DisplayCount = d.FactorDetail_DisplayCount,
                    FactorDetail_TotalCurrencyAmount = d.FactorDetail_TotalCurrencyAmount ?? 0,
                    FactorDetail_DiscountPercent = d.FactorDetail_DiscountPercent1 ?? 0,
                    FactorDetail_DiscountAmount = d.FactorDetail_DiscountAmount1 ?? 0,
                    FactorDetail_DiscountPercent2 = d.FactorDetail_DiscountPercent12 ?? 0,
                    FactorDetail_DiscountAmount2 = d.FactorDetail_DiscountAmount12 ?? 0,
                    FactorDetail_ClearingDuration = d.FactorDetail_ClearingDuration ?? 0,
                    FactorDetail_TotalAmount = d.FactorDetail_TotalAmount ?? 0,
                    FactorDetail_Description = d.FactorDetail_Description,
                    FactorDetail_RowStore = d.FactorDetail_RowStore,
                    FactorDetail_HavaleStore = d.FactorDetail_HavaleStore,
                    FactorDetail_TaxAmount = d.FactorDetail_TaxAmount ?? 0,
                    FactorDetail_TaxPercent = d.FactorDetail_TaxPercent ?? 0,
                    FactorDetail_DuesAmount = d.FactorDetail_DuesAmount ?? 0,
                    FactorDetail_DuesPercent = d.FactorDetail_DuesPercent ?? 0,
                    FactorDetail_ProductUnit = d.FactorDetail_ProductUnit,
                    FactorDetail_Length = d.FactorDetail_Length,
                    FactorDetail_Width = d.FactorDetail_Width,
                    FactorDetail_Height = d.FactorDetail_Heigth ?? 0,
                    FactorDetail_DetailCount = d.FactorDetail_DetailCount,
                    FactorDetail_Count2 = d.FactorDetail_Count2,
                    FactorDetail_Fee_unit2_packingDetail = d.FactorDetail_Fee_Unit2_PackingDetail ?? 0,
                    HavaleDetailID = d.FactorDetail_HavaleDetailID ?? 0,
                    ExpireDate = d.FactorDetail_ExpireDate,
                    visible = Visibility.Collapsed,
                    SelectVisitor = vis == null ? null : new ClassFactorDetail.csVisitor()
                    {
                        VisitorName = vis.Visitor_Name + " " + vis.Visitor_Family,
                        VisitorID = vis.Visitor_Id,
                        VisitorCoding = vis.Visitor_CustomerID != null ? CustomerFrm.lstAllCustomer.Where(s => s.Customer_ID == vis.Visitor_CustomerID).Select(s => s.Customer_Coding).FirstOrDefault() ?? 0 : 0
                    }
                };
                if (d.Product != null)
                {
                    r.unit1 = d.Product.Product_UnitFirst_ID ?? 0;
                    r.unit2 = d.Product.Product_UnitSecond ?? 0;
                    r.unit3 = d.Product.Product_UnitThird ?? 0;
                    r.RatioSecondTofirst = d.Product.Product_RatioSecondTofirst ?? 1;
                    r.RatioThirdToSecond = d.Product.Product_RatioThirdToSecond ?? 1;
                    r.lstUnit = SetUnitList(d.Product, unitMem);
                    r.selectUnit = r.lstUnit.FirstOrDefault(u => u.idUnit == d.FactorDetail_ProductUnit) ?? r.lstUnit.LastOrDefault();
                    r.FactorDetail_Unit = r.selectUnit?.unitTitle;
                }
                rows.Add(r);
            }
            return rows;
        }
        #endregion

        #region EditFactor
        /// <summary>
        /// The user has the right of the edit or delete event (none set: allowed) and the loaded
        /// invoice may still be changed (canUserEdit_op464, cleared on load when its date is
        /// before the last allowed edit date); otherwise the reason is shown and false returned.
        /// </summary>
        private bool MayChange(int eventID)
        {
            if (eventID != 0 && !ClassSettings.CheckAccessUser(eventID, null))
            {
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            if (!canUserEdit_op464)
            {
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.LimitedUser", "تاریخ عملیات کوچکتر از تاریخ مجاز برای ویرایش است"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the edited invoice the way EditCurrencyOrder saves an order: access, number,
        /// customer, date and row checks (FactorScreenShared.CheckRows), then
        /// InsertEditFactor.EditFactor (which recycles the previous invoice and writes the new
        /// one). _type 1 reopens an empty editor, 2 reopens it
        /// and prints the saved invoice with the pressed template button, 3 closes the window.
        /// </summary>
        private void EditFactor(int _type, object _Sender)
        {
            try
            {
                if (grdFactorSale.Items.Count == 0)
                    return;
                SetEvent(ReferFactor);
                if (!MayChange(EventIDEdit))
                    return;
                decimal factorNum = Design.Classes.ClassConvertor.ConvertTodecimal(txtFactorNumber.Text) ?? 0;
                if (factorNum == 0)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheInvoiceNumberIncorrect", "شماره فاکتور وارد شده صحیح نیست"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                List<ClassFactorDetail> rows = (grdFactorSale.ItemsSource as List<ClassFactorDetail>).Where(w => (w.FactorDetail_ProductID ?? 0) > 0).ToList();
                // Goods rows move stock and need a store, as on the register screen.
                if (!Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.FactorScreenShared.CheckRows(rows, CustomerFrm, dtpDate.SelectedDateTime,
                    item => (item.FactorDetail_StoreID ?? 0) == 0 && (item.FactorDetail_ReferFactoDetailID == 41 || item.FactorDetail_ReferFactoDetailID == 56) && ReferFactor != 46 && ReferFactor != 33))
                    return;
                foreach (ClassFactorDetail item in rows)
                {
                    if ((item.selectUnit == null || item.selectUnit.idUnit == 0) && item.FactorDetail_ReferFactoDetailID == 41)
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.You have to select unit for all products", "در تمامی ردیف ها واحد کالا باید انتخاب شود."), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                }
                if (cmbPrimeryfloatCoding.Items.Count > 1 && cmbPrimeryfloatCoding.SelectedIndex < 1)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.pleasechoosePrimeryFloatCoding ", "کدینگ شناور شخص انتخاب نگردیده است"), Lang.ChangLanguage("Message.warning", "توجه"), MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantChangeFactor", "آیا میخواهید این فاکتور ویرایش شود؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;

                CalcuteFeeLastUnit(rows);
                CalcuteAmount();
                decimal total = 0, netTotal = 0, tax = 0, dues = 0, discount = 0;
                decimal.TryParse(txttotallAmount.Text, out total);
                decimal.TryParse(txtNettotallAmount.Text, out netTotal);
                decimal.TryParse(txtTax.Text, out tax);
                decimal.TryParse(txtDues.Text, out dues);
                decimal.TryParse(txtDiscount.Text, out discount);
                int idVisitor = 0;
                int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out idVisitor);
                double visitorPer = 0;
                double.TryParse(txtVisitorPer.Text, out visitorPer);
                decimal visitorAmount = rows.Sum(s => s.FactorDetail_VisitorAmount);
                int clearingDay = 0;
                int.TryParse(txtClearingDay.Text, out clearingDay);
                decimal currencyPrice = 1;
                if (stpCurrencyPrice.Visibility == Visibility.Visible && !decimal.TryParse(txtCurrencyPrice.Text, out currencyPrice))
                    currencyPrice = 1;
                if (currencyPrice == 0)
                    currencyPrice = 1;
                DateTime factorDate = dtpDate.SelectedDateTime.Value;

                AccountingDataContext.Factor fa = new AccountingDataContext.Factor();
                fa.Factor_ReferID = ReferFactor;
                fa.Factor_CustomerID = CustomerFrm.CustomerCode.Customer_ID;
                fa.Factor_VisitorID = idVisitor > 0 ? idVisitor : (int?)null;
                fa.Factor_VisitorPercent = idVisitor > 0 ? visitorPer : (double?)null;
                fa.Factor_VisitorAmount = idVisitor > 0 ? visitorAmount : (decimal?)null;
                fa.Factor_HavaleID = factorEdit.Factor_HavaleID;
                fa.Factor_USID = SharedClassStatic.USID;
                fa.Factor_RequestID = txtRequestNum.Text;
                fa.Factor_FactorDate = factorDate;
                fa.Factor_Description = txtFactorDescription.Text;
                fa.Factor_DateSet = DateTime.Now;
                fa.Factor_FactorNum = factorNum;
                fa.Factor_Recycle = false;
                fa.Factor_EditID = factorEdit.Factor_ID;
                fa.Factor_TotalAmount = netTotal;
                fa.Factor_TotalDiscount = discount;
                fa.Factor_TotalTax = tax;
                fa.Factor_TotalDues = dues;
                fa.Factor_ClearingDate = clearingDay > 0 ? factorDate.AddDays(clearingDay) : factorEdit.Factor_ClearingDate;
                fa.Factor_CompanyID = factorEdit.Factor_CompanyID ?? SharedClassStatic.CompanyID;

                // With at most one floating-coding entry the customer's own coding is used,
                // otherwise the chosen entry's parent coding, as the currency order's edit does.
                long primeryFloatCoding = cmbPrimeryfloatCoding.Items.Count <= 1 ? (CustomerFrm.CustomerCode.Customer_Coding ?? 0) : ((cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail)?.ParentCoding_Coding ?? 0);
                long primeryFloatCodingVisitor = (cmbPrimeryfloatCodingVisitor != null && cmbPrimeryfloatCodingVisitor.SelectedIndex > 0) ? ((cmbPrimeryfloatCodingVisitor.SelectedItem as csPrimeryFloatCodingDetail)?.ParentCoding_Coding ?? 0) : (idVisitor > 0 ? (visitorCoding ?? 0) : 0);
                List<csCodingfloatRefer> floatRefers = new List<csCodingfloatRefer>();
                if ((cmbfloat.SelectedItem as csCodingfloatRefer)?.CodingfloatRefer_floatCodeID > 0)
                    floatRefers.Add(cmbfloat.SelectedItem as csCodingfloatRefer);
                if (idVisitor > 0 && (cmbfloatVisitor.SelectedItem as csCodingfloatRefer)?.CodingfloatRefer_floatCodeID > 0)
                    floatRefers.Add(cmbfloatVisitor.SelectedItem as csCodingfloatRefer);

                int newFactorID;
                decimal accountNum;
                new InsertEditFactor().EditFactor(factorEdit, fa, rows, primeryFloatCoding, primeryFloatCodingVisitor, floatRefers, ReferFactor, fa.Factor_RequestID,
                    netTotal, total, CustomerFrm.CustomerCode.Currency_ID ?? 1, currencyPrice, out newFactorID, out accountNum, status,
                    fa.Factor_HavaleID, fa.Factor_ClearingDate, 1, 0, havalefinish && iSDeleteHavaleFactor);
                if (newFactorID <= 0)
                    return;

                new ClassAttachmentFile().EditFileAttach(lstFile, newFactorID, ReferFactor, false);
                Save_otherCustomer_Data(newFactorID);
                if (EventIDEdit != 0)
                    new ClassSettings().SaveLog(EventIDEdit, factorEdit.Factor_ID, factorEdit.Factor_FactorNum, newFactorID, null, null);
                new ClassSettings().SaveSettingsDataGrid(grdFactorSale.Columns.ToList(), ReferFactor + 2);
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.FactorNumber", "شماره فاکتور") + " " + factorNum.ToString("#.##") + " " + Lang.ChangLanguage("Message.Edited", "ویرایش شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);

                if (IsEditAll)
                    _type = 3;
                switch (_type)
                {
                    case 1:
                        {
                            ucEditFactor next = new ucEditFactor(ReferFactor, 0);
                            StaticVariable.mainWindows.closeWin(this, false);
                            StaticVariable.mainWindows.openWindowModel(next);
                            break;
                        }
                    case 2:
                        {
                            StaticVariable.mainWindows.closeWin(this, false);
                            ucEditFactor next = new ucEditFactor(ReferFactor, 0);
                            StaticVariable.mainWindows.openWindowModel(next);
                            PrintFactor(_Sender, newFactorID, factorNum, 0, SharedClassStatic.USID, 0, fa.Factor_RequestID, 0, false);
                            break;
                        }
                    case 3:
                        StaticVariable.mainWindows.closeWin(this, true);
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// The edit key: saves the invoice (or currency order) and opens an empty editor.
        /// </summary>
        private void Edite(object sender)
        {
            if (ReferFactor == 51)
                EditCurrencyOrder(1, sender);
            else
                EditFactor(1, sender);
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            changeFocuse();
            Edite(sender);
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes (recycles) the loaded invoice, or the currency order on a 51 screen, after the
        /// delete right and a confirmation, logs it and closes the window.
        /// </summary>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SetEvent(ReferFactor);
                if (!MayChange(EventIDDelete))
                    return;
                if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.AreYouSureDelete", "آیا از حذف این سند مطمئن هستید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    return;
                bool deleted;
                decimal? number;
                if (ReferFactor == 51)
                {
                    InsertEditDeleteCurrency currency = new InsertEditDeleteCurrency();
                    if (!currency.Can_DeleteCurrencyOrder(CurrOrderEdit.CurrencyOrder_ID))
                    {
                        csAsanMessageBox.Show("برای این سفارش هزینه ارزی ثبت شده است و امکان حذف وجود ندارد .", "", MessageBoxButton.OK, MessageBoxImage.Warning);
                        return;
                    }
                    deleted = currency.DeleteCurrencyOrder(CurrOrderEdit.CurrencyOrder_ID);
                    number = CurrOrderEdit.CurrencyOrder_FishID;
                }
                else
                {
                    deleted = new InsertEditFactor().DeleteFactor(factorEdit, null, true, havalefinish && iSDeleteHavaleFactor);
                    number = factorEdit.Factor_FactorNum;
                }
                if (!deleted)
                    return;
                if (EventIDDelete != 0)
                    new ClassSettings().SaveLog(EventIDDelete, FactorID, number, null, null, null);
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.DeleteSuccess", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Print
        /// <summary>
        /// Prints the stored invoice (or order) id with the report file in the Tag of the pressed
        /// template button, after the print right (user option 8); _logId, when not 0, is the
        /// event logged for it (the print buttons log 817 themselves). The request number is read
        /// by factorPrint from the stored invoice. With _sendOnly the invoice goes out through
        /// factorPrint's sending path instead of the printer (the e-mail buttons pass true).
        /// </summary>
        private void PrintFactor(object _sender, int _factorId, decimal _factorNum, int _reciveId, int _usid, int _countCopy, string _requestId, int _logId, bool _sendOnly)
        {
            try
            {
                bool canPrint = true;
                UserOprionDb.PrintFactorUserOption(8, ReferFactor, ref canPrint);
                if (!canPrint)
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // The main part of "edit and print" prints with its first template, as that button does.
                if (_sender == splbtnEditPrint)
                    _sender = ((splbtnEditPrint.DropDownContent as ScrollViewer).Content as StackPanel).Children[0];
                string fileName = (_sender as Button)?.Tag?.ToString() ?? "";
                if (fileName == "" || _factorId <= 0)
                    return;
                string title = "";
                switch (ReferFactor)
                {
                    case (int)clGartevelDocuments.BuyFactor: title = "فاکتور خرید"; break;
                    case (int)clGartevelDocuments.SellFactor: title = "فاکتور فروش"; break;
                    case (int)clGartevelDocuments.BuyReturn: title = "برگشت از خرید"; break;
                    case (int)clGartevelDocuments.SellReturn: title = "برگشت از فروش"; break;
                    case (int)clGartevelDocuments.Bill: title = "سفارش ارزی"; break;
                }
                new Report.fld_Report.csPrintPrepare().factorPrint(_factorId, ReferFactor, fileName, _usid > 0 ? _usid : SharedClassStatic.USID, title,
                    _reciveId, false, _countCopy, false, _sendOnly);
                if (_logId != 0)
                    new ClassSettings().SaveLog(_logId, _factorId, _factorNum, null, null, null);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Floating coding
        /// <summary>
        /// Primary floating codings of the customer into cmbPrimeryfloatCoding; index 0 is the
        /// empty entry (the customer's own coding); the stored coding is shown as chosen.
        /// </summary>
        void SetPrimeryFloatcodinglist(int? customerID, long? coding = null)
        {
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCoding, customerID, coding);
            stpPrimeryFloatCoding.Visibility = cmbPrimeryfloatCoding.Items.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Primary floating codings of the visitor's customer, next to the visitor's floating
        /// coding; the stored coding is shown as chosen.
        /// </summary>
        void SetPrimeryFloatcodinglistVisitor(int? visitorCustomerID, long? coding = null)
        {
            if (cmbPrimeryfloatCodingVisitor == null)
            {
                cmbPrimeryfloatCodingVisitor = new ComboBox { MinWidth = 120, Margin = new Thickness(4) };
                stpFloatCodingVisitor.Children.Add(cmbPrimeryfloatCodingVisitor);
            }
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCodingVisitor, visitorCustomerID, coding);
            cmbPrimeryfloatCodingVisitor.Visibility = cmbPrimeryfloatCodingVisitor.Items.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
        }
        #endregion

        /// <summary>
        /// Ends any open cell edit and detaches the grid's rows, so that the caller's next
        /// ItemsSource assignment of the same list rebuilds them (as the sibling edit screens do).
        /// </summary>
        void UpdateLayoutDataGrid()
        {
            Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.FactorScreenShared.DetachRows(grdFactorSale);
        }

        /// <summary>
        /// Opens the person definition (the fast form when the general setting says so, as the
        /// register screen does) and picks the saved person as the invoice's customer.
        /// </summary>
        void NewPersonDefination()
        {
            Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.FactorScreenShared.NewPerson(this, CustomerFrm, cmbSearchPeopel);
        }
    }
}
