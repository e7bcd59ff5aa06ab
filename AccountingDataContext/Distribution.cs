using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.Distribution. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.Distribution")]
	public partial class Distribution
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int DistributionID { get; set; }

		[Column]
		public long CompanyID { get; set; }

		[Column]
		public string CompanyTitle { get; set; }

		[Column]
		public string Password { get; set; }

		[Column]
		public int? UserID { get; set; }

		[Column]
		public string UserName { get; set; }
	}
}
