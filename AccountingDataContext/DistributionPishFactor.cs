using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.DistributionPishFactor. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.DistributionPishFactor")]
	public partial class DistributionPishFactor
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }

		[Column]
		public string Latitude { get; set; }

		[Column]
		public string Longitude { get; set; }

		[Column]
		public int? PishFactorID { get; set; }

		[Column]
		public int? ReferID { get; set; }
	}
}
