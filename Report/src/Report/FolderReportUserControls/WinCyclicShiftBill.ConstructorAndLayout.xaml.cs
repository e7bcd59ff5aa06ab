/*
 * Builds the cyclic-shift bill window entirely in code. The constructor records which issued bill
 * to open. InitializeComponent creates the controls, attaches their handlers and stacks the rows
 * inside a scroll viewer. CreateAmountBox and NewRow are the helpers that wire the amount boxes
 * and lay out each row.
 */
#region Imports

using System.Windows;
using System.Windows.Controls;
using DataBase;
using Microsoft.Win32;
using MoreLinq;
using Stimulsoft.Report;

#endregion

namespace Report.FolderReportUserControls
{
    public partial class WinCyclicShiftBill : Window
    {
        #region Constructor

        /// <summary>
        /// Builds the layout and opens issued bill _BillID (billState 1), which Window_Loaded_1 loads.
        /// </summary>
        public WinCyclicShiftBill(int _BillID)
        {
            // InitializeComponent only attaches Window_Loaded_1 here. That handler runs later,
            // after billState and billIdDel below have been set.
            InitializeComponent();
            billState = 1;
            billIdDel = _BillID;
        }
        #endregion

        #region Layout

        /// <summary>
        /// The _contentLoaded guard makes repeated calls a no-op, so handlers are never attached
        /// twice.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
                return;
            _contentLoaded = true;

            Loaded += Window_Loaded_1;

            // Header
            lblMonth = new TextBlock();
            txtPersonalName = new TextBlock();
            txtPersonalCode = new TextBlock();
            txtNumber = new TextBlock();
            tbdate = new TextBlock();
            var header = NewRow(lblMonth, txtPersonalName, txtPersonalCode, txtNumber, tbdate);

            // Options
            chkTax = new CheckBox();
            chkTax.Checked += chkTax_Checked;
            chkTax.Unchecked += chkTax_Unchecked;
            chkBimehSet = new CheckBox();
            chkBimehSet.Checked += chkBimehSet_Checked;
            chkBimehSet.Unchecked += chkBimehSet_Unchecked;
            tbNetPayment = new TextBlock();
            var options = NewRow(chkTax, chkBimehSet, tbNetPayment);

            // Advances and balances
            txtMosaedeh = CreateAmountBox(false, false, true);
            txbMandehBefore = new TextBlock();
            txtMosaedehrem = CreateAmountBox(false, false, true);
            txbMobdeallAfter = new TextBlock();
            stkMondeShakhs = NewRow(txtMosaedeh, txbMandehBefore, txtMosaedehrem, txbMobdeallAfter);

            // Save and print
            btnSavePrint = new ComboBox();
            btnSavePrint.DropDownClosed += btnSavePrint_DropDownClosed;
            btnSavePrint.PreviewMouseLeftButtonUp += btnSavePrint_PreviewMouseLeftButtonUp;
            btnSavePrint.SelectionChanged += btnSavePrint_SelectionChanged;
            btnprint = new ComboBox();
            btnprint.DropDownClosed += btnprint_DropDownClosed;
            var commands = NewRow(btnSavePrint, btnprint);

            // Earnings
            txtrozkarkard = new TextBox();
            txtrozkarkard.LostFocus += AllTextFocusLost;
            txtrozkarkard.TextChanged += txtrozkarkard_TextChanged;
            txtrozkarkard.PreviewTextInput += txtrozkarkard_PreviewTextInput;
            txtBasepayment = new TextBlock();
            chkEydi = new CheckBox();
            chkEydi.Checked += chkEydi_Checked;
            chkEydi.Unchecked += chkEydi_Unchecked;
            txtEIDI = CreateAmountBox(true, true, true);
            txtReward = CreateAmountBox(true, true, true);
            chkSanavat = new CheckBox();
            chkSanavat.Checked += chkSanavat_Checked;
            txtSanavat = CreateAmountBox(true, true, true);
            txtMaskan = CreateAmountBox(true, true, true);
            txtKharbar = CreateAmountBox(true, true, true);
            txtBon = CreateAmountBox(true, true, true);
            txtAyabZahab = CreateAmountBox(true, true, true);
            txtJazb = CreateAmountBox(true, true, true);
            txtPercent = CreateAmountBox(true, true, true);
            txtShiftPay = CreateAmountBox(true, true, true);
            txtRefahAndAngize = CreateAmountBox(true, true, true);
            tbEzafat = new TextBlock();
            txtChildrenRight = CreateAmountBox(true, true, false);
            txtSayer = CreateAmountBox(true, true, false);
            txtManegment = CreateAmountBox(true, true, false);
            txtDorKari = CreateAmountBox(true, true, false);
            txtNahar = CreateAmountBox(true, true, true);
            txtRegularOverTimePrice = CreateAmountBox(true, true, true);
            txtNightWorkingPrice = CreateAmountBox(true, true, true);
            txtMissionPrice = CreateAmountBox(true, true, true);
            txtFamilyFavorites = CreateAmountBox(true, true, true);
            txtPersuetive1 = CreateAmountBox(true, true, true);
            txtHolidayOverTimePrice = CreateAmountBox(true, true, true);
            chkLeavCal = new CheckBox();
            chkLeavCal.Checked += chkLeavCal_Checked;
            txtLeaveRight = CreateAmountBox(true, true, true);
            var earnings = NewRow(txtrozkarkard, txtBasepayment, chkEydi, txtEIDI, txtReward, chkSanavat, txtSanavat,
                txtMaskan, txtKharbar, txtBon, txtAyabZahab, txtJazb, txtPercent, txtShiftPay, txtRefahAndAngize,
                tbEzafat, txtChildrenRight, txtSayer, txtManegment, txtDorKari, txtNahar, txtRegularOverTimePrice,
                txtNightWorkingPrice, txtMissionPrice, txtFamilyFavorites, txtPersuetive1, txtHolidayOverTimePrice,
                chkLeavCal, txtLeaveRight);

            // Deductions
            tbKosorat = new TextBlock();
            txtleavebedoonHoghoghPrice = CreateAmountBox(true, true, true);
            txtReperimand = CreateAmountBox(true, true, true);
            txtAbsentDaysPrice = CreateAmountBox(true, true, true);
            txtVam = CreateAmountBox(false, true, false);
            txtbMorakhasiEstelagi = CreateAmountBox(true, true, true);
            txtTAX = CreateAmountBox(true, true, true);
            txtBime = CreateAmountBox(true, false, true);
            var deductions = NewRow(tbKosorat, txtleavebedoonHoghoghPrice, txtReperimand, txtAbsentDaysPrice, txtVam,
                txtbMorakhasiEstelagi, txtTAX, txtBime);

            // Loans, rebukes and encouragements
            dtgloan = new DataGrid();
            dtgloan.CellEditEnding += dtgloan_CellEditEnding;
            dtgloan.BeginningEdit += dtgloan_BeginningEdit;
            dtgRebukAndPersuade = new DataGrid();

            // Working time summary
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
            lblLeaveDayTimeRem = new Label();
            txbNightWork = new TextBlock();
            txbNightWorkOverTime = new TextBlock();
            var summary = NewRow(txbEzafekarFee, txbMissionHourfee, txbGaybatFee, txbwanight, txbhourlyprice,
                txbhourlyHolyday, txbWorkingHours, txbHolydayOvertime, txbgaybat, txbezafekari, txbmission,
                txbmorkhasi, txbremindMorkhasi, lblLeaveDayTimeRem, txbNightWork, txbNightWorkOverTime);

            // Absences
            txbAbsentEfficencyTakhir = new TextBlock();
            lblAbsentEfficencyTakhir = new Label();
            stpAbsentEfficencyTakhir = NewRow(txbAbsentEfficencyTakhir, lblAbsentEfficencyTakhir);
            txbAbsentInMonth = new TextBlock();
            lblbAbsentInMonth = new Label();
            stpAbsentInMonth = NewRow(txbAbsentInMonth, lblbAbsentInMonth);
            txbNahariAbsent = new TextBlock();
            lblNahariAbsent = new Label();
            stpNahariAbsent = NewRow(txbNahariAbsent, lblNahariAbsent);

            var root = new StackPanel();
            root.Children.Add(header);
            root.Children.Add(options);
            root.Children.Add(stkMondeShakhs);
            root.Children.Add(commands);
            root.Children.Add(earnings);
            root.Children.Add(deductions);
            root.Children.Add(dtgloan);
            root.Children.Add(dtgRebukAndPersuade);
            root.Children.Add(summary);
            root.Children.Add(stpAbsentEfficencyTakhir);
            root.Children.Add(stpAbsentInMonth);
            root.Children.Add(stpNahariAbsent);

            Content = new ScrollViewer { Content = root };
        }

        /// <summary>
        /// Each flag attaches one handler: numeric input filtering, shared focus-lost handling, and
        /// KeyUp handling.
        /// </summary>
        private TextBox CreateAmountBox(bool numericInput, bool focusLost, bool doubleKeyUp)
        {
            var box = new TextBox();
            // Boxes created with numericInput false, such as the advance boxes, accept any typed
            // text.
            if (numericInput)
                box.PreviewTextInput += txtNumericIn_PreviewTextInput;
            if (focusLost)
                box.LostFocus += AllTextFocusLost;
            // Insurance and loan boxes are created without the KeyUp handler.
            if (doubleKeyUp)
                box.KeyUp += txtDouble_KeyUp;
            return box;
        }

        /// <summary>
        /// Children are added in argument order, which sets their left-to-right order.
        /// </summary>
        private static StackPanel NewRow(params UIElement[] children)
        {
            var panel = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (var child in children)
                panel.Children.Add(child);
            return panel;
        }

        #endregion
    }
}
