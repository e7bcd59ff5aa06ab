using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.CustomerAccountnum. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.CustomerAccountnum")]
	public partial class CustomerAccountnum
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustomerAccountnum_ID { get; set; }

		[Column]
		public int? CustomerAccountNum_CustomerID { get; set; }
	}
}
