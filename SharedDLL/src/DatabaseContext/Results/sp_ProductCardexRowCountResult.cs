#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_ProductCardexRowCountResult
	{
		
		private System.Nullable<decimal> _RemainCount;
		
		private System.Nullable<int> _RowCountAll;
		
		public sp_ProductCardexRowCountResult()
		{
		}
		
		/// <summary>
		/// Decimal(18,2) allows two fractional digits, so a remainder of 7.5 arrives as 7.50m,
		/// which still equals 7.5m in C#.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RemainCount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> RemainCount
		{
			get
			{
				return this._RemainCount;
			}
			set
			{
				if ((this._RemainCount != value))
				{
					this._RemainCount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RowCountAll", DbType="Int")]
		public System.Nullable<int> RowCountAll
		{
			get
			{
				return this._RowCountAll;
			}
			set
			{
				if ((this._RowCountAll != value))
				{
					this._RowCountAll = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
