#pragma warning disable 1591

namespace SharedDLL {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class usp_Bongah_HavaleListResult
	{
		
		private System.Nullable<long> _radif;
		
		private int _Bonghah_AccountDocID;
		
		private string _Bonghah_barbari;
		
		private string _Bonghah_BarnamehNumber;
		
		private decimal _BonghahPageNum;
		
		private System.Nullable<int> _Bonghah_CarDeriverID;
		
		private string _FullName;
		
		private string _Bonghah_CarNumber;
		
		private System.Nullable<decimal> _Bonghah_PaymentIdDriver;
		
		private System.Nullable<int> _Bonghah_CustomerTransfer_ID;
		
		private string _TransferName;
		
		private string _Bonghah_CityAddress;
		
		private int _Bonghah_CustomerID;
		
		private string _CustomerName;
		
		private System.DateTime _Bongah_Date;
		
		private System.DateTime _Bonghah_DateSet;
		
		private string _Bonghah_Description;
		
		private string _Bonghah_HeaderDescription;
		
		private int _Bonghah_ID;
		
		private string _Bonghah_license;
		
		private string _Bonghah_SenderName;
		
		private decimal _Bonghah_TotalAmount;
		
		private int _Bonghah_USID;
		
		private decimal _ReferRelocationInOut;
		
		private System.Nullable<int> _Bonghah_ReferID;
		
		private decimal _Bonghah_HavalehNumber;
		
		private System.Nullable<decimal> _sumPayToDriver;
		
		private System.Nullable<decimal> _TotalCount;
		
		public usp_Bongah_HavaleListResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			get
			{
				return this._radif;
			}
			set
			{
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_AccountDocID", DbType="Int NOT NULL")]
		public int Bonghah_AccountDocID
		{
			get
			{
				return this._Bonghah_AccountDocID;
			}
			set
			{
				if ((this._Bonghah_AccountDocID != value))
				{
					this._Bonghah_AccountDocID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_barbari", DbType="NVarChar(MAX)")]
		public string Bonghah_barbari
		{
			get
			{
				return this._Bonghah_barbari;
			}
			set
			{
				if ((this._Bonghah_barbari != value))
				{
					this._Bonghah_barbari = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_BarnamehNumber", DbType="NVarChar(MAX)")]
		public string Bonghah_BarnamehNumber
		{
			get
			{
				return this._Bonghah_BarnamehNumber;
			}
			set
			{
				if ((this._Bonghah_BarnamehNumber != value))
				{
					this._Bonghah_BarnamehNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BonghahPageNum", DbType="Decimal(18,2) NOT NULL")]
		public decimal BonghahPageNum
		{
			get
			{
				return this._BonghahPageNum;
			}
			set
			{
				if ((this._BonghahPageNum != value))
				{
					this._BonghahPageNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_CarDeriverID", DbType="Int")]
		public System.Nullable<int> Bonghah_CarDeriverID
		{
			get
			{
				return this._Bonghah_CarDeriverID;
			}
			set
			{
				if ((this._Bonghah_CarDeriverID != value))
				{
					this._Bonghah_CarDeriverID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FullName", DbType="NVarChar(MAX)")]
		public string FullName
		{
			get
			{
				return this._FullName;
			}
			set
			{
				if ((this._FullName != value))
				{
					this._FullName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_CarNumber", DbType="NVarChar(MAX)")]
		public string Bonghah_CarNumber
		{
			get
			{
				return this._Bonghah_CarNumber;
			}
			set
			{
				if ((this._Bonghah_CarNumber != value))
				{
					this._Bonghah_CarNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_PaymentIdDriver", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Bonghah_PaymentIdDriver
		{
			get
			{
				return this._Bonghah_PaymentIdDriver;
			}
			set
			{
				if ((this._Bonghah_PaymentIdDriver != value))
				{
					this._Bonghah_PaymentIdDriver = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_CustomerTransfer_ID", DbType="Int")]
		public System.Nullable<int> Bonghah_CustomerTransfer_ID
		{
			get
			{
				return this._Bonghah_CustomerTransfer_ID;
			}
			set
			{
				if ((this._Bonghah_CustomerTransfer_ID != value))
				{
					this._Bonghah_CustomerTransfer_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransferName", DbType="NVarChar(MAX)")]
		public string TransferName
		{
			get
			{
				return this._TransferName;
			}
			set
			{
				if ((this._TransferName != value))
				{
					this._TransferName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_CityAddress", DbType="NVarChar(MAX)")]
		public string Bonghah_CityAddress
		{
			get
			{
				return this._Bonghah_CityAddress;
			}
			set
			{
				if ((this._Bonghah_CityAddress != value))
				{
					this._Bonghah_CityAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_CustomerID", DbType="Int NOT NULL")]
		public int Bonghah_CustomerID
		{
			get
			{
				return this._Bonghah_CustomerID;
			}
			set
			{
				if ((this._Bonghah_CustomerID != value))
				{
					this._Bonghah_CustomerID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bongah_Date", DbType="DateTime NOT NULL")]
		public System.DateTime Bongah_Date
		{
			get
			{
				return this._Bongah_Date;
			}
			set
			{
				if ((this._Bongah_Date != value))
				{
					this._Bongah_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_DateSet", DbType="DateTime NOT NULL")]
		public System.DateTime Bonghah_DateSet
		{
			get
			{
				return this._Bonghah_DateSet;
			}
			set
			{
				if ((this._Bonghah_DateSet != value))
				{
					this._Bonghah_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_Description", DbType="NVarChar(MAX)")]
		public string Bonghah_Description
		{
			get
			{
				return this._Bonghah_Description;
			}
			set
			{
				if ((this._Bonghah_Description != value))
				{
					this._Bonghah_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_HeaderDescription", DbType="NVarChar(MAX)")]
		public string Bonghah_HeaderDescription
		{
			get
			{
				return this._Bonghah_HeaderDescription;
			}
			set
			{
				if ((this._Bonghah_HeaderDescription != value))
				{
					this._Bonghah_HeaderDescription = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_ID", DbType="Int NOT NULL")]
		public int Bonghah_ID
		{
			get
			{
				return this._Bonghah_ID;
			}
			set
			{
				if ((this._Bonghah_ID != value))
				{
					this._Bonghah_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_license", DbType="NVarChar(MAX)")]
		public string Bonghah_license
		{
			get
			{
				return this._Bonghah_license;
			}
			set
			{
				if ((this._Bonghah_license != value))
				{
					this._Bonghah_license = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_SenderName", DbType="NVarChar(MAX)")]
		public string Bonghah_SenderName
		{
			get
			{
				return this._Bonghah_SenderName;
			}
			set
			{
				if ((this._Bonghah_SenderName != value))
				{
					this._Bonghah_SenderName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_TotalAmount", DbType="Decimal(18,2) NOT NULL")]
		public decimal Bonghah_TotalAmount
		{
			get
			{
				return this._Bonghah_TotalAmount;
			}
			set
			{
				if ((this._Bonghah_TotalAmount != value))
				{
					this._Bonghah_TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_USID", DbType="Int NOT NULL")]
		public int Bonghah_USID
		{
			get
			{
				return this._Bonghah_USID;
			}
			set
			{
				if ((this._Bonghah_USID != value))
				{
					this._Bonghah_USID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferRelocationInOut", DbType="Decimal(18,2) NOT NULL")]
		public decimal ReferRelocationInOut
		{
			get
			{
				return this._ReferRelocationInOut;
			}
			set
			{
				if ((this._ReferRelocationInOut != value))
				{
					this._ReferRelocationInOut = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_ReferID", DbType="Int")]
		public System.Nullable<int> Bonghah_ReferID
		{
			get
			{
				return this._Bonghah_ReferID;
			}
			set
			{
				if ((this._Bonghah_ReferID != value))
				{
					this._Bonghah_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Bonghah_HavalehNumber", DbType="Decimal(18,2) NOT NULL")]
		public decimal Bonghah_HavalehNumber
		{
			get
			{
				return this._Bonghah_HavalehNumber;
			}
			set
			{
				if ((this._Bonghah_HavalehNumber != value))
				{
					this._Bonghah_HavalehNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumPayToDriver", DbType="Money")]
		public System.Nullable<decimal> sumPayToDriver
		{
			get
			{
				return this._sumPayToDriver;
			}
			set
			{
				if ((this._sumPayToDriver != value))
				{
					this._sumPayToDriver = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalCount", DbType="Decimal(38,2)")]
		public System.Nullable<decimal> TotalCount
		{
			get
			{
				return this._TotalCount;
			}
			set
			{
				if ((this._TotalCount != value))
				{
					this._TotalCount = value;
				}
			}
		}
	}
	
	public class usp_Bongah_HavaleListRowCountResult
	{
		
		private System.Nullable<int> _totalCount;
		
		public usp_Bongah_HavaleListRowCountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalCount", DbType="Int")]
		public System.Nullable<int> totalCount
		{
			get
			{
				return this._totalCount;
			}
			set
			{
				if ((this._totalCount != value))
				{
					this._totalCount = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
