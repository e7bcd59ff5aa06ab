/*
 * Computes installment figures from a remaining amount and a profit percent, where profit is
 * amount × percent × (count + 1) / 2 / 100, with count taken as a week-based month count when
 * Weekend is set. The count routine inverts the fee formula for the non-week case. Each method
 * passes any exception to ClassExceptions.exeption and then returns its result, which is still 0
 * if the failure came before it was set.
 */
using System;
using AccountingDataContext;
using System.Windows.Forms;

//multi lang
using SharedDLL.TranslateLanguage.Classes;

namespace SharedDLL.fld_ControlClass.fld_Installment
{
    public class CalcuteInstalment
    {
        public decimal CalcuteFeeAmountInstalment(decimal TotoalRemainAmount, int CountInstalment, decimal ProfitPercent, bool Weekend)
        {
            decimal Tofl = 0;
            try
            {
                decimal profit = 0;
                // With Weekend set, the count is first turned into a month count of
                // CountInstalment * 7 / 30. The division is done in decimal, so 10 installments
                // give 70 / 30 (about 2.33), and 4 installments give 28 / 30.
                if (Weekend == true)
                {
                    decimal weekend = CountInstalment * 7 / 30m;
                    profit = TotoalRemainAmount * (ProfitPercent * ((weekend + 1) / 2)) / 100;
                }
                else
                {
                    // For example, 1000 at 2 percent over 5 installments gives a profit of 1000 ×
                    // 2 × 3 / 100 = 60.
                    profit = TotoalRemainAmount * (ProfitPercent * ((decimal)(CountInstalment + 1) / 2)) / 100;
                }
                // Continuing the example, the fee is 1060 / 5 = 212. A count of 0 throws a
                // divide-by-zero exception, so the method returns 0.
                Tofl = (TotoalRemainAmount + profit) / CountInstalment;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return Tofl;
        }

        public decimal CalcuteCountInstalment(decimal TotoalRemainAmount, decimal FeeAmountInstalment, decimal ProfitPercent)
        {
            decimal count = 0;
            try
            {
                // Solving fee = (R + R·P·(n+1)/200) / n for n gives n = (2R + R·P/100) / (2·fee −
                // R·P/100). With fee 212, this is 2020 / 404 = 5, which recovers the count.
                // Weekend is not taken into account.
                decimal ghasemAkhar = 2 * FeeAmountInstalment - ProfitPercent * TotoalRemainAmount / 100;
                if (ghasemAkhar != 0)
                {
                    count = (ProfitPercent / 100 * TotoalRemainAmount + 2 * TotoalRemainAmount) / ghasemAkhar;
                    // A negative count arises when the fee does not cover the per-installment
                    // profit. Such a count is clamped to 0.
                    if (count < 0)
                        count = 0;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return count;
        }

        public decimal CalcTotalAmount(decimal TotoalRemainAmount, int CountInstalment, decimal ProfitPercent, bool Weekend)
        {
            decimal Tofl = 0;
            try
            {
                decimal profit = 0;
                if (Weekend == true)
                {
                    // The division is done in decimal here as well, so the month count keeps its
                    // fractional part.
                    decimal weekend = CountInstalment * 7 / 30m;
                    profit = TotoalRemainAmount * (ProfitPercent * ((weekend + 1) / 2)) / 100;
                }
                else
                {
                    profit = TotoalRemainAmount * (ProfitPercent * ((decimal)(CountInstalment + 1) / 2)) / 100;
                }
                // This is the same profit as the fee method gives, but not split into
                // installments.
                Tofl = TotoalRemainAmount + profit;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
            return Tofl;
        }

    }
}
