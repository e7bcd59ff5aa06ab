using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.GiftCard. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.GiftCard")]
	public partial class GiftCard
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int GiftCardID { get; set; }

		[Column]
		public decimal? Amount { get; set; }

		[Column]
		public DateTime CreateDate { get; set; }

		[Column]
		public int? CustomerID { get; set; }

		[Column]
		public DateTime? ExpireDate { get; set; }

		[Column]
		public int? RecivePaymentID { get; set; }

		[Column]
		public bool? Recycle { get; set; }

		[Column]
		public string SecurityCode { get; set; }

		[Column]
		public string Serial { get; set; }

		[Column]
		public int? UserID { get; set; }

		[Column]
		public int? DocumentID { get; set; }

		[Column]
		public DateTime? RecycleDate { get; set; }
	}
}
