/*
 * Maps five nullable columns of a stored procedure result onto private fields for LINQ to SQL. The
 * columns are product name and code, a count in CanProduce, a header title and a detail ID.
 * Materialization writes each field named in Storage without running the setters.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProduceCanProduceResult
	{
		
		private string _Product_Name;
		
		/// <summary>
		/// Int without NOT NULL, so a NULL CanProduce arrives as null, which is distinct from 0.
		/// Callers using GetValueOrDefault() merge the two.
		/// </summary>
		private System.Nullable<int> _CanProduce;
		
		private string _ProduceHeader_Title;
		
		private System.Nullable<int> _Product_Code;
		
		/// <summary>
		/// Nullable int. A NULL column yields null here, and the setter guard treats null versus
		/// null as unchanged.
		/// </summary>
		private System.Nullable<int> _ProduceDetail_ProductOrCustomerID;
		
		public sp_ProduceCanProduceResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CanProduce", DbType="Int")]
		public System.Nullable<int> CanProduce
		{
			get
			{
				return this._CanProduce;
			}
			set
			{
				if ((this._CanProduce != value))
				{
					this._CanProduce = value;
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
	}
}
#pragma warning restore 1591
