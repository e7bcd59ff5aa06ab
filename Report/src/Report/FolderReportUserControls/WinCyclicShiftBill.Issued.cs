using System;
using System.Linq;
using AccountingDataContext;
using DataBase;

namespace Report.FolderReportUserControls
{
    public partial class WinCyclicShiftBill
    {
        /// <summary>
        /// The hourly price the pay lines of cal() multiply by (set from HourlyPrice).
        /// </summary>
        double j = 0;

        /// <summary>
        /// Shows an issued payslip (billState 1): loads bill billIdDel and puts its stored amounts
        /// back in the fields clickprintsave saves them from, with the loans paid on it and the period's
        /// rewards and reprimands; printing then uses it as billsave.
        /// </summary>
        private void Sadershodeh()
        {
            using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                PayRollBill bill = db.PayRollBills.Where(w => w.ID == billIdDel).FirstOrDefault();
                if (bill != null)
                {
                    billSadershodeh = bill;
                    billsave = bill;
                    IssuedBill.ShowAmounts(bill, txtSayer, txtChildrenRight, txtNahar, txtAyabZahab, txtBon, txtKharbar, txtMaskan, txtJazb, txtSanavat, txtReward, txtEIDI, txtMissionPrice, txtTAX, txtBime, txtVam, txtReperimand, txtPersuetive1, txtFamilyFavorites, txtBasepayment, tbKosorat, tbEzafat, tbNetPayment);
                    IssuedBill.ShowTimeAmounts(bill, txtNightWorkingPrice, txtHolidayOverTimePrice, txtRegularOverTimePrice, txtbMorakhasiEstelagi, txtAbsentDaysPrice, txtleavebedoonHoghoghPrice);
                    IssuedBill.ShowShiftAmounts(bill, txtShiftPay, txtManegment, txtDorKari, txtRefahAndAngize, txtPercent);
                    txtrozkarkard.Text = (bill.BILL_NUMBERDAYWORK ?? 0).ToString("N0");
                    LoanFill(bill.ID);
                    dtgRebukpersuadeSaderShode();
                }
            }
        }
    }
}
