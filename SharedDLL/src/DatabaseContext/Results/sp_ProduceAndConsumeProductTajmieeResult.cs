/*
 * Maps three nullable columns of a stored procedure result onto private fields for LINQ to SQL: a
 * product name, a summed quantity and a product code. Materialization writes the fields named in
 * Storage directly.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProduceAndConsumeProductTajmieeResult
	{
		
		private string _Product_Name;
		
		private System.Nullable<decimal> _SumTajmieQty;
		
		private System.Nullable<int> _Product_Code;
		
		public sp_ProduceAndConsumeProductTajmieeResult()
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
		
		/// <summary>
		/// Decimal(18,2) keeps two fractional digits, so a sum such as 3.456 is held as 3.46 by the
		/// database before it reaches this field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SumTajmieQty", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> SumTajmieQty
		{
			get
			{
				return this._SumTajmieQty;
			}
			set
			{
				if ((this._SumTajmieQty != value))
				{
					this._SumTajmieQty = value;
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
