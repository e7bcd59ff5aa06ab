/*
 * Exposes a set of SQL Server stored procedures as typed methods on the partial
 * SharedDatabaseDataContext, each mapped through LINQ to SQL attributes. Every method takes the
 * same path: its FunctionAttribute names the procedure, its ParameterAttributes give each
 * argument's SQL name and type, and ExecuteMethodCall reads those attributes from the method found
 * by reflection and runs the call through the context. The rows come back as an ISingleResult of a
 * result type specific to each procedure. Several procedures come in pairs, a list call and a
 * row-count call that declare the same filters, so one set of filter values can be passed to both.
 */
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
		/// Maps to dbo.sp_CalculateCostSummeryKol. The explicit names ToDate and StartWithCode are
		/// what LINQ to SQL sends as SQL parameter names, so they must match the procedure's
		/// declared parameters; the C# names do not matter. startWithCode is typed NVarChar(18).
		/// toDate is DateTime, so its time of day is passed on, unlike the Date-typed parameters
		/// further down.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CalculateCostSummeryKol")]
		public ISingleResult<sp_CalculateCostSummeryKolResult> sp_CalculateCostSummeryKol([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartWithCode", DbType="NVarChar(18)")] string startWithCode)
		{
			// MethodInfo.GetCurrentMethod returns this very method, and its FunctionAttribute and
			// ParameterAttributes tell ExecuteMethodCall which procedure to run and how to bind
			// each argument. Moving this call into a shared helper would hand over the helper's
			// metadata instead, and the mapping would be lost. The arguments must follow the
			// method's parameter order, because they are bound by position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), toDate, startWithCode);
			// ReturnValue holds a result sequence whose element type comes from the declared
			// return type, so this cast matches it. The sequence reads rows from the open reader
			// and can be enumerated only once, so a caller that needs the rows twice must copy
			// them first, for example with ToList.
			return ((ISingleResult<sp_CalculateCostSummeryKolResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// No Name is given on myToDate, so LINQ to SQL uses the C# parameter name as the SQL
		/// parameter name, and renaming the C# parameter changes what is sent to
		/// dbo.sp_CalculateSumKhadamati. The Date type carries no time of day, so any time part on
		/// the argument is not kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CalculateSumKhadamati")]
		public ISingleResult<sp_CalculateSumKhadamatiResult> sp_CalculateSumKhadamati([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate)
		{
			// A null myToDate is sent as a database null. Nothing in this wrapper checks or
			// defaults it, so the procedure alone decides what a missing date means.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myToDate);
			return ((ISingleResult<sp_CalculateSumKhadamatiResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Four nullable inputs, each bound under its C# name: myUSID and myLevelCodeLen as Int,
		/// myToDate as Date, and myToDocumentNumber as Decimal(18,0), which is declared with a
		/// scale of zero.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CalculateTaraz")]
		public ISingleResult<sp_CalculateTarazResult> sp_CalculateTaraz([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myLevelCodeLen, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myToDocumentNumber)
		{
			// The argument order must stay myUSID, myLevelCodeLen, myToDate, myToDocumentNumber,
			// the same as the signature, because ExecuteMethodCall pairs each value with the
			// parameter at the same position of the reflected method.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myLevelCodeLen, myToDate, myToDocumentNumber);
			// The cast yields sp_CalculateTarazResult rows, which can be read once.
			return ((ISingleResult<sp_CalculateTarazResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the same four inputs as sp_CalculateTaraz plus myDocumentType, and maps to
		/// dbo.sp_CalculateTarazKol. The two procedures return different result types, so rows from
		/// one cannot be read as the other even though their inputs overlap.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CalculateTarazKol")]
		public ISingleResult<sp_CalculateTarazKolResult> sp_CalculateTarazKol([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myLevelCodeLen, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myToDocumentNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentType)
		{
			// Five values are passed in signature order. Adding a parameter to the procedure means
			// adding it both to the signature, with a matching ParameterAttribute, and to this
			// argument list at the same position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myLevelCodeLen, myToDate, myToDocumentNumber, myDocumentType);
			return ((ISingleResult<sp_CalculateTarazKolResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike sp_CalculateTaraz, this mapping gives explicit SQL names and a from/to pair for
		/// both dates and document numbers. The C# names can change freely here, because the Name
		/// values are what reach the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CalculateTraileTaraz")]
		public ISingleResult<sp_CalculateTraileTarazResult> sp_CalculateTraileTaraz([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USID", DbType="Int")] System.Nullable<int> uSID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LevelCodeLen", DbType="Int")] System.Nullable<int> levelCodeLen, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="Date")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="Date")] System.Nullable<System.DateTime> toDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDocumentNumber", DbType="Decimal(18,0)")] System.Nullable<decimal> fromDocumentNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDocumentNumber", DbType="Decimal(18,0)")] System.Nullable<decimal> toDocumentNumber)
		{
			// Six values in signature order. Any of them may be null and is then sent as a
			// database null, and the procedure alone decides what a null bound means.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSID, levelCodeLen, fromDate, toDate, fromDocumentNumber, toDocumentNumber);
			// The cast yields sp_CalculateTraileTarazResult rows in the order the procedure
			// returns them, and they can be read once.
			return ((ISingleResult<sp_CalculateTraileTarazResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes sixteen parameters. The last two, myStartRow and myPageSize, are the only ones not
		/// also declared by sp_CardexProductRemoveRowCount; the other fourteen match it in name,
		/// type and order. myFromtime and myToTime are Time values carried as TimeSpan, separate
		/// from the Date-only myFromDate and myToDate. myListOfAttributeID is a string typed
		/// NVarChar(100).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CardexProductRemove")]
		public ISingleResult<sp_CardexProductRemoveResult> sp_CardexProductRemove([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStorageId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUnitId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myShowSubGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myDoNotShowRelocationProduct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myListOfAttributeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// All sixteen values are passed in signature order. Swapping two arguments of the same
			// type, such as myStartRow and myPageSize, would still compile and run but would hand
			// the procedure the wrong values.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myProductId, myStorageId, myUnitId, myShowSubGroup, myDoNotShowRelocationProduct, myFromDate, myToDate, myFromtime, myToTime, myReferID, myListOfAttributeID, myCustomerID, myStartRow, myPageSize);
			return ((ISingleResult<sp_CardexProductRemoveResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the first fourteen parameters of sp_CardexProductRemove, with the same names and
		/// types and without the two paging values, so a caller can pass one set of filter values
		/// to both calls. Its row type, sp_CardexProductRemoveRowCountResult, is separate from the
		/// list call's row type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CardexProductRemoveRowCount")]
		public ISingleResult<sp_CardexProductRemoveRowCountResult> sp_CardexProductRemoveRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStorageId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUnitId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myShowSubGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myDoNotShowRelocationProduct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myListOfAttributeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID)
		{
			// Fourteen values in signature order. This list must be kept in step with the list
			// call whenever a filter is added to both procedures.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myProductId, myStorageId, myUnitId, myShowSubGroup, myDoNotShowRelocationProduct, myFromDate, myToDate, myFromtime, myToTime, myReferID, myListOfAttributeID, myCustomerID);
			return ((ISingleResult<sp_CardexProductRemoveRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Uses the explicit SQL names USID, CashId, FromDate and ToDate. cashId is a BigInt
		/// carried as long, while uSID is an Int, so a cash id above int.MaxValue is still passed
		/// intact.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CashRemainList")]
		public ISingleResult<sp_CashRemainListResult> sp_CashRemainList([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USID", DbType="Int")] System.Nullable<int> uSID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CashId", DbType="BigInt")] System.Nullable<long> cashId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDate", DbType="Date")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="Date")] System.Nullable<System.DateTime> toDate)
		{
			// Four values in signature order, each nullable and sent as a database null when
			// empty.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSID, cashId, fromDate, toDate);
			return ((ISingleResult<sp_CashRemainListResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// myFromDate and myToDate are DateTime here, not Date, so any time of day on them is
		/// passed on. All seven parameters are bound under their C# names.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ChartFactorSaleBuy")]
		public ISingleResult<sp_ChartFactorSaleBuyResult> sp_ChartFactorSaleBuy([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Seven values in signature order. myStartRow and myPageSize are both Int, so
			// transposing them would go unnoticed by the compiler.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myFromDate, myToDate, myReferID, myStartRow, myPageSize);
			return ((ISingleResult<sp_ChartFactorSaleBuyResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes exactly the same seven parameters as sp_ChartFactorSaleBuy, including myStartRow
		/// and myPageSize, and maps to dbo.sp_ChartFactorSaleBuyRowCont. Only the procedure name
		/// and the result type differ.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ChartFactorSaleBuyRowCont")]
		public ISingleResult<sp_ChartFactorSaleBuyRowContResult> sp_ChartFactorSaleBuyRowCont([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Seven values in the same order as the list call, so the same argument values can be
			// reused for both.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myFromDate, myToDate, myReferID, myStartRow, myPageSize);
			return ((ISingleResult<sp_ChartFactorSaleBuyRowContResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// myParentCode is a BigInt while myGroupID is an Int. Both are bound under their C# names
		/// because no Name is set.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CheckFeeBuy")]
		public ISingleResult<sp_CheckFeeBuyResult> sp_CheckFeeBuy([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myParentCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myGroupID)
		{
			// Three values in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myParentCode, myGroupID);
			return ((ISingleResult<sp_CheckFeeBuyResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// mystartNmber and myendNmber are bound under these exact spellings, since no Name
		/// overrides them. Renaming them in C# alone would change the SQL parameter names and break
		/// the match with dbo.sp_CheckGroupOwner. mySerialId is NVarChar(MAX), so the mapping does
		/// not cap its length.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CheckGroupOwner")]
		public ISingleResult<sp_CheckGroupOwnerResult> sp_CheckGroupOwner([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> mystartNmber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myendNmber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mySerialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCheckRefer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myBankID)
		{
			// Five values in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), mystartNmber, myendNmber, mySerialId, myCheckRefer, myBankID);
			return ((ISingleResult<sp_CheckGroupOwnerResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes twenty-five explicitly named parameters: identifiers, string filters, Money amount
		/// bounds, five from/to pairs of Date-only values, and StartRow and PageSize last.
		/// sp_CheckListRowCount declares the same list, in the same order and with the same names
		/// and types.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CheckList")]
		public ISingleResult<sp_CheckListResult> sp_CheckList([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USID", DbType="Int")] System.Nullable<int> uSID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Users", DbType="Int")] System.Nullable<int> users, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialId", DbType="NVarChar(MAX)")] string serialId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RowId", DbType="NVarChar(MAX)")] string rowId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CheckownerId", DbType="Int")] System.Nullable<int> checkownerId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CheckReciveId", DbType="Int")] System.Nullable<int> checkReciveId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CheckBankId", DbType="Int")] System.Nullable<int> checkBankId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromNumber", DbType="Int")] System.Nullable<int> fromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToNumber", DbType="Int")] System.Nullable<int> toNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromAmount", DbType="Money")] System.Nullable<decimal> fromAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToAmount", DbType="Money")] System.Nullable<decimal> toAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReferID", DbType="NVarChar(100)")] string referID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReferIDInSearch", DbType="NVarChar(100)")] string referIDInSearch, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromCalendarDate", DbType="Date")] System.Nullable<System.DateTime> fromCalendarDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToCalendarDate", DbType="Date")] System.Nullable<System.DateTime> toCalendarDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromRecoveryDate", DbType="Date")] System.Nullable<System.DateTime> fromRecoveryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToRecoveryDate", DbType="Date")] System.Nullable<System.DateTime> toRecoveryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromTransferDate", DbType="Date")] System.Nullable<System.DateTime> fromTransferDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToTransferDate", DbType="Date")] System.Nullable<System.DateTime> toTransferDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDeliveryDate", DbType="Date")] System.Nullable<System.DateTime> fromDeliveryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDeliveryDate", DbType="Date")] System.Nullable<System.DateTime> toDeliveryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromReturnsDate", DbType="Date")] System.Nullable<System.DateTime> fromReturnsDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToReturnsDate", DbType="Date")] System.Nullable<System.DateTime> toReturnsDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartRow", DbType="Int")] System.Nullable<int> startRow, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PageSize", DbType="Int")] System.Nullable<int> pageSize)
		{
			// All twenty-five values go in signature order. With this many neighbours of the same
			// type, such as the ten Date values, a transposed argument would compile and run
			// unnoticed, so any edit here should be checked against the signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSID, users, serialId, rowId, checkownerId, checkReciveId, checkBankId, fromNumber, toNumber, fromAmount, toAmount, referID, referIDInSearch, fromCalendarDate, toCalendarDate, fromRecoveryDate, toRecoveryDate, fromTransferDate, toTransferDate, fromDeliveryDate, toDeliveryDate, fromReturnsDate, toReturnsDate, startRow, pageSize);
			// The cast yields sp_CheckListResult rows, which can be read once.
			return ((ISingleResult<sp_CheckListResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Declares exactly the same parameters as sp_CheckList, including StartRow and PageSize,
		/// and maps to dbo.sp_CheckListRowCount with its own result type. The two signatures must
		/// be kept in step whenever a filter changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CheckListRowCount")]
		public ISingleResult<sp_CheckListRowCountResult> sp_CheckListRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USID", DbType="Int")] System.Nullable<int> uSID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Users", DbType="Int")] System.Nullable<int> users, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SerialId", DbType="NVarChar(MAX)")] string serialId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RowId", DbType="NVarChar(MAX)")] string rowId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CheckownerId", DbType="Int")] System.Nullable<int> checkownerId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CheckReciveId", DbType="Int")] System.Nullable<int> checkReciveId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CheckBankId", DbType="Int")] System.Nullable<int> checkBankId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromNumber", DbType="Int")] System.Nullable<int> fromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToNumber", DbType="Int")] System.Nullable<int> toNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromAmount", DbType="Money")] System.Nullable<decimal> fromAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToAmount", DbType="Money")] System.Nullable<decimal> toAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReferID", DbType="NVarChar(100)")] string referID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReferIDInSearch", DbType="NVarChar(100)")] string referIDInSearch, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromCalendarDate", DbType="Date")] System.Nullable<System.DateTime> fromCalendarDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToCalendarDate", DbType="Date")] System.Nullable<System.DateTime> toCalendarDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromRecoveryDate", DbType="Date")] System.Nullable<System.DateTime> fromRecoveryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToRecoveryDate", DbType="Date")] System.Nullable<System.DateTime> toRecoveryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromTransferDate", DbType="Date")] System.Nullable<System.DateTime> fromTransferDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToTransferDate", DbType="Date")] System.Nullable<System.DateTime> toTransferDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDeliveryDate", DbType="Date")] System.Nullable<System.DateTime> fromDeliveryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDeliveryDate", DbType="Date")] System.Nullable<System.DateTime> toDeliveryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromReturnsDate", DbType="Date")] System.Nullable<System.DateTime> fromReturnsDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToReturnsDate", DbType="Date")] System.Nullable<System.DateTime> toReturnsDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartRow", DbType="Int")] System.Nullable<int> startRow, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PageSize", DbType="Int")] System.Nullable<int> pageSize)
		{
			// The same twenty-five values in the same order as in sp_CheckList.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSID, users, serialId, rowId, checkownerId, checkReciveId, checkBankId, fromNumber, toNumber, fromAmount, toAmount, referID, referIDInSearch, fromCalendarDate, toCalendarDate, fromRecoveryDate, toRecoveryDate, fromTransferDate, toTransferDate, fromDeliveryDate, toDeliveryDate, fromReturnsDate, toReturnsDate, startRow, pageSize);
			return ((ISingleResult<sp_CheckListRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no parameters, so the procedure is called with no arguments and the
		/// FunctionAttribute alone selects dbo.sp_ChequeMaxId.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ChequeMaxId")]
		public ISingleResult<sp_ChequeMaxIdResult> sp_ChequeMaxId()
		{
			// With no parameters, ExecuteMethodCall receives only the context and the reflected
			// method. The empty argument list must match the empty signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_ChequeMaxIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Has the same shape as sp_ChequeMaxId, with no inputs, and maps to
		/// dbo.sp_ChequePerformanceMaxId with its own result type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ChequePerformanceMaxId")]
		public ISingleResult<sp_ChequePerformanceMaxIdResult> sp_ChequePerformanceMaxId()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_ChequePerformanceMaxIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes a single nullable USID, which is sent as a database null when the caller passes
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CodingAll")]
		public ISingleResult<sp_CodingAllResult> sp_CodingAll([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USID", DbType="Int")] System.Nullable<int> uSID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSID);
			return ((ISingleResult<sp_CodingAllResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Coding is a BigInt carried as long, alongside an Int USID. Both have explicit SQL names,
		/// so the C# names can change without affecting the call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CodingfloatRefer")]
		public ISingleResult<sp_CodingfloatReferResult> sp_CodingfloatRefer([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USID", DbType="Int")] System.Nullable<int> uSID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Coding", DbType="BigInt")] System.Nullable<long> coding)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSID, coding);
			return ((ISingleResult<sp_CodingfloatReferResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// No Name is set, so the SQL parameters are myUserID, myFromDate, myToDate, myCustomer_ID
		/// and myFloatID, underscore included. Both dates are Date-only, so any time of day on them
		/// is not kept.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CurrencyCustomerCardex")]
		public ISingleResult<sp_CurrencyCustomerCardexResult> sp_CurrencyCustomerCardex([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUserID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomer_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUserID, myFromDate, myToDate, myCustomer_ID, myFloatID);
			return ((ISingleResult<sp_CurrencyCustomerCardexResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Only Todate has an explicit name, while orderID falls back to its C# name. The two
		/// parameters therefore follow different naming rules, and renaming orderID alone changes
		/// the call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CurrencyOrderBuycalc")]
		public ISingleResult<sp_CurrencyOrderBuycalcResult> sp_CurrencyOrderBuycalc([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Todate", DbType="DateTime")] System.Nullable<System.DateTime> todate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> orderID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), todate, orderID);
			return ((ISingleResult<sp_CurrencyOrderBuycalcResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Has the same parameters and names as sp_CurrencyOrderBuycalc but maps to
		/// dbo.sp_CurrencyOrderBuycalc1 with a separate result type. Their inputs are
		/// interchangeable, but their results are not.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CurrencyOrderBuycalc1")]
		public ISingleResult<sp_CurrencyOrderBuycalc1Result> sp_CurrencyOrderBuycalc1([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Todate", DbType="DateTime")] System.Nullable<System.DateTime> todate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> orderID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), todate, orderID);
			return ((ISingleResult<sp_CurrencyOrderBuycalc1Result>)(result.ReturnValue));
		}
		
		/// <summary>
		/// myMinOrMaxOrder is a Bit carried as a nullable bool, so the procedure can receive true,
		/// false or a database null. mydatetime is DateTime and keeps its time of day.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_MinMaxOrderProductSefaresh")]
		public ISingleResult<sp_MinMaxOrderProductSefareshResult> sp_MinMaxOrderProductSefaresh([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> mydatetime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myMinOrMaxOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myParentCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myGroupId)
		{
			// Four values in signature order: mydatetime, myMinOrMaxOrder, myParentCode,
			// myGroupId.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), mydatetime, myMinOrMaxOrder, myParentCode, myGroupId);
			return ((ISingleResult<sp_MinMaxOrderProductSefareshResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
