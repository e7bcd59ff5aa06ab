/*
 * Builds a customer's paged ledger card together with a month-by-month breakdown of how much of
 * each month's debt is still open. Ledger rows and the total row count come from two stored
 * procedures called with the same filters. Three more procedures return monthly totals, check
 * returns and sell returns. Each return's creditor amount is taken off the matching month's
 * creditor total. Creditor money is then used to settle monthly net debits from the oldest month
 * forward, and what is left unsettled is stored as each month's RemainAmount.
 */
using SharedDLL;
using SharedDLL.fld_ControlClass.fla_CardIndex;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;


namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Returns the mapped ledger rows. The three monthly lists come back through out parameters
        /// and are sorted by Year, then MonthNum.
        /// </summary>
        public List<csCardex> GetCustomerCardexwithMonthlyRemain(int? _USID, int? _users, int? _CustomerID, long? _CustomerCoding, string _idInSide, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime, int? _referId, int? _StartPage, int? _PageCount, out int RowCountAll, out decimal? CreditorAmount, out decimal? DebtorAmount
            , out List<csCardexRemainCustomer> ListcsCardexRemainCustomer, out List<csCardexRemainCustomer> ListcsCardexcheckReturn, out List<csCardexRemainCustomer> ListcsCardexSellReturn)
        {
            List<csCardex> _csCardexs = new List<csCardex>();
            ListcsCardexRemainCustomer = new List<csCardexRemainCustomer>();
            ListcsCardexcheckReturn = new List<csCardexRemainCustomer>();
            ListcsCardexSellReturn = new List<csCardexRemainCustomer>();
            var _listCardex = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerCardex(_USID, _users, _CustomerCoding, _CustomerID, null, _idInSide, _FromDate, _ToDate, _fromtime, _toTime, _referId, _StartPage, _PageCount).ToList();
            var _RowCount = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerCardexRowCount(_USID, _users, _CustomerCoding, _CustomerID, null, _idInSide, _FromDate, _ToDate, _fromtime, _toTime, _referId, _StartPage, _PageCount).ToList();
            // The total row count is read from Column1 of the first row the count procedure
            // returns, and is 0 when that column is null.
            RowCountAll = _RowCount.FirstOrDefault().Column1 ?? 0;
            // Both out totals are always returned as zero.
            CreditorAmount = 0;
            DebtorAmount = 0;
            // Null amounts and IdCode become 0. An empty description is replaced by a fixed prefix
            // and the IdCode, and an IdCode of 0 formats as an empty string under "#.##".
            _csCardexs = _listCardex.Select(c => new csCardex
            { Bedehkar = c.DebtorAmount ?? 0, Bestankar = c.CreditorAmount ?? 0, Date = c.AccountingDocument_DateDoc, Description = (c.AccountingDocument_Description != "") ? c.AccountingDocument_Description : ("سند شماره " + (c.AccountingDocument_IDCode ?? 0).ToString("#.##")), Remain = c.RemainRunningTotal ?? 0, IdCode = c.AccountingDocument_IDCode ?? 0, Number = c.AccountingDocument_BillNumber, NumberID = c.AccountingDocument_Number ?? 0, RefertTitle = c.AccountingDocument_ReferID.ToString(), row = c.RowNum, AccountingDocID = c.AccountingDocument_ID, Refer = c.AccountingDocument_ReferID }).ToList();
            PersianCalendar pc = new PersianCalendar();
            var _lsitCardexGroupRemain = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerCardexGroupRemainPerMonth(_USID, _users, _CustomerCoding, _CustomerID, _idInSide, _FromDate, _ToDate, _fromtime, _toTime, _referId).ToList();
            foreach (var item in _lsitCardexGroupRemain)
            {
                csCardexRemainCustomer _csCardexRemainCustomer = new csCardexRemainCustomer();
                _csCardexRemainCustomer.CreditorAmount = item.CreditorAmount;
                _csCardexRemainCustomer.DabtorAmount = item.DebtorAmount;
                _csCardexRemainCustomer.Float_MonthName = SetMonthName(item.Month ?? 0);
                _csCardexRemainCustomer.MonthNum = item.Month ?? 0;
                _csCardexRemainCustomer.Year = item.year ?? 0;
                _csCardexRemainCustomer.RemainAmount = item.remain;
                ListcsCardexRemainCustomer.Add(_csCardexRemainCustomer);
                // The list is sorted again after every add, so it is already ordered by year and
                // month when it is settled further down.
                ListcsCardexRemainCustomer = ListcsCardexRemainCustomer.OrderBy(p => p.Year).ThenBy(p => p.MonthNum).ToList();
            }
            var _lsitCardexSellReturn = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerCardexCheckReturnPerMonth(_USID, _users, _CustomerID, _idInSide, _FromDate, _ToDate, _fromtime, _toTime, _referId).ToList();
            foreach (var item in _lsitCardexSellReturn)
            {
                // Year and month are matched after null becomes 0, so a null month in a return row
                // matches only a monthly row whose MonthNum is also 0.
                var _SelectedRemainGroupCardex = ListcsCardexRemainCustomer.Where(w => w.Year == (item.year ?? 0) && w.MonthNum == (item.Month ?? 0)).FirstOrDefault();
                if (_SelectedRemainGroupCardex != null)
                    _SelectedRemainGroupCardex.CreditorAmount = _SelectedRemainGroupCardex.CreditorAmount - item.CreditorAmount;

                csCardexRemainCustomer _csCardexRemainCustomer = new csCardexRemainCustomer();
                _csCardexRemainCustomer.CreditorAmount = item.CreditorAmount;
                _csCardexRemainCustomer.DabtorAmount = item.DebtorAmount;
                _csCardexRemainCustomer.Float_MonthName = SetMonthName(item.Month ?? 0);
                _csCardexRemainCustomer.MonthNum = item.Month ?? 0;
                _csCardexRemainCustomer.Year = item.year ?? 0;
                // RemainAmount holds the return's creditor amount, so the settling loop can read
                // it in place of CreditorAmount.
                _csCardexRemainCustomer.RemainAmount = item.CreditorAmount;
                ListcsCardexcheckReturn.Add(_csCardexRemainCustomer);
                ListcsCardexcheckReturn = ListcsCardexcheckReturn.OrderBy(p => p.Year).ThenBy(p => p.MonthNum).ToList();
            }


            var _lsitCardexCheckReturn = SharedClassStatic.asan_dbAsan7_Shared.sp_CustomerCardexSellReturnPerMonth(_USID, _users, _CustomerID, _idInSide, _FromDate, _ToDate, _fromtime, _toTime, _referId).ToList();
            foreach (var item in _lsitCardexCheckReturn)
            {
                var _SelectedGroupdCardex = ListcsCardexRemainCustomer.Where(w => w.Year == (item.year ?? 0) && w.MonthNum == (item.Month ?? 0)).FirstOrDefault();
                if (_SelectedGroupdCardex != null)
                    _SelectedGroupdCardex.CreditorAmount = _SelectedGroupdCardex.CreditorAmount - item.CreditorAmount;

                csCardexRemainCustomer _csCardexRemainCustomer = new csCardexRemainCustomer();
                _csCardexRemainCustomer.CreditorAmount = item.CreditorAmount;
                _csCardexRemainCustomer.DabtorAmount = item.DebtorAmount;
                _csCardexRemainCustomer.Float_MonthName = SetMonthName(item.Month ?? 0);
                _csCardexRemainCustomer.MonthNum = item.Month ?? 0;
                _csCardexRemainCustomer.Year = item.year ?? 0;
                // In this list RemainAmount also holds the return's creditor amount, and the
                // settling loop reads it as the month's sell-return amount.
                _csCardexRemainCustomer.RemainAmount = item.CreditorAmount;
                ListcsCardexSellReturn.Add(_csCardexRemainCustomer);
                ListcsCardexSellReturn = ListcsCardexSellReturn.OrderBy(p => p.Year).ThenBy(p => p.MonthNum).ToList();
            }
            // The pool of creditor money starts as the sum of all monthly creditor totals, after
            // returns have been taken off.
            decimal _RemainPRemainPre = ListcsCardexRemainCustomer.Sum(p => p.CreditorAmount ?? 0);
            decimal _remainPreChekredit = ListcsCardexcheckReturn.Sum(p => p.CreditorAmount ?? 0);
            // Months are settled from oldest to newest, so older debts use up the pool first.
            foreach (var item in ListcsCardexRemainCustomer)
            {
                var _CredtRetrun = ListcsCardexcheckReturn.Where(w => w.MonthNum == item.MonthNum && w.Year == item.Year).FirstOrDefault();
                var _SellReturn = ListcsCardexSellReturn.Where(w => w.MonthNum == item.MonthNum && w.Year == item.Year).FirstOrDefault();
                decimal _CredtRetrunAmount = 0;
                decimal _SellTurnAmount = 0;
                if (_CredtRetrun != null)
                    _CredtRetrunAmount = _CredtRetrun.CreditorAmount ?? 0;
                if (_SellReturn != null)
                    _SellTurnAmount = _SellReturn.RemainAmount ?? 0;

                decimal _remainPre = 0;
                // Net debit is the month's debtor amount minus its check return and sell return.
                // For example, with a pool of 1000 and a net debit of 500, _remainPre is 500.
                _remainPre = _RemainPRemainPre - ((item.DabtorAmount ?? 0) - (_CredtRetrunAmount + _SellTurnAmount));

                // The pool covers this month in full. With the example above the month's
                // RemainAmount is 0 and the pool drops to 500.
                if (_remainPre > 0)
                {
                    item.RemainAmount = 0;
                    _RemainPRemainPre = _remainPre;
                }
                else
                {
                    if (_RemainPRemainPre > 0)
                    {
                        // The pool covers only part of the month. With a pool of 500 and a net
                        // debit of 800, RemainAmount is 300 and the pool becomes 0.
                        item.RemainAmount = (item.DabtorAmount ?? 0) - (_CredtRetrunAmount + _SellTurnAmount) - _RemainPRemainPre;
                        _RemainPRemainPre = 0;
                    }
                    else
                        item.RemainAmount = (item.DabtorAmount ?? 0) - (_CredtRetrunAmount + _SellTurnAmount);
                }

            }
            // Changes made to the monthly lists reach the caller only through the out parameters,
            // not through this return value.
            return _csCardexs;
        }
    }
}
