using System;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.Measurement: a storage place a pre-invoice can name.
	/// </summary>
	[Table(Name="dbo.Measurement")]
	public class Measurement
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int Measurement_ID { get; set; }
	}
}
