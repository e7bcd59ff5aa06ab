/*
 * Carries one row per result record, combining a store ID and name, product identifiers and a
 * summed quantity. LINQ to SQL creates each object through the empty constructor and fills the
 * private fields given by Storage without calling the setters. Every column is nullable here, so
 * each property may be null independently. The setters assign only when the new value differs, and
 * they raise no notification.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_Anbardari_AmarKala_per_StorageResult
	{
		
		/// <summary>
		/// int? because the column is Int without NOT NULL; a row can carry a Storage_Name even
		/// when this is null, because the class checks neither against the other.
		/// </summary>
		private System.Nullable<int> _HavaleDetail_StoreID;
		
		private string _Storage_Name;
		
		private string _Product_PrimerySerial;
		
		private System.Nullable<long> _Product_Code;
		
		private string _Product_Name;
		
		/// <summary>
		/// Money scale is four places, so a sum of 12 is returned as 12.0000; decimal keeps that
		/// scale when formatted, but it compares equal to 12.
		/// </summary>
		private System.Nullable<decimal> _sumCount;
		
		/// <summary>
		/// BigInt maps to long?; the value is copied as returned, and the class does not number or
		/// order rows itself.
		/// </summary>
		private System.Nullable<long> _radif;
		
		/// <summary>
		/// The product ID is a nullable int here, while Product_Code beside it is a BigInt long?,
		/// so the two cannot be compared without a conversion.
		/// </summary>
		private System.Nullable<int> _HavaleDetail_ProductID;
		
		public usp_Anbardari_AmarKala_per_StorageResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_StoreID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_StoreID
		{
			get
			{
				return this._HavaleDetail_StoreID;
			}
			set
			{
				if ((this._HavaleDetail_StoreID != value))
				{
					this._HavaleDetail_StoreID = value;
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
		
		/// <summary>
		/// NVarChar(MAX) maps to string, so text of any length is kept; string != compares by
		/// value, not by reference.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumCount", DbType="Money")]
		public System.Nullable<decimal> sumCount
		{
			get
			{
				return this._sumCount;
			}
			set
			{
				if ((this._sumCount != value))
				{
					this._sumCount = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleDetail_ProductID", DbType="Int")]
		public System.Nullable<int> HavaleDetail_ProductID
		{
			get
			{
				return this._HavaleDetail_ProductID;
			}
			set
			{
				if ((this._HavaleDetail_ProductID != value))
				{
					this._HavaleDetail_ProductID = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
