/*
 * Holds one row of a LINQ to SQL result set made of a DateTime, two ints and a Money value. Each
 * ColumnAttribute ties a result column, named after its property, to the private field given in
 * Storage, and LINQ to SQL writes that field directly after calling the empty constructor. Every
 * member is nullable, so a NULL column reads as null rather than a default such as 0.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_GetAll_AvgFee_ProductsResult
	{
		
		private System.Nullable<System.DateTime> _DateOp;
		
		private System.Nullable<int> _ProductID;
		
		private System.Nullable<int> _AvgFee;
		
		private System.Nullable<decimal> _Remain;
		
		public usp_GetAll_AvgFee_ProductsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateOp", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateOp
		{
			get
			{
				return this._DateOp;
			}
			set
			{
				if ((this._DateOp != value))
				{
					this._DateOp = value;
				}
			}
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
		
		/// <summary>
		/// Int means only whole numbers fit here; a fractional value such as 12.7 cannot be carried
		/// by this int field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgFee", DbType="Int")]
		public System.Nullable<int> AvgFee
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
		
		/// <summary>
		/// Money maps to decimal with up to four decimal places, so 150.25 comes back as 150.2500m
		/// and is held exactly.
		/// </summary>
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
	}
}
#pragma warning restore 1591
