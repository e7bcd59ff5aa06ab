/*
 * Loads saved average-cheque records from the accounting database and computes amount-weighted
 * average due dates for lists of cheques or ledger rows. The three query methods each open their
 * own data context inside a using block and read only rows whose RasChequ_Recycle flag is false or
 * null. The CalculateRas family shares one formula: it takes the days from a base date to each
 * entry's date, counts past dates as zero, weights each by the entry's amount, divides the sum by
 * the total amount, rounds to whole days and adds the result to the base date. The report methods
 * apply the same formula to debit and credit rows and return formatted strings. All methods except
 * the four-argument csListCheckDocument overload catch every exception, hand it to
 * ClassExceptions.exeption and return whatever defaults were set before the failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic;
using System.Linq.Dynamic.Core;
using System.Windows;
using SharedDLL.TranslateLanguage.Classes;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    /// <summary>
    /// Holds no per-call state, since every method either opens its own context or works only on
    /// its arguments, so the methods can be called in any order.
    /// </summary>
    public class GetAverageChequ
    {
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Proposes the next cheque-average number as the highest RasChequ_Number among
        /// non-recycled rows plus one. With no such rows, Max over the nullable column yields null,
        /// so the result is 0 + 1 = 1. On any exception the initial value 1 is returned as well.
        /// </summary>
        public decimal GetMaxNumber()
        {
            decimal MaxNumber = 1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext MainDataContext = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Recycled rows are left out, so a number held only by a recycled record can
                    // be proposed again.
                    decimal? number = MainDataContext.RasChequs.Where(w => w.RasChequ_Recycle == false || w.RasChequ_Recycle == null).Max(s => s.RasChequ_Number);
                    // Example: existing numbers 4, 7 and 12 give 13.
                    MaxNumber = (number.HasValue ? number.GetValueOrDefault() : decimal.Zero) + 1;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return MaxNumber;
        }

        /// <summary>
        /// Loads one saved average-cheque header and its detail lines. A nonzero checkID selects
        /// the header by RasChequ_ID and ignores number, while checkID 0 selects it by
        /// RasChequ_Number. Returns null when no non-recycled header matches or an exception
        /// occurs, and an empty list when the header has no details.
        /// </summary>
        public List<fld_ControlClass.ChequAvrage.csChequAvrage> LoadAverageChequDetail(decimal number, out string customername, out DateTime? dateras,out int _AverageCheckID, out decimal _FishID, int checkID = 0)
        {
            // Out parameters get defaults first so they hold defined values on the null and
            // exception paths.
            customername = "";
            _AverageCheckID = 0;
            _FishID = new decimal();
            dateras = null;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext MainDataContext = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<fld_ControlClass.ChequAvrage.csChequAvrage> lstChequAvrag = new List<fld_ControlClass.ChequAvrage.csChequAvrage>();
                    AccountingDataContext.RasChequ averagechequNum = new AccountingDataContext.RasChequ();
                    int row = 0;
                    if (checkID == 0)
                    {
                        // If several non-recycled headers share this number, FirstOrDefault takes
                        // just one of them.
                        averagechequNum = MainDataContext.RasChequs.Where(w => (w.RasChequ_Recycle == false || w.RasChequ_Recycle == null) && w.RasChequ_Number == number).FirstOrDefault();
                    }
                    else
                    {
                        averagechequNum = MainDataContext.RasChequs.Where(w => (w.RasChequ_Recycle == false || w.RasChequ_Recycle == null) && w.RasChequ_ID == checkID).FirstOrDefault();
                    }

                    if (averagechequNum != null)
                    {
                        // Header values go to the out parameters before the details load; _FishID
                        // receives the header's number, or 0 when that column is null.
                        customername = averagechequNum.RasChequ_Person;
                        dateras = averagechequNum.RasChequ_DateRas;
                        _AverageCheckID = averagechequNum.RasChequ_ID;
                        decimal? s = averagechequNum.RasChequ_Number;
                        _FishID= s.HasValue ? s.GetValueOrDefault() : decimal.Zero;
                        // Details are linked by RasChequDetail_RasChequID and materialized with
                        // ToList so their count is known before the loop.
                        List<AccountingDataContext.RasChequDetail> returnData = MainDataContext.RasChequDetails.Where(w => w.RasChequDetail_RasChequID == averagechequNum.RasChequ_ID).ToList();

                        int countRows = returnData.Count;

                        foreach (AccountingDataContext.RasChequDetail item in returnData)
                        {
                            // Row numbers start at 1 and follow the order in which the details are
                            // returned.
                            row++;
                            fld_ControlClass.ChequAvrage.csChequAvrage s1 = new SharedDLL.fld_ControlClass.ChequAvrage.csChequAvrage() { Row = row };
                            decimal? s2 = item.RasChequDetail_Amount;
                            // Null amount and null average-day columns become 0 in the view model.
                            s1.Amount = s2.HasValue ? s2.GetValueOrDefault() : decimal.Zero;
                            s1.CalendarDate = item.RasChequDetail_DateChequ;
                            int? s3 = item.RasChequDetail_AverageDay;
                            s1.AvrageDay = s3.HasValue ? s3.GetValueOrDefault() : 0;
                            s1.Serial = item.RasChequDetail__SerialChequ;

                            // Only the last line is made Visible and every earlier one Collapsed;
                            // with three details, rows 1 and 2 are collapsed and row 3 is visible.
                            s1.visible = Visibility.Collapsed;
                            if (row == countRows)
                                s1.visible = Visibility.Visible;

                            lstChequAvrag.Add(s1);
                        }

                        return lstChequAvrag;
                    }


                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            // Reached when no header matched or after a logged exception.
            return null;
        }

        /// <summary>
        /// Returns one page of non-recycled average-cheque headers and, through TotalRowCount, how
        /// many match before paging. query is a Dynamic LINQ predicate string evaluated against
        /// RasChequ, and an empty string means no filter. initialRow is the number of rows skipped
        /// and RowCount the page size, so 20 and 10 yield matches 21 to 30. Returns null on
        /// exception.
        /// </summary>
        public List<fld_ControlClass.ChequAvrage.csChequAvrage> Search_AverageChequ(string query, int initialRow, int RowCount, out int TotalRowCount)
        {
            TotalRowCount = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext MainDataContext = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<fld_ControlClass.ChequAvrage.csChequAvrage> lstChequAvrag = new List<fld_ControlClass.ChequAvrage.csChequAvrage>();

                    // Row numbers count within the returned page, starting at 1 each time.
                    int row = 1;
                    // Base query of non-recycled headers; the filter and paging below are layered
                    // onto it.
                    IEnumerable<AccountingDataContext.RasChequ> _queryResult = MainDataContext.RasChequs.Where(w => w.RasChequ_Recycle == false || w.RasChequ_Recycle == null);
                    List<AccountingDataContext.RasChequ> _pageResult;

                    if (query != "")
                    {
                        // The filter is applied twice, once for the total and once for the page,
                        // so the count and the page come from separate queries.
                        TotalRowCount = _queryResult.AsQueryable().Where(query).Count();

                        _pageResult = _queryResult.AsQueryable().Where(query).Skip(initialRow).Take(RowCount).ToList();
                    }
                    else
                    {
                        TotalRowCount = _queryResult.Count();
                        _pageResult = _queryResult.Skip(initialRow).Take(RowCount).ToList();
                    }

                    // The projection runs over the already materialized page, so row++ increments
                    // in the order of _pageResult.
                    lstChequAvrag = (from f in _pageResult
                                     select new fld_ControlClass.ChequAvrage.csChequAvrage
                                     {
                                         Row = row++,
                                         AvrageID = f.RasChequ_ID,
                                         AvrageNumber = f.RasChequ_Number,
                                         AverageDate = f.RasChequ_DateRas,
                                         AverageDateSet = f.RasChequ_DateSet,
                                         CustomerName = f.RasChequ_Person,
                                     }).ToList();

                    return lstChequAvrag;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return null;
        }

        /// <summary>
        /// Computes the weighted average due date of customer documents relative to dateNow and
        /// returns their total amount through SumPriceRas. Each entry's whole days from
        /// dateNow.Date to DateClandar are multiplied by its amount; the sum is divided by the
        /// total, rounded and added to dateNow. Example with dateNow 1 March: 100 due in 10 days
        /// and 300 due in 30 days give (1000 + 9000) / 400 = 25, so the result is 26 March and
        /// SumPriceRas is 400. An empty list returns default(DateTime) and 0.
        /// </summary>
        public DateTime CalculateRas(List<csCustomerDocumnet> _lstSaveCheck, DateTime dateNow,out decimal SumPriceRas)
        {
            DateTime ResultDate = new DateTime();
            SumPriceRas = new decimal();
            try
            {
                if (_lstSaveCheck.Count > 0)
                {

                    int[] Daycham = new int[_lstSaveCheck.Count];
                    decimal[] Amountray = new decimal[_lstSaveCheck.Count];

                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        // Subtracting from dateNow.Date ignores the time of day, while AddDays
                        // below keeps it, so the returned value carries dateNow's time.
                        TimeSpan ts = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                        // Overdue entries count as 0 days, so they pull the average toward dateNow
                        // rather than before it.
                        if (ts.Days < 0) Daycham[i] = 0; else Daycham[i] = Convert.ToInt32(ts.Days);

                        Amountray[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }

                    decimal shiftAmount = 0;
                    decimal Amount = 0;
                    for (int j = 0; j < _lstSaveCheck.Count; j++)
                    {
                        shiftAmount += Daycham[j] * Amountray[j];
                        Amount += Amountray[j];
                    }

                    decimal resultRes = 0;
                    // When the total or the weighted sum is zero the average stays 0, for example
                    // when every entry is due today or earlier, and the result is dateNow itself.
                    if (Amount != 0 && shiftAmount != 0) resultRes = shiftAmount / ((Amount == 0) ? 1 : Amount);

                    SumPriceRas = Amount;
                    // Convert.ToInt32 rounds to the nearest whole number with halves going to the
                    // even neighbour, so 12.5 days becomes 12 and 13.5 becomes 14.
                    int resultResult = Convert.ToInt32(resultRes);
                    // A negative average can only come from negative amounts, because day counts
                    // are never negative; 100 due today and -50 due in 10 days give -500 / 50 =
                    // -10. The date then stays default(DateTime) and SumPriceRas is reset to 0.
                    if (resultRes >= 0)
                    {
                        ResultDate = dateNow.AddDays(resultResult);
                    }
                    else
                    {
                        SumPriceRas = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return ResultDate;
        }

        /// <summary>
        /// Same weighting as the customer overload, applied to csOwnerDocument entries through
        /// their DateClandar and Amount, with empty input, zero totals, negative averages and
        /// exceptions handled the same way.
        /// </summary>
        public DateTime CalculateRas(List<csOwnerDocument> _lstSaveCheck, DateTime dateNow, out decimal SumPriceRas)
        {
            DateTime ResultDate = new DateTime();
            SumPriceRas = new decimal();
            try
            {
                if (_lstSaveCheck.Count > 0)
                {

                    int[] Daycham = new int[_lstSaveCheck.Count];
                    decimal[] Amountray = new decimal[_lstSaveCheck.Count];

                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        TimeSpan ts = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                        if (ts.Days < 0) Daycham[i] = 0; else Daycham[i] = Convert.ToInt32(ts.Days);

                        Amountray[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }

                    decimal shiftAmount = 0;
                    decimal Amount = 0;
                    for (int j = 0; j < _lstSaveCheck.Count; j++)
                    {
                        shiftAmount += Daycham[j] * Amountray[j];
                        Amount += Amountray[j];
                    }

                    decimal resultRes = 0;
                    if (Amount != 0 && shiftAmount != 0) resultRes = shiftAmount / ((Amount == 0) ? 1 : Amount);

                    SumPriceRas = Amount;
                    int resultResult = Convert.ToInt32(resultRes);
                    if (resultRes >= 0)
                    {
                        ResultDate = dateNow.AddDays(resultResult);
                    }
                    else
                    {
                        SumPriceRas = 0;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return ResultDate;
        }

        /// <summary>
        /// Computes a weighted average date for cheque list entries in two passes of the same
        /// formula. The first pass uses only entries whose ReferID is 20 or 0. The second uses
        /// every entry and, whenever the list is non-empty, supplies both the returned date and
        /// SumPriceRas. Here a zero total is handled only by dividing by 1, so the weighted sum
        /// itself becomes the day count.
        /// </summary>
        public DateTime CalculateRas1(List<csListCheckDocument> _lstSaveCheck, DateTime dateNow, out decimal SumPriceRas)
        {
            DateTime ResultDateAvansBedehkar = new DateTime();
            decimal sumAvansBedehkar = new decimal();
            DateTime ResultDate = new DateTime();
            SumPriceRas = new decimal();
            try
            {
                // Example: entries with ReferID 0, 20 and 6 put only the first two into this pass.
                if (_lstSaveCheck.Where(w => w.ReferID == 20 || w.ReferID == 0).ToList().Count > 0 )
                {
                    List<csListCheckDocument> _lstSaveCheckAvansBedehkar = _lstSaveCheck.Where(w => w.ReferID == 20 || w.ReferID == 0).ToList();
                    int[] DaychamAvansBedehkar = new int[_lstSaveCheckAvansBedehkar.Count];
                    decimal[] AmountrayAvansBedehkar = new decimal[_lstSaveCheckAvansBedehkar.Count];

                    for (int i = 0; i < _lstSaveCheckAvansBedehkar.Count; i++)
                    {
                        TimeSpan ts = _lstSaveCheckAvansBedehkar[i].CalendarDate.Subtract(dateNow.Date);
                        if (ts.Days < 0) DaychamAvansBedehkar[i] = 0; else DaychamAvansBedehkar[i] = Convert.ToInt32(ts.Days);

                        AmountrayAvansBedehkar[i] = Convert.ToDecimal(_lstSaveCheckAvansBedehkar[i].Amount);
                    }

                    decimal shiftAmountAvansBedehkar = 0;
                    decimal AmountAvansBedehkar = 0;
                    for (int j = 0; j < _lstSaveCheckAvansBedehkar.Count; j++)
                    {
                        shiftAmountAvansBedehkar += DaychamAvansBedehkar[j] * AmountrayAvansBedehkar[j];
                        AmountAvansBedehkar += AmountrayAvansBedehkar[j];
                    }

                    // With every qualifying entry due today or earlier the weighted sum is 0,
                    // giving 0 days and dateNow.
                    decimal resultResAvansBedehkar = shiftAmountAvansBedehkar / ((AmountAvansBedehkar == 0) ? 1 : AmountAvansBedehkar);

                    SumPriceRas = AmountAvansBedehkar;
                    int resultResultAvansBedehkar = Convert.ToInt32(resultResAvansBedehkar);
                    if (resultResAvansBedehkar >= 0)
                    {
                        ResultDate = dateNow.AddDays(resultResultAvansBedehkar);
                    }
                    else
                    {
                        SumPriceRas = 0;
                    }
                }

                if (_lstSaveCheck.Count > 0)
                {
                    int[] Daycham = new int[_lstSaveCheck.Count];
                    decimal[] Amountray = new decimal[_lstSaveCheck.Count];


                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        TimeSpan ts = _lstSaveCheck[i].CalendarDate.Subtract(dateNow.Date);
                        if (ts.Days < 0) Daycham[i] = 0; else Daycham[i] = Convert.ToInt32(ts.Days);

                        Amountray[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }

                    decimal shiftAmount = 0;
                    decimal Amount = 0;
                    for (int j = 0; j < _lstSaveCheck.Count; j++)
                    {
                        shiftAmount += Daycham[j] * Amountray[j];
                        Amount += Amountray[j];
                    }

                    // With a zero total the division uses 1, so 100 due in 5 days and -100 due
                    // today give 500 days.
                    decimal resultRes = shiftAmount / ((Amount == 0) ? 1 : Amount);
                    sumAvansBedehkar = Amount;
                    int resultResult = Convert.ToInt32(resultRes);
                    if (resultRes >= 0)
                    {
                        // A negative average leaves the returned date at default(DateTime) and the
                        // reported sum at 0.
                        ResultDateAvansBedehkar = dateNow.AddDays(resultResult);
                    }
                    else
                    {
                        sumAvansBedehkar = 0;
                    }

                    SumPriceRas = sumAvansBedehkar;
                    return ResultDateAvansBedehkar;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            // Reached for an empty list, giving default(DateTime), or after a logged exception,
            // giving whatever date the first pass stored.
            return ResultDate;
        }

        /// <summary>
        /// Computes the weighted average for cheque list entries whose ReferID is neither 6 nor 11
        /// and reports it through Days, unrounded, and SumPriceRas; the same formula then runs over
        /// all entries to produce the returned date. A single qualifying entry is taken as is: its
        /// Amount becomes SumPriceRas, its CalendarDate the date, and Days stays 0. When ReferID 6
        /// or 11 entries are present, Days and the returned date can therefore differ. This
        /// overload has no exception handler, so a null list or a failing conversion reaches the
        /// caller.
        /// </summary>
        public DateTime CalculateRas(List<csListCheckDocument> _lstSaveCheck, DateTime dateNow,out decimal Days, out decimal SumPriceRas)
        {
            DateTime ResultDate = new DateTime();
            Days = new decimal();
            SumPriceRas = new decimal();

            DateTime ResultDateAvansBedehkar = new DateTime();
            decimal sumAvansBedehkar = new decimal();
            // The filtered list is rebuilt for each test; all three filters use the same
            // predicate.
            if (_lstSaveCheck.Where(w => w.ReferID != 6 && w.ReferID != 11).ToList().Count > 0)
            {
                if (_lstSaveCheck.Where(w => w.ReferID != 6 && w.ReferID != 11).ToList().Count == 1)
                {
                    List<csListCheckDocument> _lstSaveCheckAvans = _lstSaveCheck.Where(w => w.ReferID != 6 && w.ReferID != 11).ToList();
                    SumPriceRas = _lstSaveCheckAvans.FirstOrDefault().Amount;
                    ResultDate = _lstSaveCheckAvans.FirstOrDefault().CalendarDate;
                }
                else if (_lstSaveCheck.Where(w => w.ReferID != 6 && w.ReferID != 11).ToList().Count > 1)
                {
                    List<csListCheckDocument> _lstSaveCheckAvans = _lstSaveCheck.Where(w => w.ReferID != 6 && w.ReferID != 11).ToList();
                    DateTime DateTimeAvans = DateTime.Now;
                    int[] DaychamAvans = new int[_lstSaveCheckAvans.Count];
                    decimal[] AmountrayAvans = new decimal[_lstSaveCheckAvans.Count];

                    for (int i = 0; i < _lstSaveCheckAvans.Count; i++)
                    {
                        TimeSpan ts = _lstSaveCheckAvans[i].CalendarDate.Subtract(dateNow.Date);
                        if (ts.Days < 0) DaychamAvans[i] = 0; else DaychamAvans[i] = Convert.ToInt32(ts.Days);

                        AmountrayAvans[i] = Convert.ToDecimal(_lstSaveCheckAvans[i].Amount);
                    }

                    decimal shiftAmountAvans = 0;
                    decimal AmountAvans = 0;
                    for (int j = 0; j < _lstSaveCheckAvans.Count; j++)
                    {
                        shiftAmountAvans += DaychamAvans[j] * AmountrayAvans[j];
                        AmountAvans += AmountrayAvans[j];
                    }

                    // Days keeps the fractional average, for example 25.4, while the date below
                    // uses the rounded 25.
                    decimal resultResAvans = shiftAmountAvans / ((AmountAvans == 0) ? 1 : AmountAvans);

                    Days = resultResAvans;
                    SumPriceRas = AmountAvans;
                    int resultResultAvans = Convert.ToInt32(resultResAvans);
                    // Days can only be negative with mixed-sign amounts; this branch then zeroes
                    // both out values and keeps default(DateTime) for this pass.
                    if (Days >= 0)
                    {
                        ResultDate = dateNow.AddDays(resultResultAvans);
                    }
                    else
                    {
                        SumPriceRas = 0;
                        Days = 0;
                    }
                }
            }

            // Pass over every entry, including ReferID 6 and 11; among the outputs it sets only
            // the returned date, leaving Days and SumPriceRas as the first pass set them.
            if (_lstSaveCheck.Count > 0)
            {
                int[] Daycham = new int[_lstSaveCheck.Count];
                decimal[] Amountray = new decimal[_lstSaveCheck.Count];

                for (int i = 0; i < _lstSaveCheck.Count; i++)
                {
                    TimeSpan ts = _lstSaveCheck[i].CalendarDate.Subtract(dateNow.Date);
                    if (ts.Days < 0) Daycham[i] = 0; else Daycham[i] = Convert.ToInt32(ts.Days);

                    Amountray[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                }

                decimal shiftAmount = 0;
                decimal Amount = 0;
                for (int j = 0; j < _lstSaveCheck.Count; j++)
                {
                    shiftAmount += Daycham[j] * Amountray[j];
                    Amount += Amountray[j];
                }

                decimal resultRes = shiftAmount / ((Amount == 0) ? 1 : Amount);
                sumAvansBedehkar = Amount;    
                int resultResult = Convert.ToInt32(resultRes);
                if (resultRes >= 0)
                {
                    ResultDateAvansBedehkar = dateNow.AddDays(resultResult);
                }
                else
                {
                    sumAvansBedehkar = 0;
                }

                return ResultDateAvansBedehkar;

            }

            // Reached only for an empty list, because any entry makes the block above return; the
            // result is then default(DateTime) with both out values 0.
            return ResultDate;
        }



        /// <summary>
        /// Owner-document version that also reports the unrounded average through Days. With every
        /// entry due today or earlier, or a zero total, Days is 0 and the date is dateNow. A
        /// negative average resets Days and SumPriceRas to 0 and returns default(DateTime).
        /// </summary>
        public DateTime CalculateRas(List<csOwnerDocument> _lstSaveCheck, DateTime dateNow, out decimal Days, out decimal SumPriceRas)
        {
            DateTime ResultDate = new DateTime();
            Days = new decimal();
            SumPriceRas = new decimal();
            try
            {
                if (_lstSaveCheck.Count > 0)
                {

                    int[] Daycham = new int[_lstSaveCheck.Count];
                    decimal[] Amountray = new decimal[_lstSaveCheck.Count];

                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        TimeSpan ts = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                        if (ts.Days < 0) Daycham[i] = 0; else Daycham[i] = Convert.ToInt32(ts.Days);

                        Amountray[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }

                    decimal shiftAmount = 0;
                    decimal Amount = 0;
                    for (int j = 0; j < _lstSaveCheck.Count; j++)
                    {
                        shiftAmount += Daycham[j] * Amountray[j];
                        Amount += Amountray[j];
                    }

                    decimal resultRes = 0;
                    if (Amount != 0 && shiftAmount != 0) resultRes = shiftAmount / ((Amount == 0) ? 1 : Amount);
                    Days = resultRes;
                    SumPriceRas = Amount;
                    int resultResult = Convert.ToInt32(resultRes);
                    if (Days >= 0)
                    {
                        ResultDate = dateNow.AddDays(resultResult);
                    }
                    else
                    {
                        SumPriceRas = 0;
                        Days = 0;
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return ResultDate;
        }

        /// <summary>
        /// Customer-document version with Days. One entry is returned directly, with its
        /// DateClandar as the date and its Amount as the sum, leaving Days at 0 and ignoring
        /// dateNow, so a single overdue entry returns its own past date. Two or more entries go
        /// through the weighted formula, where past dates count as 0 days. An empty list returns
        /// default(DateTime) with zeros.
        /// </summary>
        public DateTime CalculateRas(List<csCustomerDocumnet> _lstSaveCheck, DateTime dateNow, out decimal Days, out decimal SumPriceRas)
        {
            DateTime ResultDate = new DateTime();
            Days = new decimal();
            SumPriceRas = new decimal();
            try
            {
                if (_lstSaveCheck.Count == 1)
                {
                    SumPriceRas = _lstSaveCheck.FirstOrDefault().Amount;
                    ResultDate = _lstSaveCheck.FirstOrDefault().DateClandar;
                }

                if (_lstSaveCheck.Count > 1)
                {

                    int[] Daycham = new int[_lstSaveCheck.Count];
                    decimal[] Amountray = new decimal[_lstSaveCheck.Count];

                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        TimeSpan ts = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                        if (ts.Days < 0) Daycham[i] = 0; else Daycham[i] = Convert.ToInt32(ts.Days);

                        Amountray[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }

                    decimal shiftAmount = 0;
                    decimal Amount = 0;
                    for (int j = 0; j < _lstSaveCheck.Count; j++)
                    {
                        shiftAmount += Daycham[j] * Amountray[j];
                        Amount += Amountray[j];
                    }

                    decimal resultRes = 0;
                    if (Amount != 0 && shiftAmount != 0) resultRes = shiftAmount / ((Amount == 0) ? 1 : Amount);
                    Days = resultRes;
                    SumPriceRas = Amount;
                    int resultResult = Convert.ToInt32(resultRes);
                    if (Days >= 0)
                    {
                        ResultDate = dateNow.AddDays(resultResult);
                    }
                    else
                    {
                        SumPriceRas = 0;
                        Days = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

            return ResultDate;
        }

        /// <summary>
        /// Builds display strings for a ledger's weighted average dates. Debtor rows are weighted
        /// by Ras_Bedehkar and creditor rows by Ras_Bestankar, both measured from the earliest
        /// Ras_Date in _lstRasCheque rather than from each side's own rows. Each side yields a date
        /// and a formatted total, DateBedBes combines the two dates, and RemainAll is the debit
        /// total minus the credit total. Outputs start as empty strings, and an exception leaves
        /// those not yet written empty.
        /// </summary>
        public void CalculateRasReport(List<fld_ControlClass.ChequAvrage.csRasCheque> _lstRasCheque, List<fld_ControlClass.ChequAvrage.csRasCheque>lstRasChequeDebtor, List<fld_ControlClass.ChequAvrage.csRasCheque> lstRasChequeCreditor,out string DateBedehkar,out string PriceBedehkar, out string DateBestankar, out string PriceBestankar, out string DateBedBes,out string RemainAll)
        {
            DateBedehkar = "";
            PriceBedehkar = "";
            DateBestankar = "";
            PriceBestankar = "";
            DateBedBes = "";
            RemainAll = "";
            try
            {
                decimal _PriceBed = 0;
                decimal _PriceBes = 0;
                int Day_count_Bed = 0;
                int Day_count_Bes = 0;
                DateTime FirstDateBedehkar = new DateTime();
                DateTime ResultDateBedehkar = new DateTime();
                DateTime ResultDateBestankar = new DateTime();

                // User option 1513 picks the date each row is measured by: Ras_Date_Effected when
                // true, Ras_Date otherwise. The base date is the earliest Ras_Date in either case.
                bool _EffectiveDate = new fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1513, null);

                if (lstRasChequeDebtor.Count > 0)
                {
                    // Min over the nullable column skips nulls; if every Ras_Date is null, .Value
                    // throws and the catch block logs it.
                    FirstDateBedehkar = _lstRasCheque.Min(w => w.Ras_Date).Value;

                    int[] DaychamBed = new int[lstRasChequeDebtor.Count];
                    decimal[] AmountrayBed = new decimal[lstRasChequeDebtor.Count];

                    for (int i = 0; i < lstRasChequeDebtor.Count; i++)
                    {
                        TimeSpan ts;
                        if (_EffectiveDate)
                        {
                            ts = lstRasChequeDebtor[i].Ras_Date_Effected.Value.Subtract(FirstDateBedehkar.Date);
                        }
                        else
                        {
                            ts = lstRasChequeDebtor[i].Ras_Date.Value.Subtract(FirstDateBedehkar.Date);
                        }

                        // Rows dated before the base date count as 0 days, which can happen with
                        // effective dates because the base comes from Ras_Date.
                        if (ts.Days < 0) DaychamBed[i] = 0; else DaychamBed[i] = Convert.ToInt32(ts.Days);

                        AmountrayBed[i] = Convert.ToDecimal(lstRasChequeDebtor[i].Ras_Bedehkar);

                    }

                    decimal shiftAmount = 0;
                    decimal Amount = 0;
                    for (int j = 0; j < lstRasChequeDebtor.Count; j++)
                    {
                        shiftAmount += DaychamBed[j] * AmountrayBed[j];
                        Amount += AmountrayBed[j];
                    }

                    // Example: base 1 May, with debits of 200 on 1 May and 600 on 11 May, gives (0
                    // + 6000) / 800 = 7.5, which ToInt32 rounds half-to-even to 8, so DateBedehkar
                    // is 9 May.
                    decimal resultRes = shiftAmount / ((Amount == 0) ? 1 : Amount);
                    _PriceBed = Amount;
                    Day_count_Bed = Convert.ToInt32(resultRes);
                    if (resultRes >= 0)
                    {
                        ResultDateBedehkar = FirstDateBedehkar.AddDays(Day_count_Bed);
                    }
                    else
                    {
                        _PriceBed = 0;
                    }

                    DateBedehkar = ResultDateBedehkar.ToShortDateString();
                    // The #,## format turns a total of 0 into an empty string and adds group
                    // separators, and ToShortDateString follows the current culture.
                    PriceBedehkar = _PriceBed.ToString("#,##");
                }
                else
                {
                    DateBedehkar = "";
                    PriceBedehkar = "";
                }

                if (lstRasChequeCreditor.Count > 0)
                {
                    // The creditor side reuses the same earliest date, so both averages share one
                    // base.
                    FirstDateBedehkar = _lstRasCheque.Min(w => w.Ras_Date).Value;

                    int[] DaychamBes = new int[lstRasChequeCreditor.Count];
                    decimal[] AmountrayBes = new decimal[lstRasChequeCreditor.Count];

                    for (int i = 0; i < lstRasChequeCreditor.Count; i++)
                    {
                        TimeSpan ts;
                        if (_EffectiveDate)
                        {
                            ts = lstRasChequeCreditor[i].Ras_Date_Effected.Value.Subtract(FirstDateBedehkar.Date);
                        }
                        else
                        {
                            ts = lstRasChequeCreditor[i].Ras_Date.Value.Subtract(FirstDateBedehkar.Date);
                        }
                        if (ts.Days < 0) DaychamBes[i] = 0; else DaychamBes[i] = Convert.ToInt32(ts.Days);

                        AmountrayBes[i] = Convert.ToDecimal(lstRasChequeCreditor[i].Ras_Bestankar);

                    }

                    decimal shiftAmount = 0;
                    decimal Amount = 0;
                    for (int j = 0; j < lstRasChequeCreditor.Count; j++)
                    {
                        shiftAmount += DaychamBes[j] * AmountrayBes[j];
                        Amount += AmountrayBes[j];
                    }

                    decimal resultRes = shiftAmount / ((Amount == 0) ? 1 : Amount);
                    _PriceBes = Amount;
                    Day_count_Bes = Convert.ToInt32(resultRes);
                    if (resultRes >= 0)
                    {
                        ResultDateBestankar = FirstDateBedehkar.AddDays(Day_count_Bes);
                    }
                    else
                    {
                        _PriceBes = 0;
                    }

                    DateBestankar = ResultDateBestankar.ToShortDateString();
                    PriceBestankar = _PriceBes.ToString("#,##");

                }
                else
                {
                    DateBestankar = "";
                    PriceBestankar = "";
                }

                int FinalDays = 0;
                // A default DateTime has year 1, so this test separates a computed date from a
                // side that was empty or had a negative average.
                if (ResultDateBedehkar.Date.Year > 1300 && ResultDateBestankar.Year > 1300)
                {
                    // FinalDays is the absolute gap between the two averages, added to the base
                    // date; base 1 May, debtor average 21 May and creditor average 6 May give 15
                    // days and DateBedBes 16 May.
                    FinalDays = ResultDateBedehkar.Date > ResultDateBestankar.Date ? Convert.ToInt32((ResultDateBedehkar.Date - ResultDateBestankar.Date).TotalDays) : Convert.ToInt32((ResultDateBestankar.Date - ResultDateBedehkar.Date).TotalDays);
                    DateBedBes = FirstDateBedehkar.AddDays(FinalDays).ToShortDateString();
                }
                else if (ResultDateBedehkar.Date.Year > 1300)
                {
                    DateBedBes = ResultDateBedehkar.ToShortDateString();
                }
                else if (ResultDateBestankar.Date.Year > 1300)
                {
                    DateBedBes = ResultDateBestankar.ToShortDateString();
                }
                else
                {
                    DateBedBes = "";
                }

                // A difference of 0 formats as an empty string, and a larger credit total gives a
                // leading minus sign.
                RemainAll = (_PriceBed - _PriceBes).ToString("#,##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Single-list variant that weights every row by Ras_Price from the earliest Ras_Date and
        /// returns the average date and the formatted total. An empty list leaves both strings
        /// empty; a negative average empties PriceBedehkar and leaves DateBedehkar empty.
        /// </summary>
        public void CalculateRasReport2(List<fld_ControlClass.ChequAvrage.csRasCheque> _lstRasCheque, out string DateBedehkar, out string PriceBedehkar)
        {
            PriceBedehkar = "";
            DateBedehkar = "";
            try
            {
                if (_lstRasCheque.Count > 0)
                {
                    DateTime _FirstDateBedehkar = _lstRasCheque.Min(w => w.Ras_Date).Value;

                    int[] DaychamBed = new int[_lstRasCheque.Count];
                    decimal[] AmountrayBed = new decimal[_lstRasCheque.Count];

                    for (int i = 0; i < _lstRasCheque.Count; i++)
                    {
                        TimeSpan ts;
                        // Option 1513 is read anew for each row, and when true Ras_Date_Effected
                        // is used instead of Ras_Date.
                        if (new fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1513, null))
                        {
                            ts = _lstRasCheque[i].Ras_Date_Effected.Value.Subtract(_FirstDateBedehkar.Date);
                        }
                        else
                        {
                            ts = _lstRasCheque[i].Ras_Date.Value.Subtract(_FirstDateBedehkar.Date);
                        }

                        if (ts.Days < 0) DaychamBed[i] = 0; else DaychamBed[i] = Convert.ToInt32(ts.Days);

                        AmountrayBed[i] = Convert.ToDecimal(_lstRasCheque[i].Ras_Price);

                    }

                    decimal shiftAmount = 0;
                    decimal Amount = 0;
                    for (int j = 0; j < _lstRasCheque.Count; j++)
                    {
                        shiftAmount += DaychamBed[j] * AmountrayBed[j];
                        Amount += AmountrayBed[j];
                    }

                    // Same formula as the report above; a zero total divides by 1, so the weighted
                    // sum becomes the day count.
                    decimal resultRes = shiftAmount / ((Amount == 0) ? 1 : Amount);
                    PriceBedehkar = Amount.ToString("#,##");
                    int resultResult = Convert.ToInt32(resultRes);
                    if (resultRes >= 0)
                    {
                        DateBedehkar = _FirstDateBedehkar.AddDays(resultResult).ToShortDateString();
                    }
                    else
                    {
                        PriceBedehkar = "";
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    
    }
}
