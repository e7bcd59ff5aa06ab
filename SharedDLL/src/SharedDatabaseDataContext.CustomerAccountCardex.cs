/*
 * Exposes a set of SQL Server stored procedures as typed methods on the LINQ to SQL data context.
 * Each method carries a Function mapping that names the procedure and Parameter mappings that give
 * each argument's SQL type and, where set, its SQL name. The body passes its own MethodInfo and
 * its arguments, in declaration order, to ExecuteMethodCall, which reads those attributes, runs
 * the procedure and returns an IExecuteResult whose ReturnValue is cast to an ISingleResult of the
 * matching row class. The methods share nothing but the data context they run on, and none needs
 * to be called before another. sp_CustomerCheckStatus is the only one that also hands a value back
 * through a ref argument.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SharedDLL
{
    public partial class SharedDatabaseDataContext : System.Data.Linq.DataContext
    {
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerAccountLastTop")]
        public ISingleResult<sp_CustomerAccountLastTopResult> sp_CustomerAccountLastTop([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "USID", DbType = "Int")] System.Nullable<int> uSID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Users", DbType = "Int")] System.Nullable<int> users, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Customer_ID", DbType = "Int")] System.Nullable<int> customer_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "FromDate", DbType = "Date")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ToDate", DbType = "Date")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Fromtime", DbType = "Time")] System.Nullable<System.TimeSpan> fromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ToTime", DbType = "Time")] System.Nullable<System.TimeSpan> toTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TopCount", DbType = "Int")] System.Nullable<int> topCount)
        {
            // GetCurrentMethod returns this very method, so ExecuteMethodCall can read the
            // Function and Parameter attributes declared on it. The values are matched to those
            // attributes by position. Moving an argument in this list without moving its parameter
            // would send it under another parameter's name and SQL type.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSID, users, customer_ID, fromDate, toDate, fromtime, toTime, topCount);
            // The rows come back as an ISingleResult, which can be enumerated only once. A caller
            // that needs them twice should copy them first, for example with ToList.
            return ((ISingleResult<sp_CustomerAccountLastTopResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerAccountList")]
        public ISingleResult<sp_CustomerAccountListResult> sp_CustomerAccountList([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCodeFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCodeTo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myPageSize, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myBed, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myBes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "MyFloatCode", DbType = "Int")] System.Nullable<int> myFloatCode)
        {
            // The thirteen values go in the declared order. A null value reaches the procedure as
            // SQL NULL; how each filter, and myStartRow and myPageSize, treat NULL or out-of-range
            // numbers is decided inside the procedure, not here.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerCodeFrom, myCustomerCodeTo, myFromDate, myToDate, myFromtime, myToTime, myReferID, myStartRow, myPageSize, myBed, myBes, myFloatCode);
            // Each row is materialised as sp_CustomerAccountListResult. The cast depends on the
            // Function mapping above, which pairs this method with that row class.
            return ((ISingleResult<sp_CustomerAccountListResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Its twelve parameters match the first twelve of sp_CustomerAccountList in name, SQL type
        /// and order, including myStartRow and myPageSize, but there is no float-code parameter. A
        /// filter added to one of the two procedures is not seen by the other unless its signature
        /// changes too.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerAccountListRowCount")]
        public ISingleResult<sp_CustomerAccountListRowCountResult> sp_CustomerAccountListRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCodeFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCodeTo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myPageSize, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myBed, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myBes)
        {
            // The same twelve values are forwarded unchanged. Because nothing is converted here, a
            // long customer code is passed as is into the BigInt parameters.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerCodeFrom, myCustomerCodeTo, myFromDate, myToDate, myFromtime, myToTime, myReferID, myStartRow, myPageSize, myBed, myBes);
            // The result rows are typed as sp_CustomerAccountListRowCountResult and, as with every
            // method here, are read once.
            return ((ISingleResult<sp_CustomerAccountListRowCountResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerAccountListWithSearchItem")]
        public ISingleResult<sp_CustomerAccountListWithSearchItemResult> sp_CustomerAccountListWithSearchItem([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCodeFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCodeTo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myCustomerGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myCustomerType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerParent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerAccountingGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(30)")] string myName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(20)")] string myTell, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(20)")] string myMobile, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(20)")] string myFax, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myPostalRegion, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(10)")] string myPostalCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(30)")] string myDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(30)")] string myAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myStartCredit_ByDocument, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myEndCredit_ByDocumen, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myStartCredit_NonDocument, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myEndCredit_NonDocument, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myAccountGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myAccountType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myAccountStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myCurrencyUnit_Currency, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myPageSize, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myBed, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myBes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myCityID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myVisitorID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myFloatCod)
        {
            // Order matters in this long list: myFromDate is the 24th value and must stay 24th to
            // meet the 24th parameter's Date mapping. A swap with a neighbour of the same CLR
            // type, such as myBed and myBes, would still compile and run, but would send each
            // value under the other's name.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerCodeFrom, myCustomerCodeTo, myCustomerGroup, myCustomerType, myCustomerParent, myCustomerAccountingGroup, myName, myTell, myMobile, myFax, myPostalRegion, myPostalCode, myDescription, myAddress, myStartCredit_ByDocument, myEndCredit_ByDocumen, myStartCredit_NonDocument, myEndCredit_NonDocument, myAccountGroup, myAccountType, myAccountStatus, myCurrencyUnit_Currency, myFromDate, myToDate, myFromtime, myToTime, myReferID, myStartRow, myPageSize, myBed, myBes, myCityID, myVisitorID, myFloatCod);
            // The rows are typed as sp_CustomerAccountListWithSearchItemResult. Like every
            // ISingleResult here, the sequence is enumerated once.
            return ((ISingleResult<sp_CustomerAccountListWithSearchItemResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerAccountListWithSearchItemRowCount")]
        public ISingleResult<sp_CustomerAccountListWithSearchItemRowCountResult> sp_CustomerAccountListWithSearchItemRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCodeFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCodeTo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myCustomerGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myCustomerType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerParent, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerAccountingGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(30)")] string myName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(20)")] string myTell, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(20)")] string myMobile, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(20)")] string myFax, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myPostalRegion, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(10)")] string myPostalCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(30)")] string myDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(30)")] string myAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myStartCredit_ByDocument, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myEndCredit_ByDocumen, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myStartCredit_NonDocument, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myEndCredit_NonDocument, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myAccountGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myAccountType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myAccountStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myCurrencyUnit_Currency, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myPageSize, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myBed, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myBes, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myCityID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Decimal(18,0)")] System.Nullable<decimal> myVisitorID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myFloatCode)
        {
            // The 35 values are forwarded in declared order. Adding a parameter means adding its
            // value at the same position in this list, or every later value shifts onto the wrong
            // SQL parameter.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerCodeFrom, myCustomerCodeTo, myCustomerGroup, myCustomerType, myCustomerParent, myCustomerAccountingGroup, myName, myTell, myMobile, myFax, myPostalRegion, myPostalCode, myDescription, myAddress, myStartCredit_ByDocument, myEndCredit_ByDocumen, myStartCredit_NonDocument, myEndCredit_NonDocument, myAccountGroup, myAccountType, myAccountStatus, myCurrencyUnit_Currency, myFromDate, myToDate, myFromtime, myToTime, myReferID, myStartRow, myPageSize, myBed, myBes, myCityID, myVisitorID, myFloatCode);
            // The result rows are typed as sp_CustomerAccountListWithSearchItemRowCountResult.
            return ((ISingleResult<sp_CustomerAccountListWithSearchItemRowCountResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Takes only myUSID and a Date range, with no Time or paging arguments. Callers can
        /// therefore narrow this procedure only by whole days; a time of day on either date is not
        /// sent.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerBenefitAvgFee")]
        public ISingleResult<sp_CustomerBenefitAvgFeeResult> sp_CustomerBenefitAvgFee([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate)
        {
            // The three values go in declared order; a null date reaches the procedure as SQL
            // NULL.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myFromDate, myToDate);
            // The rows are typed as sp_CustomerBenefitAvgFeeResult.
            return ((ISingleResult<sp_CustomerBenefitAvgFeeResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerCardex")]
        public ISingleResult<sp_CustomerCardexResult> sp_CustomerCardex([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> mycustomer_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myParentCustomer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(100)")] string myIdInSide, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myPageSize)
        {
            // Thirteen values in declared order. myIdInSide is a string and is the only
            // reference-type argument, so it is the only one that can be null without being a
            // Nullable.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerCoding, mycustomer_ID, myParentCustomer, myIdInSide, myFromDate, myToDate, myFromtime, myToTime, myReferID, myStartRow, myPageSize);
            // The rows are typed as sp_CustomerCardexResult and can be read once only.
            return ((ISingleResult<sp_CustomerCardexResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerCardexCheckReturnPerMonth")]
        public ISingleResult<sp_CustomerCardexCheckReturnPerMonthResult> sp_CustomerCardexCheckReturnPerMonth([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> mycustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(100)")] string myIdInSide, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myReferID)
        {
            // The values go in declared order: myUsers is second and mycustomerID third, and both
            // are Int. Swapping them would compile and run but would send the wrong values.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, mycustomerID, myIdInSide, myFromDate, myToDate, myFromtime, myToTime, myReferID);
            // The rows are typed as sp_CustomerCardexCheckReturnPerMonthResult.
            return ((ISingleResult<sp_CustomerCardexCheckReturnPerMonthResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// The parameter order differs from sp_CustomerCardex: myCustomerID comes before
        /// myCustomerCoding, there is no myUsers or myIdInSide, and myFloatID sits between
        /// myReferID and the paging pair.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerCardexDetailRowCount")]
        public ISingleResult<sp_CustomerCardexDetailRowCountResult> sp_CustomerCardexDetailRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myFloatID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myPageSize)
        {
            // Tracing the order, the second value is the Int myCustomerID and the third is the
            // BigInt myCustomerCoding. myFloatID is ninth, and myStartRow and myPageSize are tenth
            // and eleventh.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myCustomerCoding, myFromDate, myToDate, myFromtime, myToTime, myReferID, myFloatID, myStartRow, myPageSize);
            // The rows are typed as sp_CustomerCardexDetailRowCountResult.
            return ((ISingleResult<sp_CustomerCardexDetailRowCountResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerCardexGroupRemainPerMonth")]
        public ISingleResult<sp_CustomerCardexGroupRemainPerMonthResult> sp_CustomerCardexGroupRemainPerMonth([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(100)")] string myIdInSide, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myReferID)
        {
            // The values go in declared order, so myCustomerCoding, a long, is the third value and
            // myCustomerID, an int, the fourth.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerCoding, myCustomerID, myIdInSide, myFromDate, myToDate, myFromtime, myToTime, myReferID);
            // The rows are typed as sp_CustomerCardexGroupRemainPerMonthResult.
            return ((ISingleResult<sp_CustomerCardexGroupRemainPerMonthResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerCardexRowCount")]
        public ISingleResult<sp_CustomerCardexRowCountResult> sp_CustomerCardexRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Mycustomer_ID", DbType = "Int")] System.Nullable<int> mycustomer_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myParentCustomer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(100)")] string myIdInSide, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myPageSize)
        {
            // The values are forwarded in the same order as in sp_CustomerCardex, so both methods
            // can be called with one argument list.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerCoding, mycustomer_ID, myParentCustomer, myIdInSide, myFromDate, myToDate, myFromtime, myToTime, myReferID, myStartRow, myPageSize);
            // The rows are typed as sp_CustomerCardexRowCountResult.
            return ((ISingleResult<sp_CustomerCardexRowCountResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Its nine parameters are identical in name, SQL type and order to those of
        /// sp_CustomerCardexCheckReturnPerMonth. The two methods can therefore be fed the same
        /// values and differ only in the procedure and row class they map to.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerCardexSellReturnPerMonth")]
        public ISingleResult<sp_CustomerCardexSellReturnPerMonthResult> sp_CustomerCardexSellReturnPerMonth([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> mycustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "NVarChar(100)")] string myIdInSide, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myReferID)
        {
            // Values in declared order, with mycustomerID third and sent as @mycustomerID.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, mycustomerID, myIdInSide, myFromDate, myToDate, myFromtime, myToTime, myReferID);
            // The rows are typed as sp_CustomerCardexSellReturnPerMonthResult.
            return ((ISingleResult<sp_CustomerCardexSellReturnPerMonthResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerCheckStatus")]
        public ISingleResult<sp_CustomerCheckStatusResult> sp_CustomerCheckStatus([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "CustomerID", DbType = "Int")] System.Nullable<int> customerID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ChequeTotalAmount", DbType = "Money")] ref System.Nullable<decimal> chequeTotalAmount)
        {
            // The current value of chequeTotalAmount is passed as the input side of the
            // input/output parameter; null is sent as SQL NULL.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), customerID, chequeTotalAmount);
            // GetParameterValue reads by position in this method's parameter list, where index 0
            // is customerID and index 1 is chequeTotalAmount. Inserting a parameter ahead of it
            // means changing this index; otherwise the wrong value is read, and unboxing a
            // non-decimal into decimal? throws InvalidCastException. A NULL output comes back as
            // null, which the cast accepts.
            chequeTotalAmount = ((System.Nullable<decimal>)(result.GetParameterValue(1)));
            // The result rows are returned alongside the ref output and are typed as
            // sp_CustomerCheckStatusResult.
            return ((ISingleResult<sp_CustomerCheckStatusResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// The customer can be identified by the Int myCustomer_ID or the BigInt myCustomerCoding;
        /// how the procedure combines them is decided there. There are no date, time or paging
        /// arguments, so this method passes no time window.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CustomerRemainAmountAll")]
        public ISingleResult<sp_CustomerRemainAmountAllResult> sp_CustomerRemainAmountAll([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myCustomer_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "BigInt")] System.Nullable<long> myCustomerCoding)
        {
            // The two values go in declared order. Swapping them would not compile, since one is
            // int? and the other long?.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myCustomer_ID, myCustomerCoding);
            // The rows are typed as sp_CustomerRemainAmountAllResult and, like every result here,
            // can be enumerated once.
            return ((ISingleResult<sp_CustomerRemainAmountAllResult>)(result.ReturnValue));
        }
    }
}
