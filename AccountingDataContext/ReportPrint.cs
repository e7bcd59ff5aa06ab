using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.ReportPrint. The columns are the ones the program reads and writes;
	/// the program only reads this table, so it maps no key.
	/// </summary>
	[Table(Name="dbo.ReportPrint")]
	public partial class ReportPrint
	{
		[Column]
		public bool? ReportPrint_IsDefault { get; set; }

		[Column]
		public int? ReportPrint_ReportID { get; set; }
	}
}
