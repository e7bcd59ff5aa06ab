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
                    txtSayer.Text = (bill.BILL_OTHERMAZAYA ?? 0).ToString("N0");
                    txtChildrenRight.Text = (bill.BILL_DESCENDANTS ?? 0).ToString("N0");
                    txtNahar.Text = (bill.BILL_LUNCH ?? 0).ToString("N0");
                    txtAyabZahab.Text = (bill.BILL_TRANSPORTATION ?? 0).ToString("N0");
                    txtBon.Text = (bill.BILL_BEN ?? 0).ToString("N0");
                    txtKharbar.Text = (bill.BILL_GROCERY ?? 0).ToString("N0");
                    txtMaskan.Text = (bill.BILL_HOUSING ?? 0).ToString("N0");
                    txtJazb.Text = (bill.BILL_EFFICIENCY ?? 0).ToString("N0");
                    txtSanavat.Text = (bill.BILL_YEARS ?? 0).ToString("N0");
                    txtrozkarkard.Text = (bill.BILL_NUMBERDAYWORK ?? 0).ToString("N0");
                    txtReward.Text = (bill.BILL_REWARD ?? 0).ToString("N0");
                    txtEIDI.Text = (bill.BILL_FESTIVE ?? 0).ToString("N0");
                    txtMissionPrice.Text = (bill.BILL_MISSION ?? 0).ToString("N0");
                    txtNightWorkingPrice.Text = (bill.BILL_WANIGHT ?? 0).ToString("N0");
                    txtHolidayOverTimePrice.Text = (bill.BILL_OFRIDAY ?? 0).ToString("N0");
                    txtRegularOverTimePrice.Text = (bill.BILL_NOVERTIME ?? 0).ToString("N0");
                    txtbMorakhasiEstelagi.Text = (bill.BILL_SICK ?? 0).ToString("N0");
                    txtTAX.Text = (bill.BILL_TAX ?? 0).ToString("N0");
                    txtBime.Text = (bill.BILL_SPINSURNCE ?? 0).ToString("N0");
                    txtVam.Text = (bill.BILL_INSLOANS ?? 0).ToString("N0");
                    txtShiftPay.Text = (bill.BILL_SHIFTS ?? 0).ToString("N0");
                    txtManegment.Text = (bill.BILL_DLAW ?? 0).ToString("N0");
                    txtDorKari.Text = (bill.BILL_AAD ?? 0).ToString("N0");
                    txtRefahAndAngize.Text = (bill.BILL_RefahAndAngize ?? 0).ToString("N0");
                    txtAbsentDaysPrice.Text = (bill.BILL_ABSENCE ?? 0).ToString("N0");
                    txtReperimand.Text = (bill.BILL_REBUK ?? 0).ToString("N0");
                    txtPersuetive1.Text = (bill.BILL_PERSUADE ?? 0).ToString("N0");
                    txtleavebedoonHoghoghPrice.Text = (bill.BILL_NOPAYMENT ?? 0).ToString("N0");
                    tbKosorat.Text = (bill.BILL_DEDUCTIONS ?? 0).ToString("N0");
                    tbEzafat.Text = (bill.BILL_NOMOUNTH ?? 0).ToString("N0");
                    tbNetPayment.Text = (bill.BILL_NPAYMENT ?? 0).ToString("N0");
                    txtFamilyFavorites.Text = (bill.BILL_FAMILYRIGHT ?? 0).ToString("N0");
                    txtPercent.Text = (bill.BILL_FEE ?? 0).ToString("N0");
                    txtBasepayment.Text = (bill.BILL_BPAYMENT ?? 0).ToString("N0");
                    LoanFill(bill.ID);
                    dtgRebukpersuadeSaderShode();
                }
            }
        }
    }
}
