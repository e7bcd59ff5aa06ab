/*
 * Defines two row types that LINQ to SQL fills from stored-procedure result sets, one type per
 * result shape. Each column attribute names a private Storage field, so materialization writes
 * straight into that field and skips the setter. No attribute gives a Name, so each result column
 * is matched by its property name. Setters assign only when the value differs and raise no change
 * events, so rows act as plain records. Columns declared NOT NULL become plain int, and every
 * other column is nullable.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace SharedDLL
{
	/// <summary>
	/// Row shape for the grouped cost-currency procedure. Because columns bind by property name,
	/// renaming a property changes which result column it reads, even if its Storage field stays
	/// the same.
	/// </summary>
	public class usp_CostCurrencyGroupedWithDetailsResult
	{
		
		private System.Nullable<long> _radif;
		
		/// <summary>
		/// Matches the Int NOT NULL column, so it is a plain int that reads 0 on a freshly
		/// constructed row until it is filled.
		/// </summary>
		private int _markid;
		
		private string _customerName;
		
		private System.Nullable<System.DateTime> _CostCurrency_Date;
		
		private string _CostCurrency_Description;
		
		private System.Nullable<int> _CostCurrency_CustomerID;
		
		/// <summary>
		/// Money columns map to decimal, and this one also allows null.
		/// </summary>
		private System.Nullable<decimal> _CostCurrency_CurrencyPrice;
		
		private System.Nullable<int> _CostCurrency_CurrencyID;
		
		private System.Nullable<decimal> _sumRial;
		
		private System.Nullable<decimal> _sumArzi;
		
		/// <summary>
		/// keyField and parentField are both nullable BigInt values. This class holds them as plain
		/// numbers and does no linking between rows itself.
		/// </summary>
		private System.Nullable<long> _keyField;
		
		private System.Nullable<long> _parentField;
		
		/// <summary>
		/// LINQ to SQL creates each row through this parameterless constructor and then fills the
		/// storage fields, so it must stay public and parameterless.
		/// </summary>
		public usp_CostCurrencyGroupedWithDetailsResult()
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
				// The != here is lifted over Nullable<long>: null to null compares equal and skips
				// the assignment, while null to 5 differs and stores 5.
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_markid", DbType="Int NOT NULL")]
		public int markid
		{
			get
			{
				return this._markid;
			}
			set
			{
				if ((this._markid != value))
				{
					this._markid = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerName", DbType="NVarChar(MAX)")]
		public string customerName
		{
			get
			{
				return this._customerName;
			}
			set
			{
				// String != compares contents, so assigning an equal string keeps the existing
				// instance.
				if ((this._customerName != value))
				{
					this._customerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> CostCurrency_Date
		{
			get
			{
				return this._CostCurrency_Date;
			}
			set
			{
				if ((this._CostCurrency_Date != value))
				{
					this._CostCurrency_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_Description", DbType="NVarChar(MAX)")]
		public string CostCurrency_Description
		{
			get
			{
				return this._CostCurrency_Description;
			}
			set
			{
				if ((this._CostCurrency_Description != value))
				{
					this._CostCurrency_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_CustomerID", DbType="Int")]
		public System.Nullable<int> CostCurrency_CustomerID
		{
			get
			{
				return this._CostCurrency_CustomerID;
			}
			set
			{
				if ((this._CostCurrency_CustomerID != value))
				{
					this._CostCurrency_CustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> CostCurrency_CurrencyPrice
		{
			get
			{
				return this._CostCurrency_CurrencyPrice;
			}
			set
			{
				// Decimal equality ignores scale, so 1.0m != 1.00m is false and assigning 1.00m
				// leaves the stored 1.0m with its original scale.
				if ((this._CostCurrency_CurrencyPrice != value))
				{
					this._CostCurrency_CurrencyPrice = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CostCurrency_CurrencyID", DbType="Int")]
		public System.Nullable<int> CostCurrency_CurrencyID
		{
			get
			{
				return this._CostCurrency_CurrencyID;
			}
			set
			{
				if ((this._CostCurrency_CurrencyID != value))
				{
					this._CostCurrency_CurrencyID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumRial", DbType="Money")]
		public System.Nullable<decimal> sumRial
		{
			get
			{
				return this._sumRial;
			}
			set
			{
				if ((this._sumRial != value))
				{
					this._sumRial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumArzi", DbType="Money")]
		public System.Nullable<decimal> sumArzi
		{
			get
			{
				return this._sumArzi;
			}
			set
			{
				if ((this._sumArzi != value))
				{
					this._sumArzi = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyField", DbType="BigInt")]
		public System.Nullable<long> keyField
		{
			get
			{
				return this._keyField;
			}
			set
			{
				if ((this._keyField != value))
				{
					this._keyField = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_parentField", DbType="BigInt")]
		public System.Nullable<long> parentField
		{
			get
			{
				return this._parentField;
			}
			set
			{
				if ((this._parentField != value))
				{
					this._parentField = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Row shape for the customer access-limitation procedure. Like the class above, it binds each
	/// result column by property name and stores it in the named field.
	/// </summary>
	public class usp_CustomerAccessUserLimitationResult
	{
		
		private System.Nullable<long> _radif;
		
		/// <summary>
		/// Int NOT NULL column, held as a non-nullable int.
		/// </summary>
		private int _Customer_ID;
		
		private string _customerName;
		
		/// <summary>
		/// Customer_Coding and Customer_CustomerCode are separate BigInt columns, and each may be
		/// null independently of the other.
		/// </summary>
		private System.Nullable<long> _Customer_Coding;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		private string _userNameFamily;
		
		private string _Users_UserName;
		
		private string _UsersGroup_Name;
		
		/// <summary>
		/// Users_UserName1 binds to its own result column, distinct from Users_UserName. Merging or
		/// renaming either one changes which column feeds which property.
		/// </summary>
		private string _Users_UserName1;
		
		/// <summary>
		/// Users_ID is NOT NULL in the result, while Users_USID below allows null.
		/// </summary>
		private int _Users_ID;
		
		private System.Nullable<int> _Users_USID;
		
		/// <summary>
		/// Bit column mapped to bool?, so null (no value returned) stays distinct from false.
		/// </summary>
		private System.Nullable<bool> _CustomerAccessUser_Access;
		
		public usp_CustomerAccessUserLimitationResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int NOT NULL")]
		public int Customer_ID
		{
			get
			{
				return this._Customer_ID;
			}
			set
			{
				// Plain int comparison: setting the value it already holds is a no-op.
				if ((this._Customer_ID != value))
				{
					this._Customer_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_customerName", DbType="NVarChar(MAX)")]
		public string customerName
		{
			get
			{
				return this._customerName;
			}
			set
			{
				if ((this._customerName != value))
				{
					this._customerName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Coding", DbType="BigInt")]
		public System.Nullable<long> Customer_Coding
		{
			get
			{
				return this._Customer_Coding;
			}
			set
			{
				if ((this._Customer_Coding != value))
				{
					this._Customer_Coding = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userNameFamily", DbType="NVarChar(MAX)")]
		public string userNameFamily
		{
			get
			{
				return this._userNameFamily;
			}
			set
			{
				if ((this._userNameFamily != value))
				{
					this._userNameFamily = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_UserName", DbType="NVarChar(MAX)")]
		public string Users_UserName
		{
			get
			{
				return this._Users_UserName;
			}
			set
			{
				if ((this._Users_UserName != value))
				{
					this._Users_UserName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsersGroup_Name", DbType="NVarChar(MAX)")]
		public string UsersGroup_Name
		{
			get
			{
				return this._UsersGroup_Name;
			}
			set
			{
				if ((this._UsersGroup_Name != value))
				{
					this._UsersGroup_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_UserName1", DbType="NVarChar(MAX)")]
		public string Users_UserName1
		{
			get
			{
				return this._Users_UserName1;
			}
			set
			{
				if ((this._Users_UserName1 != value))
				{
					this._Users_UserName1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_ID", DbType="Int NOT NULL")]
		public int Users_ID
		{
			get
			{
				return this._Users_ID;
			}
			set
			{
				if ((this._Users_ID != value))
				{
					this._Users_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_USID", DbType="Int")]
		public System.Nullable<int> Users_USID
		{
			get
			{
				return this._Users_USID;
			}
			set
			{
				if ((this._Users_USID != value))
				{
					this._Users_USID = value;
				}
			}
		}
		
		/// <summary>
		/// A null Bit value leaves the property null, not false, so callers must handle all three
		/// states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerAccessUser_Access", DbType="Bit")]
		public System.Nullable<bool> CustomerAccessUser_Access
		{
			get
			{
				return this._CustomerAccessUser_Access;
			}
			set
			{
				if ((this._CustomerAccessUser_Access != value))
				{
					this._CustomerAccessUser_Access = value;
				}
			}
		}
	}
}
