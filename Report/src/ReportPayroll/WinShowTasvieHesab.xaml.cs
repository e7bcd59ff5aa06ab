/*
 * Shows a settlement summary for one person over a date range and prints it. The three-argument
 * constructor asks ClassSp.SumTasvie for the totals and writes each value into a text box as
 * grouped digits. The print handler then reads the boxes back, not the fetched object, parses them
 * to doubles and hands a one-item list to a Stimulsoft report template. Whatever the boxes hold
 * when Print is clicked, including user edits, is what gets printed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ReportPayroll.Class;
using SharedDLL;
using Stimulsoft.Report;
using System.IO;
using ReportPayroll.Class.ClassFillMyFormSp;

namespace ReportPayroll
{
    /// <summary>
    /// Interaction logic for WinShowTasvieHesab.xaml
    /// </summary>
    public partial class WinShowTasvieHesab : Window
    {
        /// <summary>
        /// Leaves every box empty, so printing from this window yields a record of empty strings
        /// and zero amounts.
        /// </summary>
        public WinShowTasvieHesab()
        {
            InitializeComponent();
        }

        public WinShowTasvieHesab(int _Id,DateTime _startDate,DateTime _endDate)
        {
            InitializeComponent();
            // When SumTasvie returns null, every box stays empty, the two date boxes included.
            var data = new ClassSp().SumTasvie(_Id, _startDate, _endDate);
            if (data != null)
            {
                txtNameFamily.Text = data.PersonalName;
                txtInsuranceCode.Text = data.InsuranceCode;
                txtPersonalNom.Text = data.PersonalNumber;
                txtSemat.Text = data.Semat;
                // A null amount leaves the box empty. The "#,##" format groups digits, so 1234567
                // shows as 1,234,567, and zero also formats to an empty string, which later parses
                // back as 0 either way.
                txtBaseIncom.Text = data.BaseIncome.HasValue ? data.BaseIncome.Value.ToString("#,##") : null ;
                txtHouseRight.Text = data.HouseRight.HasValue ? data.HouseRight.Value.ToString("#,##") : null;
                txtGroceryRight.Text = data.GroceryRight.HasValue ? data.GroceryRight.Value.ToString("#,##") : null;
                txtChildrenRight.Text = data.ChildrenRight.HasValue ? data.ChildrenRight.Value.ToString("#,##") : null;
                txtPadash.Text = data.Padash.HasValue ? data.Padash.Value.ToString("#,##") : null;
                txtTasvieEidi.Text = data.TasvieEidi.HasValue ? data.TasvieEidi.Value.ToString("#,##") : null;
                txtBuyDayOff.Text = data.TasvieDayOff.HasValue ? data.TasvieDayOff.Value.ToString("#,##") : null;
                txtSanavat.Text = data.TasvieSanavat.HasValue ? data.TasvieSanavat.Value.ToString("#,##") : null;
                txtKasrDayOff.Text = data.DayOffNoPayment.HasValue ? data.DayOffNoPayment.Value.ToString("#,##") : null;
                txtRemainLoan.Text = data.RemainLoans.HasValue ? data.RemainLoans.Value.ToString("#,##") : null;
                txtOtherMazaya.Text = data.OtherMazaya.HasValue ? data.OtherMazaya.Value.ToString("#,##") : null;
                // Dates are shown in the current culture's short format and reach the report only
                // as these strings.
                txtStartDate.Text = _startDate.ToShortDateString();
                txtEndDate.Text = _endDate.ToShortDateString();
                // The "#,#" format gives the same grouped output as "#,##" above; for example,
                // 1234.5 becomes 1,235 with either.
                txtSumKasri.Text = data.SumKasrShodeha.HasValue ? data.SumKasrShodeha.Value.ToString("#,#") : null;
                txtSumMazaya.Text = data.SumEzafeShodeha.HasValue ? data.SumEzafeShodeha.Value.ToString("#,#") : null;
                txtGravityRight.Text = data.GravityRight.HasValue ? data.GravityRight.Value.ToString("#,#") : null;
            }
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                double baseIncome;
                double hovasteDavlatiMaskan;
                double hovasteDavlatiBon;
                double hovasteDavlatiKoodak;
                double padash;
                double tasvieEidi;
                double tasvieSanavat;
                double tasvieDayOff;
                double dayOffNoPayment;
                double remainLoans;
                double otherMazaya;
                double sumOtherMazaya;
                double sumOtherKasr;
                // The initial 0 is overwritten, because TryParse below always assigns its out
                // value.
                double gravityRight = 0;





                // double.TryParse without a style argument accepts the current culture's group
                // separators, so grouped text such as 1,234,567 parses back to 1234567. A box that
                // is empty or edited to non-numeric text yields 0 instead of stopping the print.
                double.TryParse(txtBaseIncom.Text,out baseIncome);
                double.TryParse(txtGroceryRight.Text, out hovasteDavlatiBon);
                double.TryParse(txtChildrenRight.Text, out hovasteDavlatiKoodak);
                double.TryParse(txtHouseRight.Text, out hovasteDavlatiMaskan);
                double.TryParse(txtPadash.Text, out padash);
                double.TryParse(txtTasvieEidi.Text, out tasvieEidi);
                double.TryParse(txtSanavat.Text, out tasvieSanavat);
                double.TryParse(txtBuyDayOff.Text, out tasvieDayOff);
                double.TryParse(txtOtherMazaya.Text, out otherMazaya);
                double.TryParse(txtSumMazaya.Text, out sumOtherMazaya);
                double.TryParse(txtSumKasri.Text, out sumOtherKasr);
                double.TryParse(txtKasrDayOff.Text, out dayOffNoPayment);
                double.TryParse(txtRemainLoan.Text, out remainLoans);
                double.TryParse(txtGravityRight.Text, out gravityRight);


                // The report is given a list, so the single record is wrapped in one.
                var feild = new List<csTasvieHesabPayroll>
                {
                    new csTasvieHesabPayroll()
                    {
                        PersonalName = txtNameFamily.Text,
                        PersonalNumber = txtPersonalNom.Text,
                        InsuranceCode = txtInsuranceCode.Text,
                        Semat = txtSemat.Text,
                        BaseIncome = baseIncome,
                        GroceryRight = hovasteDavlatiBon,
                        ChildrenRight = hovasteDavlatiKoodak,
                        HouseRight = hovasteDavlatiMaskan,
                        Padash = padash,
                        TasvieSanavat = tasvieSanavat,
                        TasvieEidi = tasvieEidi,
                        TasvieDayOff = tasvieDayOff,
                        OtherMazaya = otherMazaya,
                        SumEzafeShodeha = sumOtherMazaya,
                        SumKasrShodeha = sumOtherKasr,
                        DayOffNoPayment = dayOffNoPayment,
                        RemainLoans = remainLoans,
                        EndDateString = txtEndDate.Text,
                        StartDateString = txtStartDate.Text,
                        GravityRight = gravityRight

                    }
                };
                var Sreport = new StiReport();

                // The template path is built from the current working directory. If the
                // PrintPayRoll folder is absent, the click does nothing and shows no message.
                if (Directory.Exists(Environment.CurrentDirectory + @"\PrintPayRoll"))
                {
                    Sreport.Load(Environment.CurrentDirectory + @"\PrintPayRoll\TasviePayroll.mrt");
                    // The template finds this list by the name TasvieHesab. It is registered
                    // before Compile and Show so the compiled report has its data.
                    Sreport.RegBusinessObject("TasvieHesab", feild);
                    Sreport.Compile();
                    Sreport.Show();

                }
                

            }
            catch (Exception ex)
            {
                // Any failure while building, loading, compiling or showing the report goes to
                // ClassExceptions.exeption instead of escaping the click handler.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
