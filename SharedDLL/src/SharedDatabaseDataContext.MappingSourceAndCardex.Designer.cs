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
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CustomerCardexDetail")]
		public ISingleResult<sp_CustomerCardexDetailResult> sp_CustomerCardexDetail([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFloatID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myTypeReport)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myCustomerCoding, myFromDate, myToDate, myFromtime, myToTime, myReferID, myFloatID, myStartRow, myPageSize, myTypeReport);
			return ((ISingleResult<sp_CustomerCardexDetailResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_CashList")]
		public ISingleResult<usp_CashListResult> usp_CashList([global::System.Data.Linq.Mapping.ParameterAttribute(Name="USID", DbType="Int")] System.Nullable<int> uSID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), uSID);
			return ((ISingleResult<usp_CashListResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProduceHeaderList")]
		public ISingleResult<sp_ProduceHeaderListResult> sp_ProduceHeaderList([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myTypeMode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myDefination)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myTypeMode, myDefination);
			return ((ISingleResult<sp_ProduceHeaderListResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CustomerAccountList_Arzi")]
		public ISingleResult<sp_CustomerAccountList_ArziResult> sp_CustomerAccountList_Arzi([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerCodeFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerCodeTo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myBed, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myBes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MyFloatCode", DbType="Int")] System.Nullable<int> myFloatCode)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerCodeFrom, myCustomerCodeTo, myFromDate, myToDate, myFromtime, myToTime, myReferID, myStartRow, myPageSize, myBed, myBes, myFloatCode);
			return ((ISingleResult<sp_CustomerAccountList_ArziResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_CustomerAccountList_Arzi_RowCount")]
		public ISingleResult<sp_CustomerAccountList_Arzi_RowCountResult> sp_CustomerAccountList_Arzi_RowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerCodeFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myCustomerCodeTo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myBed, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myBes)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerCodeFrom, myCustomerCodeTo, myFromDate, myToDate, myFromtime, myToTime, myReferID, myStartRow, myPageSize, myBed, myBes);
			return ((ISingleResult<sp_CustomerAccountList_Arzi_RowCountResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProductFormuleProduce_anbardari")]
		public ISingleResult<sp_ProductFormuleProduce_anbardariResult> sp_ProductFormuleProduce_anbardari([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myHeaderProduce_ID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStoreId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStoreGroupID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myHeaderProduce_ID, myStoreId, myStoreGroupID);
			return ((ISingleResult<sp_ProductFormuleProduce_anbardariResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_FixedAttribute_PishProduce")]
		public ISingleResult<usp_FixedAttribute_PishProduceResult> usp_FixedAttribute_PishProduce([global::System.Data.Linq.Mapping.ParameterAttribute(Name="MypishProduceID", DbType="Int")] System.Nullable<int> mypishProduceID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), mypishProduceID);
			return ((ISingleResult<usp_FixedAttribute_PishProduceResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_Bongah_HavaleList")]
		public ISingleResult<usp_Bongah_HavaleListResult> usp_Bongah_HavaleList([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCarDriverID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myCarDriverID, myFromDate, myToDate, myReferID);
			return ((ISingleResult<usp_Bongah_HavaleListResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_Bongah_HavaleListRowCount")]
		public ISingleResult<usp_Bongah_HavaleListRowCountResult> usp_Bongah_HavaleListRowCount([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCarDriverID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myCustomerID, myCarDriverID, myFromDate, myToDate, myReferID);
			return ((ISingleResult<usp_Bongah_HavaleListRowCountResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_BankOperation")]
		public ISingleResult<sp_BankOperationResult> sp_BankOperation([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> myBankCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myBankId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCashId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myBankSearchId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myFromNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myToNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myRecycle, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myBankCoding, myBankId, myCustomerId, myCashId, myBankSearchId, myFromDate, myToDate, myFromtime, myToTime, myFromNumber, myToNumber, myReferID, myReferStatus, myRecycle, myStartRow, myPageSize);
			return ((ISingleResult<sp_BankOperationResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProduceAndConsumeProduct")]
		public ISingleResult<sp_ProduceAndConsumeProductResult> sp_ProduceAndConsumeProduct([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStoreID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myDateSetFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myDateSetTo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TotalCount", DbType="Int")] ref System.Nullable<int> totalCount)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myFromDate, myToDate, myStoreID, myProductID, myReferID, myDateSetFrom, myDateSetTo, myStartRow, myPageSize, totalCount);
			totalCount = ((System.Nullable<int>)(result.GetParameterValue(11)));
			return ((ISingleResult<sp_ProduceAndConsumeProductResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_ReportContiner")]
		public ISingleResult<usp_ReportContinerResult> usp_ReportContiner([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StorageId", DbType="Int")] System.Nullable<int> storageId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PartNumber", DbType="NVarChar(250)")] string partNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Barnumber", DbType="NVarChar(50)")] string barnumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ShipId", DbType="Int")] System.Nullable<int> shipId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ProductId", DbType="Int")] System.Nullable<int> productId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TypeTarkhis", DbType="Int")] System.Nullable<int> typeTarkhis, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerID", DbType="Int")] System.Nullable<int> customerID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerCoding", DbType="BigInt")] System.Nullable<long> customerCoding, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DatePardakht", DbType="Date")] System.Nullable<System.DateTime> datePardakht)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), storageId, partNumber, barnumber, shipId, productId, typeTarkhis, customerID, customerCoding, datePardakht);
			return ((ISingleResult<usp_ReportContinerResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_Control_produceDoc_tavazon")]
		public ISingleResult<usp_Control_produceDoc_tavazonResult> usp_Control_produceDoc_tavazon()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<usp_Control_produceDoc_tavazonResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_ReportCommerceImportProduct")]
		public ISingleResult<usp_ReportCommerceImportProductResult> usp_ReportCommerceImportProduct([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StorageId", DbType="Int")] System.Nullable<int> storageId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PartNumber", DbType="NVarChar(250)")] string partNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ShipId", DbType="Int")] System.Nullable<int> shipId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ProductId", DbType="Int")] System.Nullable<int> productId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TypeTarkhis", DbType="Int")] System.Nullable<int> typeTarkhis, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerID", DbType="Int")] System.Nullable<int> customerID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DateRecievePerfourm", DbType="Date")] System.Nullable<System.DateTime> dateRecievePerfourm, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CommerceId", DbType="Int")] System.Nullable<int> commerceId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PerfourmNumber", DbType="NVarChar(50)")] string perfourmNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="InsuranceId", DbType="Int")] System.Nullable<int> insuranceId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ShomareSefaresh", DbType="NVarChar(50)")] string shomareSefaresh)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), storageId, partNumber, shipId, productId, typeTarkhis, customerID, dateRecievePerfourm, commerceId, perfourmNumber, insuranceId, shomareSefaresh);
			return ((ISingleResult<usp_ReportCommerceImportProductResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.usp_summaryBillList")]
		public ISingleResult<usp_summaryBillListResult> usp_summaryBillList([global::System.Data.Linq.Mapping.ParameterAttribute(Name="MYStartDate", DbType="DateTime")] System.Nullable<System.DateTime> mYStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="MYEndDate", DbType="DateTime")] System.Nullable<System.DateTime> mYEndDate)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), mYStartDate, mYEndDate);
			return ((ISingleResult<usp_summaryBillListResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ProductCardex")]
		public ISingleResult<sp_ProductCardexResult> sp_ProductCardex([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUSID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUsers, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myProductId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStorageId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myUnitId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myShowSubGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Bit")] System.Nullable<bool> myDoNotShowRelocationProduct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Date")] System.Nullable<System.DateTime> myToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myFromtime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Time")] System.Nullable<System.TimeSpan> myToTime, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myReferID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string myListOfAttributeID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myCustomerID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myStartRow, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> myPageSize)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), myUSID, myUsers, myProductId, myStorageId, myUnitId, myShowSubGroup, myDoNotShowRelocationProduct, myFromDate, myToDate, myFromtime, myToTime, myReferID, myListOfAttributeID, myCustomerID, myStartRow, myPageSize);
			return ((ISingleResult<sp_ProductCardexResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
