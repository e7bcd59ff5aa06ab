#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="DrabeLor")]
	public partial class SharedDatabaseDataContext : System.Data.Linq.DataContext
	{
		
    	/// <summary>
    	/// Takes the connection string from the application settings entry
    	/// DrabeLorConnectionString, so changing that setting moves every context built this way to
    	/// another database. mappingSource is used inside a base constructor call, so it must be a
    	/// static field of this class, and it supplies the attribute mapping.
    	/// </summary>
    	public SharedDatabaseDataContext() : 
    			base(global::SharedDLL.Properties.Settings.Default.DrabeLorConnectionString, mappingSource)
    	{
    	}
		
    	/// <summary>
    	/// Uses a connection string from the caller instead of the settings entry, with the same
    	/// class mappingSource, so the database can be chosen at run time.
    	/// </summary>
    	public SharedDatabaseDataContext(string connection) : 
    			base(connection, mappingSource)
    	{
    	}
		
    	/// <summary>
    	/// Runs every table query and procedure call on the given IDbConnection, so other ADO.NET
    	/// code can share that connection with this context.
    	/// </summary>
    	public SharedDatabaseDataContext(System.Data.IDbConnection connection) : 
    			base(connection, mappingSource)
    	{
    	}
		
    	/// <summary>
    	/// Here the mappingSource parameter hides the class field of the same name. The caller's
    	/// mapping source, not the class's own field, therefore decides how tables and procedures
    	/// are mapped.
    	/// </summary>
    	public SharedDatabaseDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
    			base(connection, mappingSource)
    	{
    	}
		
    	/// <summary>
    	/// Combines a connection from the caller with a mapping source the caller chooses. As in
    	/// the string overload, the parameter shadows the field.
    	/// </summary>
    	public SharedDatabaseDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
    			base(connection, mappingSource)
    	{
    	}
		
		/// <summary>
		/// Each table property calls GetTable for its entity type. A LINQ query built on the result
		/// becomes SQL only when it is enumerated, and inserts or deletes made through it reach the
		/// database only when SubmitChanges is called on this same context.
		/// </summary>
		public System.Data.Linq.Table<Company> Companies
		{
			get
			{
				return this.GetTable<Company>();
			}
		}
		
		/// <summary>
		/// Follows the same pattern as Companies, for EventLog rows. Entities read here are tracked
		/// by this context, and a DataContext is not thread-safe, so one instance should not be
		/// used from several threads at once.
		/// </summary>
		public System.Data.Linq.Table<EventLog> EventLogs
		{
			get
			{
				return this.GetTable<EventLog>();
			}
		}
		
		/// <summary>
		/// Returns TranslateTable rows through the same GetTable path. For an entity with a mapped
		/// key, identity tracking means a second query for the same key on this context returns the
		/// object already loaded.
		/// </summary>
		public System.Data.Linq.Table<TranslateTable> TranslateTables
		{
			get
			{
				return this.GetTable<TranslateTable>();
			}
		}
		
		/// <summary>
		/// The last of the four table accessors. The members after it are procedure wrappers that
		/// call the database directly rather than querying these tables.
		/// </summary>
		public System.Data.Linq.Table<Language> Languages
		{
			get
			{
				return this.GetTable<Language>();
			}
		}
		
		/// <summary>
		/// Procedure with no parameters whose result is its integer return value, not a row set.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.Correct_Name_of_Customer_Product_in_Collation")]
		public int Correct_Name_of_Customer_Product_in_Collation()
		{
			// GetCurrentMethod returns a MethodBase, so the cast to MethodInfo is needed for
			// ExecuteMethodCall. The mapping attributes are found through this reflection object,
			// so the method must keep its FunctionAttribute to stay mapped.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			// ReturnValue is boxed, and unboxing it to int gives the status set by the procedure's
			// RETURN. SQL Server returns 0 when a procedure sets no value explicitly.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Wraps a parameterless procedure that returns rows of Currecny_journal_tafziliResult. The
		/// attribute name must match the database object exactly as spelled.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.Currecny_journal_tafzili")]
		public ISingleResult<Currecny_journal_tafziliResult> Currecny_journal_tafzili()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			// ReturnValue holds the row sequence, and rows are materialised as it is enumerated. A
			// LINQ to SQL result like this can be enumerated only once, so a caller needing two
			// passes should copy it first, for example with ToList.
			return ((ISingleResult<Currecny_journal_tafziliResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Paged filter over accounting document headers with sixteen parameters. The dates are
		/// typed Date, so any time of day in myFromDate or myToDate is dropped when sent, and the
		/// separate Time parameters myFromtime and myToTime carry times of day. myDescriptionAll is
		/// capped at NVarChar(450). A null argument is sent as SQL NULL, and how each filter treats
		/// NULL is decided inside the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AccountingDocumentHeader")]
		public ISingleResult<sp_AccountingDocumentHeaderResult> sp_AccountingDocumentHeader([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomer_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myIsTajmieDocumentRepeatCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(450)")] string myDescriptionAll, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Arguments are matched to the method's parameters by position, so this list must stay
			// in declaration order. ParameterAttribute gives no Name, so each C# parameter name is
			// sent as the SQL parameter name, and renaming one breaks the call.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myFromDate, myToDate, myCustomer_ID, myCoding, myFromNumber, myToNumber, myFromtime, myToTime, myReferID, myFloatID, myIsTajmieDocumentRepeatCoding, myDescriptionAll, myStartRow, myPageSize);
			return ((ISingleResult<sp_AccountingDocumentHeaderResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Count partner of sp_AccountingDocumentHeader. It declares myCoding before myCustomer_ID
		/// and types the dates as DateTime rather than Date, so the time of day is kept. Callers
		/// must pass values in this order or by name, not copy the argument order of the header
		/// call. It also takes myStartRow and myPageSize.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AccountingDocumentHeaderCount")]
		public ISingleResult<sp_AccountingDocumentHeaderCountResult> sp_AccountingDocumentHeaderCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomer_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myIsTajmieDocumentRepeatCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(450)")] string myDescriptionAll, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// Follows this method's own parameter order, with myCoding fifth and myCustomer_ID
			// sixth. Example: a header call written (usid, users, from, to, customerId, coding,
			// ...) must be written here as (usid, users, from, to, coding, customerId, ...).
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myFromDate, myToDate, myCoding, myCustomer_ID, myFromNumber, myToNumber, myFromtime, myToTime, myReferID, myFloatID, myIsTajmieDocumentRepeatCoding, myDescriptionAll, myStartRow, myPageSize);
			return ((ISingleResult<sp_AccountingDocumentHeaderCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Three-argument wrapper keyed by myAccountingDocument_ID. myIsEdit is a Bit, so true is
		/// sent as 1, false as 0 and null as NULL; what the flag changes is decided inside the
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AccountingDocumentLoad")]
		public ISingleResult<sp_AccountingDocumentLoadResult> sp_AccountingDocumentLoad([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myAccountingDocument_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myIsEdit)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myAccountingDocument_ID, myIsEdit);
			return ((ISingleResult<sp_AccountingDocumentLoadResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Parameterless wrapper whose result row type carries whatever the procedure selects.
		/// Reading the value means enumerating the returned sequence, for example with
		/// FirstOrDefault, which yields the default when no row comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AccountingDocumentMaxId")]
		public ISingleResult<sp_AccountingDocumentMaxIdResult> sp_AccountingDocumentMaxId()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<sp_AccountingDocumentMaxIdResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Paged list filtered by document type, with thirteen parameters. myCustomerCoding is a
		/// BigInt, and myFromNumber and myToNumber are Decimal(18,0), a scale of zero, so they
		/// carry whole numbers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AccountingDocumentType")]
		public ISingleResult<sp_AccountingDocumentTypeResult> sp_AccountingDocumentType([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomer_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			// This argument order puts myCustomer_ID and myCustomerCoding before the date range,
			// unlike the header procedures, which put the dates first.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomer_ID, myCustomerCoding, myFromDate, myToDate, myFromNumber, myToNumber, myFromtime, myToTime, myDocumentType, myStartRow, myPageSize);
			return ((ISingleResult<sp_AccountingDocumentTypeResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Row-count partner of sp_AccountingDocumentType, with the same eleven filters and no
		/// myStartRow or myPageSize. Example: with 45 matching rows and a page size of 20, the
		/// pager needs three pages and the last holds 5 rows. Passing different filter values to
		/// the two calls makes that page count disagree with the rows listed.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AccountingDocumentTypeRowCount")]
		public ISingleResult<sp_AccountingDocumentTypeRowCountResult> sp_AccountingDocumentTypeRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomer_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myDocumentType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomer_ID, myCustomerCoding, myFromDate, myToDate, myFromNumber, myToNumber, myFromtime, myToTime, myDocumentType);
			return ((ISingleResult<sp_AccountingDocumentTypeRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Two-argument wrapper taking myUSID and a Date cut-off myToDate, whose time of day is
		/// dropped when sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AllCashRemain")]
		public ISingleResult<sp_AllCashRemainResult> sp_AllCashRemain([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myToDate);
			return ((ISingleResult<sp_AllCashRemainResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Paged contact list. myTitle and myTellNumber are sent as NVarChar(MAX), so their length
		/// is not capped by the parameter type. The dates are Date, and paging comes from the last
		/// two arguments.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AllContactCRM")]
		public ISingleResult<sp_AllContactCRMResult> sp_AllContactCRM([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string myTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string myTellNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myFromDate, myToDate, myTitle, myTellNumber, myStartRow, myPageSize);
			return ((ISingleResult<sp_AllContactCRMResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Count partner of sp_AllContactCRM, taking its first six parameters in the same order.
		/// Pass identical values so the total matches the pages.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AllContactCRM_RowCount")]
		public ISingleResult<sp_AllContactCRM_RowCountResult> sp_AllContactCRM_RowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string myTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string myTellNumber)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myFromDate, myToDate, myTitle, myTellNumber);
			return ((ISingleResult<sp_AllContactCRM_RowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike the header procedures, myCoding here is a string typed NVarChar(18), and the
		/// dates are DateTime, so both date and time of day are sent. myReportType is an Int whose
		/// meaning is decided inside the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AllDocument")]
		public ISingleResult<sp_AllDocumentResult> sp_AllDocument([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReportType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(18)")] string myCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myReportType, myCoding, myFromDate, myToDate, myFromtime, myToTime, myReferID, myFloatID, myStartRow, myPageSize);
			return ((ISingleResult<sp_AllDocumentResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This row-count wrapper takes the same eleven parameters as sp_AllDocument, including
		/// myStartRow and myPageSize, so both calls can be made with one identical argument list.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AllDocumentRowCount")]
		public ISingleResult<sp_AllDocumentRowCountResult> sp_AllDocumentRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReportType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(18)")] string myCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myReportType, myCoding, myFromDate, myToDate, myFromtime, myToTime, myReferID, myFloatID, myStartRow, myPageSize);
			return ((ISingleResult<sp_AllDocumentRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Has the same eleven-parameter shape as sp_AllDocument, but the dates are typed Date, so
		/// any time of day in myFromDate and myToDate is dropped before it reaches the server.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AllDocumentTajmiee")]
		public ISingleResult<sp_AllDocumentTajmieeResult> sp_AllDocumentTajmiee([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReportType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(18)")] string myCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myReportType, myCoding, myFromDate, myToDate, myFromtime, myToTime, myReferID, myFloatID, myStartRow, myPageSize);
			return ((ISingleResult<sp_AllDocumentTajmieeResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Count partner of sp_AllDocumentTajmiee, taking its first nine parameters in the same
		/// order without the paging pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AllDocumentTajmieeRowCount")]
		public ISingleResult<sp_AllDocumentTajmieeRowCountResult> sp_AllDocumentTajmieeRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReportType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(18)")] string myCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myReportType, myCoding, myFromDate, myToDate, myFromtime, myToTime, myReferID, myFloatID);
			return ((ISingleResult<sp_AllDocumentTajmieeRowCountResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Paged journal query. Here myCustomerId is a BigInt and myFromNumber and myToNumber are
		/// Int, where the header procedures use Int and Decimal(18,0). Values must fit these types:
		/// a number above 2,147,483,647 cannot be passed as myFromNumber.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AllJournalDocument")]
		public ISingleResult<sp_AllJournalDocumentResult> sp_AllJournalDocument([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myfloatCodeId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myCustomerId, myFromDate, myToDate, myFromNumber, myToNumber, myFromtime, myToTime, myReferID, myfloatCodeId, myStartRow, myPageSize);
			return ((ISingleResult<sp_AllJournalDocumentResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Second journal query, adding a product filter myProductID and the Bit flag
		/// myIsTajmieDocumentRepeatCoding. The customer id is an Int here, not the BigInt used by
		/// sp_AllJournalDocument.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AllJournalDocument2")]
		public ISingleResult<sp_AllJournalDocument2Result> sp_AllJournalDocument2([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myfloatCodeId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myIsTajmieDocumentRepeatCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myFromDate, myToDate, myFromtime, myToTime, myReferID, myProductID, myfloatCodeId, myIsTajmieDocumentRepeatCoding, myStartRow, myPageSize);
			return ((ISingleResult<sp_AllJournalDocument2Result>)(result.ReturnValue));
		}

		/// <summary>
		/// Three-argument wrapper keyed by myorderID and myODetailID, with a DateTime cut-off
		/// myTodate. Unlike most procedures in this context, it takes no myUSID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CurrencyOrderProductCardex")]
		public ISingleResult<sp_CurrencyOrderProductCardexResult> sp_CurrencyOrderProductCardex([global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "DateTime")] System.Nullable<System.DateTime> myTodate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myorderID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType = "Int")] System.Nullable<int> myODetailID)
		{
			// Arguments go in declared order: myTodate first, then the two ids.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myTodate, myorderID, myODetailID);
			return ((ISingleResult<sp_CurrencyOrderProductCardexResult>)(result.ReturnValue));
		}

		/// <summary>
		/// Count partner of sp_AllJournalDocument2, taking its first ten parameters in the same
		/// order without myStartRow and myPageSize.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_AllJournalDocument2RowCount")]
		public ISingleResult<sp_AllJournalDocument2RowCountResult> sp_AllJournalDocument2RowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myfloatCodeId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myIsTajmieDocumentRepeatCoding)
		{
			// Sends the same ten values the list call sends before its paging pair, so a caller
			// can reuse one set of filter variables for both calls.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myFromDate, myToDate, myFromtime, myToTime, myReferID, myProductID, myfloatCodeId, myIsTajmieDocumentRepeatCoding);
			return ((ISingleResult<sp_AllJournalDocument2RowCountResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
