#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_ReportEditAllDocumentResult
	{
		
		private System.Nullable<long> _RowNum;
		
		private int _AccountingDocument_ID;
		
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		private System.Nullable<int> _AccountingDocument_USID;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		private string _AccountingDocument_Description;
		
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private System.Nullable<int> _AccountingDocument_RecycleID;
		
		private System.Nullable<int> _AccountingDocument_RecycleUSID;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateSet;
		
		private System.Nullable<System.DateTime> _AccountingDocument_RecycleDateSet;
		
		public usp_ReportEditAllDocumentResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowNum", DbType="BigInt")]
		public System.Nullable<long> RowNum
		{
			get
			{
				return this._RowNum;
			}
			set
			{
				if ((this._RowNum != value))
				{
					this._RowNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ID", DbType="Int NOT NULL")]
		public int AccountingDocument_ID
		{
			get
			{
				return this._AccountingDocument_ID;
			}
			set
			{
				if ((this._AccountingDocument_ID != value))
				{
					this._AccountingDocument_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ReferID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_ReferID
		{
			get
			{
				return this._AccountingDocument_ReferID;
			}
			set
			{
				if ((this._AccountingDocument_ReferID != value))
				{
					this._AccountingDocument_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_USID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_USID
		{
			get
			{
				return this._AccountingDocument_USID;
			}
			set
			{
				if ((this._AccountingDocument_USID != value))
				{
					this._AccountingDocument_USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateDoc", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateDoc
		{
			get
			{
				return this._AccountingDocument_DateDoc;
			}
			set
			{
				if ((this._AccountingDocument_DateDoc != value))
				{
					this._AccountingDocument_DateDoc = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocument_Description
		{
			get
			{
				return this._AccountingDocument_Description;
			}
			set
			{
				if ((this._AccountingDocument_Description != value))
				{
					this._AccountingDocument_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_IDCode
		{
			get
			{
				return this._AccountingDocument_IDCode;
			}
			set
			{
				if ((this._AccountingDocument_IDCode != value))
				{
					this._AccountingDocument_IDCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_RecycleID
		{
			get
			{
				return this._AccountingDocument_RecycleID;
			}
			set
			{
				if ((this._AccountingDocument_RecycleID != value))
				{
					this._AccountingDocument_RecycleID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleUSID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_RecycleUSID
		{
			get
			{
				return this._AccountingDocument_RecycleUSID;
			}
			set
			{
				if ((this._AccountingDocument_RecycleUSID != value))
				{
					this._AccountingDocument_RecycleUSID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateSet
		{
			get
			{
				return this._AccountingDocument_DateSet;
			}
			set
			{
				if ((this._AccountingDocument_DateSet != value))
				{
					this._AccountingDocument_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_RecycleDateSet
		{
			get
			{
				return this._AccountingDocument_RecycleDateSet;
			}
			set
			{
				if ((this._AccountingDocument_RecycleDateSet != value))
				{
					this._AccountingDocument_RecycleDateSet = value;
				}
			}
		}
	}
	
	public partial class usp_ReportEditAllDocumentRowCountResult
	{
		
		private System.Nullable<int> _CountAllRow;
		
		public usp_ReportEditAllDocumentRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountAllRow", DbType="Int")]
		public System.Nullable<int> CountAllRow
		{
			get
			{
				return this._CountAllRow;
			}
			set
			{
				if ((this._CountAllRow != value))
				{
					this._CountAllRow = value;
				}
			}
		}
	}
	
	public partial class USP_SaleTracingResult
	{
		
		private int _PishFactorID;
		
		private System.Nullable<int> _PishFactor_USID;
		
		private string _Seller;
		
		private System.Nullable<System.DateTime> _registerDate;
		
		private System.Nullable<int> _UserConfirmID;
		
		private string _ConfirmName;
		
		private System.Nullable<System.DateTime> _ConfirmDate;
		
		private System.Nullable<int> _UserDefiniteID;
		
		private string _definateName;
		
		private System.Nullable<System.DateTime> _DefiniteDate;
		
		private System.Nullable<System.DateTime> _FailedVerifiedDate;
		
		private System.Nullable<int> _FailedVerifiedUserID;
		
		private string _FailedVerifiedName;
		
		private System.Nullable<int> _Havale_USID;
		
		private string _HavaleUserName;
		
		private System.Nullable<System.DateTime> _RegisterhavaleDate;
		
		private System.Nullable<decimal> _Havale_FishID;
		
		private System.Nullable<decimal> _pishFactorNumber;
		
		private System.Nullable<System.DateTime> _PishFactorDate;
		
		private System.Nullable<int> _PishfactorReferID;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		private System.Nullable<System.DateTime> _FactorDate;
		
		private System.Nullable<int> _factorId;
		
		private int _CustomerID;
		
		private string _CustomerName;
		
		private System.Nullable<long> _CustomerCode;
		
		private System.Nullable<decimal> _Remain;
		
		private System.Nullable<int> _PishFactorStatus;
		
		private System.Nullable<decimal> _FactorPrice;
		
		private System.Nullable<System.DateTime> _Factor_ClearingDate;
		
		public USP_SaleTracingResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorID", DbType="Int NOT NULL")]
		public int PishFactorID
		{
			get
			{
				return this._PishFactorID;
			}
			set
			{
				if ((this._PishFactorID != value))
				{
					this._PishFactorID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactor_USID", DbType="Int")]
		public System.Nullable<int> PishFactor_USID
		{
			get
			{
				return this._PishFactor_USID;
			}
			set
			{
				if ((this._PishFactor_USID != value))
				{
					this._PishFactor_USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Seller", DbType="NVarChar(MAX)")]
		public string Seller
		{
			get
			{
				return this._Seller;
			}
			set
			{
				if ((this._Seller != value))
				{
					this._Seller = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_registerDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> registerDate
		{
			get
			{
				return this._registerDate;
			}
			set
			{
				if ((this._registerDate != value))
				{
					this._registerDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserConfirmID", DbType="Int")]
		public System.Nullable<int> UserConfirmID
		{
			get
			{
				return this._UserConfirmID;
			}
			set
			{
				if ((this._UserConfirmID != value))
				{
					this._UserConfirmID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmName", DbType="NVarChar(MAX)")]
		public string ConfirmName
		{
			get
			{
				return this._ConfirmName;
			}
			set
			{
				if ((this._ConfirmName != value))
				{
					this._ConfirmName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ConfirmDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ConfirmDate
		{
			get
			{
				return this._ConfirmDate;
			}
			set
			{
				if ((this._ConfirmDate != value))
				{
					this._ConfirmDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserDefiniteID", DbType="Int")]
		public System.Nullable<int> UserDefiniteID
		{
			get
			{
				return this._UserDefiniteID;
			}
			set
			{
				if ((this._UserDefiniteID != value))
				{
					this._UserDefiniteID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_definateName", DbType="NVarChar(MAX)")]
		public string definateName
		{
			get
			{
				return this._definateName;
			}
			set
			{
				if ((this._definateName != value))
				{
					this._definateName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DefiniteDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DefiniteDate
		{
			get
			{
				return this._DefiniteDate;
			}
			set
			{
				if ((this._DefiniteDate != value))
				{
					this._DefiniteDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FailedVerifiedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> FailedVerifiedDate
		{
			get
			{
				return this._FailedVerifiedDate;
			}
			set
			{
				if ((this._FailedVerifiedDate != value))
				{
					this._FailedVerifiedDate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FailedVerifiedUserID", DbType = "Int")]
		public System.Nullable<int> FailedVerifiedUserID
		{
			get
			{
				return this._FailedVerifiedUserID;
			}
			set
			{
				if ((this._FailedVerifiedUserID != value))
				{
					this._FailedVerifiedUserID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FailedVerifiedName", DbType="NVarChar(MAX)")]
		public string FailedVerifiedName
		{
			get
			{
				return this._FailedVerifiedName;
			}
			set
			{
				if ((this._FailedVerifiedName != value))
				{
					this._FailedVerifiedName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_USID", DbType="Int")]
		public System.Nullable<int> Havale_USID
		{
			get
			{
				return this._Havale_USID;
			}
			set
			{
				if ((this._Havale_USID != value))
				{
					this._Havale_USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleUserName", DbType="NVarChar(MAX)")]
		public string HavaleUserName
		{
			get
			{
				return this._HavaleUserName;
			}
			set
			{
				if ((this._HavaleUserName != value))
				{
					this._HavaleUserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisterhavaleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RegisterhavaleDate
		{
			get
			{
				return this._RegisterhavaleDate;
			}
			set
			{
				if ((this._RegisterhavaleDate != value))
				{
					this._RegisterhavaleDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Havale_FishID", DbType="Money")]
		public System.Nullable<decimal> Havale_FishID
		{
			get
			{
				return this._Havale_FishID;
			}
			set
			{
				if ((this._Havale_FishID != value))
				{
					this._Havale_FishID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pishFactorNumber", DbType="Money")]
		public System.Nullable<decimal> pishFactorNumber
		{
			get
			{
				return this._pishFactorNumber;
			}
			set
			{
				if ((this._pishFactorNumber != value))
				{
					this._pishFactorNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishFactorDate
		{
			get
			{
				return this._PishFactorDate;
			}
			set
			{
				if ((this._PishFactorDate != value))
				{
					this._PishFactorDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishfactorReferID", DbType="Int")]
		public System.Nullable<int> PishfactorReferID
		{
			get
			{
				return this._PishfactorReferID;
			}
			set
			{
				if ((this._PishfactorReferID != value))
				{
					this._PishfactorReferID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> FactorDate
		{
			get
			{
				return this._FactorDate;
			}
			set
			{
				if ((this._FactorDate != value))
				{
					this._FactorDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_factorId", DbType="Int")]
		public System.Nullable<int> factorId
		{
			get
			{
				return this._factorId;
			}
			set
			{
				if ((this._factorId != value))
				{
					this._factorId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerID", DbType="Int NOT NULL")]
		public int CustomerID
		{
			get
			{
				return this._CustomerID;
			}
			set
			{
				if ((this._CustomerID != value))
				{
					this._CustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerName", DbType="NVarChar(MAX)")]
		public string CustomerName
		{
			get
			{
				return this._CustomerName;
			}
			set
			{
				if ((this._CustomerName != value))
				{
					this._CustomerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerCode", DbType="BigInt")]
		public System.Nullable<long> CustomerCode
		{
			get
			{
				return this._CustomerCode;
			}
			set
			{
				if ((this._CustomerCode != value))
				{
					this._CustomerCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Remain", DbType="Money")]
		public System.Nullable<decimal> Remain
		{
			get
			{
				return this._Remain;
			}
			set
			{
				if ((this._Remain != value))
				{
					this._Remain = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishFactorStatus", DbType="Int")]
		public System.Nullable<int> PishFactorStatus
		{
			get
			{
				return this._PishFactorStatus;
			}
			set
			{
				if ((this._PishFactorStatus != value))
				{
					this._PishFactorStatus = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FactorPrice", DbType="Money")]
		public System.Nullable<decimal> FactorPrice
		{
			get
			{
				return this._FactorPrice;
			}
			set
			{
				if ((this._FactorPrice != value))
				{
					this._FactorPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Factor_ClearingDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Factor_ClearingDate
		{
			get
			{
				return this._Factor_ClearingDate;
			}
			set
			{
				if ((this._Factor_ClearingDate != value))
				{
					this._Factor_ClearingDate = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
