/*
 * Maps a set of SQL Server stored procedures onto typed methods of the LINQ to SQL data context,
 * so callers invoke a procedure as an ordinary C# method. Each method carries a FunctionAttribute
 * with the procedure name and a ParameterAttribute per argument giving its SQL type. Its body
 * hands its own MethodInfo and its arguments, in signature order, to
 * DataContext.ExecuteMethodCall, which reads those attributes, builds the command and runs it. The
 * result is cast to the row type or to int. Several list procedures come paired with a RowCount
 * twin that takes the same filters, for page-by-page display.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	public partial class SharedDatabaseDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// FunctionAttribute binds the method to dbo.sp_SeePishProduceList, and each
		/// ParameterAttribute fixes the SQL type sent. A null Nullable argument goes to the
		/// procedure as NULL. Date arguments travel as SQL date, so any time of day on a DateTime
		/// is not carried. The separate Time parameters carry the time window as TimeSpan values.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SeePishProduceList")]
		public ISingleResult<sp_SeePishProduceListResult> sp_SeePishProduceList([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPriority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myRecycle, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myVazeiat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// ExecuteMethodCall binds the trailing arguments to the method's parameters by
			// position. This list must keep exactly the signature's order: swapping, say,
			// myFromDate and myToDate here would send each value under the other's parameter.
			// GetCurrentMethod returns a MethodBase, so it is cast to MethodInfo, the type
			// ExecuteMethodCall accepts.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myPriority, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber, myReferID, myRecycle, myStatus, myVazeiat, myStartRow, myPageSize);
			// ReturnValue holds the procedure's result set as an ISingleResult, which reads rows
			// from the open command as it is enumerated. Callers should enumerate it once, for
			// example with ToList, because a second enumeration is not supported.
			return ((ISingleResult<sp_SeePishProduceListResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the same sixteen arguments as sp_SeePishProduceList, paging values included, so a
		/// caller can pass one filter set to both and get the list page and its row-count result
		/// from matching inputs.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SeePishProduceListRowCount")]
		public ISingleResult<sp_SeePishProduceListRowCountResult> sp_SeePishProduceListRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPriority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myRecycle, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myVazeiat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// The argument order mirrors the list call above parameter for parameter. A parameter
			// added to the procedure must be added to the signature and to this call at the same
			// position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myPriority, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber, myReferID, myRecycle, myStatus, myVazeiat, myStartRow, myPageSize);
			return ((ISingleResult<sp_SeePishProduceListRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike the ListRowCount variant, this one has twelve parameters: myReferID, myVazeiat,
		/// myStartRow and myPageSize are absent, so those values cannot reach
		/// dbo.sp_SeePishProduceRowCount.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SeePishProduceRowCount")]
		public ISingleResult<sp_SeePishProduceRowCountResult> sp_SeePishProduceRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPriority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myRecycle, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myStatus)
		{
			// myRecycle is passed straight after myToNumber here, because myReferID is not in this
			// signature. Copying the argument list from the sixteen-parameter methods would not
			// compile, since ExecuteMethodCall would then receive names that do not exist in this
			// method.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myPriority, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber, myRecycle, myStatus);
			return ((ISingleResult<sp_SeePishProduceRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps dbo.sp_SeeRecivePaymentOperation. Beyond the date, time and number windows it takes
		/// a document type and a request-number range typed Decimal(18,0). That scale is zero, so
		/// the request numbers are whole values, and two nulls leave both ends of the range as
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SeeRecivePaymentOperation")]
		public ISingleResult<sp_SeeRecivePaymentOperationResult> sp_SeeRecivePaymentOperation([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myvisitorId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myRecycle, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myRequestNumberStart, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myRequestNumberEnd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Seventeen values are bound in signature order, with myStartRow and myPageSize last.
			// The name myvisitorId is written in lower camel case in both the signature and this
			// call, and the two must match.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myvisitorId, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber, myReferID, myRecycle, myDocumentTypeID, myRequestNumberStart, myRequestNumberEnd, myStartRow, myPageSize);
			return ((ISingleResult<sp_SeeRecivePaymentOperationResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Paired with sp_SeeRecivePaymentOperation: it takes the same first fifteen filters but no
		/// paging pair. A pager can take the row count from here and the current page from the list
		/// method with the same filters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SeeRecivePaymentOperationRowCount")]
		public ISingleResult<sp_SeeRecivePaymentOperationRowCountResult> sp_SeeRecivePaymentOperationRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myvisitorId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myRecycle, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myRequestNumberStart, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myRequestNumberEnd)
		{
			// Fifteen arguments, ending at myRequestNumberEnd. They must line up with the first
			// fifteen of the list method for the count and the page to describe the same rows.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myvisitorId, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber, myReferID, myRecycle, myDocumentTypeID, myRequestNumberStart, myRequestNumberEnd);
			return ((ISingleResult<sp_SeeRecivePaymentOperationRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps dbo.sp_SerialProductSelect. The serial is sent as NVarChar(MAX), so its length is
		/// not capped by the declared type. The three numbers are Decimal(18,0), sent as whole
		/// values or NULL when the Nullable has no value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SerialProductSelect")]
		public ISingleResult<sp_SerialProductSelectResult> sp_SerialProductSelect([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mySerial, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myFactorNum, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myProduceNum, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myHavaleNum, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Eight values are bound by position, ending with the paging pair. Nothing is checked
			// on the client: null, zero or negative paging values reach the procedure as given.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myProductID, mySerial, myFactorNum, myProduceNum, myHavaleNum, myStartRow, myPageSize);
			return ((ISingleResult<sp_SerialProductSelectResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Row-count twin of sp_SerialProductSelect with the same six filters and no paging pair,
		/// so it sees the full filtered set and not one page.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SerialProductSelectRowCount")]
		public ISingleResult<sp_SerialProductSelectRowCountResult> sp_SerialProductSelectRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mySerial, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myFactorNum, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myProduceNum, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myHavaleNum)
		{
			// The six filters go in the same order as the first six of sp_SerialProductSelect.
			// Keeping the two lists aligned lets one set of caller variables feed both calls.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myProductID, mySerial, myFactorNum, myProduceNum, myHavaleNum);
			return ((ISingleResult<sp_SerialProductSelectRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps dbo.sp_SerialStatus. myTypeSerial is an Int passed between the product id and the
		/// serial text.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SerialStatus")]
		public ISingleResult<sp_SerialStatusResult> sp_SerialStatus([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myTypeSerial, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mySerial, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Six values in signature order, with paging last.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myProductID, myTypeSerial, mySerial, myStartRow, myPageSize);
			return ((ISingleResult<sp_SerialStatusResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike the other RowCount methods in this class, this signature also includes myStartRow
		/// and myPageSize, and the call below passes them on. Callers must therefore supply paging
		/// values here as well.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SerialStatusRowCount")]
		public ISingleResult<sp_SerialStatusRowCountResult> sp_SerialStatusRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myTypeSerial, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mySerial, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myProductID, myTypeSerial, mySerial, myStartRow, myPageSize);
			return ((ISingleResult<sp_SerialStatusRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps dbo.sp_SetMaxOrderPoint. The group and parent product codes are VarChar(18), not
		/// Unicode. The store ids travel as a single VarChar(MAX) string, whose expected format the
		/// procedure defines. Like every method here, it runs the procedure as soon as it is
		/// called.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SetMaxOrderPoint")]
		public ISingleResult<sp_SetMaxOrderPointResult> sp_SetMaxOrderPoint([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(18)")] string myGroupProduct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string mystoreIDs, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(18)")] string myparenProductCode)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myGroupProduct, mystoreIDs, myparenProductCode);
			return ((ISingleResult<sp_SetMaxOrderPointResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same three parameters and types as sp_SetMaxOrderPoint, but bound to
		/// dbo.sp_SetOrderPoint with its own result row type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SetOrderPoint")]
		public ISingleResult<sp_SetOrderPointResult> sp_SetOrderPoint([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(18)")] string myGroupProduct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(MAX)")] string mystoreIDs, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(18)")] string myparenProductCode)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myGroupProduct, mystoreIDs, myparenProductCode);
			return ((ISingleResult<sp_SetOrderPointResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps dbo.sp_SetPriceList. mysss is NVarChar(200) and myquery is NVarChar(MAX). The
		/// string values are passed to the procedure as typed parameters; the client builds no SQL
		/// text from them.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SetPriceList")]
		public ISingleResult<sp_SetPriceListResult> sp_SetPriceList([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(18)")] string myGroupProduct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(200)")] string mysss, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string myquery, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(18)")] string myparenProductCode)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myGroupProduct, mysss, myquery, myparenProductCode);
			return ((ISingleResult<sp_SetPriceListResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Has the same four parameters as sp_SetPriceList but returns int instead of a row
		/// sequence, so any rows the procedure selects are not exposed to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SetPriceListCreatelist")]
		public int sp_SetPriceListCreatelist([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(18)")] string myGroupProduct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(200)")] string mysss, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string myquery, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(18)")] string myparenProductCode)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myGroupProduct, mysss, myquery, myparenProductCode);
			// For a method declared to return int, ReturnValue carries the procedure's integer
			// return status. The cast unboxes it; a procedure that ends without an explicit RETURN
			// gives back 0.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps dbo.sp_ShowPermanentDocument. myDescription is NVarChar(30) and myNumber is
		/// Decimal(18,0). Date and time windows travel as separate Date and Time parameters, with
		/// paging last.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ShowPermanentDocument")]
		public ISingleResult<sp_ShowPermanentDocumentResult> sp_ShowPermanentDocument([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myOrderType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(30)")] string myDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myOrderType, myDescription, myFromDate, myToDate, myNumber, myFromtime, myToTime, myStartRow, myPageSize);
			return ((ISingleResult<sp_ShowPermanentDocumentResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Row-count twin of sp_ShowPermanentDocument: the same first eight filters in the same
		/// order, without myStartRow and myPageSize.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ShowPermanentDocumentRowCount")]
		public ISingleResult<sp_ShowPermanentDocumentRowCountResult> sp_ShowPermanentDocumentRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myOrderType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(30)")] string myDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myOrderType, myDescription, myFromDate, myToDate, myNumber, myFromtime, myToTime);
			return ((ISingleResult<sp_ShowPermanentDocumentRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps dbo.sp_SingleProductAvgFee with only a cut-off date and a product id. The date is
		/// typed Date, so a DateTime's time of day is not sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_SingleProductAvgFee")]
		public ISingleResult<sp_SingleProductAvgFeeResult> sp_SingleProductAvgFee([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myToDate, myProductID);
			return ((ISingleResult<sp_SingleProductAvgFeeResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps dbo.sp_StatusBankUser with a date range and no user filter, unlike the three
		/// per-user variants that follow.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_StatusBankUser")]
		public ISingleResult<sp_StatusBankUserResult> sp_StatusBankUser([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myFromDate, myToDate);
			return ((ISingleResult<sp_StatusBankUserResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// First of three methods with identical parameters (user id plus a date range) that differ
		/// only in procedure name and result row type: Cash, Cheque and Deposit.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_StatusBankUserCash")]
		public ISingleResult<sp_StatusBankUserCashResult> sp_StatusBankUserCash([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUserID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUserID, myFromDate, myToDate);
			return ((ISingleResult<sp_StatusBankUserCashResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same parameters as sp_StatusBankUserCash, bound to dbo.sp_StatusBankUserCheque and
		/// returning its own row type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_StatusBankUserCheque")]
		public ISingleResult<sp_StatusBankUserChequeResult> sp_StatusBankUserCheque([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUserID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUserID, myFromDate, myToDate);
			return ((ISingleResult<sp_StatusBankUserChequeResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same parameters again, bound to dbo.sp_StatusBankUserDeposit. Because each result type
		/// is distinct, rows from the three calls cannot be mixed in one typed list without
		/// mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_StatusBankUserDeposit")]
		public ISingleResult<sp_StatusBankUserDepositResult> sp_StatusBankUserDeposit([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUserID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUserID, myFromDate, myToDate);
			return ((ISingleResult<sp_StatusBankUserDepositResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps dbo.sp_StorageProduceProductCardex with product, storage, date, time and reference
		/// filters. myListOfAttributeID is one NVarChar(100) string, so a list packed into it must
		/// fit that declared size. Paging comes last.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_StorageProduceProductCardex")]
		public ISingleResult<sp_StorageProduceProductCardexResult> sp_StorageProduceProductCardex([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStorageId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myListOfAttributeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Twelve values are bound in signature order. Unlike the list methods above, this one
			// has no RowCount partner in this class.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myProductId, myStorageId, myFromDate, myToDate, myFromtime, myToTime, myReferID, myListOfAttributeID, myStartRow, myPageSize);
			return ((ISingleResult<sp_StorageProduceProductCardexResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
