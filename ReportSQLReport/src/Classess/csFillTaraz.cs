/*
 * Builds trial-balance rows (ClassTaraz) from stored procedures on the shared database context in
 * SharedClassStatic, numbering the rows in order and copying each code's debit and credit turnover
 * and remaining balances. The methods differ in the procedure they call and in what they do to its
 * result: filtering by code length and prefix, adding an inventory-value row from
 * ProductAveragePrice, or adding a current-year profit or loss row that offsets the other
 * balances. No state is kept in the class between calls.
 */
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_TarazClass;
using SharedDLL.fld_ControlClass.Product;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
    public class csFillTaraz
    {
        /// <summary>
        /// Trial balance for a date and document-number range, optionally limited to one code level
        /// and to the codes under FilterRow. Without the last two arguments every level and every
        /// code is kept.
        /// </summary>
        public List<ClassTaraz> GetTrailTarazAVG(int? _USID, int? _lenCode, DateTime? _FromDate, DateTime? _ToDate, decimal? _FromNumber,
            decimal? _ToNumber, bool JustThisLevel = false, ClassTaraz FilterRow = null)
        {
            List<ClassTaraz> _l = new List<ClassTaraz>();
            var x = SharedClassStatic.asan_dbAsan7_Shared.sp_CalculateTraileTaraz(_USID, _lenCode, _FromDate, _ToDate, _FromNumber, _ToNumber).ToList();

            if (JustThisLevel)
            {
                // Keeps only codes whose digit count equals _lenCode, so with JustThisLevel set to
                // true and _lenCode null no row matches and the result is empty.
                x = x.Where(p => p.Coding_Coding.ToString().Length == _lenCode).ToList();
            }

            // The lambda captures this counter and increments it as ToList enumerates the filtered
            // rows, so Row runs 1..n over the kept rows only.
            var row = 0;
            // The prefix test is on the decimal text of the code, so a FilterRow.Coding of 11
            // keeps 11 and 1101 but not 21. RemainDebtor and RemainCreditor must be non-null here
            // because .Value is read, and "#,##" formats a zero balance as an empty string.
            _l = x.Where(ch => FilterRow == null ? true : ch.Coding_Coding.ToString().StartsWith(FilterRow.Coding.ToString())).Select(ch => new ClassTaraz
            {
                Row = ++row,
                KolTitle = ch.Coding_Title,
                BedehkarCycle = ch.DebtorAmount,
                Bestankarcycle = ch.CreditorAmount,
                BedehkarRemain = ch.RemainDebtor,
                BestankarRmain = ch.RemainCreditor,
                BedehkarRemainString = ch.RemainDebtor.Value.ToString("#,##"),
                BestankarRmainString = ch.RemainCreditor.Value.ToString("#,##"),
                Coding = ch.Coding_Coding.Value
            }).ToList();
            return _l;
        }

        public List<ClassTaraz> GetTarazFIFO(int? _USID, int? _lenCode, DateTime? _ToDate, decimal? _LastDocNumber)
        {
            List<ClassTaraz> _l = new List<ClassTaraz>();
            // Balances run up to _ToDate and _LastDocNumber with no lower bound, unlike the trial
            // version's from–to range.
            var x = SharedClassStatic.asan_dbAsan7_Shared.sp_CalculateTaraz(_USID, _lenCode, _ToDate, _LastDocNumber).ToList();
            int row = 0;
            _l = x.Select(ch => new ClassTaraz
            {
                Row = ++row,
                KolTitle = ch.Coding_Title,
                BedehkarCycle = ch.DebtorAmount,
                Bestankarcycle = ch.CreditorAmount,
                BedehkarRemain = ch.RemainDebtor,
                BestankarRmain = ch.RemainCreditor,
                BedehkarRemainString = ch.RemainDebtor.Value.ToString("#,##"),
                BestankarRmainString = ch.RemainCreditor.Value.ToString("#,##"),
                Coding = ch.Coding_Coding.Value

            }).ToList();
            var xxx = new ClassFillMyForm().FillFactors(DateTime.Now);
            return _l;
        }
        public List<ClassTaraz> GetTarazAVG(int? _USID, int? _lenCode, DateTime? _ToDate, decimal? _LastDocNumber)
        {
            List<ClassTaraz> _l = new List<ClassTaraz>();
            // Same query as the FIFO method, but the string columns below treat null balances as
            // zero instead of reading .Value.
            var x = SharedClassStatic.asan_dbAsan7_Shared.sp_CalculateTaraz(_USID, _lenCode, _ToDate, _LastDocNumber).ToList();
            int row = 0;
            _l = x.Select(ch => new ClassTaraz
            {
                Row = ++row,
                KolTitle = ch.Coding_Title,
                BedehkarCycle = ch.DebtorAmount,
                Bestankarcycle = ch.CreditorAmount,
                BedehkarRemain = ch.RemainDebtor,
                BedehkarRemainString = (ch.RemainDebtor ?? 0).ToString("#,##"),
                BestankarRmain = ch.RemainCreditor,
                BestankarRmainString = (ch.RemainCreditor ?? 0).ToString("#,##"),
                Coding = ch.Coding_Coding.Value

            }).ToList();
            // Item6 of the tuple is used as the inventory value up to _ToDate for the current
            // SharedClassStatic.USID. The _USID argument is not passed on.
            var AccountInfo = new ProductAveragePrice().AvgCalcProductBahaeTamamShodeh(SharedClassStatic.USID, 0, null, _ToDate, null);
            var amount = AccountInfo.Item6;
            // A positive value goes to the debit column, and a negative value goes to the credit
            // column as its absolute value in parentheses. For example, -5000 gives a credit of
            // 5000 shown as "(5,000)". The row takes code 0.
            _l.Add(new ClassTaraz { Coding = 0, KolTitle = "ارزش موجودی کالا", title = "ارزش موجودی کالا", BedehkarRemain = (amount > 0 ? amount : 0), BedehkarRemainString = ((amount > 0 ? amount : 0)).ToString("#,##"), BestankarRmain = (amount < 0 ? amount * -1 : 0), BestankarRmainString = "(" + ((amount < 0 ? amount * -1 : 0)).ToString("#,##") + ")" });
            return _l;
        }
        public List<ClassTaraz> GetTarazKOL(int? _USID, int? _lenCode, DateTime? _ToDate,
            int _TypeFiFo_OR_AVG, decimal? _LastDocNumber, int? documentType)

        {
            // Moves the date to 23:59:59 of the same day, so documents dated later on that day are
            // still counted.
            if (_ToDate!=null)
                _ToDate = new DateTime(_ToDate.Value.Year, _ToDate.Value.Month, _ToDate.Value.Day, 23, 59, 59);

            List<ClassTaraz> _l = new List<ClassTaraz>();
            var x = SharedClassStatic.asan_dbAsan7_Shared.sp_CalculateTarazKol(_USID, _lenCode, _ToDate, _LastDocNumber, documentType).ToList();
            int row = 0;
            _l = x.Select(ch => new ClassTaraz
            {
                Row = ++row,
                KolTitle = ch.Coding_Title,
                BedehkarCycle = ch.DebtorAmount,
                Bestankarcycle = ch.CreditorAmount,
                BedehkarRemain = ch.RemainDebtor,
                BestankarRmain = ch.RemainCreditor,
                Coding = ch.Coding_Coding.Value

            }).ToList();

            // Either valuation type appends the same inventory row with code 100, valued as of
            // _ToDate or, when none is given, the current time.
            if (_TypeFiFo_OR_AVG == 2)//avg
            {
                var amount = new ProductAveragePrice().AvgProductTotalAmount(_ToDate != null ? _ToDate : DateTime.Now,documentType); //total amount till selected date
                _l.Add(new ClassTaraz { Coding = 100, KolTitle = " موجودی کالا", title = " موجودی کالا", BedehkarRemain = (amount > 0 ? amount : 0), BestankarRmain = (amount < 0 ? amount * -1 : 0) });
            }
            else//fifo
            {
                var amount = new ProductAveragePrice().AvgProductTotalAmount(_ToDate != null ? _ToDate : DateTime.Now,documentType); //total amount till selected date
                _l.Add(new ClassTaraz { Coding = 100, KolTitle = " موجودی کالا", title = " موجودی کالا", BedehkarRemain = (amount > 0 ? amount : 0), BestankarRmain = (amount < 0 ? amount * -1 : 0) });
            }

            // Codes starting with 1 or 2 are netted as debit minus credit, and all other codes as
            // credit minus debit. Code 100 of the inventory row starts with 1, so it counts on the
            // debit side.
            var sum_bede = _l.Where(w => w.Coding.ToString().StartsWith("1") || w.Coding.ToString().StartsWith("2")).Sum(w => (w.BedehkarRemain ?? 0) - (w.BestankarRmain ?? 0));
            var sum_best = _l.Where(w => !w.Coding.ToString().StartsWith("1") && !w.Coding.ToString().StartsWith("2")).Sum(w => (w.BestankarRmain ?? 0) - (w.BedehkarRemain ?? 0));
            // For example, a debit-side net of 1,000 and a credit-side net of 700 give sumAll 300,
            // which is recorded as a credit profit of 300.
            var sumAll = sum_bede - sum_best;
            // When the two sides already match, no profit or loss row is added.
            if (sumAll != 0)
            {
                _l.Add(new ClassTaraz
                {
                    Coding = _l.Max(w => w.Coding) + 1,
                    KolTitle = "سود (زیان) سال جاری",
                    title = "سود (زیان) سال جاری",
                    BestankarRmain = (sumAll > 0 ? sumAll : 0),
                    BedehkarRemain = (sumAll < 0 ? sumAll * -1 : 0)
                });
            }
            return _l;
        }
    }
}
