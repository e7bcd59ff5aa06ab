/*
 * Holds one row of a query result for LINQ to SQL, joining Product and StoreProduct columns with
 * ProduceDetail and ProduceHeader columns. Each property reads a private field that loading writes
 * directly through the Storage argument. Only formoul_ID is non-nullable, and every other column
 * accepts NULL.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_AutomaticFormulResult
	{
		
		private System.Nullable<long> _Product_Code;
		
		/// <summary>
		/// _StoreProduct_Count comes from a Money column, so this count is a decimal that may carry
		/// up to four decimal places.
		/// </summary>
		private System.Nullable<decimal> _StoreProduct_Count;
		
		private string _Product_Name;
		
		private System.Nullable<int> _ProduceDetail_StoreID;
		
		/// <summary>
		/// ProduceDetail_QTY is a double from a Float column. Combining it in C# arithmetic with
		/// the decimal StoreProduct_Count needs an explicit cast.
		/// </summary>
		private System.Nullable<double> _ProduceDetail_QTY;
		
		private System.Nullable<int> _ProduceDetail_ProductOrCustomerID;
		
		/// <summary>
		/// _tedad_ghabel_tolid is text from an NVarChar(MAX) column. Any arithmetic on it needs a
		/// parse first, and a NULL arrives as null.
		/// </summary>
		private string _tedad_ghabel_tolid;
		
		/// <summary>
		/// _formoul_ID is a plain int, so it is 0 before a row is loaded and cannot hold NULL.
		/// </summary>
		private int _formoul_ID;
		
		private string _ProduceHeader_Title;
		
		private System.Nullable<System.DateTime> _ProduceHeader_Date;
		
		/// <summary>
		/// _row is a BigInt held as long?. An int converts to it implicitly, but storing it into an
		/// int needs a cast.
		/// </summary>
		private System.Nullable<long> _row;
		
		public sp_AutomaticFormulResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StoreProduct_Count", DbType="Money")]
		public System.Nullable<decimal> StoreProduct_Count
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetail_StoreID", DbType="Int")]
		public System.Nullable<int> ProduceDetail_StoreID
		{
			get
			{
				return this._ProduceDetail_StoreID;
			}
			set
			{
				if ((this._ProduceDetail_StoreID != value))
				{
					this._ProduceDetail_StoreID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetail_QTY", DbType="Float")]
		public System.Nullable<double> ProduceDetail_QTY
		{
			get
			{
				return this._ProduceDetail_QTY;
			}
			set
			{
				if ((this._ProduceDetail_QTY != value))
				{
					this._ProduceDetail_QTY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetail_ProductOrCustomerID", DbType="Int")]
		public System.Nullable<int> ProduceDetail_ProductOrCustomerID
		{
			get
			{
				return this._ProduceDetail_ProductOrCustomerID;
			}
			set
			{
				if ((this._ProduceDetail_ProductOrCustomerID != value))
				{
					this._ProduceDetail_ProductOrCustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tedad_ghabel_tolid", DbType="NVarChar(MAX)")]
		public string tedad_ghabel_tolid
		{
			get
			{
				return this._tedad_ghabel_tolid;
			}
			set
			{
				if ((this._tedad_ghabel_tolid != value))
				{
					this._tedad_ghabel_tolid = value;
				}
			}
		}
		
		/// <summary>
		/// The DbType Int NOT NULL matches the non-nullable int property, so a NULL in this column
		/// cannot be stored here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_formoul_ID", DbType="Int NOT NULL")]
		public int formoul_ID
		{
			get
			{
				return this._formoul_ID;
			}
			set
			{
				if ((this._formoul_ID != value))
				{
					this._formoul_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_Title", DbType="NVarChar(MAX)")]
		public string ProduceHeader_Title
		{
			get
			{
				return this._ProduceHeader_Title;
			}
			set
			{
				if ((this._ProduceHeader_Title != value))
				{
					this._ProduceHeader_Title = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceHeader_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceHeader_Date
		{
			get
			{
				return this._ProduceHeader_Date;
			}
			set
			{
				if ((this._ProduceHeader_Date != value))
				{
					this._ProduceHeader_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_row", DbType="BigInt")]
		public System.Nullable<long> row
		{
			get
			{
				return this._row;
			}
			set
			{
				if ((this._row != value))
				{
					this._row = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
