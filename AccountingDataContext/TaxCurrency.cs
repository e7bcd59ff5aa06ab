using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.TaxCurrency. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.TaxCurrency")]
	public partial class TaxCurrency
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }

		[Column]
		public int? CurrencyOrderID { get; set; }

		[Column]
		public int? CustomerID { get; set; }

		[Column]
		public DateTime? Date { get; set; }

		[Column]
		public DateTime? DateSet { get; set; }

		[Column]
		public string Description { get; set; }

		[Column]
		public decimal? Dues { get; set; }

		[Column]
		public string DuesDescription { get; set; }

		[Column]
		public bool? Recycle { get; set; }

		[Column]
		public decimal? Tax { get; set; }

		[Column]
		public string TaxDescription { get; set; }

		[Column]
		public int? USID { get; set; }

		[Column]
		public int? AccountingDocumentID { get; set; }

		[Column]
		public DateTime? RecycleDate { get; set; }

		[Column]
		public int? RecycleUSID { get; set; }
	}
}
