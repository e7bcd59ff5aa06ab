using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.DistributionVisitorProduct. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.DistributionVisitorProduct")]
	public partial class DistributionVisitorProduct
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int VisitorProductID { get; set; }

		[Column]
		public long? ProductID { get; set; }

		[Column]
		public int? UserID { get; set; }

		[Column]
		public long? VisitorID { get; set; }
	}
}
