/*
 * Holds one row of a query result as a plain mapped object. Each public property carries a LINQ to
 * SQL ColumnAttribute: Storage names the private field the mapper fills, and DbType records the
 * SQL column type. An instance is created through the parameterless constructor and then filled
 * column by column. Nothing else in the type reads or changes the values, so every property
 * returns what the mapper or a caller last stored.
 */
using System.Data.Linq.Mapping;
using System.Data.Linq;
using System.Linq.Expressions;
using System;

namespace SharedDLL
{
	/// <summary>
	/// Nullable wrappers mirror columns that may come back as NULL. PERSONALID alone is a plain int
	/// because its column is declared Int NOT NULL, so it can never hold null and a new instance
	/// starts at 0.
	/// </summary>
	public class usp_PayrollTasviePersonelResult
	{
		
		private System.Nullable<long> _radif;
		
		private int _PERSONALID;
		
		private string _PERSONAL_NAME;
		
		private string _PERSONAL_Family;
		
		private string _PERSONAL_A1NUMBER;
		
		private System.Nullable<bool> _PERSONAL_STATE;
		
		private System.Nullable<double> _sanavat;
		
		private System.Nullable<double> _eidi;
		
		private System.Nullable<double> _morkhasi;
		
		private System.Nullable<long> _Customer_CustomerCode;
		
		private System.Nullable<decimal> _Customer_Remained;
		
		private System.Nullable<double> _loanAmount;
		
		private System.Nullable<double> _payAmount;
		
		private System.Nullable<double> _remain;
		
		private string _PERSONAL_NPERSSONAL;
		
		/// <summary>
		/// Left parameterless and empty because the LINQ to SQL mapper must create an instance
		/// before filling its columns. All fields start null, except _PERSONALID, which starts at
		/// 0.
		/// </summary>
		public usp_PayrollTasviePersonelResult()
		{
		}
		
		/// <summary>
		/// Storage names the backing field, so the mapper writes _radif directly and does not go
		/// through this setter. Renaming the field without updating the Storage string breaks the
		/// mapping of this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_radif", DbType="BigInt")]
		public System.Nullable<long> radif
		{
			get
			{
				return this._radif;
			}
			// For Nullable<long>, != is false when both sides are null or both hold the same
			// number, so the assignment runs only when the value actually differs.
			set
			{
				if ((this._radif != value))
				{
					this._radif = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int NOT NULL")]
		public int PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				if ((this._PERSONALID != value))
				{
					this._PERSONALID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_NAME", DbType="NVarChar(MAX)")]
		public string PERSONAL_NAME
		{
			get
			{
				return this._PERSONAL_NAME;
			}
			set
			{
				if ((this._PERSONAL_NAME != value))
				{
					this._PERSONAL_NAME = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_Family", DbType="NVarChar(MAX)")]
		public string PERSONAL_Family
		{
			get
			{
				return this._PERSONAL_Family;
			}
			set
			{
				if ((this._PERSONAL_Family != value))
				{
					this._PERSONAL_Family = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_A1NUMBER", DbType="NVarChar(MAX)")]
		public string PERSONAL_A1NUMBER
		{
			get
			{
				return this._PERSONAL_A1NUMBER;
			}
			set
			{
				if ((this._PERSONAL_A1NUMBER != value))
				{
					this._PERSONAL_A1NUMBER = value;
				}
			}
		}
		
		/// <summary>
		/// Bit maps to bool?, giving three states: true, false, or null when the column holds NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_STATE", DbType="Bit")]
		public System.Nullable<bool> PERSONAL_STATE
		{
			get
			{
				return this._PERSONAL_STATE;
			}
			set
			{
				if ((this._PERSONAL_STATE != value))
				{
					this._PERSONAL_STATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sanavat", DbType="Float")]
		public System.Nullable<double> sanavat
		{
			get
			{
				return this._sanavat;
			}
			set
			{
				if ((this._sanavat != value))
				{
					this._sanavat = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eidi", DbType="Float")]
		public System.Nullable<double> eidi
		{
			get
			{
				return this._eidi;
			}
			set
			{
				if ((this._eidi != value))
				{
					this._eidi = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_morkhasi", DbType="Float")]
		public System.Nullable<double> morkhasi
		{
			get
			{
				return this._morkhasi;
			}
			set
			{
				if ((this._morkhasi != value))
				{
					this._morkhasi = value;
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
		
		/// <summary>
		/// Customer_Remained is decimal (Money), while loanAmount, payAmount and remain are double
		/// (Float). C# has no implicit conversion between the two, so subtracting remain from
		/// Customer_Remained needs an explicit cast such as (decimal)remain.Value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Remained", DbType="Money")]
		public System.Nullable<decimal> Customer_Remained
		{
			get
			{
				return this._Customer_Remained;
			}
			set
			{
				if ((this._Customer_Remained != value))
				{
					this._Customer_Remained = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_loanAmount", DbType="Float")]
		public System.Nullable<double> loanAmount
		{
			get
			{
				return this._loanAmount;
			}
			set
			{
				if ((this._loanAmount != value))
				{
					this._loanAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_payAmount", DbType="Float")]
		public System.Nullable<double> payAmount
		{
			get
			{
				return this._payAmount;
			}
			set
			{
				if ((this._payAmount != value))
				{
					this._payAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remain", DbType="Float")]
		public System.Nullable<double> remain
		{
			get
			{
				return this._remain;
			}
			set
			{
				if ((this._remain != value))
				{
					this._remain = value;
				}
			}
		}
		
		/// <summary>
		/// String inequality compares contents, so assigning an equal string held in a different
		/// instance leaves the stored reference unchanged. Null stands for a NULL column value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONAL_NPERSSONAL", DbType="NVarChar(MAX)")]
		public string PERSONAL_NPERSSONAL
		{
			get
			{
				return this._PERSONAL_NPERSSONAL;
			}
			set
			{
				if ((this._PERSONAL_NPERSSONAL != value))
				{
					this._PERSONAL_NPERSSONAL = value;
				}
			}
		}
	}
}
