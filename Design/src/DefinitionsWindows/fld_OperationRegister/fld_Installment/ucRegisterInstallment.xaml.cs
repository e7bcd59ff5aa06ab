/*
 * Registers a customer installment plan. The user enters a total, an optional prepayment, a profit
 * percent and either an installment count or a per-installment amount, previews a dated schedule
 * in grdInstalmentDetail, then saves it. Key-up handlers derive the amount from the count, or the
 * count from the amount, through CalcuteInstalment. Edits to the total, percent, date, count or
 * prepayment clear the preview and disable Save until ShowDetail rebuilds the schedule. The
 * prepayment dialog fills the receipt fields, which Save turns into a RecivePayment and passes to
 * SaveAghsat together with the Installment and the schedule. With a nonzero factor ID the control
 * serves one invoice: it takes the customer from txbCustomerName.Tag, makes the total read-only
 * and closes itself after a successful save.
 */
using AccountingDataContext;
using AsanControls;
using DataBase;
using DataBase.GetFromDatabase;
using DataBase.SaveToDatabase;
using Design.Classes;
using Design.DefinitionsWindows.fld_Definitions.fld_People;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using FarsiLibrary.Utils;
using FarsiLibrary.WPF.Controls;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.DocumentEngine;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Installment
{
    /// <summary>
    /// Interaction logic for ucRegisterInstallment.xaml
    /// </summary>
    public partial class ucRegisterInstallment : UserControl
    {
        public Customer CustomerP;
        /// <summary>
        /// One sponsor editor kept for the control's whole lifetime. Save copies its name, address,
        /// phone and customer-ID values into the Installment.
        /// </summary>
        ucSpansors spansors = new ucSpansors();
        /// <summary>
        /// Schedule rows built by ShowDetail. The same list instance is rebound to the grid after
        /// each rebuild.
        /// </summary>
        List<csInstalmentDetail> lstInstallment = new List<csInstalmentDetail>();
        /// <summary>
        /// Receipt lines and cheques from the prepayment dialog. Both are replaced after each
        /// dialog, passed to SaveAghsat, and cleared after a successful save or on unload.
        /// </summary>
        List<cslstShowReceive> lstReceive = new List<cslstShowReceive>();
        List<csListCheckDocument> lstSaveCheck = new List<csListCheckDocument>();
        /// <summary>
        /// Prepayment total reported by the dialog. btnShowDetail_Click_1 subtracts this value, not
        /// the text of txtPrePayment, when it computes the installment difference.
        /// </summary>
        decimal PrePayAmount = 0;
        /// <summary>
        /// Visitor, date and description from the prepayment dialog. They are copied into the
        /// RecivePayment only when a prepayment exists.
        /// </summary>
        int? VisitorID = null;
        DateTime Daterecive = DateTime.Now;
        string DescRecive = "";
        /// <summary>
        /// Data access used both for the next fish number and for the general setting that picks
        /// the quick customer form.
        /// </summary>
        GetInstallment LoadOperation = new GetInstallment();
        /// <summary>
        /// FarsiLibrary Persian calendar, used only to put the default first due date one Persian
        /// month ahead.
        /// </summary>
        FarsiLibrary.Utils.PersianCalendar pc = new FarsiLibrary.Utils.PersianCalendar();
        DockPanel dkp;
        /// <summary>
        /// Zero for standalone use. Nonzero means the plan belongs to an invoice, which changes
        /// validation, customer lookup and what happens after saving.
        /// </summary>
        int factorId = 0;
        /// <summary>
        /// Sets the first due date one month ahead and focuses the customer selector. Unlike the
        /// other two constructors it leaves txtFishID empty.
        /// </summary>
        public ucRegisterInstallment()
        {
            try
            {
                InitializeComponent();
                dtpFirstDate.SelectedDateTime = pc.AddMonths(DateTime.Now, 1);
                cmbCustomer.Focus();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }
        private csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Standalone constructor. It keeps the host panel and shows the next fish number, which is
        /// formatted with "#.##", so a value of 1 shows as "1".
        /// </summary>
        public ucRegisterInstallment(DockPanel _dkp)
        {
            try
            {
                dkp = _dkp;
                InitializeComponent();
                dtpFirstDate.SelectedDateTime = pc.AddMonths(DateTime.Now, 1);
                cmbCustomer.Focus();
                txtFishID.Text = GetFishID().ToString("#.##");
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }
        /// <summary>
        /// Invoice constructor. The total is locked because it belongs to the invoice; the customer
        /// selector is not focused here.
        /// </summary>
        public ucRegisterInstallment(int _FactorID)
        {
            try
            {
                factorId = _FactorID;
                InitializeComponent();
                dtpFirstDate.SelectedDateTime = pc.AddMonths(DateTime.Now, 1);

                txtTotalAmount.IsReadOnly = true;
                txtFishID.Text = GetFishID().ToString("#.##");
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            StaticVariable.mainWindows.closeWin(this, true);
        }

        /// <summary>
        /// Accepts a typed chunk only if it parses as an int. Single digits pass, while '.', ','
        /// and '-' are rejected.
        /// </summary>
        private void OnlyNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int value;
            if (!int.TryParse(e.Text, out value))
                e.Handled = true;
        }

        /// <summary>
        /// Shows the shared sponsor editor modally, so its values survive between openings.
        /// </summary>
        private void btnSpansors_Click(object sender, RoutedEventArgs e)
        {
            Window win = new Window();
            win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            win.Height = 300;
            win.Width = 800;
            win.Content = spansors;
            win.ShowDialog();
            // Detaching the content frees the control from this window. A WPF element can have
            // only one parent, so a later call can host it again.
            win.Content = null;
            return;
        }
        /// <summary>
        /// Validates the form, asks for confirmation, builds the Installment (plus a RecivePayment
        /// when a prepayment was entered) and saves them with the schedule in one SaveAghsat call.
        /// On success it resets the form for the next entry.
        /// </summary>
        private void Save()
        {
            try
            {
                // Permission 371 gates saving; the same code is written to the log after success.
                if (!ClassSettings.CheckAccessUser(371))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                // A customer is required either from CustomerFrm or through invoice mode. The
                // selector must be past index 0 ("none"), and a count of "" or "0", an empty total
                // or no first date are rejected.
                if (((CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID != 0) || factorId != 0)
                    && cmbCustomer.SelectedIndex >= 1 && txtCount.Text != "" && txtCount.Text != "0" &&
                    txtTotalAmount.Text != "" && dtpFirstDate.SelectedDateTime != null)
                {
                }
                else
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InsertFieldsStarMandatory", "وارد کردن فیلدهای دارای علامت * اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                decimal total = 0;
                decimal prePayment = 0;
                decimal.TryParse(txtTotalAmount.Text, out total);
                decimal.TryParse(txtPrePayment.Text, out prePayment);
                // Prepayment must be strictly less than the total; equal values are rejected,
                // because there would be nothing left to spread.
                if (total <= prePayment)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AmountPishLowerAmountAll", "مبلغ پیش پرداخت باید کمتر از مبلغ کل باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                decimal amount = 0;
                decimal.TryParse(txtAmount.Text, out amount);
                // A single installment may not exceed the remainder. For example, total 1,000,000
                // with prepayment 100,000 allows at most 900,000.
                if (amount > (total - prePayment))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RemainingAmountEachInstallment", "مبلغ هر قسط باید کمتر از مانده باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // Looks up the customer whose ID is stored in the Tag of txbCustomerName. This
                // result is used only in invoice mode.
                var customer = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == Convert.ToInt32(txbCustomerName.Tag)).FirstOrDefault();
                var per = factorId == 0 ? CustomerFrm.CustomerCode : customer;

                RecivePayment reciveP = new RecivePayment();
                // The confirmation names the chosen customer. Nothing is written unless the user
                // answers Yes.
                if (AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantNewInstallment", "آیا میخواهید قسط جدید برای") + " " + per.Name + " " + per.Family + " " + Lang.ChangLanguage("Message.BeRecorded", "ثبت گردد؟") + " ", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // A receipt record is filled only when dialog lines exist and the prepayment
                    // text is non-empty and not "0". Otherwise reciveP goes to SaveAghsat with
                    // default values.
                    if (lstReceive.Count > 0 && txtPrePayment.Text != "" && txtPrePayment.Text != "0")
                    {
                        // The next receipt number is the current fish ID of type 3 plus one, and
                        // the record is marked with refer ID 3.
                        decimal Fish3 = new GetTableFromDataBase().GetFishID(3);
                        Fish3 = Fish3 + 1;
                        reciveP.RecivePayment_CustomerID = per.Customer_ID;

                        reciveP.RecivePayment_VisitorID = VisitorID;
                        reciveP.RecivePayment_USID = ClassDataBaseAsan7.USID;
                        reciveP.RecivePayment_Date = Daterecive;
                        reciveP.RecivePayment_ReferID = 3;
                        reciveP.RecivePayment_DateSet = DateTime.Now;
                        reciveP.RecivePayment_Description = DescRecive;

                        reciveP.RecivePayment_FishID = Fish3;

                    }
                    // The installment fish number is fetched again here, not read from txtFishID.
                    decimal fishId = GetFishID();
                    Installment installment = new Installment();

                    installment.Installment_Amount = amount;
                    installment.Installment_FishID = fishId;
                    decimal Count = 0;
                    decimal.TryParse(txtCount.Text, out Count);
                    // Rounds a fractional count up. For example, 6.25 becomes 6 + 1 = 7, while 6.0
                    // stays 6.
                    Count = (int)Count + ((Count - Math.Truncate(Count)) > 0 ? 1 : 0);
                    installment.Installment_Count = (int)Count;
                    installment.Installment_CustomerID = per.Customer_ID;
                    installment.Installment_DateSet = DateTime.Now;
                    installment.Installment_FirstDate = dtpFirstDate.SelectedDateTime.Value.Date;
                    // An empty prepayment or profit field is stored as 0. The total text has
                    // already been checked as non-empty.
                    installment.Installment_PrePayment = Convert.ToDecimal(txtPrePayment.Text == "" ? "0" : txtPrePayment.Text);
                    installment.Installment_ProfitPercent = Convert.ToDecimal(txtProfitPercent.Text == "" ? "0" : txtProfitPercent.Text);
                    installment.Installment_Recycle = false;
                    installment.Installment_ClearingType = 0;
                    installment.Installment_TotalAmount = Convert.ToDecimal(txtTotalAmount.Text);
                    // The rounding choice is stored as the combo index, the same index ShowDetail
                    // uses as a power of ten.
                    installment.Installment_Rond = cmbRond.SelectedIndex;


                    installment.Installment_SpansorAdress1 = spansors.SpansorAdress1;
                    installment.Installment_SpansorAdress2 = spansors.SpansorAdress2;
                    installment.Installment_SpansorName1 = spansors.SpansorName1;
                    installment.Installment_SpansorName2 = spansors.SpansorName2;
                    installment.Installment_SpansorTel1 = spansors.SpansorTel1;
                    installment.Installment_SpansorTel2 = spansors.SpansorTel2;
                    installment.Installment_CustomerSpansorId1 = spansors.SpansorCustomerID1;
                    installment.Installment_CustomerSpansorId2 = spansors.SpansorCustomerID2;


                    // Stores the RecivePayment ID as it stands before SaveAghsat runs.
                    installment.Installment_idRecivePrePayment = reciveP.RecivePayment_ID;
                    installment.Installment_Description = txtDescription.Text;
                    installment.Installment_FactorID = factorId;
                    // The schedule is read from the grid's ItemsSource, which ShowDetail sets to
                    // lstInstallment. A positive result means the save succeeded.
                    int num = new InsertEditInstallment().SaveAghsat(installment, reciveP, grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>, lstReceive, lstSaveCheck);
                    // After success, all prepayment state and inputs are reset and the first date
                    // returns to one month ahead, so the next plan starts clean.
                    if (num > 0)
                    {
                        string message = Lang.ChangLanguage("Message.InformationHasSavedSuccessfully", "اطلاعات با موفقیت ذخیره شد") + " ";
                        new ClassSettings().SaveLog(371, factorId, decimal.Parse(txtFishID.Text), null, null, null);
                        lstReceive.Clear();
                        lstSaveCheck.Clear();
                        PrePayAmount = 0;
                        VisitorID = null;
                        Daterecive = DateTime.Now;
                        DescRecive = "";
                        cmbCustomer.SelectedIndex = 0;
                        txtAmount.Text = "";
                        txtCount.Text = "";
                        txtPrePayment.Text = "";
                        txtProfitPercent.Text = "";
                        txtTotalAmount.Text = "";
                        txtRemain.Text = "";
                        // Shows the next free fish number for the following entry.
                        txtFishID.Text = GetFishID().ToString("#.##");
                        btnSave.IsEnabled = false;
                        txbBenefit.Text = "ما به التفاوت اقساط : ";
                        lstInstallment.Clear();
                        UpdateLayoutDataGrid();
                        dtpFirstDate.SelectedDateTime = pc.AddMonths(DateTime.Now, 1);
                        // In invoice mode, sets the static flag on ucEditFactor so the invoice
                        // editor can see an installment was saved, then closes this control.
                        if (factorId != 0)
                        {
                            DefinitionsWindows.fld_Edits.fld_SellBuy.ucEditFactor.isSaveInstalment = true;
                            StaticVariable.mainWindows.closeWin(this, true);
                        }
                    }
                }
            }
            catch (Exception exception)
            {

                ClassExceptions.exeption(exception, "");
            }

        }
        /// <summary>
        /// Disables the button while Save runs so it cannot be pressed again mid-save, then enables
        /// it once Save returns.
        /// </summary>
        private void btnSave_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                btnSave.IsEnabled = false;
                Save();
                btnSave.IsEnabled = true;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Rebuilds the schedule, detaches and rebinds the grid so it shows the refreshed list, and
        /// shows the total of all rows.
        /// </summary>
        private void btnShowDetail_Click_1(object sender, RoutedEventArgs e)
        {
            ShowDetail();
            UpdateLayoutDataGrid();
            grdInstalmentDetail.ItemsSource = lstInstallment;
            // With the "#,##" format, a sum of zero is shown as empty text.
            var sum = lstInstallment.Sum(s => s.Amount);
            txbNetTotalAmount.Text = sum.ToString("#,##");
            if (grdInstalmentDetail.Items.Count > 0)
            {
                // Difference = sum of rows − (total − PrePayAmount). Save is enabled only when the
                // rows cover at least the remainder. For example, total 1,000,000, prepayment
                // 100,000 and rows summing 904,000 give 4,000.
                decimal total = sum - (decimal.Parse(txtTotalAmount.Text) - PrePayAmount);
                if (total >= 0)
                    btnSave.IsEnabled = true;

                txbBenefit.Text = "ما به التفاوت اقساط : " + total.ToString("#,##");

            }
        }
        /// <summary>
        /// Validates like Save, then fills lstInstallment with one row per month. Every row but the
        /// last gets the rounded installment amount, and the last absorbs the difference so the
        /// rows add up to the target.
        /// </summary>
        private void ShowDetail()
        {
            try
            {
                if (((CustomerFrm.CustomerCode != null && CustomerFrm.CustomerCode.Customer_ID != 0) || factorId != 0)
                    && cmbCustomer.SelectedIndex >= 1 && txtCount.Text != "" && txtCount.Text != "0" &&
                    txtTotalAmount.Text != "" && dtpFirstDate.SelectedDateTime != null)
                {
                }
                else
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InsertFieldsStarMandatory", "وارد کردن فیلدهای دارای علامت * اجباری است"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                decimal total = 0;
                decimal prePayment = 0;
                decimal.TryParse(txtTotalAmount.Text, out total);
                decimal.TryParse(txtPrePayment.Text, out prePayment);
                if (total <= prePayment)
                {
                    AsanMessageBox.csAsanMessageBox.Show("مبلغ پیش پرداخت باید کمتر از مبلغ کل باشد", "خطا", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                decimal amount = 0;
                decimal.TryParse(txtAmount.Text, out amount);
                if (amount > (total - prePayment))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.RemainingAmountEachInstallment", "مبلغ هر قسط باید کمتر از مانده باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }


                // A whole-number count is used as typed. A fractional count falls back to decimal
                // parsing and Math.Round, which rounds halves to even: 6.5 gives 6 and 7.5 gives
                // 8.
                DateTime date = dtpFirstDate.SelectedDateTime.Value.Date;
                int Count1 = 0;
                decimal Count2 = 0;
                if (!int.TryParse(txtCount.Text, out Count1))
                    decimal.TryParse(txtCount.Text, out Count2);
                int Count = 0;
                if (Count1 != 0)
                    Count = Count1;
                else
                    if (Count2 != 0)
                {
                    Count = (int)Math.Round(Count2);
                }
                decimal amount1 = 0;
                decimal.TryParse(txtAmount.Text, out amount1);

                decimal PrePayment, total1, ProfitPercent;
                if (decimal.TryParse((txtPrePayment.Text == "" ? "0" : txtPrePayment.Text), out PrePayment) &&
                   decimal.TryParse(txtTotalAmount.Text, out total1) &&
                   decimal.TryParse((txtProfitPercent.Text == "" ? "0" : txtProfitPercent.Text), out ProfitPercent))
                {
                    lstInstallment.Clear();
                    decimal mande = (total1 - PrePayment);
                    // The target is Count × amount, but it is raised to the remainder when it
                    // falls short or when the profit percent is zero. So with no profit the rows
                    // always sum to exactly total − prepayment.
                    decimal PrePayableAmount = Count * amount1;
                    if (PrePayableAmount < mande || ProfitPercent == 0) PrePayableAmount = mande;
                    int row = 0;

                    // Rounds the amount to a power of ten chosen by cmbRond. For example, with
                    // index 4 an amount of 226,000 becomes round(22.6) × 10,000 = 230,000. Decimal
                    // Math.Round rounds halves to even, so 22.5 gives 22.
                    decimal newAmount = Math.Round(amount1 / (decimal)Math.Pow(10, cmbRond.SelectedIndex)) * (decimal)Math.Pow(10, cmbRond.SelectedIndex);


                    // remamount and remParam hold the part lost by rounding the amount and, for a
                    // fractional count, by rounding the count. For example, 6.4 rounded to 6 adds
                    // 0.4 × amount.
                    decimal remamount = amount1 - newAmount;
                    decimal remParam = 0;
                    if (Count2 != 0)
                    {
                        remParam += ((Count2 * amount1) - (Count * amount1));
                    }

                    // This local .NET Persian calendar hides the FarsiLibrary field and is the one
                    // used to step the due dates.
                    System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();
                    var day = pc.GetDayOfMonth(dtpFirstDate.SelectedDateTime.Value);

                    // Row i falls i Persian months after the first date; a count of 0 leaves the
                    // list empty.
                    for (int i = 0; i < Count; i++)
                    {
                        var date1 = pc.AddMonths(dtpFirstDate.SelectedDateTime.Value.Date, i);
                        if (i == Count - 1)
                        {
                            // The last row ends up as target − sum of earlier rows, because
                            // remaiAmount cancels the additions made just before it. Example:
                            // target 904,000 and three rows of 230,000 give a last row of 214,000.
                            newAmount = newAmount + (Count * remamount) + remParam;
                            decimal remaiAmount = PrePayableAmount - (lstInstallment.Sum(p => p.Amount) + newAmount);
                            newAmount += remaiAmount;

                        }
                        // Row numbers start at 1.
                        lstInstallment.Add(new csInstalmentDetail { Amount = newAmount, Row = ++row, Date = date1 });
                    }


                }
                else
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InformationNotCorrect", "اطلاعات وارد شده صحیح نیست"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            // Reached after a completed build or a caught exception, but not after a validation
            // message, since those branches return early.
            btnSave.Focus();
        }

        /// <summary>
        /// Re-formats the typed number with group separators and moves the caret to the end. The
        /// parse allows only thousands separators, so text with a decimal point or sign throws and
        /// is passed to the exception handler.
        /// </summary>
        private void txtTotalAmount_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text.Trim() != "")
                {
                    double vvvvv = double.Parse((sender as TextBox).Text.Trim(), System.Globalization.NumberStyles.AllowThousands);
                    (sender as TextBox).Text = String.Format(Thread.CurrentThread.CurrentCulture, "{0:#,0.##}", vvvvv);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// The weekly option puts the first date seven days ahead and clears the amount and count,
        /// so they must be derived again.
        /// </summary>
        private void rdbWeek_Checked_1(object sender, RoutedEventArgs e)
        {
            dtpFirstDate.SelectedDateTime = System.DateTime.Now.AddDays(7);
            txtAmount.Text = "";
            txtCount.Text = "";

        }

        private void Focus_KeyDown_1(object sender, KeyEventArgs e)
        {
        }

        private void grdRegister_KeyUp_1(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Opens the receipt dialog for the prepayment. A customer must be chosen first unless the
        /// control is in invoice mode.
        /// </summary>
        private void btnPrePayment_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((CustomerFrm.CustomerCode == null || CustomerFrm.CustomerCode.Customer_ID == 0) && factorId == 0)
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName", "لطفاً ابتدا نام شخص را انتخاب نمایید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
                Window win = new Window();
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // Controls for saving onward, choosing a person, searching and printing are
                // hidden; the customer is fixed by this control.
                ucReceive receive = new ucReceive(win, 0);
                receive.btnSaveToNext.Visibility = Visibility.Collapsed;
                receive.cmbPersonName.Visibility = Visibility.Collapsed;
                // The dialog receives the current receipt list, total, date and description, so
                // reopening it shows the earlier entries.
                receive.lstReceive = lstReceive;
                receive.btnSearchCustomer.Visibility = Visibility.Collapsed;
                receive.splbtnPrint.Visibility = Visibility.Collapsed;
                receive.txbSum.Text = PrePayAmount.ToString("#,##");
                receive.grdShow.ItemsSource = lstReceive;
                receive.dtpDate.SelectedDateTime = Daterecive;
                receive.txtDescription.Text = DescRecive;
                receive.btnCancel.Content = Lang.ChangLanguage("Message.RemovePrepayment", "حذف پیش پرداخت");
                receive.txbCustomer.Text = (factorId != 0) ? txbCustomerName.Text : (CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code);
                receive.txbCustomer.Tag = (factorId != 0) ? txbCustomerName.Tag : CustomerFrm.CustomerCode.Customer_ID;
                win.Content = receive;
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;

                // After the modal dialog closes, all six prepayment values are read back from it,
                // whatever way it was closed.
                win.ShowDialog();
                lstReceive = receive._lstReceive;
                lstSaveCheck = receive._lstSaveCheck;
                PrePayAmount = receive._PrePayAmount;
                VisitorID = receive._VisitorID;
                Daterecive = receive._Daterecive;
                DescRecive = receive._DescRecive;
                // A zero prepayment formats as empty text, which then parses as zero for the
                // remainder.
                txtPrePayment.Text = PrePayAmount.ToString("#,##");
                decimal total = 0;
                decimal prePayment = 0;
                decimal.TryParse(txtPrePayment.Text, out prePayment);
                decimal.TryParse(txtTotalAmount.Text, out total);
                txtRemain.Text = (total - prePayment).ToString("#,##");
                // A changed prepayment invalidates any schedule, so the count and amount are
                // cleared and Save is disabled.
                btnSave.IsEnabled = false;
                txbBenefit.Text = "ما به التفاوت اقساط : ";
                txtAmount.Text = "";
                txtCount.Text = "";
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }

        }

        /// <summary>
        /// Turning the weekly option off puts the first date 30 days ahead.
        /// </summary>
        private void rdbWeek_Unchecked_1(object sender, RoutedEventArgs e)
        {
            dtpFirstDate.SelectedDateTime = System.DateTime.Now.AddDays(30);
            txtCount.Text = "";
            txtAmount.Text = "";


        }


        /// <summary>
        /// Derives the per-installment amount from a whole-number count. A count that does not
        /// parse as an int, such as "6.5", clears the amount.
        /// </summary>
        private void txtCount_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                btnSave.IsEnabled = false;
                txbBenefit.Text = "ما به التفاوت اقساط : ";
                decimal Prepayment = 0;
                decimal profitPercent = 0;
                decimal.TryParse(txtPrePayment.Text, out Prepayment);
                decimal.TryParse(txtProfitPercent.Text, out profitPercent);


                if (txtTotalAmount.Text != "" && decimal.TryParse(txtTotalAmount.Text, out decimal TotalAmount)
                    && txtCount.Text != "" && txtCount.Text != "0" && int.TryParse(txtCount.Text, out int count))
                {
                    decimal mande = TotalAmount - Prepayment;

                    // The remainder after prepayment is spread over the count with the profit
                    // percent by CalcuteFeeAmountInstalment.
                    decimal value = new CalcuteInstalment().CalcuteFeeAmountInstalment(mande, count, profitPercent, false);
                    txtAmount.Text = value.ToString("0,##");
                    // The difference shown is count × amount − remainder: the extra paid over the
                    // remainder.
                    txbBenefit.Text += ((count * value) - mande).ToString("#,##");

                }
                else txtAmount.Text = "";

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Derives the count from a non-zero per-installment amount through CalcuteCountInstalment.
        /// If the total or amount is missing or zero, the count is cleared.
        /// </summary>
        private void txtTotalAmount_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                btnSave.IsEnabled = false;
                txbBenefit.Text = "ما به التفاوت اقساط : ";
                decimal Prepayment = 0;
                decimal profitPercent = 0;
                decimal.TryParse(txtPrePayment.Text, out Prepayment);
                decimal.TryParse(txtProfitPercent.Text, out profitPercent);

                if (txtTotalAmount.Text != "" && decimal.TryParse(txtTotalAmount.Text, out decimal TotalAmount) &&
                    txtAmount.Text != "" && txtAmount.Text != "0" && decimal.TryParse(txtAmount.Text, out decimal amount) && amount != 0)
                {
                    decimal mande = TotalAmount - Prepayment;

                    decimal value = new CalcuteInstalment().CalcuteCountInstalment(mande, amount, profitPercent);
                    // The count can carry up to four decimals. Save rounds such a value up, while
                    // ShowDetail rounds it to nearest even.
                    txtCount.Text = value.ToString("0.####");
                }
                else txtCount.Text = "";

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }




        /// <summary>
        /// Clears the prepayment state when the control leaves the visual tree, so a later load
        /// does not reuse old receipts.
        /// </summary>
        private void UserControl_Unloaded_1(object sender, RoutedEventArgs e)
        {
            lstReceive.Clear();
            lstSaveCheck.Clear();
            PrePayAmount = 0;
            VisitorID = null;
            Daterecive = DateTime.Now;
            DescRecive = "";
        }



        /// <summary>
        /// Leaving the total recomputes the remainder and clears the count, amount and preview,
        /// because all of them depend on the total.
        /// </summary>
        private void txtTotalAmount_LostFocus_1(object sender, RoutedEventArgs e)
        {
            decimal total = 0;
            decimal prePayment = 0;
            decimal.TryParse(txtPrePayment.Text, out prePayment);
            decimal.TryParse(txtTotalAmount.Text, out total);
            txtRemain.Text = (total - prePayment).ToString("#,##");
            txtAmount.Text = "";
            txtCount.Text = "";
            btnSave.IsEnabled = false;
            txbBenefit.Text = "ما به التفاوت اقساط : ";
        }

        /// <summary>
        /// Changing the profit percent invalidates any derived count, amount or schedule.
        /// </summary>
        private void txtProfitPercent_LostFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                txtAmount.Text = "";
                txtCount.Text = "";
                btnSave.IsEnabled = false;
                txbBenefit.Text = "ما به التفاوت اقساط : ";
                // Only text that fails to parse is repaired. '.', '/' and ',' are each replaced by
                // the current culture's decimal separator before one more parse; if that also
                // fails, the field is cleared after an error message.
                if (txtProfitPercent.Text != "" && !decimal.TryParse(txtProfitPercent.Text, out decimal PPercent))
                {
                    string featForDot = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

                    if (txtProfitPercent.Text.Contains("."))
                        txtProfitPercent.Text = txtProfitPercent.Text.Replace(".", featForDot);
                    if (txtProfitPercent.Text.Contains("/"))
                        txtProfitPercent.Text = txtProfitPercent.Text.Replace("/", featForDot);
                    if (txtProfitPercent.Text.Contains(","))
                        txtProfitPercent.Text = txtProfitPercent.Text.Replace(",", featForDot);
                    if (!decimal.TryParse(txtProfitPercent.Text, out PPercent))
                    {

                        AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ContentIsNotCorrect", "درصد وارد شده صحیح نمی باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                        txtProfitPercent.Text = "";
                    }
                }



            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// A new first date changes every due date, so the preview must be rebuilt before saving.
        /// </summary>
        private void dtpFirstDate_SelectedDateTimeChanged_1(object sender, RoutedEventArgs e)
        {
            btnSave.IsEnabled = false;
            txbBenefit.Text = "ما به التفاوت اقساط : ";
        }
        /// <summary>
        /// Returns the Installment_FishID of the record from GetInstallments plus one, treating a
        /// null fish ID as 0. It returns 1 when no record comes back and 0 if the lookup throws.
        /// </summary>
        public decimal GetFishID()
        {

            decimal result = 0;
            try
            {
                var lst = LoadOperation.GetInstallments();
                if (lst != null) result = (lst.Installment_FishID ?? 0) + 1;
                else result = 1;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return result;
        }
        /// <summary>
        /// Ends any pending cell or row edit, then detaches the source. Rebinding the same List
        /// instance afterward makes the grid show the refreshed rows.
        /// </summary>
        private void UpdateLayoutDataGrid()
        {
            grdInstalmentDetail.CommitEdit();
            grdInstalmentDetail.CancelEdit();
            grdInstalmentDetail.ItemsSource = null;
        }

        /// <summary>
        /// Selector indexes are 0 = no customer, 1 = the customer chosen in CustomerFrm, 2 = add a
        /// new customer. If a customer with a positive ID is already chosen, the index is moved to
        /// 1 before the add-new check below.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbCustomer.SelectedIndex == 0)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else if (CustomerFrm.CustomerCode?.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
                // After the add dialog, the selector is set back to 1, showing the customer entry.
                if (cmbCustomer.SelectedIndex == 2)
                {
                    newCustomerAdd();
                    cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Keeps keyboard flow through a closed drop-down. Tab, Down and Enter move to the next
        /// field, and Up is swallowed so it does not change the selection.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // When the list is open, Tab jumps to the search box, and Space closes it only while
            // the search text is empty, so spaces can still be typed in a search.
            if (e.Key == Key.Tab) { if (!cmbCustomer.IsDropDownOpen) { GoToNextTab(); e.Handled = true; } else { CustomerFrm.txtSearchCuName.Focus(); e.Handled = true; } }
            else if (e.Key == Key.Space) { if (!cmbCustomer.IsDropDownOpen) { cmbCustomer.IsDropDownOpen = true; if (cmbCustomer.IsDropDownOpen) { CustomerFrm.txtSearchCuName.Focus(); } e.Handled = true; } else { if (CustomerFrm.txtSearchCuName.Text == "") { cmbCustomer.IsDropDownOpen = !cmbCustomer.IsDropDownOpen; e.Handled = true; } } }
            else if (e.Key == Key.Return) { if (cmbCustomer.SelectedIndex == 2) { newCustomerAdd(); } else { if (!cmbCustomer.IsDropDownOpen) { GoToNextTab(); e.Handled = true; } } }
            else if (e.Key == Key.Down) { if (!cmbCustomer.IsDropDownOpen) { GoToNextTab(); e.Handled = true; } }
            else if (e.Key == Key.Up) { if (!cmbCustomer.IsDropDownOpen) { e.Handled = true; } }
        }

        /// <summary>
        /// Reads the general boolean setting that picks the quick form. A missing setting or an
        /// exception gives false.
        /// </summary>
        private bool CheckOptionFastNewCustomer()
        {
            bool fast = false;
            try
            {
                var settings = LoadOperation.GetSettingsGeneral();
                fast = settings?.SettingsGeneral_boolValue ?? false;

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
            return fast;
        }

        /// <summary>
        /// Opens the quick or full customer form modally. If it returns a saved ID, it reloads the
        /// customer list, selects that customer and shows the name, family and code; otherwise it
        /// resets the selector to 0.
        /// </summary>
        private void newCustomerAdd()
        {
            try
            {
                int idSaveCustomer = 0;
                if (CheckOptionFastNewCustomer())
                {
                    ucFastDefinePeople people = new ucFastDefinePeople(false, "");
                    people.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window win = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = people
                    };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog();
                    idSaveCustomer = people.idCustomerSave;
                }
                else
                {
                    ucPeople people = new ucPeople(0);
                    people.btnSaveNewCustomer.Visibility = Visibility.Collapsed;
                    Window win = new Window
                    {
                        WindowStartupLocation = WindowStartupLocation.CenterScreen,
                        Content = people
                    };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.ShowDialog();
                    idSaveCustomer = people.idSaveCustomer;
                }

                if (idSaveCustomer != 0)
                {
                    CustomerFrm.SearchCustomer();
                    CustomerFrm.CustomerCode = CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == idSaveCustomer).FirstOrDefault();
                    CustomerFrm.lblSEarchPersonDef.Text = CustomerFrm.CustomerCode.Name + " " + CustomerFrm.CustomerCode.Family + " " + CustomerFrm.CustomerCode.Code;
                    cmbCustomer.SelectedIndex = 1;
                }
                else
                {
                    cmbCustomer.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Moves keyboard focus from the focused element to the next one in tab order; nothing
        /// happens if no element has focus.
        /// </summary>
        private void GoToNextTab()
        {
            try
            {
                TraversalRequest tNext = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tNext);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void GoToPreviousTab()
        {
            try
            {
                TraversalRequest tNext = new TraversalRequest(FocusNavigationDirection.Previous);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tNext);
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Enter and Down move forward and Up moves back, so the form can be filled without Tab.
        /// </summary>
        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextTab(); e.Handled = true;
                }
                else if (e.Key == Key.Up)
                {
                    GoToPreviousTab(); e.Handled = true;
                }
                else if (e.Key == Key.Down)
                {
                    GoToNextTab(); e.Handled = true;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        private void dtpFirstDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) { GoToNextTab(); e.Handled = true; }
            else if (e.Key == Key.Up) { GoToPreviousTab(); e.Handled = true; }
            else if (e.Key == Key.Down) { GoToNextTab(); e.Handled = true; }
        }

        private void txt_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) { GoToNextTab(); e.Handled = true; }
            else if (e.Key == Key.Up) { GoToPreviousTab(); e.Handled = true; }
            else if (e.Key == Key.Down) { GoToNextTab(); e.Handled = true; }
        }

        private void btnPrePayment_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up) { GoToPreviousTab(); e.Handled = true; }
            else if (e.Key == Key.Down) { GoToNextTab(); e.Handled = true; }
        }

        private void btnShowDetail_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up) { GoToPreviousTab(); e.Handled = true; }
            else if (e.Key == Key.Down) { GoToNextTab(); e.Handled = true; }
        }

        /// <summary>
        /// Skips the tab order: Enter or Down goes straight to btnShowDetail, and Up goes back to
        /// txtAmount.
        /// </summary>
        private void dtpFirstDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return) { btnShowDetail.Focus(); e.Handled = true; }
            else if (e.Key == Key.Up) { txtAmount.Focus(); e.Handled = true; }
            else if (e.Key == Key.Down) { btnShowDetail.Focus(); e.Handled = true; }
        }

        private void txtTotalAmount_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Down is swallowed here, so focus does not leave this field when moving forward.
        /// </summary>
        private void txtAdressSpansorTow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Up) { GoToPreviousTab(); e.Handled = true; }
            else if (e.Key == Key.Down) { e.Handled = true; }
        }

        /// <summary>
        /// F2 saves, but only while btnSave is enabled, that is, after a preview whose rows cover
        /// the remainder.
        /// </summary>
        private void UserControl_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey must run first: it sets the shared KeyOperation value read on the next
                // line.
                KeyboardShortcut.getKey((int)e.Key);
                KeyOperationM keyO = KeyboardShortcut.KeyOperation;
                if (keyO != KeyOperationM.F2 || !btnSave.IsEnabled) return;
                Save();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        /// <summary>
        /// Clears the selection when the list opens and moves focus into the customer search box.
        /// </summary>
        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            cmbCustomer.SelectedItem = null;
            CustomerFrm.txtSearchCuName.Focus();
        }

        private void cmbSearchPeopel_DropDownClosed(object sender, EventArgs e)
        {

        }

        private void cmbSearchPeopel_DropDownOpened(object sender, EventArgs e)
        {

        }

        private void cmbSearchPeopel_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        private void cmbSearchPeopel_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {

        }
    }
}
