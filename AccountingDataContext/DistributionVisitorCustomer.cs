using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.DistributionVisitorCustomer. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.DistributionVisitorCustomer")]
	public partial class DistributionVisitorCustomer
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int VisitorCustomerID { get; set; }

		[Column]
		public long? CustomerID { get; set; }

		[Column]
		public int? UserID { get; set; }

		[Column]
		public long? VisitorID { get; set; }
	}
}
