/*
 * Carries a single Decimal(18,0) column, read as a nullable decimal that LINQ to SQL writes
 * straight into its private field.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_Control_produceDoc_tavazonResult
	{
		
		/// <summary>
		/// Decimal(18,0) allows no fraction, so any value read back, such as 1001, is whole.
		/// </summary>
		private System.Nullable<decimal> _ProduceDocHeader_CodeDocManually;
		
		public usp_Control_produceDoc_tavazonResult()
		{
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
	}
}
#pragma warning restore 1591
