using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.CityZone. The columns are the ones the program reads and writes;
	/// the program only reads this table, so it maps no key.
	/// </summary>
	[Table(Name="dbo.CityZone")]
	public partial class CityZone
	{
		[Column]
		public int? CityCode { get; set; }

		[Column]
		public string CityName { get; set; }

		[Column]
		public decimal? ParentCode { get; set; }
	}
}
