/*
 * Builds the pay-slip window's entire control tree in code instead of markup. InitializeComponent
 * creates every field, attaches its event handlers, groups a few controls into horizontal rows,
 * then stacks everything vertically inside a scroll viewer that sits in grid as the window
 * content. Most amount boxes come from CreateAmountBox, whose three flags pick which shared input
 * handlers each box gets. All fields stay null until InitializeComponent has run.
 */
using System.Windows;
using System.Windows.Controls;

namespace Report.FolderReportUserControls
{
    public partial class WinPayStubBillReal : Window
    {
        internal Grid grid;
        internal TextBlock lblMonth;
        internal StackPanel stkMondeShakhs;
        internal TextBox txtMosaedeh;
        internal TextBlock txbMandehBefore;
        internal TextBox txtMosaedehrem;
        internal TextBlock txbMobdeallAfter;
        internal TextBlock tbNetPayment;
        internal DataGrid dtgloan;
        internal TextBox txtrozkarkard;
        internal TextBlock txtBasepayment;
        internal CheckBox chkEydi;
        internal TextBox txtEIDI;
        internal TextBox txtReward;
        internal CheckBox chkSanavat;
        internal TextBox txtSanavat;
        internal TextBox txtMaskan;
        internal TextBox txtKharbar;
        internal TextBox txtBon;
        internal TextBox txtAyabZahab;
        internal TextBox txtJazb;
        internal TextBox txtPercent;
        internal TextBox txtShiftPay;
        internal TextBox txtRefahAndAngize;
        internal TextBlock tbEzafat;
        internal TextBox txtChildrenRight;
        internal TextBox txtSayer;
        internal TextBox txtManegment;
        internal TextBox txtDorKari;
        internal TextBox txtNahar;
        internal TextBox txtRegularOverTimePrice;
        internal TextBox txtNightWorkingPrice;
        internal TextBox txtMissionPrice;
        internal TextBox txtFamilyFavorites;
        internal TextBox txtPersuetive1;
        internal TextBox txtHolidayOverTimePrice;
        internal CheckBox chkLeavCal;
        internal TextBox txtLeaveRight;
        internal TextBlock tbKosorat;
        internal TextBox txtleavebedoonHoghoghPrice;
        internal TextBox txtReperimand;
        internal TextBox txtAbsentDaysPrice;
        internal TextBox txtVam;
        internal TextBox txtbMorakhasiEstelagi;
        internal TextBox txtTAX;
        internal TextBox txtBime;
        internal TextBlock txbEzafekarFee;
        internal TextBlock txbMissionHourfee;
        internal TextBlock txbGaybatFee;
        internal TextBlock txbwanight;
        internal TextBlock txbhourlyprice;
        internal TextBlock txbhourlyHolyday;
        internal TextBlock txbWorkingHours;
        internal TextBlock txbHolydayOvertime;
        internal TextBlock txbgaybat;
        internal TextBlock txbezafekari;
        internal TextBlock txbmission;
        internal TextBlock txbmorkhasi;
        internal TextBlock txbremindMorkhasi;
        internal Label lblLeaveDayTimeRem;
        internal TextBlock txbNightWork;
        internal StackPanel stpAbsentEfficencyTakhir;
        internal TextBlock txbAbsentEfficencyTakhir;
        internal Label lblAbsentEfficencyTakhir;
        internal StackPanel stpAbsentInMonth;
        internal TextBlock txbAbsentInMonth;
        internal Label lblbAbsentInMonth;
        internal StackPanel stpNahariAbsent;
        internal TextBlock txbNahariAbsent;
        internal Label lblNahariAbsent;
        /// <summary>
        /// Both print controls are combo boxes, and InitializeComponent wires their actions to
        /// DropDownClosed rather than to a click.
        /// </summary>
        internal ComboBox btnSavePrint;
        internal ComboBox btnprint;
        internal DataGrid dtgRebukAndPersuade;
        internal TextBlock txtPersonalName;
        internal TextBlock txtPersonalCode;
        internal TextBlock txtNumber;
        internal TextBlock tbdate;
        internal CheckBox chkTax;
        internal CheckBox chkBimehSet;

        /// <summary>
        /// Order matters: each CreateRow call comes after its children exist, and the array's order
        /// is the on-screen top-to-bottom order. The array lists only the row panels, not the
        /// controls inside them, because a WPF element can have only one parent and adding a child
        /// twice throws. To add a control, create it here, wire it, then put it either in a row or
        /// in the array, never both.
        /// </summary>
        private void InitializeComponent()
        {
            Loaded += Window_Loaded_1;

            lblMonth = new TextBlock();

            txtMosaedeh = CreateAmountBox(false, false, true);
            txbMandehBefore = new TextBlock();
            txtMosaedehrem = CreateAmountBox(false, false, true);
            txbMobdeallAfter = new TextBlock();
            stkMondeShakhs = CreateRow(txtMosaedeh, txbMandehBefore, txtMosaedehrem, txbMobdeallAfter);

            tbNetPayment = new TextBlock();

            dtgloan = new DataGrid();
            dtgloan.CellEditEnding += dtgloan_CellEditEnding;
            dtgloan.BeginningEdit += dtgloan_BeginningEdit;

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

            tbKosorat = new TextBlock();
            txtleavebedoonHoghoghPrice = CreateAmountBox(true, true, true);
            txtReperimand = CreateAmountBox(true, true, true);
            txtAbsentDaysPrice = CreateAmountBox(true, true, true);
            txtVam = CreateAmountBox(false, true, false);
            txtbMorakhasiEstelagi = CreateAmountBox(true, true, true);
            txtTAX = CreateAmountBox(true, true, true);
            txtBime = CreateAmountBox(true, false, true);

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

            txbAbsentEfficencyTakhir = new TextBlock();
            lblAbsentEfficencyTakhir = new Label();
            stpAbsentEfficencyTakhir = CreateRow(txbAbsentEfficencyTakhir, lblAbsentEfficencyTakhir);

            txbAbsentInMonth = new TextBlock();
            lblbAbsentInMonth = new Label();
            stpAbsentInMonth = CreateRow(txbAbsentInMonth, lblbAbsentInMonth);

            txbNahariAbsent = new TextBlock();
            lblNahariAbsent = new Label();
            stpNahariAbsent = CreateRow(txbNahariAbsent, lblNahariAbsent);

            btnSavePrint = new ComboBox();
            btnSavePrint.DropDownClosed += btnSavePrint_DropDownClosed;
            btnSavePrint.PreviewMouseLeftButtonUp += btnSavePrint_PreviewMouseLeftButtonUp;

            btnprint = new ComboBox();
            btnprint.DropDownClosed += btnprint_DropDownClosed;

            dtgRebukAndPersuade = new DataGrid();

            txtPersonalName = new TextBlock();
            txtPersonalCode = new TextBlock();
            txtNumber = new TextBlock();
            tbdate = new TextBlock();

            chkTax = new CheckBox();
            chkTax.Checked += chkTax_Checked;
            chkTax.Unchecked += chkTax_Unchecked;

            chkBimehSet = new CheckBox();
            chkBimehSet.Checked += chkBimehSet_Checked;
            chkBimehSet.Unchecked += chkBimehSet_Unchecked;

            UIElement[] elements =
            {
                lblMonth, stkMondeShakhs, tbNetPayment, dtgloan,
                txtrozkarkard, txtBasepayment, chkEydi, txtEIDI, txtReward,
                chkSanavat, txtSanavat, txtMaskan, txtKharbar, txtBon, txtAyabZahab,
                txtJazb, txtPercent, txtShiftPay, txtRefahAndAngize,
                tbEzafat, txtChildrenRight, txtSayer, txtManegment, txtDorKari, txtNahar,
                txtRegularOverTimePrice, txtNightWorkingPrice, txtMissionPrice,
                txtFamilyFavorites, txtPersuetive1, txtHolidayOverTimePrice,
                chkLeavCal, txtLeaveRight,
                tbKosorat, txtleavebedoonHoghoghPrice, txtReperimand, txtAbsentDaysPrice,
                txtVam, txtbMorakhasiEstelagi, txtTAX, txtBime,
                txbEzafekarFee, txbMissionHourfee, txbGaybatFee, txbwanight, txbhourlyprice,
                txbhourlyHolyday, txbWorkingHours, txbHolydayOvertime, txbgaybat,
                txbezafekari, txbmission, txbmorkhasi, txbremindMorkhasi,
                lblLeaveDayTimeRem, txbNightWork,
                stpAbsentEfficencyTakhir, stpAbsentInMonth, stpNahariAbsent,
                btnSavePrint, btnprint, dtgRebukAndPersuade,
                txtPersonalName, txtPersonalCode, txtNumber, tbdate,
                chkTax, chkBimehSet
            };

            var body = new StackPanel();
            foreach (var element in elements)
                body.Children.Add(element);

            grid = new Grid();
            grid.Children.Add(new ScrollViewer { Content = body });
            Content = grid;
        }

        /// <summary>
        /// Each flag attaches one shared handler to a fresh box. For example, txtBime uses (true,
        /// false, true), so it gets numeric input filtering and the key-up handler but no
        /// focus-lost handler, while txtVam uses (false, true, false) and gets only the focus-lost
        /// handler.
        /// </summary>
        private TextBox CreateAmountBox(bool numericInput, bool focusLost, bool keyUp)
        {
            var box = new TextBox();
            if (numericInput)
                box.PreviewTextInput += txtNumericIn_PreviewTextInput;
            if (focusLost)
                box.LostFocus += AllTextFocusLost;
            if (keyUp)
                box.KeyUp += txtDouble_KeyUp;
            return box;
        }

        /// <summary>
        /// The children are added left to right in argument order and now belong to this row.
        /// </summary>
        private static StackPanel CreateRow(params UIElement[] children)
        {
            var row = new StackPanel { Orientation = Orientation.Horizontal };
            foreach (var child in children)
                row.Children.Add(child);
            return row;
        }
    }
}
