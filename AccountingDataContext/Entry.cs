using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.Entry. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.Entry")]
	public partial class Entry
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int EntryID { get; set; }
	}
}
