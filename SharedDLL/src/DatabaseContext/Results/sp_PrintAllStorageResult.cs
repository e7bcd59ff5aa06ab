/*
 * Carries one row of per-storage product stock as LINQ to SQL reads it: storage ID and name,
 * product ID, code, serial and name, a stock count, a row number radif, a Money sale price and two
 * fees typed Int. All columns are nullable, and the Storage names let the mapper fill the private
 * fields directly. The setters assign only when the value changes.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_PrintAllStorageResult
	{
		
		private System.Nullable<int> _Storage_ID;
		
		/// <summary>
		/// Product_PrimeryFiSale is Money and keeps four fractional digits, while LastFee and
		/// Product_AvgFeeBuy below are Int. Combining them gives decimal arithmetic after an
		/// implicit int-to-decimal conversion.
		/// </summary>
		private System.Nullable<decimal> _Product_PrimeryFiSale;
		
		private System.Nullable<int> _LastFee;
		
		/// <summary>
		/// A fee held as Int cannot carry a fraction such as 1250.5. The same name is Decimal(18,2)
		/// in other result types, so copying decimal into this field needs an explicit cast.
		/// </summary>
		private System.Nullable<int> _Product_AvgFeeBuy;
		
		private System.Nullable<int> _Product_ID;
		
		/// <summary>
		/// The stock count is Int and holds whole units only. A null count is kept as null, not 0.
		/// </summary>
		private System.Nullable<int> _StoreProduct_Count;
		
		private string _Product_PrimerySerial;
		
		private string _Product_Name;
		
		/// <summary>
		/// Product_Code is int here and long in other result types; widening into long is implicit,
		/// while narrowing back needs a cast.
		/// </summary>
		private System.Nullable<int> _Product_Code;
		
		/// <summary>
		/// radif is BigInt, mapped to long, and keeps its lower-case column name because the
		/// attribute gives no Name.
		/// </summary>
		private System.Nullable<long> _radif;
		
		private string _Storage_Name;
		
		public sp_PrintAllStorageResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_ID", DbType="Int")]
		public System.Nullable<int> Storage_ID
		{
			get
			{
				return this._Storage_ID;
			}
			set
			{
				if ((this._Storage_ID != value))
				{
					this._Storage_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_PrimeryFiSale", DbType="Money")]
		public System.Nullable<decimal> Product_PrimeryFiSale
		{
			get
			{
				return this._Product_PrimeryFiSale;
			}
			set
			{
				if ((this._Product_PrimeryFiSale != value))
				{
					this._Product_PrimeryFiSale = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LastFee", DbType="Int")]
		public System.Nullable<int> LastFee
		{
			get
			{
				return this._LastFee;
			}
			set
			{
				if ((this._LastFee != value))
				{
					this._LastFee = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_AvgFeeBuy", DbType="Int")]
		public System.Nullable<int> Product_AvgFeeBuy
		{
			get
			{
				return this._Product_AvgFeeBuy;
			}
			set
			{
				if ((this._Product_AvgFeeBuy != value))
				{
					this._Product_AvgFeeBuy = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProduct_Count", DbType="Int")]
		public System.Nullable<int> StoreProduct_Count
		{
			get
			{
				return this._StoreProduct_Count;
			}
			set
			{
				if ((this._StoreProduct_Count != value))
				{
					this._StoreProduct_Count = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Storage_Name", DbType="NVarChar(MAX)")]
		public string Storage_Name
		{
			get
			{
				return this._Storage_Name;
			}
			set
			{
				if ((this._Storage_Name != value))
				{
					this._Storage_Name = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
