using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.GiftCardHistory. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.GiftCardHistory")]
	public partial class GiftCardHistory
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }

		[Column]
		public decimal? Amount { get; set; }

		[Column]
		public DateTime? CreateDate { get; set; }

		[Column]
		public int? CustomerID { get; set; }

		[Column]
		public int? DocumentID { get; set; }

		[Column]
		public int? GiftCardID { get; set; }

		[Column]
		public string GiftCardSerial { get; set; }

		[Column]
		public int? UserID { get; set; }
	}
}
