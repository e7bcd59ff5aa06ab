using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.RequestDetail. The columns are the ones the program reads and writes;
	/// the program only reads this table, so it maps no key.
	/// </summary>
	[Table(Name="dbo.RequestDetail")]
	public partial class RequestDetail
	{
		[Column]
		public int? RequestDetail_FactorReferID { get; set; }
	}
}
