using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.AccountingPeriod. The columns are the ones the program reads and writes;
	/// the program only reads this table, so it maps no key.
	/// </summary>
	[Table(Name="dbo.AccountingPeriod")]
	public partial class AccountingPeriod
	{
		[Column]
		public DateTime? AccountingPeriod_EndDate { get; set; }

		[Column]
		public DateTime? AccountingPeriod_StartDate { get; set; }
	}
}
