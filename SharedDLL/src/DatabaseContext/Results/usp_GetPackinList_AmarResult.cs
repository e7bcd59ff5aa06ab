/*
 * Holds one row of a LINQ to SQL result set with a store id, storage and product names, a product
 * id and three figures named metrazh, tedad and radif. ColumnAttribute binds each result column,
 * matched by the property name, to the private field named in Storage, which the materializer
 * fills directly after calling the empty constructor. Exactly two columns are declared NOT NULL
 * and use plain int, while every other member is nullable or a string. As a result, only storeid
 * and PackingDetail_ProductID can never read as null.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_GetPackinList_AmarResult
	{
		
		private int _storeid;
		
		private string _Storage_Name;
		
		private string _Product_ShortName;
		
		private string _Product_Name;
		
		private int _PackingDetail_ProductID;
		
		private System.Nullable<double> _metrazh;
		
		private System.Nullable<int> _tedad;
		
		private System.Nullable<long> _radif;
		
		public usp_GetPackinList_AmarResult()
		{
		}
		
		/// <summary>
		/// Int NOT NULL maps to a plain int, so a NULL in this column cannot be represented;
		/// reading such a row fails instead of giving 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_storeid", DbType="Int NOT NULL")]
		public int storeid
		{
			get
			{
				return this._storeid;
			}
			set
			{
				if ((this._storeid != value))
				{
					this._storeid = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_ShortName", DbType="NVarChar(MAX)")]
		public string Product_ShortName
		{
			get
			{
				return this._Product_ShortName;
			}
			set
			{
				if ((this._Product_ShortName != value))
				{
					this._Product_ShortName = value;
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
		/// Like storeid this is a non-nullable int, so code can use it as a grouping key without
		/// null checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PackingDetail_ProductID", DbType="Int NOT NULL")]
		public int PackingDetail_ProductID
		{
			get
			{
				return this._PackingDetail_ProductID;
			}
			set
			{
				if ((this._PackingDetail_ProductID != value))
				{
					this._PackingDetail_ProductID = value;
				}
			}
		}
		
		/// <summary>
		/// Float maps to double, a binary type; summing many rows can show rounding, e.g. 0.1 + 0.2
		/// gives 0.30000000000000004.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_metrazh", DbType="Float")]
		public System.Nullable<double> metrazh
		{
			get
			{
				return this._metrazh;
			}
			set
			{
				if ((this._metrazh != value))
				{
					this._metrazh = value;
				}
			}
		}
		
		/// <summary>
		/// Nullable int; Enumerable.Sum over int? skips nulls, so rows where tedad is null add
		/// nothing to a total.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tedad", DbType="Int")]
		public System.Nullable<int> tedad
		{
			get
			{
				return this._tedad;
			}
			set
			{
				if ((this._tedad != value))
				{
					this._tedad = value;
				}
			}
		}
		
		/// <summary>
		/// BigInt maps to long, leaving room for values beyond int's 2,147,483,647 limit.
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
