/*
 * Holds one result row for LINQ to SQL with the same twelve nullable columns and types as
 * sp_ProductFormuleProduceResult, declared in a different order. LINQ to SQL matches columns by
 * name, not by position, so the order of fields and properties has no effect on loading. Each
 * property has a private field that LINQ to SQL fills directly through the Storage setting. Each
 * setter writes its field only when the new value differs from the stored one.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProductFormuleProduce_anbardariResult
	{
		
		/// <summary>
		/// RemainCount is an int? here, so a fractional remainder coming from the procedure can't
		/// be held exactly by this field.
		/// </summary>
		private System.Nullable<int> _RemainCount;
		
		/// <summary>
		/// Product_Name is NVarChar(MAX) and nullable: a NULL column gives null, and an empty
		/// column gives "".
		/// </summary>
		private string _Product_Name;
		
		private System.Nullable<double> _Product_MinOrderPoint;
		
		private System.Nullable<double> _Product_MaxOrderPoint;
		
		private System.Nullable<int> _Product_ID;
		
		/// <summary>
		/// Product_Code is long?, the same type as in the other product result types, so codes can
		/// be compared across them without casts.
		/// </summary>
		private System.Nullable<long> _Product_Code;
		
		/// <summary>
		/// The quantity arrives as double?; summing many rows can build up rounding error, for
		/// example 0.1 added ten times does not give exactly 1.0.
		/// </summary>
		private System.Nullable<double> _ProduceDetail_QTY;
		
		private System.Nullable<int> _ProduceDetail_ProductUnit;
		
		private System.Nullable<int> _ProduceDetail_ID;
		
		/// <summary>
		/// The Money fields hold four fractional digits, so a fee of 10.12345 is read as 10.1235.
		/// </summary>
		private System.Nullable<decimal> _ProduceDetail_fee;
		
		private System.Nullable<decimal> _ProduceDetail_Debtor;
		
		private System.Nullable<decimal> _ProduceDetail_Creditor;
		
		public sp_ProductFormuleProduce_anbardariResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainCount", DbType="Int")]
		public System.Nullable<int> RemainCount
		{
			get
			{
				return this._RemainCount;
			}
			set
			{
				// With lifted comparison, setting 3 over null counts as different and is stored,
				// and setting null over null is skipped; either way the field ends equal to value.
				if ((this._RemainCount != value))
				{
					this._RemainCount = value;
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
				// String != compares contents ordinally and is case-sensitive, so "A" over "a" is
				// written, while an equal string is skipped.
				if ((this._Product_Name != value))
				{
					this._Product_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MinOrderPoint", DbType="Float")]
		public System.Nullable<double> Product_MinOrderPoint
		{
			get
			{
				return this._Product_MinOrderPoint;
			}
			set
			{
				if ((this._Product_MinOrderPoint != value))
				{
					this._Product_MinOrderPoint = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_MaxOrderPoint", DbType="Float")]
		public System.Nullable<double> Product_MaxOrderPoint
		{
			get
			{
				return this._Product_MaxOrderPoint;
			}
			set
			{
				if ((this._Product_MaxOrderPoint != value))
				{
					this._Product_MaxOrderPoint = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetail_ProductUnit", DbType="Int")]
		public System.Nullable<int> ProduceDetail_ProductUnit
		{
			get
			{
				return this._ProduceDetail_ProductUnit;
			}
			set
			{
				if ((this._ProduceDetail_ProductUnit != value))
				{
					this._ProduceDetail_ProductUnit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetail_ID", DbType="Int")]
		public System.Nullable<int> ProduceDetail_ID
		{
			get
			{
				return this._ProduceDetail_ID;
			}
			set
			{
				if ((this._ProduceDetail_ID != value))
				{
					this._ProduceDetail_ID = value;
				}
			}
		}
		
		/// <summary>
		/// The Storage value must name the private field exactly; if a field is renamed without
		/// updating this string, LINQ to SQL can no longer fill the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetail_fee", DbType="Money")]
		public System.Nullable<decimal> ProduceDetail_fee
		{
			get
			{
				return this._ProduceDetail_fee;
			}
			set
			{
				if ((this._ProduceDetail_fee != value))
				{
					this._ProduceDetail_fee = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetail_Debtor", DbType="Money")]
		public System.Nullable<decimal> ProduceDetail_Debtor
		{
			get
			{
				return this._ProduceDetail_Debtor;
			}
			set
			{
				if ((this._ProduceDetail_Debtor != value))
				{
					this._ProduceDetail_Debtor = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProduceDetail_Creditor", DbType="Money")]
		public System.Nullable<decimal> ProduceDetail_Creditor
		{
			get
			{
				return this._ProduceDetail_Creditor;
			}
			set
			{
				if ((this._ProduceDetail_Creditor != value))
				{
					this._ProduceDetail_Creditor = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
