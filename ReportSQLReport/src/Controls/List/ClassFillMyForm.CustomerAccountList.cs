using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_ListClass;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// One page of the customers' account balances for the date range, from
        /// sp_CustomerAccountList, numbered from 1 on each page. _bed/_bes pass the debtor and
        /// creditor choice to the procedure; _FloatCode limits the list to one cost center.
        /// RowCountAll is the total the matching row-count procedure gives for the same filters.
        /// </summary>
        public List<ClassCustomerAccount> GetCusromerAccountList(int? _USID, long? _customerCodeFrom, long? _customerCodeto,
            DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime,
            int? _bed, int? _bes, int? _referId, int? _StartPage, int? _PageCount, out int? RowCountAll, int? _FloatCode = null)
        {
            var db = SharedClassStatic.gartevel_dbGartevel7_Shared;
            int? usid = _USID ?? SharedClassStatic.USID;
            var result = db.sp_CustomerAccountList(usid, _customerCodeFrom, _customerCodeto, _FromDate, _ToDate, _fromtime, _toTime,
                _referId, _StartPage, _PageCount, _bed, _bes, _FloatCode).ToList();
            var rowcount = db.sp_CustomerAccountListRowCount(usid, _customerCodeFrom, _customerCodeto, _FromDate, _ToDate, _fromtime, _toTime,
                _referId, _StartPage, _PageCount, _bed, _bes).FirstOrDefault();
            RowCountAll = rowcount == null ? 0 : rowcount.Column1;
            return ToCustomerAccounts(result);
        }

        /// <summary>
        /// The same page as GetCusromerAccountList, holding only the customers kept in a currency
        /// (with a currency unit). RowCountAll is then the number of such rows on this page.
        /// </summary>
        public List<ClassCustomerAccount> GetCusromerAccountListArzi(int? _USID, long? _customerCodeFrom, long? _customerCodeto,
            DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime, TimeSpan? _toTime,
            int? _bed, int? _bes, int? _referId, int? _StartPage, int? _PageCount, out int? RowCountAll, int? _FloatCode = null)
        {
            var db = SharedClassStatic.gartevel_dbGartevel7_Shared;
            int? usid = _USID ?? SharedClassStatic.USID;
            var result = db.sp_CustomerAccountList(usid, _customerCodeFrom, _customerCodeto, _FromDate, _ToDate, _fromtime, _toTime,
                _referId, _StartPage, _PageCount, _bed, _bes, _FloatCode).Where(p => p.Customer_CurrencyUnit_ID != null).ToList();
            RowCountAll = result.Count;
            return ToCustomerAccounts(result);
        }

        private List<ClassCustomerAccount> ToCustomerAccounts(List<sp_CustomerAccountListResult> result)
        {
            int cnt = 1;
            return result.Select(p => new ClassCustomerAccount
            {
                Row = cnt++,
                Customer_ID = p.Customer_ID,
                CustomerCode = p.Customer_CustomerCode,
                Coding = p.Customer_Coding,
                Name = p.Customer_Name + " " + p.Customer_family,
                Customer_NickName = p.Customer_Nickname,
                Remained = p.CRemainAmount,
                CustomerLast = p.LastOperation,
                Captain = p.parentName,
                CustomerGroup = p.CustomerGroupName,
                CustomerType = p.CustomerTypeName,
                Tell = p.Customer_Tell,
                Mobile = p.Customer_Mobile,
                Fax = p.Customer_Fax,
                Address = p.Customer_Address,
                PostalCode = p.Customer_Postal_Code,
                PostalRegion = p.PostalRegionName,
                AccountGroupName = p.AccountGroupName,
                AccountType = p.AccountTypeName,
                AccountStatus = p.AccountStatusName,
                CurrencyName = p.CurrencyUnitName,
                CityCode = p.citycode,
                CityTitle = p.cityname,
                VisitorID = p.Customer_Visitor_Id,
                VisitorNameFamily = p.visitorName + " " + p.visitorFamily,
                CodeEghtesadi = p.Customer_EconomicCode,
                NationalNumber = p.Customer_NationalNumber,
                RegisterNumber = p.Customer_RegisterNumber
            }).ToList();
        }
    }
}
