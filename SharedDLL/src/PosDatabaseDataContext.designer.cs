#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class sp_FactorNotRepeateResult
	{
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private System.Nullable<int> _Factor_CustomerID;
		
		private int _Factor_ID;
		
		private System.Nullable<int> _Factor_ReferID;
		
		public sp_FactorNotRepeateResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_FactorDate
		{
			get
			{
				return this._Factor_FactorDate;
			}
			set
			{
				if ((this._Factor_FactorDate != value))
				{
					this._Factor_FactorDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_CustomerID", DbType="Int")]
		public System.Nullable<int> Factor_CustomerID
		{
			get
			{
				return this._Factor_CustomerID;
			}
			set
			{
				if ((this._Factor_CustomerID != value))
				{
					this._Factor_CustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ID", DbType="Int NOT NULL")]
		public int Factor_ID
		{
			get
			{
				return this._Factor_ID;
			}
			set
			{
				if ((this._Factor_ID != value))
				{
					this._Factor_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ReferID", DbType="Int")]
		public System.Nullable<int> Factor_ReferID
		{
			get
			{
				return this._Factor_ReferID;
			}
			set
			{
				if ((this._Factor_ReferID != value))
				{
					this._Factor_ReferID = value;
				}
			}
		}
	}
	
	public partial class sp_FactorsListMojodiResult
	{
		
		private System.Nullable<int> _FactorDetail_ProductID;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private System.Nullable<decimal> _FactorDetail_Count;
		
		private System.Nullable<decimal> _FactorDetail_FeeAmount;
		
		private System.Nullable<int> _Factor_CustomerID;
		
		private int _Factor_ID;
		
		private System.Nullable<int> _Factor_ReferID;
		
		private int _FactorDetail_ID;
		
		public sp_FactorsListMojodiResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ProductID", DbType="Int")]
		public System.Nullable<int> FactorDetail_ProductID
		{
			get
			{
				return this._FactorDetail_ProductID;
			}
			set
			{
				if ((this._FactorDetail_ProductID != value))
				{
					this._FactorDetail_ProductID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_FactorDate
		{
			get
			{
				return this._Factor_FactorDate;
			}
			set
			{
				if ((this._Factor_FactorDate != value))
				{
					this._Factor_FactorDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Count", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Count
		{
			get
			{
				return this._FactorDetail_Count;
			}
			set
			{
				if ((this._FactorDetail_Count != value))
				{
					this._FactorDetail_Count = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_FeeAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_FeeAmount
		{
			get
			{
				return this._FactorDetail_FeeAmount;
			}
			set
			{
				if ((this._FactorDetail_FeeAmount != value))
				{
					this._FactorDetail_FeeAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_CustomerID", DbType="Int")]
		public System.Nullable<int> Factor_CustomerID
		{
			get
			{
				return this._Factor_CustomerID;
			}
			set
			{
				if ((this._Factor_CustomerID != value))
				{
					this._Factor_CustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ID", DbType="Int NOT NULL")]
		public int Factor_ID
		{
			get
			{
				return this._Factor_ID;
			}
			set
			{
				if ((this._Factor_ID != value))
				{
					this._Factor_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ReferID", DbType="Int")]
		public System.Nullable<int> Factor_ReferID
		{
			get
			{
				return this._Factor_ReferID;
			}
			set
			{
				if ((this._Factor_ReferID != value))
				{
					this._Factor_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ID", DbType="Int NOT NULL")]
		public int FactorDetail_ID
		{
			get
			{
				return this._FactorDetail_ID;
			}
			set
			{
				if ((this._FactorDetail_ID != value))
				{
					this._FactorDetail_ID = value;
				}
			}
		}
	}
	
	public partial class sp_FactorsMonitoringResult
	{
		
		private System.Nullable<int> _FactorDetail_ProductID;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private System.Nullable<decimal> _FactorDetail_Count;
		
		private System.Nullable<decimal> _FactorDetail_FeeAmount;
		
		private System.Nullable<decimal> _FactorDetail_TotalAmount;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount1;
		
		private System.Nullable<decimal> _FactorDetail_DiscountAmount12;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent1;
		
		private System.Nullable<double> _FactorDetail_DiscountPercent12;
		
		private System.Nullable<double> _FactorDetail_DuesPercent;
		
		private System.Nullable<decimal> _FactorDetail_DuesAmount;
		
		private System.Nullable<decimal> _FactorDetail_TaxAmount;
		
		private System.Nullable<double> _FactorDetail_TaxPercent;
		
		private System.Nullable<int> _Factor_CustomerID;
		
		private int _Factor_ID;
		
		private System.Nullable<int> _Factor_ReferID;
		
		private int _FactorDetail_ID;
		
		private string _Customer_Name;
		
		private string _Customer_family;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		private System.Nullable<int> _fg;
		
		public sp_FactorsMonitoringResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ProductID", DbType="Int")]
		public System.Nullable<int> FactorDetail_ProductID
		{
			get
			{
				return this._FactorDetail_ProductID;
			}
			set
			{
				if ((this._FactorDetail_ProductID != value))
				{
					this._FactorDetail_ProductID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_FactorDate
		{
			get
			{
				return this._Factor_FactorDate;
			}
			set
			{
				if ((this._Factor_FactorDate != value))
				{
					this._Factor_FactorDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_Count", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_Count
		{
			get
			{
				return this._FactorDetail_Count;
			}
			set
			{
				if ((this._FactorDetail_Count != value))
				{
					this._FactorDetail_Count = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_FeeAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_FeeAmount
		{
			get
			{
				return this._FactorDetail_FeeAmount;
			}
			set
			{
				if ((this._FactorDetail_FeeAmount != value))
				{
					this._FactorDetail_FeeAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TotalAmount
		{
			get
			{
				return this._FactorDetail_TotalAmount;
			}
			set
			{
				if ((this._FactorDetail_TotalAmount != value))
				{
					this._FactorDetail_TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_FactorNum", DbType="Money")]
		public System.Nullable<decimal> Factor_FactorNum
		{
			get
			{
				return this._Factor_FactorNum;
			}
			set
			{
				if ((this._Factor_FactorNum != value))
				{
					this._Factor_FactorNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountAmount1", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DiscountAmount1
		{
			get
			{
				return this._FactorDetail_DiscountAmount1;
			}
			set
			{
				if ((this._FactorDetail_DiscountAmount1 != value))
				{
					this._FactorDetail_DiscountAmount1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountAmount12", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DiscountAmount12
		{
			get
			{
				return this._FactorDetail_DiscountAmount12;
			}
			set
			{
				if ((this._FactorDetail_DiscountAmount12 != value))
				{
					this._FactorDetail_DiscountAmount12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountPercent1", DbType="Float")]
		public System.Nullable<double> FactorDetail_DiscountPercent1
		{
			get
			{
				return this._FactorDetail_DiscountPercent1;
			}
			set
			{
				if ((this._FactorDetail_DiscountPercent1 != value))
				{
					this._FactorDetail_DiscountPercent1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DiscountPercent12", DbType="Float")]
		public System.Nullable<double> FactorDetail_DiscountPercent12
		{
			get
			{
				return this._FactorDetail_DiscountPercent12;
			}
			set
			{
				if ((this._FactorDetail_DiscountPercent12 != value))
				{
					this._FactorDetail_DiscountPercent12 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DuesPercent", DbType="Float")]
		public System.Nullable<double> FactorDetail_DuesPercent
		{
			get
			{
				return this._FactorDetail_DuesPercent;
			}
			set
			{
				if ((this._FactorDetail_DuesPercent != value))
				{
					this._FactorDetail_DuesPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_DuesAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_DuesAmount
		{
			get
			{
				return this._FactorDetail_DuesAmount;
			}
			set
			{
				if ((this._FactorDetail_DuesAmount != value))
				{
					this._FactorDetail_DuesAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TaxAmount", DbType="Money")]
		public System.Nullable<decimal> FactorDetail_TaxAmount
		{
			get
			{
				return this._FactorDetail_TaxAmount;
			}
			set
			{
				if ((this._FactorDetail_TaxAmount != value))
				{
					this._FactorDetail_TaxAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_TaxPercent", DbType="Float")]
		public System.Nullable<double> FactorDetail_TaxPercent
		{
			get
			{
				return this._FactorDetail_TaxPercent;
			}
			set
			{
				if ((this._FactorDetail_TaxPercent != value))
				{
					this._FactorDetail_TaxPercent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_CustomerID", DbType="Int")]
		public System.Nullable<int> Factor_CustomerID
		{
			get
			{
				return this._Factor_CustomerID;
			}
			set
			{
				if ((this._Factor_CustomerID != value))
				{
					this._Factor_CustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ID", DbType="Int NOT NULL")]
		public int Factor_ID
		{
			get
			{
				return this._Factor_ID;
			}
			set
			{
				if ((this._Factor_ID != value))
				{
					this._Factor_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ReferID", DbType="Int")]
		public System.Nullable<int> Factor_ReferID
		{
			get
			{
				return this._Factor_ReferID;
			}
			set
			{
				if ((this._Factor_ReferID != value))
				{
					this._Factor_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDetail_ID", DbType="Int NOT NULL")]
		public int FactorDetail_ID
		{
			get
			{
				return this._FactorDetail_ID;
			}
			set
			{
				if ((this._FactorDetail_ID != value))
				{
					this._FactorDetail_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Name", DbType="NVarChar(MAX)")]
		public string Customer_Name
		{
			get
			{
				return this._Customer_Name;
			}
			set
			{
				if ((this._Customer_Name != value))
				{
					this._Customer_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_family", DbType="NVarChar(MAX)")]
		public string Customer_family
		{
			get
			{
				return this._Customer_family;
			}
			set
			{
				if ((this._Customer_family != value))
				{
					this._Customer_family = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> Customer_CustomerCode
		{
			get
			{
				return this._Customer_CustomerCode;
			}
			set
			{
				if ((this._Customer_CustomerCode != value))
				{
					this._Customer_CustomerCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fg", DbType="Int")]
		public System.Nullable<int> fg
		{
			get
			{
				return this._fg;
			}
			set
			{
				if ((this._fg != value))
				{
					this._fg = value;
				}
			}
		}
	}
	
	public partial class sp_FeeBuyListAllCustomerResult
	{
		
		private string _CustomerNameFamily;
		
		private System.Nullable<bool> _ProductFeeBuyHeader_Active;
		
		private System.Nullable<int> _ProductFeeBuyHeader_CustomerID;
		
		private System.Nullable<System.DateTime> _ProductFeeBuyHeader_Date;
		
		private string _ProductFeeBuyHeader_Description;
		
		private System.Nullable<System.DateTime> _ProductFeeBuyHeader_EndDate;
		
		private int _ProductFeeBuyHeader_ID;
		
		private System.Nullable<bool> _ProductFeeBuyHeader_Recycle;
		
		private System.Nullable<System.DateTime> _ProductFeeBuyHeader_RecycleDateSet;
		
		private System.Nullable<int> _ProductFeeBuyHeader_RecycleUSID;
		
		private System.Nullable<System.DateTime> _ProductFeeBuyHeader_StartDate;
		
		private string _ProductFeeBuyHeader_Title;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		public sp_FeeBuyListAllCustomerResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerNameFamily", DbType="NVarChar(MAX)")]
		public string CustomerNameFamily
		{
			get
			{
				return this._CustomerNameFamily;
			}
			set
			{
				if ((this._CustomerNameFamily != value))
				{
					this._CustomerNameFamily = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_Active", DbType="Bit")]
		public System.Nullable<bool> ProductFeeBuyHeader_Active
		{
			get
			{
				return this._ProductFeeBuyHeader_Active;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_Active != value))
				{
					this._ProductFeeBuyHeader_Active = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_CustomerID", DbType="Int")]
		public System.Nullable<int> ProductFeeBuyHeader_CustomerID
		{
			get
			{
				return this._ProductFeeBuyHeader_CustomerID;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_CustomerID != value))
				{
					this._ProductFeeBuyHeader_CustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProductFeeBuyHeader_Date
		{
			get
			{
				return this._ProductFeeBuyHeader_Date;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_Date != value))
				{
					this._ProductFeeBuyHeader_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_Description", DbType="NVarChar(MAX)")]
		public string ProductFeeBuyHeader_Description
		{
			get
			{
				return this._ProductFeeBuyHeader_Description;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_Description != value))
				{
					this._ProductFeeBuyHeader_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_EndDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProductFeeBuyHeader_EndDate
		{
			get
			{
				return this._ProductFeeBuyHeader_EndDate;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_EndDate != value))
				{
					this._ProductFeeBuyHeader_EndDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_ID", DbType="Int NOT NULL")]
		public int ProductFeeBuyHeader_ID
		{
			get
			{
				return this._ProductFeeBuyHeader_ID;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_ID != value))
				{
					this._ProductFeeBuyHeader_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_Recycle", DbType="Bit")]
		public System.Nullable<bool> ProductFeeBuyHeader_Recycle
		{
			get
			{
				return this._ProductFeeBuyHeader_Recycle;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_Recycle != value))
				{
					this._ProductFeeBuyHeader_Recycle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProductFeeBuyHeader_RecycleDateSet
		{
			get
			{
				return this._ProductFeeBuyHeader_RecycleDateSet;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_RecycleDateSet != value))
				{
					this._ProductFeeBuyHeader_RecycleDateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_RecycleUSID", DbType="Int")]
		public System.Nullable<int> ProductFeeBuyHeader_RecycleUSID
		{
			get
			{
				return this._ProductFeeBuyHeader_RecycleUSID;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_RecycleUSID != value))
				{
					this._ProductFeeBuyHeader_RecycleUSID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_StartDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProductFeeBuyHeader_StartDate
		{
			get
			{
				return this._ProductFeeBuyHeader_StartDate;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_StartDate != value))
				{
					this._ProductFeeBuyHeader_StartDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyHeader_Title", DbType="NVarChar(50)")]
		public string ProductFeeBuyHeader_Title
		{
			get
			{
				return this._ProductFeeBuyHeader_Title;
			}
			set
			{
				if ((this._ProductFeeBuyHeader_Title != value))
				{
					this._ProductFeeBuyHeader_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> Customer_CustomerCode
		{
			get
			{
				return this._Customer_CustomerCode;
			}
			set
			{
				if ((this._Customer_CustomerCode != value))
				{
					this._Customer_CustomerCode = value;
				}
			}
		}
	}
	
	public partial class sp_FinancialRatioResult
	{
		
		private System.Nullable<decimal> _TotalAmount;
		
		public sp_FinancialRatioResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> TotalAmount
		{
			get
			{
				return this._TotalAmount;
			}
			set
			{
				if ((this._TotalAmount != value))
				{
					this._TotalAmount = value;
				}
			}
		}
	}
	
	public partial class sp_FloatReferWithCodingResult
	{
		
		private int _Float_ID;
		
		private int _floatRefer_ID;
		
		private string _Coding_Title;
		
		private System.Nullable<long> _Coding_Coding;
		
		private string _floatCode_Title;
		
		private string _CodingfloatRefer_Description;
		
		public sp_FloatReferWithCodingResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Float_ID", DbType="Int NOT NULL")]
		public int Float_ID
		{
			get
			{
				return this._Float_ID;
			}
			set
			{
				if ((this._Float_ID != value))
				{
					this._Float_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_floatRefer_ID", DbType="Int NOT NULL")]
		public int floatRefer_ID
		{
			get
			{
				return this._floatRefer_ID;
			}
			set
			{
				if ((this._floatRefer_ID != value))
				{
					this._floatRefer_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Title", DbType="NVarChar(MAX)")]
		public string Coding_Title
		{
			get
			{
				return this._Coding_Title;
			}
			set
			{
				if ((this._Coding_Title != value))
				{
					this._Coding_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Coding_Coding", DbType="BigInt")]
		public System.Nullable<long> Coding_Coding
		{
			get
			{
				return this._Coding_Coding;
			}
			set
			{
				if ((this._Coding_Coding != value))
				{
					this._Coding_Coding = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_floatCode_Title", DbType="NVarChar(MAX)")]
		public string floatCode_Title
		{
			get
			{
				return this._floatCode_Title;
			}
			set
			{
				if ((this._floatCode_Title != value))
				{
					this._floatCode_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodingfloatRefer_Description", DbType="NVarChar(MAX)")]
		public string CodingfloatRefer_Description
		{
			get
			{
				return this._CodingfloatRefer_Description;
			}
			set
			{
				if ((this._CodingfloatRefer_Description != value))
				{
					this._CodingfloatRefer_Description = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
