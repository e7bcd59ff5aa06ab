/*
 * Shows one installment plan's payment schedule for a customer and records payments against it,
 * either as a regular payment or, in clearing mode, as a full settlement with part of the profit
 * deducted. LoadInstalment fills the header texts and binds the grid to a list of schedule rows.
 * The late-fee button and penalty-cell edits change NetAmount and LateAmount on that bound list in
 * place. The receive button passes that list, with the amounts returned by a modal receive dialog,
 * to SavePayAghsat, then reloads the grid and refreshes the search page. Remain holds the unpaid
 * total from the last load; later screen updates add to it only on screen.
 */
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Installment
{
    /// <summary>
    /// Interaction logic for ucReciveInstalment.xaml
    /// </summary>
    public partial class ucReciveInstalment : UserControl
    {
        List<csInstalmentDetail> lstInstallment = new List<csInstalmentDetail>();
        int InstalmentID;
        int idRecive = 0;
        /// <summary>
        /// These values, and DocNumber and the two lists below, are copied from the receive dialog
        /// after it closes and are passed to SavePayAghsat.
        /// </summary>
        decimal totalRecive = 0;
        decimal Discount = 0;
        DateTime DateRecive = DateTime.Now;
        /// <summary>
        /// PercentLate and dtpLate come from the late-fee window; zero and the default DateTime
        /// mean nothing was chosen, and both are reset after a fee is applied.
        /// </summary>
        decimal PercentLate = 0;
        DateTime dtpLate = new DateTime();
        RecivePayment recivepay = new RecivePayment();
        int DocNumber = 0;
        List<cslstShowReceive> lstReceiveAghsat = new List<cslstShowReceive>();
        List<csListCheckDocument> lstSaveCheck = new List<csListCheckDocument>();
        csLanguageManage Lang = new csLanguageManage();
        GetInstallment LoadOperation = new GetInstallment();
        Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive Receive;
        /// <summary>
        /// Set through the out parameter of GetInstallmentsRecive and null until a load has run;
        /// supplies the prepayment, clearing type, total amount and profit percent.
        /// </summary>
        Installment InstalmentAll = null;
        ucSearchInstallment SearchInstallmentPage;
        /// <summary>
        /// True for full settlement, which selects a different access code and different header
        /// texts.
        /// </summary>
        bool Clearing = false;
        /// <summary>
        /// Sum of NetAmount over unpaid rows (idRecive == 0) at the last load; late-fee displays
        /// add to it without changing it.
        /// </summary>
        decimal Remain = 0;
        /// <summary>
        /// Log file used by excptionwrite, which appends to it only when the file already exists.
        /// </summary>
        string path = Environment.CurrentDirectory + @"\debug.txt";
        /// <summary>
        /// This constructor loads nothing, so the grid stays empty and InstalmentAll stays null.
        /// </summary>
        public ucReciveInstalment(Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive _receive)
        {
            InitializeComponent();
            Receive = _receive;
        }
        /// <summary>
        /// Loads the given installment at once; SearchInstallmentPage may be null, in which case no
        /// search refresh happens after a save.
        /// </summary>
        public ucReciveInstalment(int ID, bool _Clearing, Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive _receive, ucSearchInstallment _SearchInstallmentPage)
        {
            SearchInstallmentPage = _SearchInstallmentPage;
            Clearing = _Clearing;
            InitializeComponent();
            Receive = _receive;
            InstalmentID = ID;
            LoadInstalment(ID);

            if (Clearing)
            {
                txbRecive.Text = Lang.ChangLanguage("Message.FullSettlement", "تسویه کامل");
                txbHeader.Text = Lang.ChangLanguage("Message.SettlementPayment", "تسویه قسط");
            }
        }

        /// <summary>
        /// Rebinds the grid to fresh rows and recomputes totals; e.g. received amounts 100 and 200
        /// with prepayment 500 show a paid total of 800.
        /// </summary>
        void LoadInstalment(int IDinstalment)
        {
            try
            {
                this.lstInstallment.Clear();
                // Ends any pending cell edit and detaches the old list before the new one is
                // bound.
                UpdateLayoutDataGrid();
                string CustomerName = ""; string CustomerCode = ""; int? CustomerID = 0; string PrePayment = ""; string TotalAmount = "";
                List<csInstalmentDetail> lstInstallment = LoadOperation.GetInstallmentsRecive(IDinstalment, out CustomerName, out CustomerCode, out CustomerID, out PrePayment, out TotalAmount, out InstalmentAll);
                txbCustomerName.Text = CustomerName;
                txbCustomerCode.Text = CustomerCode;
                txbCustomerName.Tag = CustomerID;
                txbPrePayment.Text = PrePayment;
                txbTotalAmount.Text = TotalAmount;
                grdInstalmentDetail.ItemsSource = lstInstallment;
                // Paid total is the received amounts plus the prepayment; a missing prepayment
                // counts as 0.
                var PaymentSum = lstInstallment.Sum(s => s.ReciveAmount) + (InstalmentAll.Installment_PrePayment ?? 0);
                // The "#,##" format prints zero as an empty string, so an empty total shows as
                // blank.
                txbTotalPayment.Text = PaymentSum.Value.ToString("#,##");
                // Rows with idRecive 0 have no receipt yet and count as unpaid.
                Remain = lstInstallment.Where(w => w.idRecive == 0).Sum(s => s.NetAmount);
                txbRemain.Text = Remain.ToString("#,##");
                txbNetTotalAmount.Text = lstInstallment.Sum(s => s.Amount).ToString("#,##");
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Checks permission by mode, computes the settlement amount, shows the receive dialog
        /// modally, and saves only if the dialog returns a dated payment.
        /// </summary>
        private void btnRecive_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!Clearing && !ClassSettings.CheckAccessUser(374))
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                if (Clearing && !ClassSettings.CheckAccessUser(376))
                {
                    GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                Window win = new Window()
                {
                    WindowStartupLocation = WindowStartupLocation.CenterScreen,
                };

                // Unlike the Remain field, this sum reads the bound list and so includes late fees
                // added during this session.
                decimal remain = ((grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>).Where(w => w.idRecive == 0).Sum(s => s.NetAmount));
                // Number of unpaid rows; used as a count in the profit-deduction formula.
                decimal ReturnAmount = ((grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>).Where(w => w.idRecive == 0).ToList().Count);
                // For clearing type 1 the count is scaled by 7/30, e.g. 6 unpaid rows become 1.4.
                if (InstalmentAll != null && InstalmentAll.Installment_ClearingType == 1)
                    ReturnAmount = (ReturnAmount * 7) / 30;
                
                decimal TotalByPercentProftit = remain;
                // Deduction = (total − prepayment) × ((count + 1) / 2) × profit% / 100; e.g. total
                // 12,000,000, prepayment 2,000,000, count 4, profit 2 gives 10,000,000 × 2.5 ×
                // 0.02 = 500,000.
                decimal FesetByReturnAmount = (((InstalmentAll.Installment_TotalAmount ?? 0) - (InstalmentAll.Installment_PrePayment ?? 0)) * ((ReturnAmount + 1) / 2) * ((InstalmentAll.Installment_ProfitPercent ?? 0) / 100));
                decimal totalRemain = TotalByPercentProftit - FesetByReturnAmount;
                // Rounded to a whole amount, halves away from zero; with remain 9,000,000 the
                // example gives 8,500,000. It is computed in both modes and passed to the save
                // call.
                totalRemain = decimal.Round(totalRemain, 0, MidpointRounding.AwayFromZero);
                // The Tag holds the customer ID set in LoadInstalment.
                var Receive = new Design.DefinitionsWindows.fld_OperationRegister.fld_Pay.ucReceive(remain, totalRemain, Clearing, (int)txbCustomerName.Tag);
                // Preselects the customer matching the installment; FirstOrDefault leaves null
                // when none matches.
                Receive.CustomerFrm.CustomerCode = Receive.CustomerFrm.lstAllCustomer.Where(w => w.Customer_ID == InstalmentAll.Installment_CustomerID).FirstOrDefault();
                // Switches the dialog into installment mode: the general save, print and
                // customer-search controls are hidden and the installment save and print controls
                // are shown.
                Receive.btnSaveToNext.Visibility = Visibility.Collapsed;
                Receive.cmbPersonName.Visibility = Visibility.Collapsed;
                Receive.btnSaveToClose.Visibility = Visibility.Collapsed;
                Receive.btnSaveReciveInstalment.Visibility = Visibility.Visible;
                Receive.splbtnPrint.Visibility = Visibility.Collapsed;
                Receive.splbtnPrintInstallment.Visibility = Visibility.Visible;
                Receive.txbCustomer.Text = txbCustomerName.Text + " کد : " + txbCustomerCode.Text;
                Receive.txbCustomer.Tag = txbCustomerName.Tag;
                Receive.btnSearchCustomer.Visibility = Visibility.Collapsed;
                if (Clearing)
                {
                    // Shows the discounted amount when it is positive; otherwise it falls back to
                    // the displayed remaining total.
                    Receive.txbHeaderText.Text = Lang.ChangLanguage("Message.InstallmentWillHavePayFullAmount", "برای تسویه کامل این قسط باید مبلغ") + " " + (totalRemain > 0 ? totalRemain.ToString("#,##") : txbRemain.Text) + " " + Lang.ChangLanguage("Message.Rails", "ريال") + " (" + Lang.ChangLanguage("Message.InterestDeduction", "با کسر سود") + ") " + Lang.ChangLanguage("Message.Received", "دریافت گردد") + " ";
                }
                else
                {
                    // The first unpaid row in grid order is the one due now.
                    var ItemFirst = (grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>).Where(p => p.idRecive == 0).FirstOrDefault();
                    DateTime? DateNow;
                    // A set operation date takes precedence over the clock.
                    if (SharedClassStatic.OperationDatetime != null)
                        DateNow = SharedClassStatic.OperationDatetime;
                    else
                        DateNow = DateTime.Now;
                    string totalMessage = "";
                    // Warns only when that row is past due and LateAmount is still null; a zero
                    // late amount counts as already handled.
                    if (DateNow > ItemFirst.Date && ItemFirst.LateAmount == null)
                    {
                        TimeSpan? totalDay = DateNow - ItemFirst.Date;
                        // The cast truncates, so 10.7 days shows as 10.
                        totalMessage = (int)(totalDay.HasValue ? totalDay.Value.TotalDays : 1) + " روز تاخیر در پرداخت دارد و دیرکرد اعمال نشده است. ";
                    }

                    totalMessage += " قابل پرداخت: " + ItemFirst.NetAmount.ToString("N0");

                    Receive.txbHeaderText.Text = totalMessage;
                }
                win.Content = Receive;
                win.FontFamily = this.FontFamily;
                win.FontSize = this.FontSize;
                // Blocks until the dialog closes; the fields below are read from it afterwards.
                win.ShowDialog();

                recivepay = Receive.recivepayAghsat;
                lstReceiveAghsat = Receive.lstReceive;
                lstSaveCheck = Receive.lstSaveCheck;
                DocNumber = Receive.AghsatNamber;
                totalRecive = Receive._totalRecive;
                Discount = Receive._Discount;
                DateRecive = Receive._DateRecive;
                // A missing payment or payment date means the dialog was closed without saving, so
                // nothing is written.
                if (recivepay != null && recivepay.RecivePayment_Date != null)
                {
                    // Resets the display to the loaded total, dropping any on-screen late-fee
                    // addition; this text is also passed to the save call.
                    txbRemain.Text = Remain.ToString("#,##");
                    // Both variables refer to the same bound list instance.
                    var lstInstallmentEdit = grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>;
                    var lstInstallmentAmount = grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>;
                    var EditAghsat = new DataBase.SaveToDatabase.InsertEditInstallment();
                    List<csInstalmentDetail> cs = EditAghsat.SavePayAghsat(Clearing, lstInstallmentEdit, totalRecive, Discount, DateRecive, recivepay, DocNumber, lstReceiveAghsat, lstSaveCheck, lstInstallmentAmount, InstalmentID, InstalmentAll, txbRemain.Text, totalRemain);
                    if (Receive.IsPrintInRecieve)
                    {
                        Receive.PrintRecive(Receive.sender_forInstallMentPrint, Receive.recivepayAghsat.RecivePayment_ID);
                    }

                    // A non-null result triggers a reload so the grid shows the new receipts.
                    if (cs != null)
                        LoadInstalment(InstalmentID);

                    if (SearchInstallmentPage != null)
                        SearchInstallmentPage.Search();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Never creates the file; if it does not exist, the message is dropped.
        /// </summary>
        public void excptionwrite(string message)
        {
            if (File.Exists(path))
            {
                using (StreamWriter w = new StreamWriter(path, true))
                {
                    w.WriteLine(message);
                }
            }
        }

        /// <summary>
        /// Prevents penalty edits on rows that already have a receipt.
        /// </summary>
        private void grdInstalmentDetail_BeginningEdit_1(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                if (grdInstalmentDetail.SelectedIndex > -1)
                {
                    if (e.Column == colJarime)
                    {
                        if ((grdInstalmentDetail.SelectedItem as csInstalmentDetail).idRecive != 0)
                        {
                            e.Cancel = true;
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
        /// After a penalty edit, recomputes the row: NetAmount = Amount + Remain − Discount +
        /// LateAmount; e.g. 1,000,000 + 200,000 − 50,000 + 30,000 = 1,180,000.
        /// </summary>
        private void grdInstalmentDetail_CellEditEnding_1(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdInstalmentDetail.SelectedItem != null)
                {
                    if (e.Column == colJarime)
                    {
                        // Pushes the typed text into LateAmount now; CellEditEnding runs before
                        // the binding commits, so without this the old value would be read below.
                        if (e.EditAction == DataGridEditAction.Commit)
                            (e.EditingElement as TextBox)?.GetBindingExpression(TextBox.TextProperty)?.UpdateSource();
                        var lstInstallmentEdit = grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>;
                        decimal Bededecar = lstInstallmentEdit[grdInstalmentDetail.SelectedIndex].Amount + lstInstallmentEdit[grdInstalmentDetail.SelectedIndex].Remain - (lstInstallmentEdit[grdInstalmentDetail.SelectedIndex].Discount ?? 0);
                        lstInstallmentEdit[grdInstalmentDetail.SelectedIndex].NetAmount = Bededecar + (lstInstallmentEdit[grdInstalmentDetail.SelectedIndex].LateAmount ?? 0);

                        // Adds only this row's late amount to the loaded total, so earlier
                        // penalties on other rows are not shown in it.
                        txbRemain.Text = (Remain + (lstInstallmentEdit[grdInstalmentDetail.SelectedIndex].LateAmount ?? 0)).ToString("#,##");

                        // Detaching and rebinding the list makes the grid redraw the changed
                        // NetAmount.
                        grdInstalmentDetail.ItemsSource = null;
                        grdInstalmentDetail.ItemsSource = lstInstallmentEdit;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Applies a late fee to the selected row: PercentLate × (days late / 30) × amount / 100;
        /// e.g. 2% and 45 days on 1,000,000 gives 2 × 1.5 × 10,000 = 30,000.
        /// </summary>
        private void btnA_Click_1(object sender, RoutedEventArgs e)
        {
            winCalcuteLate win = new winCalcuteLate();
            win.ShowDialog();
            PercentLate = win.PercentLate;
            dtpLate = win.dtpLate;
            if (PercentLate > 0 && dtpLate > new DateTime())
            {
                csInstalmentDetail lstInstallmentEdit = grdInstalmentDetail.SelectedItem as csInstalmentDetail;
                if (lstInstallmentEdit == null)
                    return;
                List<csInstalmentDetail> lstt = grdInstalmentDetail.ItemsSource as List<csInstalmentDetail>;
                // Base amount of the row, its own amount plus the balance carried into it.
                decimal total = lstInstallmentEdit.Amount + lstInstallmentEdit.Remain;

                decimal Mablag = 0;
                // A carried balance means earlier rows are still owed, so fees are also added for
                // earlier rows that fell due before the chosen date.
                if (lstInstallmentEdit.Remain > 0)
                {
                    if (dtpLate.Date > lstInstallmentEdit.Date.Date)
                    {
                        TimeSpan? Diff = dtpLate - lstInstallmentEdit.Date;
                        decimal day = (decimal)(Diff.Value.Days) / 30;
                        Mablag = PercentLate * day * lstInstallmentEdit.Amount / 100;
                    }
                    decimal RemainSudi = lstInstallmentEdit.Remain;
                    // Walks back from the selected index, relying on list order matching grid
                    // order; it stops at the first earlier row not yet due. With Remain 1,500,000
                    // and earlier amounts of 1,000,000 each, the first step charges on a full
                    // amount, leaving 500,000. The next step goes negative, charges on
                    // lstt[i].Remain and stops.
                    for (int i = grdInstalmentDetail.SelectedIndex; i > 0; i--)
                    {
                        if (dtpLate.Date > lstt[i - 1].Date.Date)
                        {
                            RemainSudi -= lstt[i - 1].Amount;
                            TimeSpan? Diff = dtpLate - lstt[i - 1].Date;
                            decimal day = (decimal)(Diff.Value.Days) / 30;

                            if (RemainSudi > 0)
                                Mablag += PercentLate * day * lstt[i - 1].Amount / 100;
                            else
                            {
                                Mablag += PercentLate * day * lstt[i].Remain / 100;
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    lstInstallmentEdit.LateAmount = Mablag;
                    lstInstallmentEdit.NetAmount = total + Mablag;

                    // The grid is detached first so it can be rebound with the changed rows.
                    UpdateLayoutDataGrid();
                    grdInstalmentDetail.ItemsSource = lstt;

                    PercentLate = 0;
                    dtpLate = new DateTime();
                }
                else
                {
                    // With no carried balance, only the row's own amount is charged, and only if
                    // it is past due.
                    if (dtpLate.Date > lstInstallmentEdit.Date.Date)
                    {
                        TimeSpan? Diff = dtpLate - lstInstallmentEdit.Date;
                        decimal day = (decimal)(Diff.Value.Days) / 30;
                        Mablag = PercentLate * day * lstInstallmentEdit.Amount / 100;
                        lstInstallmentEdit.LateAmount = Mablag;
                        lstInstallmentEdit.NetAmount = total + Mablag;

                        UpdateLayoutDataGrid();
                        grdInstalmentDetail.ItemsSource = lstt;

                        PercentLate = 0;
                        dtpLate = new DateTime();
                    }
                    else
                    {
                        // Not yet due: the late amount is reset to zero and NetAmount goes back to
                        // the base amount.
                        lstInstallmentEdit.LateAmount = Mablag;
                        lstInstallmentEdit.NetAmount = total;

                        UpdateLayoutDataGrid();
                        grdInstalmentDetail.ItemsSource = lstt;

                        PercentLate = 0;
                        dtpLate = new DateTime();
                    }
                }
                // Display only; Remain keeps its loaded value.
                txbRemain.Text = (Remain + Mablag).ToString("#,##");
            }
        }
        /// <summary>
        /// Ends any edit in progress before detaching, because WPF refuses to change ItemsSource
        /// while a row is being edited.
        /// </summary>
        void UpdateLayoutDataGrid()
        {
            grdInstalmentDetail.CommitEdit();
            grdInstalmentDetail.CancelEdit();
            grdInstalmentDetail.ItemsSource = null;
        }

        /// <summary>
        /// Opens the sponsor window for the current installment ID, modal and centred, using this
        /// control's font.
        /// </summary>
        private void btnSpansor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                winSponserInstallment win = new winSponserInstallment(InstalmentID);
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;

                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowDialog();
            }
            catch (Exception ex)
            { ClassExceptions.exeption(ex, ""); }
        }
    }
}
