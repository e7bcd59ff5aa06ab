using System.Windows.Controls;
using AccountingDataContext;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// What the pay-slip windows share when they show an issued slip (billState 1): the stored
    /// amounts put back in the boxes they were saved from, and the person line of the print.
    /// Each window passes its own boxes; a box a window does not have is left to that window.
    /// </summary>
    internal static class IssuedBill
    {
        /// <summary>
        /// A stored amount as the slip boxes show it (thousands separators, no decimals).
        /// </summary>
        internal static string Amount(double? value)
        {
            return (value ?? 0).ToString("N0");
        }

        /// <summary>
        /// The amounts every slip window has: monthly items, rewards, taxes, loans, totals.
        /// </summary>
        internal static void ShowAmounts(PayRollBill bill, TextBox sayer, TextBox childrenRight, TextBox nahar, TextBox ayabZahab, TextBox bon, TextBox kharbar, TextBox maskan, TextBox jazb, TextBox sanavat, TextBox reward, TextBox eidi, TextBox missionPrice, TextBox tax, TextBox bime, TextBox vam, TextBox reperimand, TextBox persuetive, TextBox familyFavorites, TextBlock basepayment, TextBlock kosorat, TextBlock ezafat, TextBlock netPayment)
        {
            sayer.Text = Amount(bill.BILL_OTHERMAZAYA);
            childrenRight.Text = Amount(bill.BILL_DESCENDANTS);
            nahar.Text = Amount(bill.BILL_LUNCH);
            ayabZahab.Text = Amount(bill.BILL_TRANSPORTATION);
            bon.Text = Amount(bill.BILL_BEN);
            kharbar.Text = Amount(bill.BILL_GROCERY);
            maskan.Text = Amount(bill.BILL_HOUSING);
            jazb.Text = Amount(bill.BILL_EFFICIENCY);
            sanavat.Text = Amount(bill.BILL_YEARS);
            reward.Text = Amount(bill.BILL_REWARD);
            eidi.Text = Amount(bill.BILL_FESTIVE);
            missionPrice.Text = Amount(bill.BILL_MISSION);
            tax.Text = Amount(bill.BILL_TAX);
            bime.Text = Amount(bill.BILL_SPINSURNCE);
            vam.Text = Amount(bill.BILL_INSLOANS);
            reperimand.Text = Amount(bill.BILL_REBUK);
            persuetive.Text = Amount(bill.BILL_PERSUADE);
            familyFavorites.Text = Amount(bill.BILL_FAMILYRIGHT);
            basepayment.Text = Amount(bill.BILL_BPAYMENT);
            kosorat.Text = Amount(bill.BILL_DEDUCTIONS);
            ezafat.Text = Amount(bill.BILL_NOMOUNTH);
            netPayment.Text = Amount(bill.BILL_NPAYMENT);
        }

        /// <summary>
        /// The priced time items of the daily slips: night work, holiday and regular overtime,
        /// sick leave, absence and unpaid leave.
        /// </summary>
        internal static void ShowTimeAmounts(PayRollBill bill, TextBox nightWorkingPrice, TextBox holidayOverTimePrice, TextBox regularOverTimePrice, TextBox sickLeavePrice, TextBox absentDaysPrice, TextBox unpaidLeavePrice)
        {
            nightWorkingPrice.Text = Amount(bill.BILL_WANIGHT);
            holidayOverTimePrice.Text = Amount(bill.BILL_OFRIDAY);
            regularOverTimePrice.Text = Amount(bill.BILL_NOVERTIME);
            sickLeavePrice.Text = Amount(bill.BILL_SICK);
            absentDaysPrice.Text = Amount(bill.BILL_ABSENCE);
            unpaidLeavePrice.Text = Amount(bill.BILL_NOPAYMENT);
        }

        /// <summary>
        /// The items of the shift slips: shift pay, management, remote work, welfare and
        /// the fee percent.
        /// </summary>
        internal static void ShowShiftAmounts(PayRollBill bill, TextBox shiftPay, TextBox manegment, TextBox dorKari, TextBox refahAndAngize, TextBox percent)
        {
            shiftPay.Text = Amount(bill.BILL_SHIFTS);
            manegment.Text = Amount(bill.BILL_DLAW);
            dorKari.Text = Amount(bill.BILL_AAD);
            refahAndAngize.Text = Amount(bill.BILL_RefahAndAngize);
            percent.Text = Amount(bill.BILL_FEE);
        }

        /// <summary>
        /// The person line of the slip print.
        /// </summary>
        internal static PersonalDefinition Person(string family, string personalCode, int personalID, string dateString, string job)
        {
            PersonalDefinition pdper = new PersonalDefinition();
            pdper.Family = family;
            pdper.PERSONAL_NPERSSONAL = personalCode;
            pdper.PERSONALID = personalID;
            pdper.DateString = dateString;
            pdper.stringPerson1 = job;
            return pdper;
        }
    }
}
