using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.TargetSale. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.TargetSale")]
	public partial class TargetSale
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int Target_ID { get; set; }

		[Column]
		public decimal? Target_Amount { get; set; }

		[Column]
		public decimal? Target_Count { get; set; }

		[Column]
		public DateTime? Target_Date { get; set; }

		[Column]
		public DateTime? Target_DateSet { get; set; }

		[Column]
		public decimal? Target_ProductCode { get; set; }

		[Column]
		public int? Target_ProductID { get; set; }

		[Column]
		public bool? Target_Recycle { get; set; }

		[Column]
		public DateTime? Target_RecycleDateSet { get; set; }

		[Column]
		public int? Target_RecycleUSID { get; set; }

		[Column]
		public int? Target_USID { get; set; }
	}
}
