using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.HavaleHeader. The columns are the ones the program reads and writes;
	/// the program only reads this table, so it maps no key.
	/// </summary>
	[Table(Name="dbo.HavaleHeader")]
	public partial class HavaleHeader
	{
		[Column]
		public bool? HavaleHeader_CheckConfrim { get; set; }

		[Column]
		public int? HavaleHeader_INOUT { get; set; }

		[Column]
		public int? HavaleHeader_ID { get; set; }

		[Column]
		public bool? HavaleHeader_Confirm { get; set; }
	}
}
