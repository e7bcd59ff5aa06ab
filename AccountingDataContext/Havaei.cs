using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.Havaei. The columns are the ones the program reads and writes;
	/// the program only reads this table, so it maps no key.
	/// </summary>
	[Table(Name="dbo.Havaei")]
	public partial class Havaei
	{
		[Column]
		public bool? Havaei_Confirm { get; set; }

		[Column]
		public int? Havaei_HavaleHavaleHeaderID { get; set; }
	}
}
