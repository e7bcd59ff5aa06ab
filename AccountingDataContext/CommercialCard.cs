using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.CommercialCard. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.CommercialCard")]
	public partial class CommercialCard
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int CardID { get; set; }

		[Column]
		public string CardName { get; set; }

		[Column]
		public long? CardNumber { get; set; }

		[Column]
		public string CoOperate { get; set; }

		[Column]
		public long? NationalCode { get; set; }
	}
}
