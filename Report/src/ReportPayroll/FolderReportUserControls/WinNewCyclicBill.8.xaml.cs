/*
 * Builds, entirely in code, a window for one person's cyclic payroll bill, and ties its controls
 * to that person's PersonalInfo record. The constructor calls CreateControls, which creates every
 * control, attaches its handlers and stacks everything in one StackPanel inside a ScrollViewer.
 * The checkbox handlers write flags straight onto PersonalInfo, and the day-count box sets a flag
 * there too, so PersonalInfo must be assigned before any of these controls change. The print combo
 * boxes either call wTaskerMain.ShowSetting or run a bill report for the person's code. When a
 * loan row is about to be edited, the loan grid looks that loan up in the database and compares
 * year*100+month values to decide whether the edit may go ahead.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using AsanControls;
using DataBase;
using SharedDLL.DocumentEngine;
using System.Windows.Media;
using DevExpress.Xpf.Printing;
using MoreLinq;
using Report.Class;
using Window = System.Windows.Window;

namespace ReportPayroll.FolderReportUserControls
{
    public partial class WinNewCyclicBill : Window
    {
        #region declare

        private string PersonalCode = "";

        /// <summary>
        /// Shared record that the checkbox handlers, the day-count box, the report call and the
        /// loan query all read or write; each of those handlers dereferences it without a null
        /// check, so a null value throws from inside the handler.
        /// </summary>
        public PayRollPersonalInfo PersonalInfo { get; set; }
        public mPayRollCyclicBilling CyclicBilling { get; set; }
        private int? NumBimeh = 0;

        #endregion

        #region controls

        private TextBlock lblMonth;
        private TextBlock txtPersonalName;
        private TextBlock txtPersonalCode;
        private TextBlock txtNumber;
        private TextBlock tbdate;
        private CheckBox chkTax;
        private CheckBox chkBimehSet;
        private CheckBox chkEydiq;
        private CheckBox chkSanavat;
        private CheckBox chkLeavCal;
        private CheckBox chkStelagi;
        private TextBlock tbNetPayment;
        private StackPanel stkMondeShakhs;
        private TextBox txtMosaedeh;
        private TextBlock txbMandehBefore;
        private TextBox txtMosaedehrem;
        private TextBlock txbMobdeallAfter;
        private ComboBox btnSavePrint;
        private ComboBox btnprint;
        private TextBox txtrozkarkard;
        private TextBlock txtBasepayment;
        private TextBox txtEIDI;
        private TextBox txtReward;
        private TextBox txtSanavat;
        private TextBox txtMaskan;
        private TextBox txtKharbar;
        private TextBox txtBon;
        private TextBox txtAyabZahab;
        private TextBox txtJazb;
        private TextBox txtPercent;
        private TextBox txtShiftPay;
        private TextBox txtRefahAndAngize;
        private TextBlock tbEzafat;
        private TextBox txtChildrenRight;
        private TextBox txtSayer;
        private TextBox txtManegment;
        private TextBox txtDorKari;
        private TextBox txtDaylySanavat;
        private TextBox txtNahar;
        private TextBox txtRegularOverTimePrice;
        private TextBox txtNightWorkingPrice;
        private TextBox txtMissionPrice;
        private TextBox txtFamilyFavorites;
        private TextBox txtPersuetive1;
        private TextBox txtHolidayOverTimePrice;
        private TextBlock tbKosorat;
        private TextBox txtleavebedoonHoghoghPrice;
        private TextBox txtReperimand;
        private TextBox txtAbsentDaysPrice;
        private TextBox txtVam;
        private TextBox txtbMorakhasiEstelagi;
        private TextBox txtTAX;
        private TextBox txtBime;
        private TextBox txtBimeTakmili;
        private DataGrid dtgloan;
        private DataGrid dtgRebukAndPersuade;
        private TextBlock txbEzafekarFee;
        private TextBlock txbMissionHourfee;
        private TextBlock txbGaybatFee;
        private TextBlock txbwanight;
        private TextBlock txbhourlyprice;
        private TextBlock txbhourlyHolyday;
        private TextBlock txbWorkingHours;
        private TextBlock txbHolydayOvertime;
        private TextBlock txbgaybat;
        private TextBlock txbezafekari;
        private TextBlock txbmission;
        private TextBlock txbmorkhasi;
        private TextBlock txbremindMorkhasi;
        private TextBlock txbremindMorkhasiDayly;
        private Label lblLeaveDayTimeRem;
        private TextBlock txbNightWork;
        private TextBlock txbNightWorkOverTime;
        private StackPanel stpAbsentEfficencyTakhir;
        private TextBlock txbAbsentEfficencyTakhir;
        private Label lblAbsentEfficencyTakhir;
        private StackPanel stpAbsentInMonth;
        private TextBlock txbAbsentInMonth;
        private Label lblbAbsentInMonth;
        private StackPanel stpNahariAbsent;
        private TextBlock txbNahariAbsent;
        private Label lblNahariAbsent;
        private TextBlock txtBimeBasePayment;

        #endregion

        /// <summary>
        /// The whole visual tree, including the Loaded handler, is built by CreateControls, so any
        /// new control must be created and added there to appear on screen.
        /// </summary>
        public WinNewCyclicBill()
        {
            CreateControls();
        }

        #region layout

        /// <summary>
        /// Every amount box gets the numeric input filter and the shared focus-lost handler;
        /// withKeyUp adds txtDouble_KeyUp as well. Of the boxes built here, only txtChildrenRight,
        /// txtSayer, txtManegment, txtDorKari and txtDaylySanavat are built with false.
        /// </summary>
        private TextBox CreateAmountBox(bool withKeyUp)
        {
            var textBox = new TextBox();
            textBox.PreviewTextInput += txtNumericIn_PreviewTextInput;
            textBox.LostFocus += AllTextFocusLost;
            if (withKeyUp)
            {
                textBox.KeyUp += txtDouble_KeyUp;
            }
            return textBox;
        }

        /// <summary>
        /// Children are added in argument order, so the argument order is the top-to-bottom order
        /// on screen. A WPF element can have only one logical parent, so passing an element twice,
        /// or passing one that already sits in another panel, throws InvalidOperationException.
        /// </summary>
        private static StackPanel CreatePanel(params UIElement[] children)
        {
            var panel = new StackPanel();
            foreach (var child in children)
            {
                panel.Children.Add(child);
            }
            return panel;
        }

        /// <summary>
        /// Each field must be assigned here before the root panel is built, because the panel takes
        /// the current field values; a field left null would add a null child and throw.
        /// </summary>
        private void CreateControls()
        {
            Loaded += Window_Loaded_1;

            lblMonth = new TextBlock();
            txtPersonalName = new TextBlock();
            txtPersonalCode = new TextBlock();
            txtNumber = new TextBlock();
            tbdate = new TextBlock();

            // Each checkbox gets a Checked/Unchecked pair that writes one PersonalInfo flag.
            // Setting IsChecked from code raises these events too.
            chkTax = new CheckBox();
            chkTax.Checked += chkTax_Checked;
            chkTax.Unchecked += chkTax_Unchecked;

            chkBimehSet = new CheckBox();
            chkBimehSet.Checked += chkBimehSet_Checked;
            chkBimehSet.Unchecked += chkBimehSet_Unchecked;

            chkEydiq = new CheckBox();
            chkEydiq.Checked += chkEydi_Checked;
            chkEydiq.Unchecked += chkEydi_Unchecked;

            chkSanavat = new CheckBox();
            chkSanavat.Checked += chkSanavat_Checked;
            chkSanavat.Unchecked += chkSanavat_Unchecked;

            chkLeavCal = new CheckBox();
            chkLeavCal.Checked += chkLeavCal_Checked;
            chkLeavCal.Unchecked += chkLeavCal_Unchecked;

            chkStelagi = new CheckBox();
            chkStelagi.Checked += chkStelagi_Checked;
            chkStelagi.Unchecked += chkStelagi_Unchecked;

            tbNetPayment = new TextBlock();

            // The two advance boxes get only the KeyUp handler, without the numeric input filter
            // that CreateAmountBox adds.
            txtMosaedeh = new TextBox();
            txtMosaedeh.KeyUp += txtDouble_KeyUp;
            txbMandehBefore = new TextBlock();
            txtMosaedehrem = new TextBox();
            txtMosaedehrem.KeyUp += txtDouble_KeyUp;
            txbMobdeallAfter = new TextBlock();
            // The four advance and balance controls sit in their own panel, which is later added
            // to the root as one child; they must not also be passed to the root.
            stkMondeShakhs = CreatePanel(txtMosaedeh, txbMandehBefore, txtMosaedehrem, txbMobdeallAfter);

            btnSavePrint = new ComboBox();
            btnSavePrint.DropDownClosed += btnSavePrint_DropDownClosed;
            btnSavePrint.SelectionChanged += btnSavePrint_SelectionChanged;
            btnSavePrint.PreviewMouseLeftButtonUp += btnSavePrint_PreviewMouseLeftButtonUp;

            btnprint = new ComboBox();
            btnprint.DropDownClosed += btnprint_DropDownClosed;

            // The day-count box has its own TextChanged and input handlers instead of the shared
            // numeric ones; TextChanged keeps PersonalInfo's NoJazb flag in step with the typed
            // value.
            txtrozkarkard = new TextBox();
            txtrozkarkard.LostFocus += AllTextFocusLost;
            txtrozkarkard.TextChanged += txtrozkarkard_TextChanged;
            txtrozkarkard.PreviewTextInput += txtrozkarkard_PreviewTextInput;

            txtBasepayment = new TextBlock();

            txtEIDI = CreateAmountBox(true);
            txtReward = CreateAmountBox(true);
            txtSanavat = CreateAmountBox(true);
            txtMaskan = CreateAmountBox(true);
            txtKharbar = CreateAmountBox(true);
            txtBon = CreateAmountBox(true);
            txtAyabZahab = CreateAmountBox(true);
            txtJazb = CreateAmountBox(true);
            txtPercent = CreateAmountBox(true);
            txtShiftPay = CreateAmountBox(true);
            txtRefahAndAngize = CreateAmountBox(true);

            tbEzafat = new TextBlock();

            txtChildrenRight = CreateAmountBox(false);
            txtSayer = CreateAmountBox(false);
            txtManegment = CreateAmountBox(false);
            txtDorKari = CreateAmountBox(false);
            txtDaylySanavat = CreateAmountBox(false);

            txtNahar = CreateAmountBox(true);
            txtRegularOverTimePrice = CreateAmountBox(true);
            txtNightWorkingPrice = CreateAmountBox(true);
            txtMissionPrice = CreateAmountBox(true);
            txtFamilyFavorites = CreateAmountBox(true);
            txtPersuetive1 = CreateAmountBox(true);
            txtHolidayOverTimePrice = CreateAmountBox(true);

            tbKosorat = new TextBlock();

            txtleavebedoonHoghoghPrice = CreateAmountBox(true);
            txtReperimand = CreateAmountBox(true);
            txtAbsentDaysPrice = CreateAmountBox(true);

            // The loan total box gets only the shared focus-lost handler, with no input filter or
            // KeyUp.
            txtVam = new TextBox();
            txtVam.LostFocus += AllTextFocusLost;

            txtbMorakhasiEstelagi = CreateAmountBox(true);
            txtTAX = CreateAmountBox(true);

            // Both insurance boxes use TxtBime_OnLostFocus instead of AllTextFocusLost but keep
            // the same numeric filter and KeyUp handler as the amount boxes.
            txtBime = new TextBox();
            txtBime.LostFocus += TxtBime_OnLostFocus;
            txtBime.PreviewTextInput += txtNumericIn_PreviewTextInput;
            txtBime.KeyUp += txtDouble_KeyUp;

            txtBimeTakmili = new TextBox();
            txtBimeTakmili.LostFocus += TxtBime_OnLostFocus;
            txtBimeTakmili.PreviewTextInput += txtNumericIn_PreviewTextInput;
            txtBimeTakmili.KeyUp += txtDouble_KeyUp;

            dtgloan = new DataGrid();
            dtgloan.CellEditEnding += dtgloan_CellEditEnding;
            dtgloan.BeginningEdit += dtgloan_BeginningEdit;

            dtgRebukAndPersuade = new DataGrid();

            txbEzafekarFee = new TextBlock();
            txbMissionHourfee = new TextBlock();
            txbGaybatFee = new TextBlock();
            txbwanight = new TextBlock();
            txbhourlyprice = new TextBlock();
            txbhourlyHolyday = new TextBlock();
            txbWorkingHours = new TextBlock();
            txbHolydayOvertime = new TextBlock();
            txbgaybat = new TextBlock();
            txbezafekari = new TextBlock();
            txbmission = new TextBlock();
            txbmorkhasi = new TextBlock();
            txbremindMorkhasi = new TextBlock();
            txbremindMorkhasiDayly = new TextBlock();
            lblLeaveDayTimeRem = new Label();
            txbNightWork = new TextBlock();
            txbNightWorkOverTime = new TextBlock();

            txbAbsentEfficencyTakhir = new TextBlock();
            lblAbsentEfficencyTakhir = new Label();
            // Each absence row is a small panel that holds its value text and its label, built the
            // same way as stkMondeShakhs.
            stpAbsentEfficencyTakhir = CreatePanel(txbAbsentEfficencyTakhir, lblAbsentEfficencyTakhir);

            txbAbsentInMonth = new TextBlock();
            lblbAbsentInMonth = new Label();
            stpAbsentInMonth = CreatePanel(txbAbsentInMonth, lblbAbsentInMonth);

            txbNahariAbsent = new TextBlock();
            lblNahariAbsent = new Label();
            stpNahariAbsent = CreatePanel(txbNahariAbsent, lblNahariAbsent);

            txtBimeBasePayment = new TextBlock();

            // Argument order sets the on-screen order. Nested panels such as stkMondeShakhs and
            // the three absence panels are passed as single children and already own their inner
            // controls.
            var root = CreatePanel(
                lblMonth, txtPersonalName, txtPersonalCode, txtNumber, tbdate,
                chkTax, chkBimehSet, chkEydiq, chkSanavat, chkLeavCal, chkStelagi,
                tbNetPayment, stkMondeShakhs, btnSavePrint, btnprint,
                txtrozkarkard, txtBasepayment,
                txtEIDI, txtReward, txtSanavat, txtMaskan, txtKharbar, txtBon, txtAyabZahab,
                txtJazb, txtPercent, txtShiftPay, txtRefahAndAngize,
                tbEzafat,
                txtChildrenRight, txtSayer, txtManegment, txtDorKari, txtDaylySanavat,
                txtNahar, txtRegularOverTimePrice, txtNightWorkingPrice, txtMissionPrice,
                txtFamilyFavorites, txtPersuetive1, txtHolidayOverTimePrice,
                tbKosorat,
                txtleavebedoonHoghoghPrice, txtReperimand, txtAbsentDaysPrice, txtVam,
                txtbMorakhasiEstelagi, txtTAX, txtBime, txtBimeTakmili,
                dtgloan, dtgRebukAndPersuade,
                txbEzafekarFee, txbMissionHourfee, txbGaybatFee, txbwanight, txbhourlyprice,
                txbhourlyHolyday, txbWorkingHours, txbHolydayOvertime, txbgaybat, txbezafekari,
                txbmission, txbmorkhasi, txbremindMorkhasi, txbremindMorkhasiDayly,
                lblLeaveDayTimeRem, txbNightWork, txbNightWorkOverTime,
                stpAbsentEfficencyTakhir, stpAbsentInMonth, stpNahariAbsent,
                txtBimeBasePayment);

            // The root stack is far taller than a normal window, so it is wrapped in a
            // ScrollViewer to let the user scroll through it.
            Content = new ScrollViewer { Content = root };
        }

        #endregion

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
        }
         
        #region chktax,bimeh..

        private void chkTax_Checked(object sender, RoutedEventArgs e)
        {
            // Turning the tax checkbox on sets the tax exemption.
            PersonalInfo.PAYROLLPERSONAL_MoafiatMaliat = true;
        }

        private void chkTax_Unchecked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_MoafiatMaliat = false;
        }

        /// <summary>
        /// Inverse mapping: checked clears MoafiatBime and unchecked sets it.
        /// </summary>
        private void chkBimehSet_Checked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_MoafiatBime = false;
        }

        private void chkBimehSet_Unchecked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_MoafiatBime = true;
        }

        /// <summary>
        /// Inverse mapping: checked clears NoEydi and unchecked sets it.
        /// </summary>
        private void chkEydi_Checked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_NoEydi = false;
        }

        private void chkEydi_Unchecked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_NoEydi = true;
        }

        /// <summary>
        /// Inverse mapping: checked clears NoSanavat and unchecked sets it.
        /// </summary>
        private void chkSanavat_Checked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_NoSanavat = false;
        }

        private void chkSanavat_Unchecked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_NoSanavat = true;
        }

        /// <summary>
        /// Inverse mapping: checked clears LeavingCalc and unchecked sets it.
        /// </summary>
        private void chkLeavCal_Checked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_LeavingCalc = false;
        }

        private void chkLeavCal_Unchecked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_LeavingCalc = true;
        }

        /// <summary>
        /// Direct mapping, like the tax box: checked sets Estelagi and unchecked clears it.
        /// </summary>
        private void chkStelagi_Checked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_Estelagi = true;
        }

        private void chkStelagi_Unchecked(object sender, RoutedEventArgs e)
        {
            PersonalInfo.PAYROLLPERSONAL_Estelagi = false;
        }

        #endregion

        #region print

        /// <summary>
        /// Closing the save-print drop-down calls wTaskerMain.ShowSetting whether or not an item
        /// was chosen.
        /// </summary>
        private void btnSavePrint_DropDownClosed(object sender, EventArgs e)
        {
            wTaskerMain.ShowSetting();
        }

        private void btnSavePrint_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Preview events tunnel, so this runs on every left-button release anywhere over the combo
        /// box, including the click that opens the drop-down, and each time it builds a new
        /// ClsReprot and runs ReportBillnew with the person's code.
        /// </summary>
        private void btnSavePrint_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            new ClsReprot().ReportBillnew(PersonalInfo.PAYROLLPERSONAL_Code);
        }

        private void btnprint_DropDownClosed(object sender, EventArgs e)
        {
            wTaskerMain.ShowSetting();
        }

        #endregion

        #region rozkarkard

        /// <summary>
        /// Updates NoJazb only when the text is non-empty, is not the two-character string "٪٪" and
        /// parses as a double in the current culture. For example, "0" sets NoJazb to true, "22"
        /// sets it to false, and "abc" leaves it unchanged.
        /// </summary>
        private void txtrozkarkard_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtrozkarkard.Text))
            {
                if (!txtrozkarkard.Text.Equals("٪٪"))
                {
                    double rozkarkard;
                    if (double.TryParse(txtrozkarkard.Text, out rozkarkard))
                    {
                        PersonalInfo.PAYROLLPERSONAL_NoJazb = rozkarkard == 0;
                    }
                }
            }
        }

        private void txtrozkarkard_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
        }

        #endregion

        #region emalat

        private void txtDouble_KeyUp(object sender, KeyEventArgs e)
        {
        }

        #endregion

        #region text

        private void AllTextFocusLost(object sender, RoutedEventArgs e)
        {
        }

        private void txtNumericIn_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
        }

        private void TxtBime_OnLostFocus(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region ravesh Pardakht

        #endregion

        #region loan

        private void dtgloan_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
        }

        /// <summary>
        /// Decides per edit whether the selected loan row may change, by setting the grid's
        /// IsReadOnly and e.Cancel from the loan's dates and balances.
        /// </summary>
        private void dtgloan_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            int thisYearMonth;
            try
            {
                // Encodes the server's current year and month as yyyymm, for example year 1402 and
                // month 5 give 140205. If reading the server date throws, the method returns
                // without setting e.Cancel, so the edit goes ahead.
                thisYearMonth = Helper.Client.SERVERDATE_SERVERDATE_Year * 100 + Helper.Client.SERVERDATE_SERVERDATE_Month;
            }
            catch (Exception exception)
            {
                Trace.WriteLine("exception:" + exception);
                return;
            }

            // Joins the loan to its loan name on the name code and filters on the person's code
            // and on a loan code equal to the grid's SelectedIndex, which is the row position.
            // First needs a match: with none, for example SelectedIndex -1, it throws
            // InvalidOperationException out of this handler, because the query sits outside any
            // try.
            var thisLoanInfo = (
                from q in Helper.DataBase.PayRollLoan
                from p in Helper.DataBase.PayRollLoanName
                where q.PAYROLLLOAN_Payrollloannamecode == p.PAYROLLLOANNAME_code
                where q.PAYROLLLOAN_Code == dtgloan.SelectedIndex
                where q.PAYROLLLOAN_Personalcode == PersonalInfo.PAYROLLPERSONAL_Code
                select new
                {
                    q.PAYROLLLOAN_EndYear,
                    q.PAYROLLLOAN_EndMonth,
                    q.PAYROLLLOAN_TakeYear,
                    q.PAYROLLLOAN_TakeMonth,
                    p.PAYROLLLOANNAME_SabttakhireKarkard,
                    p.PAYROLLLOANNAME_Maliat,
                    q.PAYROLLLOAN_FirstpaymentYear,
                    q.PAYROLLLOAN_FirstpaymentMonth,
                    q.PAYROLLLOAN_Mablaghtam,
                    q.PAYROLLLOAN_paidprinceyearmonth,
                    q.PAYROLLLOAN_Mandehghabl,
                    p.PAYROLLLOANNAME_Type,
                    q.PAYROLLLOAN_Mashmool
                }).First();

            // Start and end periods use the same yyyymm encoding, so plain integer comparison
            // orders them, for example 140203 < 140212.
            int startYearMonth = thisLoanInfo.PAYROLLLOAN_FirstpaymentYear * 100 +
                                 thisLoanInfo.PAYROLLLOAN_FirstpaymentMonth;
            int loanMounth = thisLoanInfo.PAYROLLLOAN_EndYear * 100 + thisLoanInfo.PAYROLLLOAN_EndMonth;

            // First case allows editing: the previous balance equals the total amount and the
            // stored paid period text, parsed and multiplied by 100, equals the first payment
            // yyyymm. int.Parse throws FormatException when that text is not a whole number.
            if (thisLoanInfo.PAYROLLLOAN_Mandehghabl == thisLoanInfo.PAYROLLLOAN_Mablaghtam &&
                int.Parse(thisLoanInfo.PAYROLLLOAN_paidprinceyearmonth) * 100 ==
                thisLoanInfo.PAYROLLLOAN_FirstpaymentYear * 100 + thisLoanInfo.PAYROLLLOAN_FirstpaymentMonth)
            {
                dtgloan.IsReadOnly = false;
                e.Cancel = false;
            }
            else if (thisYearMonth >= startYearMonth && thisYearMonth <= loanMounth)
            {
                dtgloan.IsReadOnly = false;
                e.Cancel = false;
            }
            else
            {
                // IsReadOnly is a property of the whole grid, not of the row, so this blocks
                // editing of every row, not just the selected one.
                dtgloan.IsReadOnly = true;
                e.Cancel = true;
            }

            // This check runs after the branches above and can override their result. A loan taken
            // after Helper.PayRollYearMonth (for example take 140207 against 140205) makes the
            // grid read-only and cancels the edit. The exception is caught just below, so it only
            // carries the localized FutureBillCancel text to the trace and to the warning shown to
            // the user.
            try
            {
                if (thisLoanInfo.PAYROLLLOAN_TakeYear * 100 + thisLoanInfo.PAYROLLLOAN_TakeMonth >
                    Helper.PayRollYearMonth)
                {
                    dtgloan.IsReadOnly = true;
                    e.Cancel = true;
                    throw new Exception(Language.GetWord(WordKeywords.FutureBillCancel));
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                Language.ShowWarning(ex.Message);
            }
        }

        #endregion

        #region label date

        #endregion
    }
}
