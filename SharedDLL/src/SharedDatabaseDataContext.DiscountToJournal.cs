/*
 * Exposes SQL Server stored procedures as typed methods on the LINQ to SQL data context, one
 * method per procedure. Each method names its procedure in a FunctionAttribute and gives each SQL
 * parameter type in a ParameterAttribute. It then hands its own reflection handle and its
 * arguments, in declaration order, to ExecuteMethodCall, which reads that metadata, runs the
 * procedure through the context's connection and returns the rows as an ISingleResult of the
 * matching result type. Several procedures come in pairs: a paged listing taking a start row and
 * page size, and a RowCount variant taking the same filter arguments, in most pairs without the
 * paging ones.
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
		/// Binds to dbo.sp_DiscountJournal, the paged listing paired with
		/// sp_DiscountJournalRowCount. The ten filter arguments appear in both signatures in the
		/// same order, and only this one adds myStartRow and myPageSize. Every parameter is
		/// nullable, so a caller can pass null for any filter and it reaches the procedure as SQL
		/// NULL; what the procedure does with a NULL filter is decided in the database, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DiscountJournal")]
		public ISingleResult<sp_DiscountJournalResult> sp_DiscountJournal([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// GetCurrentMethod returns a MethodBase, so it is cast to MethodInfo for
			// ExecuteMethodCall, which reads this method's FunctionAttribute and
			// ParameterAttribute metadata. The arguments are matched to the method's parameters by
			// position, so their order here must follow the signature exactly. With no Name set in
			// ParameterAttribute, the C# parameter name is used as the SQL parameter name, so
			// renaming a parameter changes what the procedure receives.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myFromDate, myToDate, myFromNumber, myToNumber, myFromtime, myToTime, myReferID, myFloatID, myStartRow, myPageSize);
			// ReturnValue carries the row sequence the procedure produced, cast to the result type
			// this method declares. A LINQ to SQL ISingleResult can be enumerated only once, so a
			// caller that needs the rows twice should first copy them, for example with ToList.
			return ((ISingleResult<sp_DiscountJournalResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Count counterpart of sp_DiscountJournal: it takes the same ten filter arguments in the
		/// same order but has no paging parameters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DiscountJournalRowCount")]
		public ISingleResult<sp_DiscountJournalRowCountResult> sp_DiscountJournalRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID)
		{
			// Same argument order as the listing call above, stopping after myFloatID because this
			// procedure takes no paging values.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myFromDate, myToDate, myFromNumber, myToNumber, myFromtime, myToTime, myReferID, myFloatID);
			// The count arrives as rows of sp_DiscountJournalRowCountResult. It is read the same
			// single-use way as any other ISingleResult.
			return ((ISingleResult<sp_DiscountJournalRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes sixteen arguments. myCustomerId is an Int, while myCustomer_Coding is a BigInt
		/// mapped to long. A coding value such as 3,000,000,000 fits here, but it would overflow
		/// the 2,147,483,647 ceiling of an Int parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DocumentCashJournal")]
		public ISingleResult<sp_DocumentCashJournalResult> sp_DocumentCashJournal([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomer_Coding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCashId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Order sent: user filters, customer id and coding, cash id, date range, number range,
			// time range, refer, document type, float, then paging. Moving any argument shifts
			// every later one into the wrong SQL parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerId, myCustomer_Coding, myCashId, myFromDate, myToDate, myFromNumber, myToNumber, myFromtime, myToTime, myReferID, myDocumentTypeID, myFloatID, myStartRow, myPageSize);
			return ((ISingleResult<sp_DocumentCashJournalResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Has a signature identical to sp_DocumentCashJournal and differs only in the procedure
		/// name and result type. Because the argument types line up, calling the wrong one of the
		/// two still compiles.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DocumentCashJournalArzi")]
		public ISingleResult<sp_DocumentCashJournalArziResult> sp_DocumentCashJournalArzi([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomer_Coding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCashId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Same sixteen-argument order as the non-Arzi listing.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerId, myCustomer_Coding, myCashId, myFromDate, myToDate, myFromNumber, myToNumber, myFromtime, myToTime, myReferID, myDocumentTypeID, myFloatID, myStartRow, myPageSize);
			return ((ISingleResult<sp_DocumentCashJournalArziResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Count counterpart of sp_DocumentCashJournalArzi: it takes the fourteen filter arguments
		/// of that listing without myStartRow and myPageSize.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DocumentCashJournalArziRowCount")]
		public ISingleResult<sp_DocumentCashJournalArziRowCountResult> sp_DocumentCashJournalArziRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomer_Coding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCashId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID)
		{
			// Forwards the fourteen filters in the listing's order, ending at myFloatID.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerId, myCustomer_Coding, myCashId, myFromDate, myToDate, myFromNumber, myToNumber, myFromtime, myToTime, myReferID, myDocumentTypeID, myFloatID);
			return ((ISingleResult<sp_DocumentCashJournalArziRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Count for the non-Arzi cash journal. Its fourteen parameters match
		/// sp_DocumentCashJournalArziRowCount exactly, so only the procedure name decides which set
		/// of documents is counted.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_DocumentCashJournalRowCount")]
		public ISingleResult<sp_DocumentCashJournalRowCountResult> sp_DocumentCashJournalRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomer_Coding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCashId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID)
		{
			// Same argument order as the Arzi count call above.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerId, myCustomer_Coding, myCashId, myFromDate, myToDate, myFromNumber, myToNumber, myFromtime, myToTime, myReferID, myDocumentTypeID, myFloatID);
			return ((ISingleResult<sp_DocumentCashJournalRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no myUsers and no number range. Customer coding comes before customer id here, the
		/// reverse of the cash journal signatures, so arguments copied from those calls need
		/// reordering.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_EditReport")]
		public ISingleResult<sp_EditReportResult> sp_EditReport([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Nine arguments: user, coding, customer id, date range, time range, then the two
			// paging values.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerCoding, myCustomerID, myFromDate, myToDate, myFromtime, myToTime, myStartRow, myPageSize);
			return ((ISingleResult<sp_EditReportResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike the other count wrappers here, this one also declares and forwards myStartRow and
		/// myPageSize, so its signature is the same as sp_EditReport's.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_EditReportRowCount")]
		public ISingleResult<sp_EditReportRowCountResult> sp_EditReportRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Sends the same nine arguments in the same order as the sp_EditReport call.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerCoding, myCustomerID, myFromDate, myToDate, myFromtime, myToTime, myStartRow, myPageSize);
			return ((ISingleResult<sp_EditReportRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The Name string must match the database object character for character. Changing its
		/// spelling here would make the context call a differently named procedure. The time range
		/// is declared before the number range here, the reverse of sp_DiscountJournal, and there
		/// is no float parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_FacrorsClearingDate")]
		public ISingleResult<sp_FacrorsClearingDateResult> sp_FacrorsClearingDate([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Follows this signature's order: dates, times, then numbers, refer and paging.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber, myReferID, myStartRow, myPageSize);
			return ((ISingleResult<sp_FacrorsClearingDateResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes only a cut-off date and a factor id, with no user or paging argument. The date
		/// goes first.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_FactorBenefitAvgFee")]
		public ISingleResult<sp_FactorBenefitAvgFeeResult> sp_FactorBenefitAvgFee([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFactorID)
		{
			// Two arguments, date first, matching the declared order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myToDate, myFactorID);
			return ((ISingleResult<sp_FactorBenefitAvgFeeResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// myToDate is declared as DateTime rather than Date. The time of day is therefore sent
		/// along with the date, while the Date-typed parameters elsewhere carry only the calendar
		/// day.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_FactorNotRepeate")]
		public ISingleResult<sp_FactorNotRepeateResult> sp_FactorNotRepeate([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myToDate)
		{
			// User, customer, then the full date and time value.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myToDate);
			return ((ISingleResult<sp_FactorNotRepeateResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// myToDate is declared as DateTime here too, so a value with a time of day reaches the
		/// procedure intact rather than being cut to the day.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_FactorsListMojodi")]
		public ISingleResult<sp_FactorsListMojodiResult> sp_FactorsListMojodi([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myToDate)
		{
			// User id and cut-off value, in that order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myToDate);
			return ((ISingleResult<sp_FactorsListMojodiResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Three Int filters and no date, time or paging argument. myRefer and myproductID are
		/// passed exactly as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_FactorsMonitoring")]
		public ISingleResult<sp_FactorsMonitoringResult> sp_FactorsMonitoring([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myRefer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myproductID)
		{
			// User, refer, product, in declaration order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myRefer, myproductID);
			return ((ISingleResult<sp_FactorsMonitoringResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no paging arguments, so each call returns the procedure's whole result for the
		/// given user, customer and date range.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_FeeBuyListAllCustomer")]
		public ISingleResult<sp_FeeBuyListAllCustomerResult> sp_FeeBuyListAllCustomer([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate)
		{
			// Five arguments, with the date range last.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myFromDate, myToDate);
			return ((ISingleResult<sp_FeeBuyListAllCustomerResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The only parameter is an NVarChar(50) string. Here the coding value travels as text,
		/// while the coding parameters of the other procedures are BigInt.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_FinancialRatio")]
		public ISingleResult<sp_FinancialRatioResult> sp_FinancialRatio([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string myCoding)
		{
			// A null myCoding is sent as SQL NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myCoding);
			return ((ISingleResult<sp_FinancialRatioResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// myCoding is a BigInt mapped to long here. myFloat_ID keeps an underscore that the other
		/// float parameters lack, and that name is what reaches SQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_FloatReferWithCoding")]
		public ISingleResult<sp_FloatReferWithCodingResult> sp_FloatReferWithCoding([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloat_ID)
		{
			// User, coding, float id.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCoding, myFloat_ID);
			return ((ISingleResult<sp_FloatReferWithCodingResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// mySerialId and myCheck_RowID are NVarChar(MAX), so their length is not capped by the
		/// declared type, while mychequeId is a plain Int. The two strings sit on either side of
		/// the int, so swapping them would not be caught by the compiler.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetCheck")]
		public ISingleResult<sp_GetCheckResult> sp_GetCheck([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mySerialId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> mychequeId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string myCheck_RowID)
		{
			// Strings and the int are forwarded in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, mySerialId, mychequeId, myCheck_RowID);
			return ((ISingleResult<sp_GetCheckResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// myNumber is Decimal(18,0): scale 0 holds whole numbers only, up to eighteen digits. That
		/// reaches 999,999,999,999,999,999, well past the Int range used for document numbers
		/// elsewhere.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GetIdFromReferAndNumber")]
		public ISingleResult<sp_GetIdFromReferAndNumberResult> sp_GetIdFromReferAndNumber([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myNumber)
		{
			// Refer id first, then the number.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myReferID, myNumber);
			return ((ISingleResult<sp_GetIdFromReferAndNumberResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes a cut-off date and a BigInt product code, with no user or paging argument.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_GroupProductsAvgFee")]
		public ISingleResult<sp_GroupProductsAvgFeeResult> sp_GroupProductsAvgFee([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myProductCode)
		{
			// Date first, then product code.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myToDate, myProductCode);
			return ((ISingleResult<sp_GroupProductsAvgFeeResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The number range here is Decimal(18,0), where the journal procedures above use Int, so
		/// callers must pass decimal values. myTajmieHeaderLength is passed through as an Int.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_HeaderAccountDocumentSummery")]
		public ISingleResult<sp_HeaderAccountDocumentSummeryResult> sp_HeaderAccountDocumentSummery([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myTajmieHeaderLength, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myToNumber)
		{
			// User, the length value, date range, then the decimal number range.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myTajmieHeaderLength, myFromDate, myToDate, myFromNumber, myToNumber);
			return ((ISingleResult<sp_HeaderAccountDocumentSummeryResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes thirteen arguments. The time parameters map to SQL time, which holds values from
		/// 00:00:00 to 23:59:59.9999999. A TimeSpan of one day or more, or a negative one, falls
		/// outside that range. myCheckSerial is the one string argument, placed between the date
		/// range and the time range.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_JournalCheck")]
		public ISingleResult<sp_JournalCheckResult> sp_JournalCheck([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCheckOwner, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCheckRecivePerson, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCheckReciveBank, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string myCheckSerial, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentTypeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Order: user, owner, receiving person and bank, date range, serial, time range,
			// refer, document type, then paging. The string sitting mid-list means a shifted
			// argument usually fails to compile rather than silently binding wrongly.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCheckOwner, myCheckRecivePerson, myCheckReciveBank, myFromDate, myToDate, myCheckSerial, myFromtime, myToTime, myReferID, myDocumentTypeID, myStartRow, myPageSize);
			// Rows come back as sp_JournalCheckResult and can be enumerated once.
			return ((ISingleResult<sp_JournalCheckResult>)(result.ReturnValue));
		}
	}
}
