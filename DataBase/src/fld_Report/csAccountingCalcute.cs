using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace DataBase.fld_Report
{
    /// <summary>
    /// Evaluates a saved accounting formula (Formul.Formul_Formul, written by the formula screen)
    /// for each day of a range. A formula is an arithmetic expression of + - * / and brackets over
    /// the tokens the screen inserts: &lt;title,coding&gt; is the day's net turnover (debtor minus
    /// creditor) of that account in the non-recycled documents, &lt;title,avg&gt; the day's profit by
    /// average cost and &lt;title,fifo&gt; the day's net FIFO profit.
    /// </summary>
    public class csAccountingCalcute
    {
        private static readonly Regex Token = new Regex("<([^,<>]*),([^<>]*)>");

        /// <summary>
        /// One value per day from _StartDate to _EndDate (dates only, both included). An unknown
        /// formula, or one that does not evaluate, gives an empty list. The callers pass 0 for
        /// _Type and no other value is known for it.
        /// </summary>
        public List<csFormulCalcRow> CalcuteFormul(int _FormulID, DateTime _StartDate, DateTime _EndDate, int _Type)
        {
            List<csFormulCalcRow> result = new List<csFormulCalcRow>();
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    string formul = dbCon.Formuls.Where(w => w.Formul_ID == _FormulID).Select(s => s.Formul_Formul).FirstOrDefault();
                    if (string.IsNullOrWhiteSpace(formul))
                        return result;

                    for (DateTime day = _StartDate.Date; day <= _EndDate.Date; day = day.AddDays(1))
                    {
                        DateTime next = day.AddDays(1);
                        string expression = Token.Replace(formul, m => "(" + TokenValue(dbCon, m.Groups[2].Value.Trim(), day, next).ToString(CultureInfo.InvariantCulture) + ")");
                        object value = new DataTable().Compute(expression, "");
                        result.Add(new csFormulCalcRow { Date = day, CalcAmount = Convert.ToDecimal(value, CultureInfo.InvariantCulture) });
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                result.Clear();
            }
            return result;
        }

        private decimal TokenValue(AccountingDataContextDataContext dbCon, string key, DateTime day, DateTime next)
        {
            if (key == "avg")
                return new AVGProduct().CalcuteTotalBenefit(day, next.AddTicks(-1));
            if (key == "fifo")
                return new FiFoProduct().Get_Benefit_FiFo_AllProduct(day, next.AddTicks(-1)).Sum(s => s.NetAmount);

            long coding = long.Parse(key, CultureInfo.InvariantCulture);
            return dbCon.AccountingDocDetails
                .Where(w => w.AccountingDocDetail_Coding == coding
                            && w.AccountingDocument.AccountingDocument_DateDoc >= day
                            && w.AccountingDocument.AccountingDocument_DateDoc < next
                            && (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null))
                .Sum(s => (decimal?)((s.AccountingDocDetail_DebtorAmount ?? 0) - (s.AccountingDocDetail_CreditorAmount ?? 0))) ?? 0;
        }
    }
}
