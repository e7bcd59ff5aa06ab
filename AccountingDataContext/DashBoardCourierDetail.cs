using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.DashBoardCourierDetail. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.DashBoardCourierDetail")]
	public partial class DashBoardCourierDetail
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }

		[Column]
		public decimal? Amount { get; set; }

		[Column]
		public long? CourierID { get; set; }

		[Column]
		public DateTime? CreateDate { get; set; }

		[Column]
		public string Description { get; set; }

		[Column]
		public long? ProductCode { get; set; }

		[Column]
		public string ProductName { get; set; }

		[Column]
		public string ProductSerial { get; set; }

		[Column]
		public decimal? TotalAmount { get; set; }

		[Column]
		public int? TypeID { get; set; }
	}
}
