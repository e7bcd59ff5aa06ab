/*
 * Holds one result row of currency cost data: a date in text and DateTime form, two Money sums,
 * row and key numbers, customer, description, price and IDs. LINQ to SQL creates each object with
 * the empty constructor and writes each column directly into the private field given by Storage.
 * The setters run only on caller assignment and skip equal values. The class converts nothing, so
 * dateString and CostCurrency_Date are separate values. Property names double as column names,
 * because no ColumnAttribute sets Name.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_CostCurrencyGrouped_By_CustomerResult
	{
		
		/// <summary>
		/// Text column, not a DateTime; nothing here parses it or keeps it in step with
		/// CostCurrency_Date.
		/// </summary>
		private string _dateString;
		
		/// <summary>
		/// sumRial and sumArzi are both Money, each with four decimal places, so 1500 arrives as
		/// 1500.0000; either may be null on its own.
		/// </summary>
		private System.Nullable<decimal> _sumRial;
		
		private System.Nullable<decimal> _sumArzi;
		
		/// <summary>
		/// BigInt maps to long?; the class only stores the value and assigns none itself.
		/// </summary>
		private System.Nullable<long> _radif;
		
		/// <summary>
		/// parentField and keyField are independent long? values; nothing in this class relates one
		/// to the other or checks that a parentField matches some keyField.
		/// </summary>
		private System.Nullable<long> _parentField;
		
		private System.Nullable<long> _keyField;
		
		private string _customerName;
		
		private string _CostCurrency_Description;
		
		/// <summary>
		/// DateTime equality ignores Kind, so a new value that differs only in DateTimeKind is not
		/// stored by the setter.
		/// </summary>
		private System.Nullable<System.DateTime> _CostCurrency_Date;
		
		private System.Nullable<int> _CostCurrency_CustomerID;
		
		/// <summary>
		/// A Money column read as decimal?, so a price of 42000 reads as 42000.0000.
		/// </summary>
		private System.Nullable<decimal> _CostCurrency_CurrencyPrice;
		
		private System.Nullable<int> _CostCurrency_CurrencyID;
		
		/// <summary>
		/// Nullable int column with a lowercase name that must match the result column exactly.
		/// </summary>
		private System.Nullable<int> _markid;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to materialize each row.
		/// </summary>
		public usp_CostCurrencyGrouped_By_CustomerResult()
		{
		}
		
		/// <summary>
		/// string != compares by value, so assigning the same text again leaves the field
		/// untouched.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dateString", DbType="NVarChar(MAX)")]
		public string dateString
		{
			get
			{
				return this._dateString;
			}
			set
			{
				if ((this._dateString != value))
				{
					this._dateString = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_markid", DbType="Int")]
		public System.Nullable<int> markid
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
	}
}
#pragma warning restore 1591
