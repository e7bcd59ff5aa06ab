/*
 * Carries one row of product data as LINQ to SQL reads it: three unit references, an ID, an
 * integer amount, a serial, a name and a code, all nullable. The mapper writes through the Storage
 * fields named in each ColumnAttribute. The setters assign only on a change, so instances behave
 * as plain data holders.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_LoadFeeBuyResult
	{
		
		/// <summary>
		/// The first unit column carries an _ID suffix and the next two do not, yet all three are
		/// Int. With no Name in the attributes, these member names are the column names the mapping
		/// binds to.
		/// </summary>
		private System.Nullable<int> _Product_UnitFirst_ID;
		
		private System.Nullable<int> _Product_UnitSecond;
		
		private System.Nullable<int> _Product_UnitThird;
		
		private System.Nullable<int> _Product_ID;
		
		/// <summary>
		/// Int holds whole numbers only, so this amount cannot carry a fractional quantity such as
		/// 2.5.
		/// </summary>
		private System.Nullable<int> _ProductFeeBuyDetial_Amount;
		
		private string _Product_PrimerySerial;
		
		private string _Product_Name;
		
		/// <summary>
		/// Product_Code is int here, whereas other result types map a column of the same name to
		/// long. Moving a value from those into this field needs a cast, and a checked cast fails
		/// above 2,147,483,647.
		/// </summary>
		private System.Nullable<int> _Product_Code;
		
		public sp_LoadFeeBuyResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitFirst_ID", DbType="Int")]
		public System.Nullable<int> Product_UnitFirst_ID
		{
			get
			{
				return this._Product_UnitFirst_ID;
			}
			set
			{
				if ((this._Product_UnitFirst_ID != value))
				{
					this._Product_UnitFirst_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitSecond", DbType="Int")]
		public System.Nullable<int> Product_UnitSecond
		{
			get
			{
				return this._Product_UnitSecond;
			}
			set
			{
				if ((this._Product_UnitSecond != value))
				{
					this._Product_UnitSecond = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_UnitThird", DbType="Int")]
		public System.Nullable<int> Product_UnitThird
		{
			get
			{
				return this._Product_UnitThird;
			}
			set
			{
				if ((this._Product_UnitThird != value))
				{
					this._Product_UnitThird = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ID", DbType="Int")]
		public System.Nullable<int> Product_ID
		{
			get
			{
				return this._Product_ID;
			}
			set
			{
				if ((this._Product_ID != value))
				{
					this._Product_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductFeeBuyDetial_Amount", DbType="Int")]
		public System.Nullable<int> ProductFeeBuyDetial_Amount
		{
			get
			{
				return this._ProductFeeBuyDetial_Amount;
			}
			set
			{
				if ((this._ProductFeeBuyDetial_Amount != value))
				{
					this._ProductFeeBuyDetial_Amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimerySerial", DbType="NVarChar(MAX)")]
		public string Product_PrimerySerial
		{
			get
			{
				return this._Product_PrimerySerial;
			}
			set
			{
				if ((this._Product_PrimerySerial != value))
				{
					this._Product_PrimerySerial = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Name", DbType="NVarChar(MAX)")]
		public string Product_Name
		{
			get
			{
				return this._Product_Name;
			}
			set
			{
				if ((this._Product_Name != value))
				{
					this._Product_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Code", DbType="Int")]
		public System.Nullable<int> Product_Code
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
	}
}
#pragma warning restore 1591
