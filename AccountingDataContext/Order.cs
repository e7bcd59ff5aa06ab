using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.[Order]. The columns are the ones the program reads and writes;
	/// the program only reads this table, so it maps no key.
	/// </summary>
	[Table(Name="dbo.[Order]")]
	public partial class Order
	{
		[Column]
		public DateTime? Order_Date { get; set; }

		[Column]
		public int? Order_FactorFoisalID { get; set; }

		[Column]
		public int? Order_HavaleID { get; set; }

		[Column]
		public int Order_ID { get; set; }

		[Column]
		public DateTime? Order_Time { get; set; }
	}
}
