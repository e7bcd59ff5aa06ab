using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.VisitorProductPercent. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.VisitorProductPercent")]
	public partial class VisitorProductPercent
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int VisitorProductPercent_ID { get; set; }

		[Column]
		public DateTime? VisitorProductPercent_DateSet { get; set; }

		[Column]
		public double? VisitorProductPercent_Percent { get; set; }

		[Column]
		public int? VisitorProductPercent_ProductID { get; set; }

		[Column]
		public int? VisitorProductPercent_USID { get; set; }

		[Column]
		public int? VisitorProductPercent_VisitorID { get; set; }
	}
}
