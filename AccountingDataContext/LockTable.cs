using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.LockTable. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.LockTable")]
	public partial class LockTable
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int LockTable_ID { get; set; }

		[Column]
		public int? LockTable_Code { get; set; }

		[Column]
		public DateTime LockTable_LastTime { get; set; }

		[Column]
		public int? LockTable_LastUser { get; set; }

		[Column]
		public string LockTable_Title { get; set; }

		[Column]
		public bool? LockTable_isLocked { get; set; }
	}
}
