/*
 * Exposes a set of SQL Server stored procedures as typed methods on the shared LINQ to SQL data
 * context, so callers run a report or lookup procedure like an ordinary method call. Every wrapper
 * follows one path. The Function and Parameter attributes on the method name the procedure and
 * type each argument. ExecuteMethodCall reads that mapping through reflection on the running
 * method and executes the command. The wrapper then casts the returned value to the expected
 * shape. Most wrappers return an ISingleResult of a row type that can be enumerated only once; one
 * copies output parameters back into ref arguments, and one returns its value untyped.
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
		/// Explicit Name values keep the SQL parameter names MYUSID and MYRefer with their own
		/// casing. The two dates carry no Name, so the C# names myFromDate and myToDate are used as
		/// the procedure's parameter names, and renaming those C# parameters changes what the
		/// procedure receives.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_AllJournalReceivePaymentHeader")]
		public ISingleResult<usp_AllJournalReceivePaymentHeaderResult> usp_AllJournalReceivePaymentHeader([global::System.Data.Linq.Mapping.ParameterAttribute(Name="MYUSID", DbType="Int")] System.Nullable<int> mYUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MYRefer", DbType="Int")] System.Nullable<int> mYRefer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myToDate)
		{
			// MethodBase.GetCurrentMethod must be called inside this attributed method, because
			// ExecuteMethodCall reads the FunctionAttribute and ParameterAttribute mapping from
			// the MethodInfo it is given. Moving the call into a shared helper would hand it the
			// helper's unmapped signature. The argument values follow in the same order as the
			// declared parameters, because they are paired with the mapping by position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), mYUSID, mYRefer, myFromDate, myToDate);
			// ReturnValue holds the row sequence built from the procedure's result set, and the
			// cast fixes its row type. The sequence can be enumerated only once, so a caller that
			// needs the rows twice should copy them into a list first.
			return ((ISingleResult<usp_AllJournalReceivePaymentHeaderResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no arguments, so the procedure is called without parameters and the mapping
		/// carries only the procedure name.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_Anbardari_AmarKala_per_Storage")]
		public ISingleResult<usp_Anbardari_AmarKala_per_StorageResult> usp_Anbardari_AmarKala_per_Storage()
		{
			// Only the context and the method info are passed; the reflection lookup still
			// supplies the procedure name from the attribute.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())));
			return ((ISingleResult<usp_Anbardari_AmarKala_per_StorageResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Paged form of the Rozname listing. The first eleven arguments are the same filters, in
		/// the same order and types, that usp_Anbardari_RoznameRowCount takes, and the last two,
		/// myStartRow and myPageSize, pick the window of rows. A grid showing one page would pass
		/// its filters to both methods, adding the start row and page size only here. How the start
		/// row is counted is decided by the procedure. referID here is a string declared
		/// NVarChar(30), not an integer.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_Anbardari_Rozname")]
		public ISingleResult<usp_Anbardari_RoznameResult> usp_Anbardari_Rozname([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Todate", DbType="DateTime")] System.Nullable<System.DateTime> todate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> customerID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ProductID", DbType="Int")] System.Nullable<int> productID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ParentProductCode", DbType="BigInt")] System.Nullable<long> parentProductCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> fromFishID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToFishID", DbType="BigInt")] System.Nullable<long> toFishID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(30)")] string referID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OnlyThisFishID", DbType="Int")] System.Nullable<int> onlyThisFishID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StoreID", DbType="Int")] System.Nullable<int> storeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ArchiveNumber", DbType="Decimal(18,2)")] System.Nullable<decimal> archiveNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Thirteen values in declared order. Binding goes by position against the signature,
			// so a value placed out of order here is sent to the wrong SQL parameter without any
			// compile-time error, since most of them share nullable types.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), fromDate, todate, customerID, productID, parentProductCode, fromFishID, toFishID, referID, onlyThisFishID, storeID, archiveNumber, myStartRow, myPageSize);
			return ((ISingleResult<usp_Anbardari_RoznameResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Counterpart of usp_Anbardari_Rozname without the two paging arguments, so it can size a
		/// pager. Passing it exactly the filter values given to the list call keeps the reported
		/// total consistent with the pages shown.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_Anbardari_RoznameRowCount")]
		public ISingleResult<usp_Anbardari_RoznameRowCountResult> usp_Anbardari_RoznameRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> fromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Todate", DbType="DateTime")] System.Nullable<System.DateTime> todate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> customerID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ProductID", DbType="Int")] System.Nullable<int> productID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ParentProductCode", DbType="BigInt")] System.Nullable<long> parentProductCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> fromFishID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToFishID", DbType="BigInt")] System.Nullable<long> toFishID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(30)")] string referID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="OnlyThisFishID", DbType="Int")] System.Nullable<int> onlyThisFishID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="StoreID", DbType="Int")] System.Nullable<int> storeID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ArchiveNumber", DbType="Decimal(18,2)")] System.Nullable<decimal> archiveNumber)
		{
			// Eleven values in the same order as the first eleven of the paged call, which makes
			// the two argument lists easy to keep in step.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), fromDate, todate, customerID, productID, parentProductCode, fromFishID, toFishID, referID, onlyThisFishID, storeID, archiveNumber);
			// The count comes back as rows of its own result type rather than as the procedure's
			// return value, so the caller reads it from the returned rows.
			return ((ISingleResult<usp_Anbardari_RoznameRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Both codes are BigInt, mapped to nullable long, so customer and product codes beyond the
		/// int range can be passed. Either may be null; what a missing code means is left to the
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_Anbardari_Talab_Bedehi_Product")]
		public ISingleResult<usp_Anbardari_Talab_Bedehi_ProductResult> usp_Anbardari_Talab_Bedehi_Product([global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerCode", DbType="BigInt")] System.Nullable<long> customerCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ProductCode", DbType="BigInt")] System.Nullable<long> productCode)
		{
			// Customer code goes first and product code second, matching the signature; swapping
			// them compiles silently because both are long.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), customerCode, productCode);
			return ((ISingleResult<usp_Anbardari_Talab_Bedehi_ProductResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// StartDate is sent with its explicit casing, while refer and personalID use their C#
		/// names. All three are nullable, so a caller may leave any of them empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_beginig_calc_date_of_leave_sanavat_eidi")]
		public ISingleResult<usp_beginig_calc_date_of_leave_sanavat_eidiResult> usp_beginig_calc_date_of_leave_sanavat_eidi([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartDate", DbType="DateTime")] System.Nullable<System.DateTime> startDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> refer, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> personalID)
		{
			// Start date, refer and personal id are passed in that order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), startDate, refer, personalID);
			return ((ISingleResult<usp_beginig_calc_date_of_leave_sanavat_eidiResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Seven filters: user, customer code, product code, product level, a date range and a
		/// refer id. The two codes are BigInt and the user, level and refer are Int, so long
		/// identifiers fit only the code parameters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_ChartSaleBuy_summary")]
		public ISingleResult<usp_ChartSaleBuy_summaryResult> usp_ChartSaleBuy_summary([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myProductCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductLevel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID)
		{
			// The order of values mirrors the signature; the dates sit fifth and sixth, between
			// the product level and the refer id.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), myUSID, myCustomerCode, myProductCode, myProductLevel, myFromDate, myToDate, myReferID);
			return ((ISingleResult<usp_ChartSaleBuy_summaryResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the same order and user arguments as usp_CostCurrencyGroupedWithDetails and
		/// differs only in procedure and row type. The same pair of values can be passed to both to
		/// get a per-customer grouping and a detailed grouping.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_CostCurrencyGrouped_By_Customer")]
		public ISingleResult<usp_CostCurrencyGrouped_By_CustomerResult> usp_CostCurrencyGrouped_By_Customer([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myOrderID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUserID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), myOrderID, myUserID);
			return ((ISingleResult<usp_CostCurrencyGrouped_By_CustomerResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Detailed counterpart of the per-customer grouping above, with identical parameters in
		/// the same order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_CostCurrencyGroupedWithDetails")]
		public ISingleResult<usp_CostCurrencyGroupedWithDetailsResult> usp_CostCurrencyGroupedWithDetails([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myOrderID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUserID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), myOrderID, myUserID);
			return ((ISingleResult<usp_CostCurrencyGroupedWithDetailsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Single user filter sent under the explicit name UserId.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_CustomerAccessUserLimitation")]
		public ISingleResult<usp_CustomerAccessUserLimitationResult> usp_CustomerAccessUserLimitation([global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserId", DbType="Int")] System.Nullable<int> userId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), userId);
			return ((ISingleResult<usp_CustomerAccessUserLimitationResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The user id is sent under the explicit name USID, although the C# parameter is spelled
		/// uSID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_CustomerAccessWithRecycle")]
		public ISingleResult<usp_CustomerAccessWithRecycleResult> usp_CustomerAccessWithRecycle([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USID", DbType="Int")] System.Nullable<int> uSID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), uSID);
			return ((ISingleResult<usp_CustomerAccessWithRecycleResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The two dates use the SQL Date type, so only the calendar date of each DateTime reaches
		/// the procedure and a time of day on my_EndDate is not sent. My_usid keeps its explicit
		/// mixed-case name.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_CustomerList_with_SubGroupRemain")]
		public ISingleResult<usp_CustomerList_with_SubGroupRemainResult> usp_CustomerList_with_SubGroupRemain([global::System.Data.Linq.Mapping.ParameterAttribute(Name="My_usid", DbType="Int")] System.Nullable<int> my_usid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> my_startDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> my_EndDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), my_usid, my_startDate, my_EndDate);
			return ((ISingleResult<usp_CustomerList_with_SubGroupRemainResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The end date comes first and the start date second, unlike most wrappers here. A call
		/// must be written as usp_DaftarAsnadPardakhti_daryafti(endDate, startDate, referId), or
		/// the range is reversed. Both dates use the SQL Date type, so any time of day is not sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_DaftarAsnadPardakhti_daryafti")]
		public ISingleResult<usp_DaftarAsnadPardakhti_daryaftiResult> usp_DaftarAsnadPardakhti_daryafti([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReferID", DbType="Int")] System.Nullable<int> referID)
		{
			// Values are passed end date first to match the signature; reordering either side
			// alone would bind the dates to the wrong parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), myEndDate, myStartDate, referID);
			return ((ISingleResult<usp_DaftarAsnadPardakhti_daryaftiResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Dashboard list with seventeen filters. They cover user and customer scope, a date range
		/// (SQL Date) and a time-of-day range (SQL Time, mapped to TimeSpan), a number range, a
		/// refer id, a Bit recycle flag and a status string of up to 100 characters. Two request
		/// number bounds are declared Decimal(18,0), with no decimal places. myStartRow and
		/// myPageSize come last and select the page.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_DashBoardPishFactorsList")]
		public ISingleResult<usp_DashBoardPishFactorsListResult> usp_DashBoardPishFactorsList([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myvisitorId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myRecycle, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myRequestNumberStart, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myRequestNumberEnd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Seventeen values in declared order. The row-count wrapper below uses the same
			// sequence, so a change to one list needs the same change in the other to keep counts
			// and pages in step.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myvisitorId, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber, myReferID, myRecycle, myStatus, myRequestNumberStart, myRequestNumberEnd, myStartRow, myPageSize);
			return ((ISingleResult<usp_DashBoardPishFactorsListResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes exactly the same seventeen parameters as the list wrapper, including myStartRow
		/// and myPageSize. Whether the procedure applies the paging values to its count is decided
		/// inside the procedure, so the caller can pass one argument set to both methods.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_DashBoardPishFactorsListRowCount")]
		public ISingleResult<usp_DashBoardPishFactorsListRowCountResult> usp_DashBoardPishFactorsListRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myvisitorId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myRecycle, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myRequestNumberStart, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myRequestNumberEnd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Same values, same order as the list call above.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), myUSID, myUsers, myCustomerID, myvisitorId, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber, myReferID, myRecycle, myStatus, myRequestNumberStart, myRequestNumberEnd, myStartRow, myPageSize);
			return ((ISingleResult<usp_DashBoardPishFactorsListRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Refer and user ids are sent under the explicit names ReferID and UserID. Callers pass
		/// the refer id first.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_DashBoardTabsCount")]
		public ISingleResult<usp_DashBoardTabsCountResult> usp_DashBoardTabsCount([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReferID", DbType="Int")] System.Nullable<int> referID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UserID", DbType="Int")] System.Nullable<int> userID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), referID, userID);
			return ((ISingleResult<usp_DashBoardTabsCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The mapping sets IsComposable and names no row type, so no result shape is fixed here.
		/// The login string is declared VarChar(30), a non-Unicode type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_ExecGrantViewDefinition", IsComposable=true)]
		public object usp_ExecGrantViewDefinition([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string login)
		{
			// ReturnValue is handed back untyped, without a cast, so any caller that needs a
			// specific type must cast it itself.
			return this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), login).ReturnValue;
		}
		
		/// <summary>
		/// Single refer filter; the rows returned use this procedure's own result type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_FactorHaveNotTechnicalSerial")]
		public ISingleResult<usp_FactorHaveNotTechnicalSerialResult> usp_FactorHaveNotTechnicalSerial([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myRefer)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), myRefer);
			return ((ISingleResult<usp_FactorHaveNotTechnicalSerialResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The single value is BigInt, mapped to nullable long.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_FindDifferenceInAccountingDocument")]
		public ISingleResult<usp_FindDifferenceInAccountingDocumentResult> usp_FindDifferenceInAccountingDocument([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myValue)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), myValue);
			return ((ISingleResult<usp_FindDifferenceInAccountingDocumentResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the same single ToDate argument as usp_GetAll_AvgFee_Products_sorted. The two
		/// differ only in procedure name and row type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GetAll_AvgFee_Products")]
		public ISingleResult<usp_GetAll_AvgFee_ProductsResult> usp_GetAll_AvgFee_Products([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), toDate);
			return ((ISingleResult<usp_GetAll_AvgFee_ProductsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same cutoff date as the unsorted wrapper above. Any ordering of the rows comes from the
		/// procedure, since the wrapper returns them as read.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GetAll_AvgFee_Products_sorted")]
		public ISingleResult<usp_GetAll_AvgFee_Products_sortedResult> usp_GetAll_AvgFee_Products_sorted([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDate", DbType="DateTime")] System.Nullable<System.DateTime> toDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), toDate);
			return ((ISingleResult<usp_GetAll_AvgFee_Products_sortedResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// First of a family of distribution stock wrappers. This one takes no filter, and the
		/// three below narrow the rows by product id as BigInt, by product serial as NVarChar(100)
		/// and by visitor as Int, each returning its own row type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GetDistributionStock")]
		public ISingleResult<usp_GetDistributionStockResult> usp_GetDistributionStock()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())));
			return ((ISingleResult<usp_GetDistributionStockResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The product id here is BigInt, mapped to nullable long, unlike the Int product ids in
		/// other wrappers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GetDistributionStock_BY_ProductID")]
		public ISingleResult<usp_GetDistributionStock_BY_ProductIDResult> usp_GetDistributionStock_BY_ProductID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ProductID", DbType="BigInt")] System.Nullable<long> productID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), productID);
			return ((ISingleResult<usp_GetDistributionStock_BY_ProductIDResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The serial is matched as a Unicode string declared NVarChar(100).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GetDistributionStock_BY_ProductSerial")]
		public ISingleResult<usp_GetDistributionStock_BY_ProductSerialResult> usp_GetDistributionStock_BY_ProductSerial([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ProductSerial", DbType="NVarChar(100)")] string productSerial)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), productSerial);
			return ((ISingleResult<usp_GetDistributionStock_BY_ProductSerialResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Visitor filter sent under the explicit name VisitorID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GetDistributionStock_BY_visitor")]
		public ISingleResult<usp_GetDistributionStock_BY_visitorResult> usp_GetDistributionStock_BY_visitor([global::System.Data.Linq.Mapping.ParameterAttribute(Name="VisitorID", DbType="Int")] System.Nullable<int> visitorID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), visitorID);
			return ((ISingleResult<usp_GetDistributionStock_BY_visitorResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike the row-returning wrappers, this one maps two Money parameters to ref arguments
		/// and returns the procedure's integer return value. The caller's current remainCount and
		/// remainCount2 values are sent in, and after the call both variables hold the values the
		/// procedure left in those parameters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GetOldRemain_ProductCardex_new")]
		public int usp_GetOldRemain_ProductCardex_new([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Money")] ref System.Nullable<decimal> remainCount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RemainCount2", DbType="Money")] ref System.Nullable<decimal> remainCount2)
		{
			// remainCount and remainCount2 are passed alongside the inputs; their ref declaration
			// in the signature is what makes them in-out parameters for the command.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), myUSID, myProductId, myToDate, remainCount, remainCount2);
			// GetParameterValue indexes by position in the signature, counting from zero: myUSID
			// is 0, myProductId 1, myToDate 2, remainCount 3 and remainCount2 4. Adding or
			// reordering parameters ahead of them means updating these indexes, or the wrong value
			// is read back and cast.
			remainCount = ((System.Nullable<decimal>)(result.GetParameterValue(3)));
			// The second remaining amount is read from position 4, sent under the explicit name
			// RemainCount2.
			remainCount2 = ((System.Nullable<decimal>)(result.GetParameterValue(4)));
			// With no result set mapped, ReturnValue carries the procedure's integer return code,
			// cast to int.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Store id goes first and product id second; both are nullable Int.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GetPackinList_Amar")]
		public ISingleResult<usp_GetPackinList_AmarResult> usp_GetPackinList_Amar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> mystoreid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myproductid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), mystoreid, myproductid);
			return ((ISingleResult<usp_GetPackinList_AmarResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no arguments and returns the procedure's rows as its own result type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GetShopMojodi")]
		public ISingleResult<usp_GetShopMojodiResult> usp_GetShopMojodi()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())));
			return ((ISingleResult<usp_GetShopMojodiResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Both usp_GetTags and usp_GiftCardReport take a single nullable int named type. The
		/// values it accepts are defined by each procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GetTags")]
		public ISingleResult<usp_GetTagsResult> usp_GetTags([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), type);
			return ((ISingleResult<usp_GetTagsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same single type argument as usp_GetTags, with a different procedure and row type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GiftCardReport")]
		public ISingleResult<usp_GiftCardReportResult> usp_GiftCardReport([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), type);
			return ((ISingleResult<usp_GiftCardReportResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The filters are level, a coding string, user and a date range. mycoding is VarChar(18),
		/// a non-Unicode string, and both dates are full DateTime values, so the time of day is
		/// sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_GroupedRoznameReport")]
		public ISingleResult<usp_GroupedRoznameReportResult> usp_GroupedRoznameReport([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> mylevel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(18)")] string mycoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myuserID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myEndDate)
		{
			// Five values in declared order, level first and end date last.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodBase.GetCurrentMethod())), mylevel, mycoding, myuserID, myFromDate, myEndDate);
			// Row sequence for the grouped report, readable once like the other results.
			return ((ISingleResult<usp_GroupedRoznameReportResult>)(result.ReturnValue));
		}
	}
}
