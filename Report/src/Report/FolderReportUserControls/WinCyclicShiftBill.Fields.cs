/*
 * Declares the WinCyclicShiftBill controls that the other parts of the window read and write. They
 * cover the person and period header, the amount boxes for additions and deductions with their
 * totals, the month's time and fee text blocks, the check boxes, the save and print drop-downs and
 * the two grids. Sadershodeh, for example, writes an issued bill's stored amounts straight into
 * these boxes, so renaming one means changing every place that fills it.
 */
using System.Windows;
using System.Windows.Controls;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// The controls that InitializeComponent (WinCyclicShiftBill.ConstructorAndLayout.xaml.cs) creates in code.
    /// </summary>
    public partial class WinCyclicShiftBill : Window
    {
        private bool _contentLoaded;
        internal TextBlock lblMonth;
        internal TextBlock txtPersonalName;
        internal TextBlock txtPersonalCode;
        internal TextBlock txtNumber;
        internal TextBlock tbdate;
        internal CheckBox chkTax;
        internal CheckBox chkBimehSet;
        /// <summary>
        /// The totals tbEzafat, tbKosorat and tbNetPayment are TextBlocks, not boxes, so they
        /// display values the user cannot type over.
        /// </summary>
        internal TextBlock tbNetPayment;
        internal TextBox txtMosaedeh;
        internal TextBlock txbMandehBefore;
        internal TextBox txtMosaedehrem;
        internal TextBlock txbMobdeallAfter;
        internal StackPanel stkMondeShakhs;
        /// <summary>
        /// Save and print are ComboBox drop-downs, not buttons.
        /// </summary>
        internal ComboBox btnSavePrint;
        internal ComboBox btnprint;
        /// <summary>
        /// Worked days; an issued bill fills it from BILL_NUMBERDAYWORK with thousands grouping.
        /// </summary>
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
        internal DataGrid dtgloan;
        internal DataGrid dtgRebukAndPersuade;
        /// <summary>
        /// Per-hour fees and the month's hour totals are display-only TextBlocks; the priced
        /// amounts go in the TextBoxes above.
        /// </summary>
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
        internal TextBlock txbNightWorkOverTime;
        /// <summary>
        /// Each of the last three items is a TextBlock, a Label and a StackPanel sharing one name
        /// suffix.
        /// </summary>
        internal TextBlock txbAbsentEfficencyTakhir;
        internal Label lblAbsentEfficencyTakhir;
        internal StackPanel stpAbsentEfficencyTakhir;
        internal TextBlock txbAbsentInMonth;
        internal Label lblbAbsentInMonth;
        internal StackPanel stpAbsentInMonth;
        internal TextBlock txbNahariAbsent;
        internal Label lblNahariAbsent;
        internal StackPanel stpNahariAbsent;
    }
}
