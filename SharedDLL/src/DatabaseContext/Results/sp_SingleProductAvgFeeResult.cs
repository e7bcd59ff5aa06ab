/*
 * Holds one row with a single AvgFee column typed Int. The property is an int?, so it holds only
 * whole numbers, and a NULL column arrives as null rather than zero.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class sp_SingleProductAvgFeeResult
	{
		
		private System.Nullable<int> _AvgFee;
		
		public sp_SingleProductAvgFeeResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AvgFee", DbType="Int")]
		public System.Nullable<int> AvgFee
		{
			get
			{
				return this._AvgFee;
			}
			set
			{
				if ((this._AvgFee != value))
				{
					this._AvgFee = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
