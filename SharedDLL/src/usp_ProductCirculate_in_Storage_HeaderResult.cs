/*
 * Holds one row of a per-product stored-procedure result read through LINQ to SQL, with Enter,
 * Exit and remain values each given in three numeric forms. Each property maps by its own name to
 * a result column and stores into the private field named in its Storage. The class does no
 * arithmetic: any relation among the Enter, Exit and remain values comes from the query, not from
 * this code.
 */
namespace SharedDLL
{
	using System.Data.Linq;
	using System;
	
	public class usp_ProductCirculate_in_Storage_HeaderResult
	{
		
		/// <summary>
		/// BigInt maps to long; nullable, so a NULL column value leaves it without a value.
		/// </summary>
		private System.Nullable<long> _radif;
		
		private string _product_name;
		
		/// <summary>
		/// Not nullable, matching the Int NOT NULL column; a new instance holds 0 until a row value
		/// is written.
		/// </summary>
		private int _product_ID;
		
		private System.Nullable<long> _product_code;
		
		private System.Nullable<int> _Enter_cnt;

		/// <summary>
		/// Float maps to double, so this count can hold fractions with binary rounding, unlike the
		/// decimal Money field that follows; 0.1 + 0.2 summed as double gives 0.30000000000000004.
		/// </summary>
		private System.Nullable<double> _Enter_PackingDetailCount;
		
		private System.Nullable<decimal> _Enter_FactorDetailCount;
		
		private System.Nullable<int> _Exit_cnt;
		
		private System.Nullable<double> _Exit_PackingDetailCount;
		
		private System.Nullable<decimal> _Exit_FactorDetailCount;
		
		private System.Nullable<int> _remaiv_count;
		
		private System.Nullable<double> _remain_PackingDetailCount;
		
		private System.Nullable<decimal> _remain_FactorDetail_count;
		
		/// <summary>
		/// One instance is created per returned row through this parameterless constructor before
		/// the column values are stored.
		/// </summary>
		public usp_ProductCirculate_in_Storage_HeaderResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Enter_PackingDetailCount", DbType="Float")]
		public System.Nullable<double> Enter_PackingDetailCount
		{
			get
			{
				return this._Enter_PackingDetailCount;
			}
			set
			{
				// Lifted double comparison: null against 2.5 differs and assigns, and equal values
				// skip the write.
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
		
		/// <summary>
		/// The property name must match the result column name exactly, spelling included, because
		/// no Name is set on the attribute; changing the spelling here alone would stop the column
		/// from mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remaiv_count", DbType="Int")]
		public System.Nullable<int> remaiv_count
		{
			get
			{
				return this._remaiv_count;
			}
			set
			{
				if ((this._remaiv_count != value))
				{
					this._remaiv_count = value;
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
		/// Money maps to decimal; a column value of 12.5000 arrives as 12.5000m, keeping its scale
		/// of four.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_remain_FactorDetail_count", DbType="Money")]
		public System.Nullable<decimal> remain_FactorDetail_count
		{
			get
			{
				return this._remain_FactorDetail_count;
			}
			set
			{
				if ((this._remain_FactorDetail_count != value))
				{
					this._remain_FactorDetail_count = value;
				}
			}
		}
	}
}
