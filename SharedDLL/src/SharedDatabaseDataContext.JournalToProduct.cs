/*
 * Exposes SQL Server stored procedures as typed methods on the shared LINQ to SQL data context, so
 * callers run each procedure with an ordinary method call. Each method works the same way. Its
 * FunctionAttribute names the procedure and its ParameterAttributes give the SQL type, and
 * sometimes the SQL name, of each argument. The body passes the method's own MethodInfo and the
 * arguments to ExecuteMethodCall, which builds and runs the command from that metadata on the
 * context's connection. Twenty-four methods return an ISingleResult of a row type named after the
 * procedure, one returns the procedure's integer return value, and two also copy an output
 * TotalCount back into a ref argument. Three procedures come as a paged list with a RowCount
 * partner that takes the same filters without the paging arguments.
 */
namespace SharedDLL
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System;
    using System.Data;
    using System.Linq.Expressions;
    using System.Reflection;
    

    public partial class SharedDatabaseDataContext : System.Data.Linq.DataContext
    {
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_JournalCheckRowCount")]
        public ISingleResult<sp_JournalCheckRowCountResult> sp_JournalCheckRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCheckOwner, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCheckRecivePerson, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCheckReciveBank, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string myCheckSerial, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
        {
            // GetCurrentMethod hands ExecuteMethodCall this method's own MethodInfo, which is
            // where it reads the mapping attributes. Arguments are matched to parameters by
            // position, so this list must stay in signature order; swapping myFromDate and
            // myToDate here would send each value under the other's name. Null Nullable arguments
            // go to the procedure as SQL NULL.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCheckOwner, myCheckRecivePerson, myCheckReciveBank, myFromDate, myToDate, myCheckSerial, myFromtime, myToTime, myReferID, myDocumentTypeID, myStartRow, myPageSize);
            // The declared ISingleResult type tells LINQ to SQL to turn the procedure's result set
            // into sp_JournalCheckRowCountResult rows. These rows stream from a data reader and
            // can be enumerated only once, so a caller that needs two passes must first copy them,
            // for example with ToList.
            return ((ISingleResult<sp_JournalCheckRowCountResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Takes only two integer arguments, myUSID and myChequeID, both Nullable; passing null for
        /// either sends NULL to the procedure.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_JournalChequeOperation")]
        public ISingleResult<sp_JournalChequeOperationResult> sp_JournalChequeOperation([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myChequeID)
        {
            // The order myUSID, myChequeID must match the signature, because ExecuteMethodCall
            // pairs values with parameters by position.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myChequeID);
            // The rows arrive as sp_JournalChequeOperationResult objects and are read on
            // enumeration, which can happen only once.
            return ((ISingleResult<sp_JournalChequeOperationResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// This is the paged half of a pair with sp_JournalDocumentShowRowCount, which takes the
        /// same filters except myStartRow and myPageSize. The Date-typed myFromDate and myToDate
        /// carry only the calendar day; time-of-day bounds travel separately in the Time-typed
        /// myFromtime and myToTime. myNumber is declared Decimal(18,0), a scale of zero.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_JournalDocumentShow")]
        public ISingleResult<sp_JournalDocumentShowResult> sp_JournalDocumentShow([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myOrderType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCoding)
        {
            // The ten values follow the signature order exactly, with myCoding last, matching its
            // place as the final BigInt parameter.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myOrderType, myFromDate, myToDate, myNumber, myFromtime, myToTime, myStartRow, myPageSize, myCoding);
            // Each call runs the procedure again; paging through the results means calling again
            // with a new myStartRow and the same filters.
            return ((ISingleResult<sp_JournalDocumentShowResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// The same filter list as sp_JournalDocumentShow without the two paging arguments. Passing
        /// identical filter values to both keeps the count and the pages describing the same
        /// selection.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_JournalDocumentShowRowCount")]
        public ISingleResult<sp_JournalDocumentShowRowCountResult> sp_JournalDocumentShowRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myOrderType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCoding)
        {
            // myCoding comes right after myToTime here because the paging arguments are absent.
            // The positions differ from the paged method, so copying its argument list would
            // misalign them.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myOrderType, myFromDate, myToDate, myNumber, myFromtime, myToTime, myCoding);
            // The count arrives as rows of sp_JournalDocumentShowRowCountResult, not as a plain
            // int, so the caller reads it from the first row.
            return ((ISingleResult<sp_JournalDocumentShowRowCountResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// myDocumentNumber uses Decimal(18,0), so only whole numbers fit the declared type.
        /// myTajmieHeaderLength is an Int sent alongside it; its meaning lies in the procedure.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_KolAccountingDocumentDetailSummery")]
        public ISingleResult<sp_KolAccountingDocumentDetailSummeryResult> sp_KolAccountingDocumentDetailSummery([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myDocumentNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myTajmieHeaderLength)
        {
            // The three arguments keep signature order, myUSID first, for positional matching.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myDocumentNumber, myTajmieHeaderLength);
            // The cast relies on the declared return type; if the procedure's columns stop
            // matching the result class's mapping, the failure shows up when the rows are read.
            return ((ISingleResult<sp_KolAccountingDocumentDetailSummeryResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// This is the one method returning int rather than rows. With an int return type, LINQ to
        /// SQL treats the procedure's RETURN value as the result, so any SELECT output the
        /// procedure produces is not handed back. myStorageID is a string mapped to VarChar(25),
        /// not an Int like the storage IDs elsewhere.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ListProductStorage")]
        public int sp_ListProductStorage([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(25)")] string myStorageID)
        {
            // myProductID and myStorageID are passed in signature order; a null string is sent as
            // SQL NULL.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myProductID, myStorageID);
            // ReturnValue holds the procedure's integer return code, unboxed here to int.
            return ((int)(result.ReturnValue));
        }
        
        /// <summary>
        /// Filters by myParentCode (BigInt), myGroupID and myCustomerID under myUSID; any of them
        /// may be null and is then sent as NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_LoadFeeBuy")]
        public ISingleResult<sp_LoadFeeBuyResult> sp_LoadFeeBuy([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myParentCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myGroupID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID)
        {
            // The order myUSID, myParentCode, myGroupID, myCustomerID must stay aligned with the
            // signature.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myParentCode, myGroupID, myCustomerID);
            // The results are sp_LoadFeeBuyResult rows, readable once per call.
            return ((ISingleResult<sp_LoadFeeBuyResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_MinMaxOrderPointWithStorage")]
        public ISingleResult<sp_MinMaxOrderPointWithStorageResult> sp_MinMaxOrderPointWithStorage([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStorageID)
        {
            // Three positional arguments in signature order.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myProductId, myStorageID);
            // The rows are of type sp_MinMaxOrderPointWithStorageResult.
            return ((ISingleResult<sp_MinMaxOrderPointWithStorageResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Unlike most methods here, this one takes no myUSID. Its first argument is a full
        /// DateTime, so the time of day is sent too. myMinOrMaxOrder is a Bit, so true, false or
        /// null selects the mode the procedure applies.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_MinMaxOrderProduct")]
        public ISingleResult<sp_MinMaxOrderProductResult> sp_MinMaxOrderProduct([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> mydatetime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myMinOrMaxOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myParentCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myGroupId)
        {
            // mydatetime leads the argument list to match the signature order.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), mydatetime, myMinOrMaxOrder, myParentCode, myGroupId);
            // Results are read lazily from the reader as sp_MinMaxOrderProductResult rows.
            return ((ISingleResult<sp_MinMaxOrderProductResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Separate Date and Time parameters bound the range. The date pair drops any time-of-day
        /// portion of the DateTime values, so the time window must come through myFromtime and
        /// myToTime.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SearchRemainInstallment")]
        public ISingleResult<sp_SearchRemainInstallmentResult> sp_SearchRemainInstallment([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime)
        {
            // Six values in signature order; myCustomers is an Int despite its plural name.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomers, myFromDate, myToDate, myFromtime, myToTime);
            // The rows are of type sp_SearchRemainInstallmentResult.
            return ((ISingleResult<sp_SearchRemainInstallmentResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// The only input is myCustomerID; a null sends NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_MonitorCustomer")]
        public ISingleResult<sp_MonitorCustomerResult> sp_MonitorCustomer([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID)
        {
            // With a single argument, the order cannot go wrong, but the MethodInfo is still
            // needed for the procedure name.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myCustomerID);
            // Rows of sp_MonitorCustomerResult are enumerable once.
            return ((ISingleResult<sp_MonitorCustomerResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Takes a Date range without time parameters, so only whole days bound the selection.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_MultiLineProduce")]
        public ISingleResult<sp_MultiLineProduceResult> sp_MultiLineProduce([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate)
        {
            // Four arguments in signature order.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myFromDate, myToDate);
            // The results are sp_MultiLineProduceResult rows.
            return ((ISingleResult<sp_MultiLineProduceResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_MultiProduceList")]
        public ISingleResult<sp_MultiProduceListResult> sp_MultiProduceList([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USID", DbType="Int")] System.Nullable<int> uSID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Users", DbType="Int")] System.Nullable<int> users)
        {
            // Positional order still matters: uSID then users.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSID, users);
            // Rows of sp_MultiProduceListResult.
            return ((ISingleResult<sp_MultiProduceListResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Maps a procedure with no parameters.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_NumeratorPrintDoNotUse")]
        public ISingleResult<sp_NumeratorPrintDoNotUseResult> sp_NumeratorPrintDoNotUse()
        {
            // With no procedure arguments, ExecuteMethodCall gets only the context and the
            // MethodInfo.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
            // The cast yields sp_NumeratorPrintDoNotUseResult rows.
            return ((ISingleResult<sp_NumeratorPrintDoNotUseResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Two Int inputs, myUSID and myJournalID.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PermenantJournalDocument")]
        public ISingleResult<sp_PermenantJournalDocumentResult> sp_PermenantJournalDocument([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myJournalID)
        {
            // The arguments are passed in signature order.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myJournalID);
            // Whatever the procedure changes on the server, its returned rows come back as
            // sp_PermenantJournalDocumentResult.
            return ((ISingleResult<sp_PermenantJournalDocumentResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Takes only myUSID.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PrintAllStorage")]
        public ISingleResult<sp_PrintAllStorageResult> sp_PrintAllStorage([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID)
        {
            // A single argument follows the MethodInfo.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID);
            // Rows of sp_PrintAllStorageResult.
            return ((ISingleResult<sp_PrintAllStorageResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// This is the paged half of a pair with sp_PrintNumeratorRowCount, which shares the first
        /// seven filters. myNumerator is a BigInt; myDateCreate and myDatePrint are Date only.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PrintNumerator")]
        public ISingleResult<sp_PrintNumeratorResult> sp_PrintNumerator([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUserCreate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUserPrint, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myDateCreate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myDatePrint, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myNumerator, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
        {
            // The nine values follow signature order, with myStartRow and myPageSize last.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUserCreate, myUserPrint, myProductID, myDateCreate, myDatePrint, myNumerator, myStartRow, myPageSize);
            // The rows are of type sp_PrintNumeratorResult and form one page per call.
            return ((ISingleResult<sp_PrintNumeratorResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Takes the same seven filters as sp_PrintNumerator without the paging arguments.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_PrintNumeratorRowCount")]
        public ISingleResult<sp_PrintNumeratorRowCountResult> sp_PrintNumeratorRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUserCreate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUserPrint, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myDateCreate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myDatePrint, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myNumerator)
        {
            // The argument order mirrors the paged method's first seven.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUserCreate, myUserPrint, myProductID, myDateCreate, myDatePrint, myNumerator);
            // The count arrives as sp_PrintNumeratorRowCountResult rows to read.
            return ((ISingleResult<sp_PrintNumeratorRowCountResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// totalCount is a ref parameter, so its current value is sent to the procedure and the
        /// procedure's output value is copied back. It is the eighth parameter, zero-based position
        /// 7, with the explicit SQL name TotalCount.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProduceAndConsumeProductTajmiee")]
        public ISingleResult<sp_ProduceAndConsumeProductTajmieeResult> sp_ProduceAndConsumeProductTajmiee([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStoreID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TotalCount", DbType="Int")] ref System.Nullable<int> totalCount)
        {
            // totalCount must stay last in this list, because GetParameterValue below reads it by
            // position.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myFromDate, myToDate, myStoreID, myProductID, myReferID, totalCount);
            // Index 7 counts from zero over the argument list: myUSID is 0, myUsers 1, myFromDate
            // 2, myToDate 3, myStoreID 4, myProductID 5, myReferID 6 and totalCount 7. Adding or
            // reordering a parameter requires changing this index.
            totalCount = ((System.Nullable<int>)(result.GetParameterValue(7)));
            // The rows come back as sp_ProduceAndConsumeProductTajmieeResult, separately from the
            // count stored in totalCount.
            return ((ISingleResult<sp_ProduceAndConsumeProductTajmieeResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// mydatetime is a DateTime, so the time of day is sent along with the date.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProduceCanProduce")]
        public ISingleResult<sp_ProduceCanProduceResult> sp_ProduceCanProduce([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> mydatetime)
        {
            // myUSID and mydatetime are passed in signature order.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, mydatetime);
            // Rows of sp_ProduceCanProduceResult.
            return ((ISingleResult<sp_ProduceCanProduceResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProduceDocumentList")]
        public ISingleResult<sp_ProduceDocumentListResult> sp_ProduceDocumentList([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USID", DbType="Int")] System.Nullable<int> uSID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Users", DbType="Int")] System.Nullable<int> users, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Title", DbType="NVarChar(100)")] string title, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="Date")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="Date")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="Int")] System.Nullable<int> userID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromNumber", DbType="Decimal(18,0)")] System.Nullable<decimal> fromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToNumber", DbType="Decimal(18,0)")] System.Nullable<decimal> toNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IDCode", DbType="Decimal(18,0)")] System.Nullable<decimal> iDCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartRow", DbType="Int")] System.Nullable<int> startRow, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PageSize", DbType="Int")] System.Nullable<int> pageSize, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TotalCount", DbType="Int")] ref System.Nullable<int> totalCount)
        {
            // totalCount is the twelfth value. Keep it last so that the index read below stays
            // right.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSID, users, title, fromDate, toDate, userID, fromNumber, toNumber, iDCode, startRow, pageSize, totalCount);
            // Index 11 is zero-based: uSID 0, users 1, title 2, fromDate 3, toDate 4, userID 5,
            // fromNumber 6, toNumber 7, iDCode 8, startRow 9, pageSize 10, totalCount 11.
            totalCount = ((System.Nullable<int>)(result.GetParameterValue(11)));
            // The page of sp_ProduceDocumentListResult rows is returned, while the count goes back
            // through totalCount.
            return ((ISingleResult<sp_ProduceDocumentListResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// This is the paged half of a pair with sp_ProduceRoznameRowCount. Here myFromNumber and
        /// myToNumber are Int, unlike the Decimal number bounds in sp_ProduceDocumentList.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProduceRozname")]
        public ISingleResult<sp_ProduceRoznameResult> sp_ProduceRozname([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
        {
            // The twelve values follow signature order, with paging last.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myProductID, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber, myStartRow, myPageSize);
            // Rows of sp_ProduceRoznameResult, one page per call.
            return ((ISingleResult<sp_ProduceRoznameResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Takes the ten filters of sp_ProduceRozname without myStartRow and myPageSize.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProduceRoznameRowCount")]
        public ISingleResult<sp_ProduceRoznameRowCountResult> sp_ProduceRoznameRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber)
        {
            // The argument order matches the paged method's first ten.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myProductID, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber);
            // Read the count from the returned sp_ProduceRoznameRowCountResult rows.
            return ((ISingleResult<sp_ProduceRoznameRowCountResult>)(result.ReturnValue));
        }
        
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProductBenefitAvgFee")]
        public ISingleResult<sp_ProductBenefitAvgFeeResult> sp_ProductBenefitAvgFee([global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="Date")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="Date")] System.Nullable<System.DateTime> toDate)
        {
            // Two arguments in signature order.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), fromDate, toDate);
            // Rows of sp_ProductBenefitAvgFeeResult.
            return ((ISingleResult<sp_ProductBenefitAvgFeeResult>)(result.ReturnValue));
        }
        
        /// <summary>
        /// This is the widest filter set here at fourteen arguments. The two Bit flags may be null,
        /// and myListOfAttributeID is a single NVarChar(100) string rather than a collection, so
        /// any list inside it must be encoded in that string.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProductCardexRowCount")]
        public ISingleResult<sp_ProductCardexRowCountResult> sp_ProductCardexRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStorageId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUnitId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myShowSubGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myDoNotShowRelocationProduct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myListOfAttributeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID)
        {
            // All fourteen values are passed in signature order, ending with myCustomerID.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myProductId, myStorageId, myUnitId, myShowSubGroup, myDoNotShowRelocationProduct, myFromDate, myToDate, myFromtime, myToTime, myReferID, myListOfAttributeID, myCustomerID);
            // The count comes back as sp_ProductCardexRowCountResult rows that can be enumerated
            // once.
            return ((ISingleResult<sp_ProductCardexRowCountResult>)(result.ReturnValue));
        }
    }
}
