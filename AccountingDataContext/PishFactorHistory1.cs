using System;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.PishFactorHistory1: an event in the life of a pre-invoice (who, when, the
	/// status it moved to and a description).
	/// </summary>
	[Table(Name="dbo.PishFactorHistory1")]
	public class PishFactorHistory1
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }

		[Column]
		public DateTime? CreateDate { get; set; }

		[Column]
		public int? UserID { get; set; }

		[Column]
		public int? PishFactorID { get; set; }

		[Column]
		public decimal? PishFactorNumber { get; set; }

		[Column]
		public int? PishFactorReferID { get; set; }

		[Column]
		public int? PishFactorStatus { get; set; }

		[Column]
		public string PishFactorEvent { get; set; }

		[Column]
		public string StatusDescription { get; set; }
	}
}
