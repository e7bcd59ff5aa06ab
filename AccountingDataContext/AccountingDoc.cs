using System;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.AccountingDoc: a document header with its date.
	/// </summary>
	[Table(Name="dbo.AccountingDoc")]
	public class AccountingDoc
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int AccountingDoc_ID { get; set; }

		[Column]
		public DateTime? AccountingDoc_Date { get; set; }
	}
}
