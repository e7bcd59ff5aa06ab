using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.CustomerStatistic. The columns are the ones the program reads and writes;
	/// the program only reads this table, so it maps no key.
	/// </summary>
	[Table(Name="dbo.CustomerStatistic")]
	public partial class CustomerStatistic
	{
		[Column]
		public int? CustomerStatistic_PishFactorDoctorID { get; set; }

		[Column]
		public int? CustomerStatistic_ID { get; set; }
	}
}
