/*
 * Supports editing an existing currency order in the ucEditFactor form. It formats amounts as they
 * are typed, works out the visitor commission in both directions, stores an alternate customer and
 * runs the save itself. EditCurrencyOrder runs a fixed chain of checks: access, date, customer,
 * order number, rows, currency, units and floating coding. Each failed check shows a message and
 * returns before anything is sent to the database. CalcuteFeeLastUnit and CalcuteAmount then
 * prepare the rows and totals, and a CurrencyOrder is passed with the grid rows to
 * InsertEditDeleteCurrency.EditCurrencyOrder. State is shared through the form's controls and
 * fields such as CurrOrderEdit, CustomerFrm, FactorID, isReport and the grid's ItemsSource.
 */
using AccountingDataContext;
using Design.Classes;
using DevExpress.Xpf.Printing;
using FarsiLibrary.WPF.Controls;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditFactor : UserControl
    {
        #region Function 

        #region ConvertToDecimal
        /// <summary>
        /// On every key release the text is reparsed with group separators allowed and rewritten as
        /// a grouped whole number in the current culture. For example, typed 1234567 becomes
        /// 1,234,567 where the comma is the group separator. The "#,##" format prints nothing for
        /// zero, so an entry of 0 clears the box.
        /// </summary>
        private void txtAmount_KeyUp(object sender, KeyEventArgs e)//کاما گذاشتن با هر عدد وارد شده 
        {
            try
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    // Only digits and group separators are accepted here: a decimal point or a
                    // sign makes Parse throw, and the catch below reports it without changing the
                    // text. Rewriting Text resets the caret, so the next lines put it back at the
                    // end and typing can go on.
                    double _value = double.Parse((sender as TextBox).Text.Trim(), NumberStyles.AllowThousands);   // تبدیل عدد با فرمت 
                    (sender as TextBox).Text = string.Format(Thread.CurrentThread.CurrentCulture, "{0:#,##}", _value);//اضافه کردن کاما به اعداد
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);//عقب بردن مکان نما به اخر خانه تکست باکس
                }
            }
            catch (Exception ex)
            {
                // A parse failure leaves the box with whatever the user typed.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region  Commision
        // محاسبه مبلغ کمسیون ویزیتور
        private void txtVisitorPer_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // The percent box has no arithmetic of its own; on losing focus it only calls
                // CalcuteAmount, and any exception goes to the shared handler.
                CalcuteAmount();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        //محاسبه مبلغ کمسیون ویزیتور
        private void CalcVisitorAmount()
        {

            // The commission base is the net total minus tax and dues, and the amount is percent ×
            // base / 100. Example: net 1,100,000, tax 90,000 and dues 10,000 give a base of
            // 1,000,000; a percent of 2.5 gives 25,000, shown as "25,000". Text that does not
            // parse as a number leaves the amount untouched and shows an error only if the box is
            // not blank.
            if (decimal.TryParse(((TextBox)txtVisitorPer).Text, out decimal _VisitorPer))//بررسی صحت درصد ویزیتور 
            {
                decimal totallAmount = 0,
                                Tax = 0,
                                Due = 0;
                // decimal.TryParse with default styles accepts group separators, so the
                // comma-formatted totals parse. A failed parse sets the out value to 0, so an
                // empty tax or dues box counts as zero.
                decimal.TryParse(((TextBox)txtTax).Text, out Tax);
                decimal.TryParse(((TextBox)txtDues).Text, out Due);
                decimal.TryParse(((TextBox)txtNettotallAmount).Text, out totallAmount);

                decimal CMTotall = totallAmount - Tax - Due;
                ((TextBox)txtVisitorAmount).Text = ((Convert.ToDecimal(((TextBox)txtVisitorPer).Text) * CMTotall) / 100).ToString("#,##");
            }
            else if (((TextBox)txtVisitorPer).Text.Trim() != "")
                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.PercentVisitorEnteredIncorrect", "درصد وارد شده برای ویزیتور صحیح نیست"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
            // The visitor id comes from the Tag of the selected ComboBoxItem. No selection, a
            // missing Tag or a non-numeric Tag all leave the id at 0.
            int _intVisitorID =0;  int.TryParse((cmbVisitor.SelectedItem as ComboBoxItem)?.Tag?.ToString(), out _intVisitorID);
            decimal TotalVisitorAmount = 0;
            // When a visitor is chosen, the second box shows the sum of the per-row visitor
            // amounts in the grid, not the percent-based figure above. If the grid's source is not
            // a List<ClassFactorDetail> the sum stays 0.
            if (_intVisitorID > 0)//بودن ویزیتور
            {
                List<ClassFactorDetail> _lst2 = grdFactorSale.ItemsSource as List<ClassFactorDetail>;
                if (_lst2 != null)
                {
                    foreach (ClassFactorDetail item in _lst2)//جمع مبالغ پورسانت ردیفها
                    {
                        TotalVisitorAmount = TotalVisitorAmount + item.FactorDetail_VisitorAmount;
                    }
                }
                ((TextBox)txtVisitorAmount2).Text = TotalVisitorAmount.ToString("#,##");
            }
            else if (isReport && _intVisitorID == 0)
            {
                // With no visitor in report mode, the stored row commissions for this order are
                // summed from the database. A null sum, for example when the order has no rows,
                // counts as 0.
                using (AccountingDataContextDataContext _db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // "#,##" turns a zero sum into empty text, while the final else branch writes
                    // a literal "0".
                    string sum = (_db.FactorDetails.Where(a => a.FactorDetail_FactorID == FactorID).Sum(a => a.Factor_VisitorAmount) ?? 0).ToString("#,##");
                    ((TextBox)txtVisitorAmount2).Text = sum;
                }
            }
            else
                ((TextBox)txtVisitorAmount2).Text = "0";
        }
        /// <summary>
        /// محاسبه ی درصد کمسیون بر اساس مبلغ کمسیون وارده
        /// </summary>
        private void txtVisitorAmount_LostFocus(object sender, RoutedEventArgs e)
        {
            // Works in the reverse direction from CalcVisitorAmount: it derives the percent from a
            // typed amount using the same net-minus-tax-minus-dues base. CalcuteAmount runs before
            // that base is read from the text boxes.
            try
            {
                CalcuteAmount();  // محاسبه ی مبالغ کلی

                // اگر کاربر روی مبلغ ویزیتور کلیک کرد مبلغ را محاسبه کند
                decimal _amount;
                if (decimal.TryParse(((TextBox)txtVisitorAmount).Text, out _amount))
                {
                    decimal totallAmount = 0,
                    Tax = 0,
                    Due = 0;
                    decimal.TryParse(((TextBox)txtTax).Text, out Tax);
                    decimal.TryParse(((TextBox)txtDues).Text, out Due);
                    decimal.TryParse(((TextBox)txtNettotallAmount).Text, out totallAmount);

                    decimal CMTotall = totallAmount - Tax - Due;
                    // The percent is amount × 100 / base, rounded to 4 decimals and then shown
                    // with at most 2. Example: 25,000 on a base of 1,000,000 gives 2.5, shown as
                    // "2.5". A zero base would divide by zero, so the amount box is cleared
                    // instead.
                    if (CMTotall != 0)
                        ((TextBox)txtVisitorPer).Text = (Math.Round(Convert.ToDecimal(((TextBox)txtVisitorAmount).Text) * 100 / CMTotall, 4)).ToString("0.##");
                    else
                        ((TextBox)txtVisitorAmount).Text = "";
                }
                else if (((TextBox)txtVisitorAmount).Text.Trim() != "")
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.TheAmountEnteredCustomerIncorrect", "مبلغ وارد شده برای مشتری واسطه صحیح نیست"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion

        #region SaveOtherCustomer
        ///<summary>
        /// ذخیره مشخصات مشتری غیر از مشتری موجود 
        ///</summary>
        /// <param name="_FactorID">شناسه فاکتور</param>
        private void Save_otherCustomer_Data( int _FactorID)
        {
         
            // A row is written only when the customer is flagged OtherCustomer, a name (trimmed)
            // or a mobile (not trimmed) is present, and the order id is positive. Otherwise the
            // method does nothing.
            if (CustomerFrm.CustomerCode.OtherCustomer && (winOtherCustomer.CustomerName.Trim() != "" || winOtherCustomer.CustomerMobile != "") && _FactorID > 0)
            {
                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {

                    AccountingDataContext.OtherCustomer _otherCustomer = new AccountingDataContext.OtherCustomer();
                    //قبل از درج یا ویرایش
                    AccountingDataContext.OtherCustomer _otherCustomerOld = db.OtherCustomers.Where(a => a.OtherCustomer_FactorID == factorEdit.Factor_ID).FirstOrDefault();

                    if (_otherCustomerOld != null && _otherCustomerOld.OtherCustomer_RecievePaymentId != null)
                    { _otherCustomer.OtherCustomer_RecievePaymentId = _otherCustomerOld.OtherCustomer_RecievePaymentId; }       
                    _otherCustomer.OtherCustomer_CustomerName = winOtherCustomer.CustomerName;
                    _otherCustomer.OtherCustomer_CustomerMobile = winOtherCustomer.CustomerMobile;
                    _otherCustomer.OtherCustomer_CustomerTell = winOtherCustomer.CustomerTell;
                    _otherCustomer.OtherCustomer_CustomerAddress = winOtherCustomer.CustomerAddress;
                    _otherCustomer.OtherCustomer_FactorID = _FactorID;
                    // Each qualifying call inserts a new OtherCustomer row linked to the _FactorID
                    // argument.
                    db.OtherCustomers.InsertOnSubmit(_otherCustomer);
                    db.SubmitChanges();
                    // LINQ to SQL fills the generated key after SubmitChanges, and the new id is
                    // kept in OtherCustomerId.
                    this.OtherCustomerId = _otherCustomer.OtherCustomer_ID;
                }
            }

        }

        #endregion SaveOtherCustomer

        #region EditCurrencyOrder

        /// <summary>
        /// Nothing happens when the grid has no rows. _type chooses what follows a successful save:
        /// 1 opens a fresh form, 2 opens a fresh form and prints, and 3 closes. Any other value
        /// leaves the window open. Exceptions anywhere inside go to the catch at the end.
        /// </summary>
        private void EditCurrencyOrder(int _type, object _Sender)
        {
            try
            {
                if ((grdFactorSale.Items.Count > 0))
                {
                    // 551 is the same number SetEvent assigns as the edit event for refer 51, the
                    // refer value this order is saved with below. _IdAccess is never reassigned,
                    // so it is also the id passed to SaveLog later.
                    int _IdAccess =  551;

                    if ((DataBase.ClassSettings.CheckAccessUser( _IdAccess ,null) == false))
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }

                    // A missing date stops the save here; the initializer below relies on this
                    // check when it reads SelectedDateTime.Value.
                    DateTime? _Date = ((FXDatePicker)dtpDate).SelectedDateTime;
                    if (_Date == null)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.FirstSelectDate", "لطفاً ابتدا تاریخ سفارش را مشخص کنید"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    // The customer must have a positive id and cmbSearchPeopel must be at index 1;
                    // either condition alone blocks the save.
                    if (CustomerFrm.CustomerCode.Customer_ID <= 0 || cmbSearchPeopel.SelectedIndex != 1)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.PleaseSelectPersonName", "لطفاً ابتدا نام شخص / شرکت را انتخاب کنید"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    // The order number is converted by ClassConvertor, and a null result counts as
                    // 0 and is rejected. The accepted value becomes CurrencyOrder_FishID.
                    decimal _FactorID = Design.Classes.ClassConvertor.ConvertTodecimal(((TextBox)txtFactorNumber).Text) ?? 0;
                    if (_FactorID == 0)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.TheInvoiceNumberIncorrect", "شماره سفارش ارزی وارد شده صحیح نیست"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    // Any answer other than Yes ends the method without changes.
                    if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.DoYouWantChangeOrder", "آیا میخواهید این سفارش ویرایش شود؟"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                    {
                        #region For
                        #region OrderCustomer

                        csCustomer _PersonTag = CustomerFrm.CustomerCode;
                        decimal _ttotallAmount = 0,
                                _totallAmount = 0,
                                Tax = 0,
                                Due = 0,
                                Discount = 0;
                        // Each failed TryParse leaves its variable at 0, so empty discount, dues
                        // or tax boxes are sent as zero.
                        decimal.TryParse(((TextBox)txttotallAmount).Text, out _ttotallAmount);
                        decimal.TryParse(((TextBox)txtNettotallAmount).Text, out _totallAmount);
                        decimal.TryParse(((TextBox)txtTax).Text, out Tax);
                        decimal.TryParse(((TextBox)txtDues).Text, out Due);
                        decimal.TryParse(((TextBox)txtDiscount).Text, out Discount);


                        // The row list is read from ItemsSource. If the source is not a
                        // List<ClassFactorDetail> the list is null, the Where call throws, and the
                        // outer catch reports it.
                        List<ClassFactorDetail> _lst2 = (grdFactorSale.ItemsSource as List<ClassFactorDetail>);
                        #region روی تمامی ردیف های کالای فاکتور//
                        // Every row must have a product (id not 0) and a non-zero count before
                        // anything else is checked.
                        List<ClassFactorDetail> _lst = _lst2.Where(a => a.FactorDetail_ProductID == 0).ToList();
                        if (_lst.Any())
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.AllRowSelectProduct", "در تمامی ردیفها باید محصول انتخاب شود"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        List<ClassFactorDetail> _lst12 = _lst2.Where(a => a.FactorDetail_Count == 0).ToList();
                        if (_lst12.Any())
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.AllRowCountUpZero", "کالایی با مقدار صفر نمی توانید ذخیره کنید"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        #endregion
                        #region Currency

                        int? CurrencyCustomerId = CustomerFrm.CustomerCode.Currency_ID;
                        // A customer whose Currency_ID is 1 is refused with a currency-mismatch
                        // message.
                        if (CurrencyCustomerId == 1)
                        {
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.CurrencyOrderIsnotMatch", "واحد پولی این شخص با عملیات ثبت شده مطابقت ندارد."), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                            return;
                        }
                        #endregion
                        #region Check_Unit
                        // The loop walks the grid's Items and checks each row's units against the
                        // product master from reposit. GetProduct is called once for each of the
                        // three units.
                        foreach (object _item in grdFactorSale.Items)
                        {
                            if ((_item as ClassFactorDetail).FactorDetail_ProductID == 0)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.AllRowSelectProduct", "در تمامی ردیفها باید کالا انتخاب شود"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            // Master units that are null become 0, and a 0 master unit is never
                            // compared.
                            int unit1 = reposit.GetProduct((int)(_item as ClassFactorDetail).FactorDetail_ProductID).Product_UnitFirst_ID ?? 0,
                                unit2 = reposit.GetProduct((int)(_item as ClassFactorDetail).FactorDetail_ProductID).Product_UnitSecond ?? 0,
                                unit3 = reposit.GetProduct((int)(_item as ClassFactorDetail).FactorDetail_ProductID).Product_UnitThird ?? 0;
                            // && binds tighter than ||, so this rejects a row when it has refer
                            // detail 41 and its first unit differs from the master. For any row,
                            // it also rejects a non-zero master second or third unit that differs
                            // from the row's unit2 or unit3.
                            if (((_item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 41 && (unit1 != (_item as ClassFactorDetail).unit1 && unit1 != 0))
                                || (unit2 != (_item as ClassFactorDetail)?.unit2 && unit2 != 0)
                                || (unit3 != (_item as ClassFactorDetail)?.unit3 && unit3 != 0))
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.AllRowSelectProduct", string.Format(" واحد کالای {0}  با واحد اصلی کالا مطابقت ندارد ", (_item as ClassFactorDetail).FactorDetail_ProductName)), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                            // Rows with refer detail 41 must also have a selected unit whose id is
                            // not 0.
                            if ((((_item as ClassFactorDetail).selectUnit == null || (_item as ClassFactorDetail).selectUnit.idUnit == 0) && (_item as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 41))
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.You have to select unit for all products", "در تمامی ردیف ها واحد کالا باید انتخاب شود."), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Exclamation);
                                return;
                            }
                        }
                        #endregion

                        // FeeLastUnit must be filled on every row before the list goes to the edit
                        // call. The totals are recalculated here so that txtNettotallAmount is
                        // current for the message shown after the save.
                        CalcuteFeeLastUnit(_lst2);
                        CalcuteAmount();
                        decimal Currencyfeeprice = 0;
                        decimal.TryParse(((TextBox)txtCurrencyPrice).Text, out Currencyfeeprice);
                        // A zero or unparseable rate is sent as 1.
                        if (Currencyfeeprice == 0)
                            Currencyfeeprice = 1;
                        // The new record inherits its edit id and status from the order being
                        // edited. Its visitor fields are zeroed, and its total is the net amount
                        // from txtNettotallAmount, not the gross total.
                        CurrencyOrder _CurrencyOrder = new CurrencyOrder
                        {
                            CurrencyOrder_CustomerID = CustomerFrm.CustomerCode.Customer_ID,
                            CurrencyOrder_Date = ((FXDatePicker)this.dtpDate).SelectedDateTime.Value,
                            CurrencyOrder_FishID = _FactorID,
                            CurrencyOrder_DateSet = DateTime.Now,
                            CurrencyOrder_Description = txtFactorDescription.Text,
                            CurrencyOrder_Recycle = false,
                            CurrencyOrder_ReferID = 51,
                            CurrencyOrder_EditID = CurrOrderEdit.CurrencyOrder_ID,
                            CurrencyOrder_TotalAmount = _totallAmount,
                            CurrencyOrder_USID = DataBase.ClassDataBaseGartevel7.USID,
                            CurrencyOrder_VisitorAmount = 0,
                            CurrencyOrder_VisitorID = 0,
                            CurrencyOrder_VisitorPercent = 0,
                            CurrencyOrder_Status = CurrOrderEdit.CurrencyOrder_Status,
                            CurrencyOrder_Number = ((TextBox)txtCurrencyNumber).Text,




                        };
                        // When the floating-coding combo holds more than one entry, an item past
                        // index 0 must be selected; no selection (-1) or index 0 stops the save.
                        if (cmbPrimeryfloatCoding.Items.Count != 0)
                            if (cmbPrimeryfloatCoding.Items.Count > 1)
                                if (cmbPrimeryfloatCoding.SelectedIndex < 1)
                                {
                                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.choosePrieryfloatCodind", "کدینگ شناور انتخاب نگردیده است"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Error", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                    return;
                                }
                        if (cmbPrimeryfloatCoding.Items.Count > 1)
                        {
                            if ((cmbPrimeryfloatCoding.SelectedIndex) < 1)
                            {
                                SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.pleasechoosePrimeryFloatCoding ", "کدینگ شناور شخص انتخاب نگردیده است"), Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.warning", "توجه"), MessageBoxButton.OK, MessageBoxImage.Hand);
                                return;
                            }
                        }



                        InsertEditDeleteCurrency _I = new InsertEditDeleteCurrency();
                        // The coding argument is the customer's own Customer_Coding (0 if null)
                        // when the combo has at most one entry; otherwise it is the
                        // ParentCoding_Coding of the selected item. The old order id and its
                        // account document id (0 if none) are passed with the new record, and only
                        // a positive return id counts as success.
                        int _CurrencyOrderID = _I.EditCurrencyOrder(_CurrencyOrder,
                            cmbPrimeryfloatCoding.Items.Count <= 1 ? (CustomerFrm.CustomerCode.Customer_Coding ?? 0) : (cmbPrimeryfloatCoding.SelectedIndex > 0 ? ((cmbPrimeryfloatCoding.SelectedItem as csPrimeryFloatCodingDetail).ParentCoding_Coding ?? 0) : 0),
                            CurrOrderEdit.CurrencyOrder_ID,
                            CurrOrderEdit.CurrencyOrder_AccountDocID ?? 0,
                            _totallAmount,
                            CustomerFrm.CustomerCode.Currency_ID ?? 1,
                            Currencyfeeprice,
                             _lst2,
                             Discount,
                             Due,
                             Tax
                           );
                        if (_CurrencyOrderID > 0)
                        {
                            // The form's attachment list is stored against the id returned by the
                            // edit call under ReferFactor.
                            new ClassAttachmentFile().EditFileAttach(lstFile, _CurrencyOrderID, ReferFactor, false);

                            if (_IdAccess != 0)
                            {
                                // The log gets the access id, the old order id and number, and the
                                // new id.
                                new DataBase.ClassSettings().SaveLog(_IdAccess, CurrOrderEdit.CurrencyOrder_ID,
                                      CurrOrderEdit.CurrencyOrder_FishID, _CurrencyOrderID, null, null);
                            }
                            // The grid's current column layout is saved under key 80 after each
                            // successful edit.
                            new DataBase.ClassSettings().SaveSettingsDataGrid(grdFactorSale.Columns.ToList(), 80);
                            // The success message combines the open form's title, the customer's
                            // name and family, and the net amount as shown in its text box.
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(
                            Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text + " " +
                                 Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.For", "برای") + " " +
                                    CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " +
                                    Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.TheAmount", "به مبلغ") + " " +
                                     ((TextBox)txtNettotallAmount).Text + " " +
                                    Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Message.Done", "انجام شد"),
                                    Lang.ChangLanguage(Design.Classes.StaticVariable.Translate_lHeader + "Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);

                            // In edit-all mode the requested _type is overridden so that the
                            // window always closes.
                            if (IsEditAll)
                            {
                                _type = 3; //To Close Window
                            }
                            switch (_type)
                            {
                                case 1:
                                    // Case 1 creates the replacement form first, then closes this
                                    // one without the flag and opens the new one.
                                    ucEditFactor próximo= new ucEditFactor(ReferFactor, 0);
                                    StaticVariable.mainWindows.closeWin(this, false);
                                    StaticVariable.mainWindows.openWindowModel(próximo);
                                    break;
                                // Case 2 closes this form, opens a fresh one and then prints the
                                // saved order by the new id returned from the edit call.
                                case 2:
                                    {
                                        StaticVariable.mainWindows.closeWin(this, false);

                                        csCustomer customOld = CustomerFrm.CustomerCode;
                                        ucEditFactor próximo2 = new ucEditFactor(ReferFactor, 0);
                                        StaticVariable.mainWindows.openWindowModel(próximo2);
                                        
                                    PrintFactor(_Sender, _CurrencyOrderID, 0, 0, DataBase.ClassDataBaseGartevel7.USID, 0, "", 0,false);
                                        break;
                                    }
                                case 3:
                                    // Only this case passes true to closeWin.
                                    StaticVariable.mainWindows.closeWin(this, true);
                                    break;

                            }

                        }

                        #endregion OrderCustomer
                        #endregion For
                    }


                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        #endregion EditCurrencyOrder
        /// <param name="lstDetailFactor">اقلام فاکتور</param>
        
        private void CalcuteFeeLastUnit(List<ClassFactorDetail> lstDetailFactor)
        {
            try
            {
                foreach (ClassFactorDetail item in lstDetailFactor)
                {
                    if (item.selectUnit != null && item.selectUnit.idUnit == item.unit3)
                    {
                        item.FeeLastUnit = item.FactorDetail_Fee;
                    }
                    else if (item.selectUnit != null && item.selectUnit.idUnit == item.unit2)
                    {
                        item.FeeLastUnit = (item.FactorDetail_Fee / (decimal)(item.RatioThirdToSecond != 0 ? item.RatioThirdToSecond : 1));
                    }
                    else if (item.selectUnit != null && item.selectUnit.idUnit == item.unit1)
                    {
                        item.FeeLastUnit = (item.FactorDetail_Fee / (decimal)((item.RatioSecondTofirst != 0 ? item.RatioSecondTofirst : 1) * (item.RatioThirdToSecond != 0 ? item.RatioThirdToSecond : 1)));
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }

        #region SetEvent
        /// <summary>
        /// Sets the edit and delete event ids for a refer code; for example, refer 51 gives 551 and
        /// 552, matching the access id used in EditCurrencyOrder. Codes not listed leave both
        /// fields unchanged.
        /// </summary>
        private void SetEvent(int Refer)
        {
            if (Refer == 1)
            {
                EventIDEdit = 53;
                EventIDDelete = 79;
            }
            else if (Refer == 2)
            {
                EventIDEdit = 55;
                EventIDDelete = 80;

            }
            else if (Refer == 31)
            {
                EventIDEdit = 54;
                EventIDDelete = 81;
            }
            else if (Refer == 32)
            {
                EventIDEdit = 56;
                EventIDDelete = 82;
            }
            else if (Refer == 46)
            {
                EventIDEdit = 247;
                EventIDDelete = 248;

            }
            else if (Refer == 40)
            {
                EventIDEdit = 367;
                EventIDDelete = 368;

            }
            else if (Refer == 51)
            {
                EventIDEdit = 551;
                EventIDDelete = 552;

            }
        }
        #endregion
        #endregion Function
    }
}
