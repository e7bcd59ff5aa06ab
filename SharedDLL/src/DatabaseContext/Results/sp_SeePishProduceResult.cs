/*
 * Holds one result row as ten nullable column values, each in a private field behind a property
 * that LINQ to SQL fills through its Storage field. Because every member is nullable, a NULL in
 * any column loads without error, and callers must check HasValue before reading .Value. Compared
 * with the detail row type, PishProduce_FactorDate is nullable here and PishProduce_FactorNum is a
 * decimal.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SeePishProduceResult
	{
		
		private System.Nullable<int> _PishProduce_Status;
		
		private System.Nullable<int> _PishProduce_ReferID;
		
		/// <summary>
		/// Bit column loaded as bool?, which gives three states.
		/// </summary>
		private System.Nullable<bool> _PishProduce_Recycle;
		
		/// <summary>
		/// The NVarChar(50) type is descriptive only; the setter accepts a string of any length.
		/// </summary>
		private string _title;
		
		private System.Nullable<System.DateTime> _PishProduce_DateSet;
		
		/// <summary>
		/// This is a Money column, so the value arrives as decimal. Cast it with (int) only after
		/// checking HasValue, because casting a null decimal? to int throws
		/// InvalidOperationException.
		/// </summary>
		private System.Nullable<decimal> _PishProduce_FactorNum;
		
		private System.Nullable<int> _PishProduce_ID;
		
		/// <summary>
		/// This member is nullable here, so a row with no factor date loads as null instead of
		/// failing.
		/// </summary>
		private System.Nullable<System.DateTime> _PishProduce_FactorDate;
		
		private string _CustomerNameFamily;
		
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// LINQ to SQL calls this constructor before writing column values. No field is set here.
		/// </summary>
		public sp_SeePishProduceResult()
		{
		}
		
		/// <summary>
		/// The column is matched by the property name PishProduce_Status, and loading writes
		/// _PishProduce_Status without running the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_Status", DbType="Int")]
		public System.Nullable<int> PishProduce_Status
		{
			get
			{
				return this._PishProduce_Status;
			}
			set
			{
				// Assignment happens only when the lifted comparison finds a difference, so
				// setting the same status again does nothing.
				if ((this._PishProduce_Status != value))
				{
					this._PishProduce_Status = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_ReferID", DbType="Int")]
		public System.Nullable<int> PishProduce_ReferID
		{
			get
			{
				return this._PishProduce_ReferID;
			}
			set
			{
				if ((this._PishProduce_ReferID != value))
				{
					this._PishProduce_ReferID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_Recycle", DbType="Bit")]
		public System.Nullable<bool> PishProduce_Recycle
		{
			get
			{
				return this._PishProduce_Recycle;
			}
			set
			{
				if ((this._PishProduce_Recycle != value))
				{
					this._PishProduce_Recycle = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", DbType="NVarChar(50)")]
		public string title
		{
			get
			{
				return this._title;
			}
			set
			{
				if ((this._title != value))
				{
					this._title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishProduce_DateSet
		{
			get
			{
				return this._PishProduce_DateSet;
			}
			set
			{
				if ((this._PishProduce_DateSet != value))
				{
					this._PishProduce_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_FactorNum", DbType="Money")]
		public System.Nullable<decimal> PishProduce_FactorNum
		{
			get
			{
				return this._PishProduce_FactorNum;
			}
			set
			{
				if ((this._PishProduce_FactorNum != value))
				{
					this._PishProduce_FactorNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_ID", DbType="Int")]
		public System.Nullable<int> PishProduce_ID
		{
			get
			{
				return this._PishProduce_ID;
			}
			set
			{
				if ((this._PishProduce_ID != value))
				{
					this._PishProduce_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PishProduce_FactorDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PishProduce_FactorDate
		{
			get
			{
				return this._PishProduce_FactorDate;
			}
			set
			{
				if ((this._PishProduce_FactorDate != value))
				{
					this._PishProduce_FactorDate = value;
				}
			}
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
		
		/// <summary>
		/// BigInt row number loaded as long?. It is nullable here, unlike RowNum in the detail row
		/// type.
		/// </summary>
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
	}
}
#pragma warning restore 1591
