/*
 * Holds one row of a per-product query result for LINQ to SQL, pairing ProductID, ReferID and
 * Product_Code with the decimal columns SumCount, totalAmount, bahaTamamShodeh and AvgFee. Every
 * field is nullable and reached only through its property. Loading writes the fields through the
 * Storage names.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_AvgProductAllOpertaionSeparateResult
	{
		
		private System.Nullable<int> _ProductID;
		
		/// <summary>
		/// SumCount is Decimal(18,2), while totalAmount and bahaTamamShodeh are Money. The count
		/// therefore keeps two decimal places and those amounts keep four.
		/// </summary>
		private System.Nullable<decimal> _SumCount;
		
		private System.Nullable<decimal> _totalAmount;
		
		/// <summary>
		/// ReferID is an Int column held as int?, so a missing ReferID is null, distinct from 0.
		/// </summary>
		private System.Nullable<int> _ReferID;
		
		private System.Nullable<decimal> _bahaTamamShodeh;
		
		private System.Nullable<long> _Product_Code;
		
		/// <summary>
		/// Product_name uses a lower-case n, unlike Product_Name in the other result classes. The
		/// column name is taken from this spelling, so it must match the result column.
		/// </summary>
		private string _Product_name;
		
		private System.Nullable<decimal> _AvgFee;
		
		public sp_AvgProductAllOpertaionSeparateResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductID", DbType="Int")]
		public System.Nullable<int> ProductID
		{
			get
			{
				return this._ProductID;
			}
			set
			{
				if ((this._ProductID != value))
				{
					this._ProductID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumCount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> SumCount
		{
			get
			{
				return this._SumCount;
			}
			set
			{
				if ((this._SumCount != value))
				{
					this._SumCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_totalAmount", DbType="Money")]
		public System.Nullable<decimal> totalAmount
		{
			get
			{
				return this._totalAmount;
			}
			set
			{
				if ((this._totalAmount != value))
				{
					this._totalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReferID", DbType="Int")]
		public System.Nullable<int> ReferID
		{
			get
			{
				return this._ReferID;
			}
			set
			{
				if ((this._ReferID != value))
				{
					this._ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bahaTamamShodeh", DbType="Money")]
		public System.Nullable<decimal> bahaTamamShodeh
		{
			get
			{
				return this._bahaTamamShodeh;
			}
			set
			{
				if ((this._bahaTamamShodeh != value))
				{
					this._bahaTamamShodeh = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Code", DbType="BigInt")]
		public System.Nullable<long> Product_Code
		{
			get
			{
				return this._Product_Code;
			}
			set
			{
				if ((this._Product_Code != value))
				{
					this._Product_Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_name", DbType="NVarChar(MAX)")]
		public string Product_name
		{
			get
			{
				return this._Product_name;
			}
			set
			{
				if ((this._Product_name != value))
				{
					this._Product_name = value;
				}
			}
		}
		
		/// <summary>
		/// AvgFee is only stored here and is not derived in C# from SumCount and totalAmount. A row
		/// with SumCount 0 therefore still loads whatever value or null its AvgFee column holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgFee", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> AvgFee
		{
			get
			{
				return this._AvgFee;
			}
			set
			{
				if ((this._AvgFee != value))
				{
					this._AvgFee = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
