/*
 * Wraps a single nullable DateTime column in a result row, filled by LINQ to SQL through its
 * Storage field.
 */
#pragma warning disable 1591

namespace SharedDLL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System;

	public partial class usp_beginig_calc_date_of_leave_sanavat_eidiResult
	{
		
		private System.Nullable<System.DateTime> _bigining_Date_for_calculate;
		
		public usp_beginig_calc_date_of_leave_sanavat_eidiResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bigining_Date_for_calculate", DbType="DateTime")]
		public System.Nullable<System.DateTime> bigining_Date_for_calculate
		{
			get
			{
				return this._bigining_Date_for_calculate;
			}
			set
			{
				// Skips the store when the new value equals the current one; null versus a date
				// counts as a change.
				if ((this._bigining_Date_for_calculate != value))
				{
					this._bigining_Date_for_calculate = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
