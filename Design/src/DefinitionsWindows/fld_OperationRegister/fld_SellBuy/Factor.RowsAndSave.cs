using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using AccountingDataContext;
using DataBase;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Operation;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy
{
    /// <summary>
    /// The members of the invoice screen that its other pieces call and that no shipped file holds:
    /// product and unit window closing, filling a row from the chosen product, row deletion, the
    /// customer discount and sales-rep commission, the customer's floating codings and the save
    /// (with print) of the invoice. They follow the edit screen (ucEditFactor) and the storage
    /// screens of the same folder.
    /// </summary>
    public partial class Factor
    {
        /// <summary>
        /// Invoice kinds the grid treats apart. No file gives their refer codes, so they are numbered
        /// after the highest refer code the screens open this control with (51), which keeps them
        /// from ever equalling the refer of a real purchase, sale, return, pro-forma or order invoice.
        /// </summary>
        enum ReferType
        {
            Hesab = 52,
            ConsumerReceiveProducte,
            Consumed
        }

        /// <summary>Floating codings of the chosen customer; built on first use in stpPrimeryFloatCoding.</summary>
        ComboBox cmbPrimeryfloatCoding = null;

        /// <summary>Commission of the sales rep on this invoice, kept by CalcVisitorAmount for the save.</summary>
        decimal VisitorAmount = 0;

        /// <summary>
        /// First showing only (flagLoad): shortcut captions, discount columns, the sales-rep combo
        /// ("company" first, the last chosen rep selected), one visible entry row, the invoice
        /// number (the default invoice group's, else the kind's next number) and the two print
        /// panels, whose buttons save and print with their template.
        /// </summary>
        private void Factor_Loaded(object sender, RoutedEventArgs e)
        {
            if (flagLoad)
                return;
            flagLoad = true;
            try
            {
                shortcutKey();
                IspermitToSetDiscount();
                cmbVisitor.Items.Add(new ComboBoxItem { Content = Lang.ChangLanguage("General.Company", "خودمان") });
                List<ComboBoxItem> visitorItems;
                UserOprionDb.VisitorFilterUserOprion(4, ReferFactor, out visitorItems);
                visitorItems.ForEach(item => cmbVisitor.Items.Add(item));
                cmbVisitor.SelectedItem = visitorItems.FirstOrDefault(IsLastVisitorItem) ?? cmbVisitor.Items[0];
                lstVisitor = reposit.GetVisitor();
                lstFactor.Add(new ClassFactorDetail { visible = Visibility.Visible });
                grdFactorSale.ItemsSource = lstFactor;
                LoadFactorGroup();
                if (txtFactorNumber.Text == "")
                    txtFactorNumber.Text = LoadFactorItem.GetFactorNumber(ReferFactor, 0).ToString("#.##");
                foreach (StackPanel panel in new[] { stpPrint, stpPrintReceiveCash })
                    foreach (Report.fld_Report.csReportFilePrint item in new Report.fld_Report.csReportFilePrint().GetPrintFile(atf, "", ReferFactor))
                    {
                        bool receive = panel == stpPrintReceiveCash;
                        item.pButton.Click += (s, a) => { DirectRecive = receive; saveAndPrint(s); };
                        panel.Children.Add(item.pButton);
                    }
            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
        }

        private void Product_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                csProduct SelectedProduct = null;
                if (sender is winSearchProduct)
                    SelectedProduct = (sender as winSearchProduct).SearchProduct.SelectedProduct;
                else if (sender is winSearchProductTouch)
                    SelectedProduct = (sender as winSearchProductTouch).SelectedProduct;
                // No selection, or a product ID of zero or less, changes nothing.
                if (SelectedProduct != null && SelectedProduct.Product_ID > 0)
                {
                    // ProductSearch must be set before productFillInlist runs, since that call
                    // works from it.
                    ProductSearch = SelectedProduct;
                    productFillInlist();
                }
            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
        }

        /// <summary>
        /// A typed count, fee, total, discount, tax, dues or commission recalculates its row and
        /// the totals, as on the pre-invoice edit screen (FactorScreenShared.RowEdited).
        /// </summary>
        private void grdFactorSale_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            FactorScreenShared.RowEdited(grdFactorSale, e, cmbVisitor, colPrUnit, () => { bool p = IsPageUpOrDown; IsPageUpOrDown = false; return p; }, CalcuteAmount);
        }

        private void unit_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                int s = grdFactorSale.SelectedIndex;
                if (s > -1 && s < lstFactor.Count)
                {
                    // A MegdarKala of zero or less means the unit window gave no quantity, so the row
                    // keeps its current count.
                    lstFactor[s].FactorDetail_Count = MegdarKala > 0 ? MegdarKala : lstFactor[s].FactorDetail_Count;
                    FactorScreenShared.SetDisplayCountFromCount(lstFactor[s]);
                    if (unit != "")
                        lstFactor[s].FactorDetail_Unit = unit;
                    fdClass.CalcForFactor(lstFactor[s], new ClassUserOptions().CheckOption_BooleanValue(401), null);
                    // MegdarKala is reset so the next unit window starts with no quantity.
                    MegdarKala = 0;
                }
                grdFactorSale.ItemsSource = null;
                grdFactorSale.ItemsSource = lstFactor;
                grdFactorSale.SelectedIndex = s;
                grdFactorSale.Focus();
                CalcuteAmount();
            }
            catch (Exception exc) { ClassExceptions.exeption(exc, ""); }
        }

        /// <summary>
        /// The product whose serial is the scanned barcode (Product_ID 0 when there is none), as
        /// the storage screens look it up.
        /// </summary>
        private csProduct GetBarcodeSearchProduct(string _BarCode)
        {
            csProduct Barcodeproduct = new csProduct();
            try
            {
                Barcodeproduct = LoadFactorItem.GetProductWithSerial(_BarCode);
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
            return Barcodeproduct;
        }

        /// <summary>
        /// Fills the selected row from ProductSearch: product, units and stores, the fee of this
        /// invoice kind for the customer, the customer discount, tax and dues, and the amounts.
        /// Returns true when the row was filled.
        /// </summary>
        private bool productFillInlist()
        {
            try
            {
                int index = grdFactorSale.SelectedIndex;
                if (ProductSearch == null || ProductSearch.Product_ID <= 0 || index < 0 || index >= lstFactor.Count)
                    return false;

                List<ClassFactorDetail> filled = new GetEnterExitProductLoad().GetLoadProductToItemSource(ProductSearch, lstFactor, index, ProductSearch);
                if (filled == null)
                    return false;
                lstFactor = filled;

                ClassFactorDetail row = lstFactor[index];
                row.FactorDetail_ReferFactoDetailID = ProductSearch.Product_Type;
                row.FactorDetail_ProductMinimumValue = ProductSearch.minimumValue ?? 0;
                row.FactorDetail_ProductPacking = ProductSearch.product_Packing;
                row.FactorDetail_ProductPacking3Unit = ProductSearch.Product_Packing3Unit;
                row.FactorDetail_ProductPacking_unit1_str = ProductSearch.Product_Packing_unit1_str;
                row.FactorDetail_ProductPacking_unit2_str = ProductSearch.Product_Packing_unit2_str;
                row.FactorDetail_UseSerialAll = ProductSearch.Product_UseSerialAll == true;
                // Discount, tax and service rows (42, 43, 44) always count one.
                if (row.FactorDetail_ReferFactoDetailID == 42 || row.FactorDetail_ReferFactoDetailID == 43 || row.FactorDetail_ReferFactoDetailID == 44)
                {
                    row.FactorDetail_Count = 1;
                    row.DisplayCount = 1;
                }

                int idVisitor = 0;
                int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out idVisitor);
                if (idVisitor > 0)
                    row.FactorDetail_VisitorPercent = Convert.ToDouble(ProductSearch.Product_VisitorPercent ?? 0);

                int customerID = CustomerFrm.CustomerCode != null ? CustomerFrm.CustomerCode.Customer_ID : 0;
                row.FactorDetail_Fee = LoadFactorItem.GetProductFeeAmount(customerID, ReferFactor, ProductSearch) ?? 0;
                if (IsDiscountCustomer > 0)
                    row.FactorDetail_DiscountPercent = IsDiscountCustomer;
                row.FactorDetail_TaxPercent = taxPercent;
                row.FactorDetail_DuesPercent = duesPercent;
                fdClass.CalcForFactor(row, new ClassUserOptions().CheckOption_BooleanValue(401), null);

                grdFactorSale.ItemsSource = null;
                grdFactorSale.ItemsSource = lstFactor;
                grdFactorSale.SelectedIndex = index;
                CalcuteAmount();
                return true;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
            return false;
        }

        private void DeleteRow()
        {
            try
            {
                // At least one row must remain, so deletion needs a selection and more than one
                // item.
                if (grdFactorSale.SelectedIndex > -1 && grdFactorSale.Items.Count > 1)
                {
                    grdFactorSale.CancelEdit();
                    lstFactor.Remove(lstFactor[grdFactorSale.SelectedIndex]);
                    // The last remaining row becomes the visible entry row again.
                    lstFactor[lstFactor.Count - 1].visible = Visibility.Visible;
                    grdFactorSale.CancelEdit();
                    grdFactorSale.ItemsSource = null;
                    grdFactorSale.ItemsSource = lstFactor;
                    CalcuteAmount();
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Applies the customer's discount percent to every row as the first discount, then
        /// recalculates that row and the totals.
        /// </summary>
        void CalculateDiscount()
        {
            try
            {
                foreach (ClassFactorDetail item in lstFactor)
                {
                    item.FactorDetail_DiscountPercent = Convert.ToDouble(IsDiscountCustomer);
                    fdClass.CalcForFactor(item, new ClassUserOptions().CheckOption_BooleanValue(401), Percent_Amount_Factor.DisPer1);
                }
                grdFactorSale.ItemsSource = null;
                grdFactorSale.ItemsSource = lstFactor;
                CalcuteAmount();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Commission of the sales rep: the percent in txtVisitorPer of the invoice total less tax
        /// and dues; with a sales rep chosen, the sum of the row commissions.
        /// </summary>
        private void CalcVisitorAmount()
        {
            decimal _VisitorPer;
            VisitorAmount = 0;
            if (decimal.TryParse(txtVisitorPer.Text, out _VisitorPer))
            {
                decimal totallAmount = 0, Tax = 0, Due = 0;
                decimal.TryParse(txtTax.Text, out Tax);
                decimal.TryParse(txtDues.Text, out Due);
                decimal.TryParse(txttotallAmount.Text, out totallAmount);
                VisitorAmount = (_VisitorPer * (totallAmount - Tax - Due)) / 100;
            }
            else if (txtVisitorPer.Text.Trim() != "")
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PercentVisitorEnteredIncorrect", "درصد وارد شده برای ویزیتور صحیح نیست"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);

            int _intVisitorID = 0;
            int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out _intVisitorID);
            if (_intVisitorID > 0 && lstFactor.Any(w => w.FactorDetail_VisitorAmount != 0))
                VisitorAmount = lstFactor.Sum(s => s.FactorDetail_VisitorAmount);
        }

        /// <summary>
        /// Floating codings of the chosen customer into the combo in stpPrimeryFloatCoding; index 0
        /// is the empty entry, read as "the customer's own coding".
        /// </summary>
        void SetPrimeryFloatcodinglist(int customerID)
        {
            if (cmbPrimeryfloatCoding == null)
            {
                cmbPrimeryfloatCoding = new ComboBox { MinWidth = 150 };
                stpPrimeryFloatCoding.Children.Add(cmbPrimeryfloatCoding);
            }
            csPrimeryFloatCodingList.Fill(cmbPrimeryfloatCoding, customerID);
        }

        /// <summary>
        /// Opens the person definition (the fast form when the general setting the storage screens
        /// read says so, as ucEnterExitProduct does) and picks the saved person as the customer.
        /// </summary>
        void newCustomerAdd()
        {
            FactorScreenShared.NewPerson(this, CustomerFrm, cmbSearchPeopel);
        }

        /// <summary>
        /// Bonus products and quantity discounts of the selected row: a bonus row is appended and
        /// the row discount raised by the product's discount rules.
        /// </summary>
        void Ashantune()
        {
            try
            {
                int index = grdFactorSale.SelectedIndex > -1 ? grdFactorSale.SelectedIndex : select;
                if (index < 0 || index >= lstFactor.Count || (lstFactor[index].FactorDetail_ProductID ?? 0) == 0)
                    return;
                decimal discountAmount;
                double discountPercent;
                ClassFactorDetail Ashantunerow;
                List<ClassFactorDetail> result = LoadFactorItem.AshantuneProduct(lstFactor[index], lstFactor, index, out discountAmount, out discountPercent, out Ashantunerow);
                if (result != null)
                {
                    lstFactor = result;
                    grdFactorSale.ItemsSource = null;
                    grdFactorSale.ItemsSource = lstFactor;
                    CalcuteAmount();
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        /// <summary>
        /// Saves the invoice and prints it with the print file in the Tag of <paramref name="sender"/>
        /// (one of the print buttons); then the screen starts a new invoice of the same kind.
        /// </summary>
        private void saveAndPrint(object sender)
        {
            try
            {
                string fileName = (sender as Button)?.Tag?.ToString() ?? "";
                decimal factorNum;
                int reciveID;
                int factorID = SaveFactor(out factorNum, out reciveID);
                if (factorID <= 0)
                    return;
                if (fileName != "")
                    new Report.fld_Report.csPrintPrepare().factorPrint(factorID, ReferFactor, fileName, SharedClassStatic.USID, headerNamePrint, reciveID, true);
                Factor uc = new Factor(ReferFactor, visitorlast);
                Design.Classes.StaticVariable.mainWindows.closeWin(this);
                Design.Classes.StaticVariable.mainWindows.openWindowModel(uc);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorSaveFactor", "خطا در ثبت فاکتور"));
            }
            finally
            {
                DirectRecive = false;
            }
        }

        /// <summary>
        /// Checks the rows and writes the invoice with its lines, accounting voucher, attachments,
        /// discount-card voucher and walk-in customer details (a currency order: the order and its
        /// voucher). Returns the new invoice (order) id, or 0 when nothing was saved.
        /// </summary>
        private int SaveFactor(out decimal factorNum, out int reciveID)
        {
            factorNum = 0;
            reciveID = 0;
            if (flagSave)
                return 0;
            FactorScreenShared.EndEdit(grdFactorSale);
            List<ClassFactorDetail> rows = lstFactor.Where(w => (w.FactorDetail_ProductID ?? 0) > 0).ToList();
            // Goods rows move stock and need a store (and serials, unless option 499), except on
            // pro-forma, order and currency invoices, which move none.
            if (!FactorScreenShared.CheckRows(rows, CustomerFrm, dtpDate.SelectedDateTime, item => item.FactorDetail_StoreID == null && (item.FactorDetail_ReferFactoDetailID == 41 || item.FactorDetail_ReferFactoDetailID == 56)
                && ReferFactor != 51 && ReferFactor != 46 && ReferFactor != 33))
                return 0;
            ClassFactorDetail serialRow;
            if (ReferFactor != 51 && ReferFactor != 46 && ReferFactor != 33 && !CheckSerial(out serialRow))
            {
                AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SerialCountNotEqual", "تعداد سریال با تعداد کالا برابر نیست") + " " + serialRow.FactorDetail_ProductName, Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return 0;
            }
            if (!manualnum && IsNewFactorNum() == -1)
                return 0;

            decimal.TryParse(txtFactorNumber.Text, out factorNum);
            decimal total = 0, discount = 0, tax = 0, dues = 0;
            decimal.TryParse(txttotallAmount.Text, out total);
            decimal.TryParse(txtDiscount.Text, out discount);
            decimal.TryParse(txtTax.Text, out tax);
            decimal.TryParse(txtDues.Text, out dues);
            int idVisitor = 0;
            int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out idVisitor);
            double visitorPer = 0;
            double.TryParse(txtVisitorPer.Text, out visitorPer);
            int clearingDay = 0;
            int.TryParse(txtClearingDay.Text, out clearingDay);
            decimal currencyPrice = 1;
            if (stpCurrencyPrice.Visibility == Visibility.Visible && !decimal.TryParse(txtCurrencyPrice.Text, out currencyPrice))
                currencyPrice = 1;

            AccountingDataContext.Factor fa = new AccountingDataContext.Factor();
            fa.Factor_ReferID = ReferFactor;
            fa.Factor_CustomerID = CustomerFrm.CustomerCode.Customer_ID;
            fa.Factor_VisitorID = idVisitor > 0 ? idVisitor : (int?)null;
            fa.Factor_VisitorPercent = idVisitor > 0 ? visitorPer : (double?)null;
            fa.Factor_VisitorAmount = idVisitor > 0 ? VisitorAmount : (decimal?)null;
            fa.Factor_HavaleID = HavaleFactor.Havale_ID > 0 ? HavaleFactor.Havale_ID : (int?)null;
            fa.Factor_USID = SharedClassStatic.USID;
            fa.Factor_RequestID = "";
            fa.Factor_FactorDate = dtpDate.SelectedDateTime.Value;
            fa.Factor_Description = "";
            fa.Factor_DateSet = DateTime.Now;
            fa.Factor_FactorNum = factorNum;
            fa.Factor_Recycle = false;
            fa.Factor_RecycleUSID = null;
            fa.Factor_EditID = null;
            fa.Factor_TotalAmount = total;
            fa.Factor_TotalDiscount = discount;
            fa.Factor_TotalTax = tax;
            fa.Factor_TotalDues = dues;
            fa.Factor_ClearingDate = clearingDay > 0 ? dtpDate.SelectedDateTime.Value.AddDays(clearingDay) : (DateTime?)null;
            fa.Factor_CompanyID = SharedClassStatic.CompanyID;

            long primeryFloatCoding = (cmbPrimeryfloatCoding?.SelectedItem as csPrimeryFloatCodingDetail)?.ParentCoding_Coding ?? 0;
            int currencyId = CustomerFrm.CustomerCode.Currency_ID > 1 ? CustomerFrm.CustomerCode.Currency_ID.Value : 1;
            bool isPish = ReferFactor == 33 || ReferFactor == 46;
            // "Save, receive cash and print" takes the cash box the receive screen would offer this
            // user (option 6) in the customer's currency: the only one, else the one marked
            // default; with neither the invoice is not saved.
            WithPayment = 0;
            if (DirectRecive && !isPish && ReferFactor != 51)
            {
                List<Cash> cashes = new List<Cash>();
                UserOprionDb.UserOptionCasheAccessDenny(6, 0, ref cashes);
                cashes = cashes.Where(w => (w.Cash_CurrencyUnit_ID ?? 1) == currencyId).ToList();
                WithPayment = cashes.Count == 1 ? cashes[0].Cash_ID : cashes.Where(w => w.Cash_IsDefault == true).Select(w => w.Cash_ID).FirstOrDefault();
                if (WithPayment == 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoCashForReceive", "صندوقی برای دریافت نقد شما تعیین نشده است (یک صندوق مجاز یا صندوق پیش فرض)"), Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return 0;
                }
            }
            // The chosen floating code goes to the voucher, as the invoice edit passes it.
            lstcsCodingfloatRefer.Clear();
            if ((cmbfloat.SelectedItem as csCodingfloatRefer)?.CodingfloatRefer_floatCodeID > 0)
                lstcsCodingfloatRefer.Add(cmbfloat.SelectedItem as csCodingfloatRefer);
            int FactorID;
            decimal accountNum;
            flagSave = true;
            try
            {
                // Pre-invoices (33) and orders (46) go to the pre-invoice table that their edit,
                // confirm and archive screens read, as ucEditPishFactor builds them.
                if (isPish)
                    FactorID = new InsertEditFactor().SavePishFactor(new PishFactor
                    {
                        PishFactor_ReferID = ReferFactor, PishFactor_FactorNum = factorNum, PishFactor_FactorDate = fa.Factor_FactorDate, PishFactor_DateSet = fa.Factor_DateSet,
                        PishFactor_USID = fa.Factor_USID, PishFactor_CompanyID = fa.Factor_CompanyID, PishFactor_CustomerID = fa.Factor_CustomerID,
                        PishFactor_CustomerCoding = CustomerFrm.CustomerCode.Customer_Coding,
                        PishFactor_CustomerFloatID = (cmbfloat.SelectedItem as csCodingfloatRefer)?.CodingfloatRefer_floatCodeID > 0 ? (cmbfloat.SelectedItem as csCodingfloatRefer).CodingfloatRefer_floatCodeID : (int?)null,
                        PishFactor_VisitorID = fa.Factor_VisitorID, PishFactor_VisitorPercent = fa.Factor_VisitorPercent, PishFactor_VisitorAmount = fa.Factor_VisitorAmount,
                        PishFactor_VisitorCoding = idVisitor > 0 ? visitorCoding : null, PishFactor_Description = "", PishFactor_TotalAmount = total,
                        PishFactor_ClearingDate = fa.Factor_ClearingDate, PishFactor_Status = (int)SharedDLL.DocumentEngine.InsertFishFactor.StatusPishFactor.New, PishFactor_Recycle = false
                    }, rows, currencyId, currencyPrice, dtpDate.SelectedDateTime.Value.AddDays(clearingDay));
                // Currency orders (51) go to the table their number, search, edit and print read,
                // built as the order edit (ucEditFactor.EditCurrencyOrder) builds them; status 0 is "not delivered".
                else if (ReferFactor == 51)
                    FactorID = new InsertEditDeleteCurrency().SaveCurrencyOrders(new CurrencyOrder
                    {
                        CurrencyOrder_CustomerID = fa.Factor_CustomerID, CurrencyOrder_Date = fa.Factor_FactorDate, CurrencyOrder_FishID = factorNum, CurrencyOrder_DateSet = fa.Factor_DateSet,
                        CurrencyOrder_Description = "", CurrencyOrder_Recycle = false, CurrencyOrder_ReferID = 51, CurrencyOrder_TotalAmount = total, CurrencyOrder_USID = SharedClassStatic.USID,
                        CurrencyOrder_VisitorAmount = 0, CurrencyOrder_VisitorID = 0, CurrencyOrder_VisitorPercent = 0, CurrencyOrder_Status = 0, CurrencyOrder_Number = txtCurrencyNumber.Text
                    }, primeryFloatCoding > 0 ? primeryFloatCoding : (CustomerFrm.CustomerCode.Customer_Coding ?? 0), total, currencyId, currencyPrice, rows, discount, dues, tax, 1, out accountNum);
                else
                    new InsertEditFactor().SaveFactor(fa, primeryFloatCoding, visitorCoding ?? 0, rows, lstcsCodingfloatRefer, ReferFactor, "", total, currencyId, currencyPrice,
                        out FactorID, out accountNum, out reciveID, fa.Factor_HavaleID, 1, factorGroupID, DirectRecive ? WithPayment : 0, false, null, 0, null);
            }
            finally
            {
                flagSave = false;
            }
            if (FactorID <= 0)
                return 0;

            new ClassAttachmentFile().SaveFileAttachment(lstFile, FactorID, ReferFactor);
            lstFile.Clear();
            if (!isPish && ReferFactor != 51)
                DiscountCard_Process(FactorID);
            if (ReferFactor != 51)
                Save_otherCustomer_Data(FactorID, isPish);
            AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.FactorNumber", "شماره فاکتور") + " " + factorNum.ToString("#.##") + " " + Lang.ChangLanguage("Message.Saved", "ذخیره شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
            return FactorID;
        }
    }
}
