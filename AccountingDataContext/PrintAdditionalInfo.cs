using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.PrintAdditionalInfo. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.PrintAdditionalInfo")]
	public partial class PrintAdditionalInfo
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }

		[Column]
		public DateTime? Date1 { get; set; }

		[Column]
		public decimal? Decimal1 { get; set; }

		[Column]
		public decimal? Decimal2 { get; set; }

		[Column]
		public decimal? Decimal3 { get; set; }

		[Column]
		public decimal? Decimal4 { get; set; }

		[Column]
		public decimal? Decimal5 { get; set; }

		[Column]
		public bool? Expresion1 { get; set; }

		[Column]
		public bool? Expresion2 { get; set; }

		[Column]
		public int? Object_Id { get; set; }

		[Column]
		public int? PageNumber { get; set; }

		[Column]
		public int? Refer { get; set; }

		[Column]
		public DateTime? SetDate { get; set; }

		[Column]
		public string String1 { get; set; }

		[Column]
		public string String2 { get; set; }

		[Column]
		public string String3 { get; set; }

		[Column]
		public string String4 { get; set; }

		[Column]
		public string String5 { get; set; }

		[Column]
		public string String6 { get; set; }

		[Column]
		public string String7 { get; set; }
	}
}
