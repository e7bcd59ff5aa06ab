/*
 * Holds one row of a per-entry product result read through LINQ to SQL, pairing a dated Factor
 * entry with product and storage identity and with Enter, Exit and remain quantities. Each
 * property maps by name to a result column and writes into the private field named in its Storage;
 * the setters only assign, with no validation or notification. It repeats the product and quantity
 * columns of the storage header row type and adds Factor and storage columns. Its remain count is
 * named remain_cnt rather than that type's spelling, so code moving values between the two must
 * map that property by hand.
 */
namespace SharedDLL
{
	using System.Data.Linq;
	using System;
	
	public class usp_ProductKardex_PackingResult
	{
		
		/// <summary>
		/// Nullable long from a BigInt column; the class does not fill or order it itself.
		/// </summary>
		private System.Nullable<long> _radif;
		
		private System.Nullable<System.DateTime> _Factor_FactorDate;
		
		private System.Nullable<decimal> _Factor_FactorNum;
		
		/// <summary>
		/// Nullable Int column; null means the row carried no value.
		/// </summary>
		private System.Nullable<int> _Factor_ReferID;
		
		private string _product_name;
		
		private int _product_ID;
		
		private System.Nullable<long> _product_code;
		
		/// <summary>
		/// Storage_id and product_ID are the only non-nullable fields here, matching their NOT NULL
		/// columns; a fresh instance reports 0 for both until a row is read.
		/// </summary>
		private int _Storage_id;
		
		private string _storage_name;
		
		private System.Nullable<int> _Enter_cnt;

		private System.Nullable<double> _Enter_PackingDetailCount;
		
		private System.Nullable<decimal> _Enter_FactorDetailCount;
		
		private System.Nullable<int> _Exit_cnt;
		
		private System.Nullable<double> _Exit_PackingDetailCount;
		
		private System.Nullable<decimal> _Exit_FactorDetailCount;
		
		private System.Nullable<int> _remain_cnt;
		
		private System.Nullable<double> _remain_PackingDetailCount;
		
		private System.Nullable<decimal> _remain_FactorDetailCount;
		
		/// <summary>
		/// LINQ to SQL creates one instance per returned row through this constructor, then writes
		/// each column into its Storage field.
		/// </summary>
		public usp_ProductKardex_PackingResult()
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
		
		/// <summary>
		/// Money maps to decimal, so this value keeps four decimal places exactly.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_product_name", DbType="NVarChar(MAX)")]
		public string product_name
		{
			get
			{
				return this._product_name;
			}
			set
			{
				if ((this._product_name != value))
				{
					this._product_name = value;
				}
			}
		}
		
		/// <summary>
		/// The NOT NULL in DbType and the non-nullable property type agree; keep them in step if
		/// the column's nullability changes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_product_ID", DbType="Int NOT NULL")]
		public int product_ID
		{
			get
			{
				return this._product_ID;
			}
			set
			{
				if ((this._product_ID != value))
				{
					this._product_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_product_code", DbType="BigInt")]
		public System.Nullable<long> product_code
		{
			get
			{
				return this._product_code;
			}
			set
			{
				if ((this._product_code != value))
				{
					this._product_code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_id", DbType="Int NOT NULL")]
		public int Storage_id
		{
			get
			{
				return this._Storage_id;
			}
			set
			{
				if ((this._Storage_id != value))
				{
					this._Storage_id = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_storage_name", DbType="NVarChar(MAX)")]
		public string storage_name
		{
			get
			{
				return this._storage_name;
			}
			set
			{
				if ((this._storage_name != value))
				{
					this._storage_name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enter_cnt", DbType="Int")]
		public System.Nullable<int> Enter_cnt
		{
			get
			{
				return this._Enter_cnt;
			}
			set
			{
				if ((this._Enter_cnt != value))
				{
					this._Enter_cnt = value;
				}
			}
		}
		
		/// <summary>
		/// Float maps to double, so this quantity may hold fractions with binary rounding, while
		/// the Money quantity next to it is exact decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enter_PackingDetailCount", DbType="Float")]
		public System.Nullable<double> Enter_PackingDetailCount
		{
			get
			{
				return this._Enter_PackingDetailCount;
			}
			set
			{
				if ((this._Enter_PackingDetailCount != value))
				{
					this._Enter_PackingDetailCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enter_FactorDetailCount", DbType="Money")]
		public System.Nullable<decimal> Enter_FactorDetailCount
		{
			get
			{
				return this._Enter_FactorDetailCount;
			}
			set
			{
				if ((this._Enter_FactorDetailCount != value))
				{
					this._Enter_FactorDetailCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exit_cnt", DbType="Int")]
		public System.Nullable<int> Exit_cnt
		{
			get
			{
				return this._Exit_cnt;
			}
			set
			{
				if ((this._Exit_cnt != value))
				{
					this._Exit_cnt = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exit_PackingDetailCount", DbType="Float")]
		public System.Nullable<double> Exit_PackingDetailCount
		{
			get
			{
				return this._Exit_PackingDetailCount;
			}
			set
			{
				if ((this._Exit_PackingDetailCount != value))
				{
					this._Exit_PackingDetailCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Exit_FactorDetailCount", DbType="Money")]
		public System.Nullable<decimal> Exit_FactorDetailCount
		{
			get
			{
				return this._Exit_FactorDetailCount;
			}
			set
			{
				if ((this._Exit_FactorDetailCount != value))
				{
					this._Exit_FactorDetailCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remain_cnt", DbType="Int")]
		public System.Nullable<int> remain_cnt
		{
			get
			{
				return this._remain_cnt;
			}
			set
			{
				// Lifted comparison over Nullable<int>: null against 3 differs and assigns, and
				// equal values leave the field untouched.
				if ((this._remain_cnt != value))
				{
					this._remain_cnt = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remain_PackingDetailCount", DbType="Float")]
		public System.Nullable<double> remain_PackingDetailCount
		{
			get
			{
				return this._remain_PackingDetailCount;
			}
			set
			{
				if ((this._remain_PackingDetailCount != value))
				{
					this._remain_PackingDetailCount = value;
				}
			}
		}
		
		/// <summary>
		/// Storage must equal the field name and the property name must equal the column name;
		/// changing either alone stops this column from being filled.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remain_FactorDetailCount", DbType="Money")]
		public System.Nullable<decimal> remain_FactorDetailCount
		{
			get
			{
				return this._remain_FactorDetailCount;
			}
			set
			{
				if ((this._remain_FactorDetailCount != value))
				{
					this._remain_FactorDetailCount = value;
				}
			}
		}
	}
}
