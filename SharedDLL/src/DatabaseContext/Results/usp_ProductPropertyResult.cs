/*
 * Holds one row of a LINQ to SQL result set with Product_ID, Product_Code, Product_Name,
 * Product_PrimerySerial, ten description text columns and a BigInt radif. Each ColumnAttribute
 * binds a column, matched by the property name, to its Storage field, which the materializer
 * writes directly. The descriptions are declared from Desc10 down to Desc1, but columns are
 * matched by name, so this order has no effect on reading.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_ProductPropertyResult
	{
		
		private string _ProductDescription_Desc10;
		
		private string _ProductDescription_Desc9;
		
		private string _ProductDescription_Desc8;
		
		private string _ProductDescription_Desc7;
		
		private string _ProductDescription_Desc6;
		
		private string _ProductDescription_Desc5;
		
		private string _ProductDescription_Desc4;
		
		private string _ProductDescription_Desc3;
		
		private string _ProductDescription_Desc2;
		
		private string _ProductDescription_Desc1;
		
		private string _Product_PrimerySerial;
		
		private System.Nullable<long> _Product_Code;
		
		private string _Product_Name;
		
		private System.Nullable<int> _Product_ID;
		
		private System.Nullable<long> _radif;
		
		public usp_ProductPropertyResult()
		{
		}
		
		/// <summary>
		/// Each ProductDescription_DescN is NVarChar(MAX) text and is null when its column is NULL,
		/// so joining them for display needs null handling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription_Desc10", DbType="NVarChar(MAX)")]
		public string ProductDescription_Desc10
		{
			get
			{
				return this._ProductDescription_Desc10;
			}
			set
			{
				if ((this._ProductDescription_Desc10 != value))
				{
					this._ProductDescription_Desc10 = value;
				}
			}
		}
		
		/// <summary>
		/// string.Join writes a null element as empty text, so joining Desc9 and a null Desc8 with
		/// ", " gives the Desc9 text followed by ", ".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription_Desc9", DbType="NVarChar(MAX)")]
		public string ProductDescription_Desc9
		{
			get
			{
				return this._ProductDescription_Desc9;
			}
			set
			{
				if ((this._ProductDescription_Desc9 != value))
				{
					this._ProductDescription_Desc9 = value;
				}
			}
		}
		
		/// <summary>
		/// string.Concat treats null as empty, so concatenating descriptions does not throw when a
		/// column was NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription_Desc8", DbType="NVarChar(MAX)")]
		public string ProductDescription_Desc8
		{
			get
			{
				return this._ProductDescription_Desc8;
			}
			set
			{
				if ((this._ProductDescription_Desc8 != value))
				{
					this._ProductDescription_Desc8 = value;
				}
			}
		}
		
		/// <summary>
		/// Calling Trim or Length on this value throws NullReferenceException when the column was
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription_Desc7", DbType="NVarChar(MAX)")]
		public string ProductDescription_Desc7
		{
			get
			{
				return this._ProductDescription_Desc7;
			}
			set
			{
				if ((this._ProductDescription_Desc7 != value))
				{
					this._ProductDescription_Desc7 = value;
				}
			}
		}
		
		/// <summary>
		/// The setter compares strings by value; assigning a different string object with identical
		/// characters leaves the stored one in place.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription_Desc6", DbType="NVarChar(MAX)")]
		public string ProductDescription_Desc6
		{
			get
			{
				return this._ProductDescription_Desc6;
			}
			set
			{
				if ((this._ProductDescription_Desc6 != value))
				{
					this._ProductDescription_Desc6 = value;
				}
			}
		}
		
		/// <summary>
		/// string.IsNullOrWhiteSpace covers both a NULL column and blank text in one check.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription_Desc5", DbType="NVarChar(MAX)")]
		public string ProductDescription_Desc5
		{
			get
			{
				return this._ProductDescription_Desc5;
			}
			set
			{
				if ((this._ProductDescription_Desc5 != value))
				{
					this._ProductDescription_Desc5 = value;
				}
			}
		}
		
		/// <summary>
		/// No length cap applies in the mapping, so long descriptions pass through to this string
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription_Desc4", DbType="NVarChar(MAX)")]
		public string ProductDescription_Desc4
		{
			get
			{
				return this._ProductDescription_Desc4;
			}
			set
			{
				if ((this._ProductDescription_Desc4 != value))
				{
					this._ProductDescription_Desc4 = value;
				}
			}
		}
		
		/// <summary>
		/// String equality in the setter is ordinal and case-sensitive, so "a" and "A" count as
		/// different and the new value is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription_Desc3", DbType="NVarChar(MAX)")]
		public string ProductDescription_Desc3
		{
			get
			{
				return this._ProductDescription_Desc3;
			}
			set
			{
				if ((this._ProductDescription_Desc3 != value))
				{
					this._ProductDescription_Desc3 = value;
				}
			}
		}
		
		/// <summary>
		/// Plain text like the other descriptions; this class applies no trimming or normalization
		/// when reading it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription_Desc2", DbType="NVarChar(MAX)")]
		public string ProductDescription_Desc2
		{
			get
			{
				return this._ProductDescription_Desc2;
			}
			set
			{
				if ((this._ProductDescription_Desc2 != value))
				{
					this._ProductDescription_Desc2 = value;
				}
			}
		}
		
		/// <summary>
		/// Desc1 is declared last among the descriptions, but like every column it is matched by
		/// its name, not its position.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductDescription_Desc1", DbType="NVarChar(MAX)")]
		public string ProductDescription_Desc1
		{
			get
			{
				return this._ProductDescription_Desc1;
			}
			set
			{
				if ((this._ProductDescription_Desc1 != value))
				{
					this._ProductDescription_Desc1 = value;
				}
			}
		}
		
		/// <summary>
		/// Kept as text, so leading zeros and letters survive; comparing two serials uses ordinal
		/// string equality.
		/// </summary>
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
		
		/// <summary>
		/// BigInt read as long; it is nullable, so a product row without a code reads as null
		/// rather than 0.
		/// </summary>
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
		
		/// <summary>
		/// Nullable int; looking rows up by it in a dictionary needs the nulls filtered out, since
		/// Dictionary keys cannot be null.
		/// </summary>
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
		
		/// <summary>
		/// BigInt read as long and nullable, so sorting by it in code puts null values first.
		/// </summary>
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
	}
}
#pragma warning restore 1591
