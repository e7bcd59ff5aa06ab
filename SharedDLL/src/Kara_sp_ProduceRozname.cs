/*
 * Describes the two row shapes that LINQ to SQL fills from the results of a stored procedure. Each
 * ColumnAttribute ties a result column, matched by name, to the private field given as Storage,
 * and its DbType gives the SQL type the value is read as. sp_ProduceRoznameResult carries one row
 * combining header, detail, customer and storage columns, while sp_ProduceRoznameRowCountResult
 * carries a single count. The two classes share no state, and neither raises change notifications,
 * so after loading they behave as plain data holders.
 */
namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class sp_ProduceRoznameResult
	{
		
		/// <summary>
		/// RowNum is read from a BigInt column and so is held as a long, not an int; it is
		/// nullable, so a NULL in the result leaves it null rather than zero.
		/// </summary>
		private System.Nullable<long> _RowNum;
		
		/// <summary>
		/// Each string field maps to an NVarChar(MAX) column, so it has no length limit and is null
		/// when the column is NULL.
		/// </summary>
		private string _CustomerProductNameFamily;
		
		private System.Nullable<long> _CustomerProductCode;
		
		private System.Nullable<System.DateTime> _ProduceDocHeader_Date;
		
		/// <summary>
		/// The DbType Decimal(18,0) allows no fractional digits, so this value is always a whole
		/// number even though it is held as a decimal.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocHeader_CodeDocManually;
		
		/// <summary>
		/// This is the only field in the row that is not nullable, matching the "Int NOT NULL"
		/// DbType on its property. A missing header ID cannot be represented, so it reads as 0 only
		/// on a new instance that has not been loaded.
		/// </summary>
		private int _ProduceDocHeader_ID;
		
		private System.Nullable<System.DateTime> _ProduceDocHeader_DateSet;
		
		/// <summary>
		/// The DbType Decimal(18,4) keeps up to four fractional digits, for example 1250.3750,
		/// unlike the Money and Decimal(18,2) columns elsewhere in the row.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocHeader_TotalAmount;
		
		private System.Nullable<int> _ProduceDocHeader_Recycle;
		
		private System.Nullable<decimal> _Customer_Remained;
		
		private System.Nullable<int> _Customer_ID;
		
		private System.Nullable<int> _ProduceDocDetail_DocHeaderId;
		
		private System.Nullable<decimal> _ProduceDocDetail_Amount;
		
		private System.Nullable<int> _ProduceDocDetail_Code;
		
		private System.Nullable<System.DateTime> _ProduceDocDetail_Date;
		
		private string _ProduceDocDetail_Description;
		
		private System.Nullable<decimal> _ProduceDocDetail_Fee;
		
		private System.Nullable<int> _ProduceDocDetail_ID;
		
		private System.Nullable<int> _ProduceDocDetail_ProductOrCustomerID;
		
		private System.Nullable<int> _ProduceDocDetail_ProductUnit;
		
		/// <summary>
		/// The quantity uses Decimal(18,2), so it arrives with at most two fractional digits, for
		/// example 12.50.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocDetail_QTY;
		
		private System.Nullable<int> _ProduceDocDetail_StoreId;
		
		private System.Nullable<int> _ProduceDocDetail_TypeBedBes;
		
		private System.Nullable<int> _ProduceDocDetail_TypeContent;
		
		private System.Nullable<int> _ProduceDocDetail_USID;
		
		private string _Storage_Name;
		
		private System.Nullable<int> _ProduceDocHeader_AccountingDocId;
		
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor so it can create the instance
		/// before writing each column value into its field.
		/// </summary>
		public sp_ProduceRoznameResult()
		{
		}
		
		/// <summary>
		/// Because Storage names the backing field, LINQ to SQL writes the loaded value straight
		/// into _RowNum and does not call the setter below. The setter only runs when application
		/// code assigns the property.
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
				// The lifted != on nullable values treats two nulls as equal, so setting null over
				// null skips the write. Setting 5 over null, or null over 5, compares as unequal
				// and stores the new value. With no notification to send, skipping the write has
				// no visible effect.
				if ((this._RowNum != value))
				{
					this._RowNum = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerProductNameFamily", DbType="NVarChar(MAX)")]
		public string CustomerProductNameFamily
		{
			get
			{
				return this._CustomerProductNameFamily;
			}
			set
			{
				// For strings, != compares contents rather than references, so assigning an equal
				// string held in a different instance leaves the stored reference unchanged.
				if ((this._CustomerProductNameFamily != value))
				{
					this._CustomerProductNameFamily = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerProductCode", DbType="BigInt")]
		public System.Nullable<long> CustomerProductCode
		{
			get
			{
				return this._CustomerProductCode;
			}
			set
			{
				if ((this._CustomerProductCode != value))
				{
					this._CustomerProductCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocHeader_Date
		{
			get
			{
				return this._ProduceDocHeader_Date;
			}
			set
			{
				if ((this._ProduceDocHeader_Date != value))
				{
					this._ProduceDocHeader_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_CodeDocManually", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> ProduceDocHeader_CodeDocManually
		{
			get
			{
				return this._ProduceDocHeader_CodeDocManually;
			}
			set
			{
				if ((this._ProduceDocHeader_CodeDocManually != value))
				{
					this._ProduceDocHeader_CodeDocManually = value;
				}
			}
		}
		
		/// <summary>
		/// The "Int NOT NULL" DbType marks this as a non-nullable column, which is why the property
		/// type is a plain int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_ID", DbType="Int NOT NULL")]
		public int ProduceDocHeader_ID
		{
			get
			{
				return this._ProduceDocHeader_ID;
			}
			set
			{
				// Here the comparison is ordinary int inequality, not the lifted nullable form
				// used by the other setters.
				if ((this._ProduceDocHeader_ID != value))
				{
					this._ProduceDocHeader_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocHeader_DateSet
		{
			get
			{
				return this._ProduceDocHeader_DateSet;
			}
			set
			{
				if ((this._ProduceDocHeader_DateSet != value))
				{
					this._ProduceDocHeader_DateSet = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_TotalAmount", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> ProduceDocHeader_TotalAmount
		{
			get
			{
				return this._ProduceDocHeader_TotalAmount;
			}
			set
			{
				if ((this._ProduceDocHeader_TotalAmount != value))
				{
					this._ProduceDocHeader_TotalAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_Recycle", DbType="Int")]
		public System.Nullable<int> ProduceDocHeader_Recycle
		{
			get
			{
				return this._ProduceDocHeader_Recycle;
			}
			set
			{
				if ((this._ProduceDocHeader_Recycle != value))
				{
					this._ProduceDocHeader_Recycle = value;
				}
			}
		}
		
		/// <summary>
		/// The SQL money type has four fractional digits and maps to a nullable decimal, so a
		/// balance such as 1500.2500 round-trips without loss.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_Remained", DbType="Money")]
		public System.Nullable<decimal> Customer_Remained
		{
			get
			{
				return this._Customer_Remained;
			}
			set
			{
				if ((this._Customer_Remained != value))
				{
					this._Customer_Remained = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Customer_ID", DbType="Int")]
		public System.Nullable<int> Customer_ID
		{
			get
			{
				return this._Customer_ID;
			}
			set
			{
				if ((this._Customer_ID != value))
				{
					this._Customer_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_DocHeaderId", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_DocHeaderId
		{
			get
			{
				return this._ProduceDocDetail_DocHeaderId;
			}
			set
			{
				if ((this._ProduceDocDetail_DocHeaderId != value))
				{
					this._ProduceDocDetail_DocHeaderId = value;
				}
			}
		}
		
		/// <summary>
		/// Amount, Fee and Customer_Remained all use Money, while the header total uses
		/// Decimal(18,4); both keep four fractional digits but differ in range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Amount", DbType="Money")]
		public System.Nullable<decimal> ProduceDocDetail_Amount
		{
			get
			{
				return this._ProduceDocDetail_Amount;
			}
			set
			{
				if ((this._ProduceDocDetail_Amount != value))
				{
					this._ProduceDocDetail_Amount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Code", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_Code
		{
			get
			{
				return this._ProduceDocDetail_Code;
			}
			set
			{
				if ((this._ProduceDocDetail_Code != value))
				{
					this._ProduceDocDetail_Code = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProduceDocDetail_Date
		{
			get
			{
				return this._ProduceDocDetail_Date;
			}
			set
			{
				if ((this._ProduceDocDetail_Date != value))
				{
					this._ProduceDocDetail_Date = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Description", DbType="NVarChar(MAX)")]
		public string ProduceDocDetail_Description
		{
			get
			{
				return this._ProduceDocDetail_Description;
			}
			set
			{
				if ((this._ProduceDocDetail_Description != value))
				{
					this._ProduceDocDetail_Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_Fee", DbType="Money")]
		public System.Nullable<decimal> ProduceDocDetail_Fee
		{
			get
			{
				return this._ProduceDocDetail_Fee;
			}
			set
			{
				if ((this._ProduceDocDetail_Fee != value))
				{
					this._ProduceDocDetail_Fee = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_ID", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_ID
		{
			get
			{
				return this._ProduceDocDetail_ID;
			}
			set
			{
				if ((this._ProduceDocDetail_ID != value))
				{
					this._ProduceDocDetail_ID = value;
				}
			}
		}
		
		/// <summary>
		/// The value maps from an Int column like the other detail IDs, so it is held as a nullable
		/// int and reads null whenever the row has no matching value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_ProductOrCustomerID", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_ProductOrCustomerID
		{
			get
			{
				return this._ProduceDocDetail_ProductOrCustomerID;
			}
			set
			{
				if ((this._ProduceDocDetail_ProductOrCustomerID != value))
				{
					this._ProduceDocDetail_ProductOrCustomerID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_ProductUnit", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_ProductUnit
		{
			get
			{
				return this._ProduceDocDetail_ProductUnit;
			}
			set
			{
				if ((this._ProduceDocDetail_ProductUnit != value))
				{
					this._ProduceDocDetail_ProductUnit = value;
				}
			}
		}
		
		/// <summary>
		/// Its setter follows the same guard as the other properties: an assignment whose value
		/// equals the stored one leaves the field as it is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_QTY", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ProduceDocDetail_QTY
		{
			get
			{
				return this._ProduceDocDetail_QTY;
			}
			set
			{
				if ((this._ProduceDocDetail_QTY != value))
				{
					this._ProduceDocDetail_QTY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_StoreId", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_StoreId
		{
			get
			{
				return this._ProduceDocDetail_StoreId;
			}
			set
			{
				if ((this._ProduceDocDetail_StoreId != value))
				{
					this._ProduceDocDetail_StoreId = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_TypeBedBes", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_TypeBedBes
		{
			get
			{
				return this._ProduceDocDetail_TypeBedBes;
			}
			set
			{
				if ((this._ProduceDocDetail_TypeBedBes != value))
				{
					this._ProduceDocDetail_TypeBedBes = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_TypeContent", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_TypeContent
		{
			get
			{
				return this._ProduceDocDetail_TypeContent;
			}
			set
			{
				if ((this._ProduceDocDetail_TypeContent != value))
				{
					this._ProduceDocDetail_TypeContent = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocDetail_USID", DbType="Int")]
		public System.Nullable<int> ProduceDocDetail_USID
		{
			get
			{
				return this._ProduceDocDetail_USID;
			}
			set
			{
				if ((this._ProduceDocDetail_USID != value))
				{
					this._ProduceDocDetail_USID = value;
				}
			}
		}
		
		/// <summary>
		/// Storage_Name is the last string column in the row. Like the other NVarChar(MAX) fields,
		/// it is null rather than empty when the result holds NULL.
		/// </summary>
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
		/// This column comes after Storage_Name in the class, but because LINQ to SQL matches
		/// result columns by name, the order of properties here does not have to follow the column
		/// order of the result set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDocHeader_AccountingDocId", DbType="Int")]
		public System.Nullable<int> ProduceDocHeader_AccountingDocId
		{
			get
			{
				return this._ProduceDocHeader_AccountingDocId;
			}
			set
			{
				if ((this._ProduceDocHeader_AccountingDocId != value))
				{
					this._ProduceDocHeader_AccountingDocId = value;
				}
			}
		}
	}
	
	public partial class sp_ProduceRoznameRowCountResult
	{
		
		/// <summary>
		/// RowCountAll holds the single Int column of this second result shape, and it is null if
		/// the procedure returns NULL for it.
		/// </summary>
		private System.Nullable<int> _RowCountAll;
		
		/// <summary>
		/// As with the row type, this parameterless constructor lets LINQ to SQL create the object
		/// before it fills _RowCountAll through the Storage mapping.
		/// </summary>
		public sp_ProduceRoznameRowCountResult()
		{
		}
		
		/// <summary>
		/// Result columns are matched by name, so the result set must expose a column called
		/// RowCountAll for this property to be filled; otherwise the field keeps its default of
		/// null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowCountAll", DbType="Int")]
		public System.Nullable<int> RowCountAll
		{
			get
			{
				return this._RowCountAll;
			}
			set
			{
				// The lifted comparison means that replacing null with null, or 7 with 7, skips
				// the assignment, while any change between null and a number stores the new value.
				if ((this._RowCountAll != value))
				{
					this._RowCountAll = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
