/*
 * Holds one result row with a summed count, a summed amount and product identifiers. LINQ to SQL
 * creates each object through the empty constructor and writes columns straight into the Storage
 * fields. Every value is nullable, and the guarded setters only skip writes of equal values.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_ChartSaleBuy_summaryResult
	{
		
		/// <summary>
		/// sumCount is Money with four places while sumAmount is Decimal(18,2) with two, so 3 and 3
		/// come back as 3.0000 and 3.00.
		/// </summary>
		private System.Nullable<decimal> _sumCount;
		
		private System.Nullable<decimal> _sumAmount;
		
		private string _Product_Name;
		
		private string _Product_ShortName;
		
		/// <summary>
		/// NVarChar(MAX) text here, while other result classes read a product code as BigInt long?,
		/// so it cannot be compared with those values without parsing.
		/// </summary>
		private string _productCode;
		
		public usp_ChartSaleBuy_summaryResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sumAmount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> sumAmount
		{
			get
			{
				return this._sumAmount;
			}
			set
			{
				if ((this._sumAmount != value))
				{
					this._sumAmount = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_productCode", DbType="NVarChar(MAX)")]
		public string productCode
		{
			get
			{
				return this._productCode;
			}
			set
			{
				if ((this._productCode != value))
				{
					this._productCode = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
