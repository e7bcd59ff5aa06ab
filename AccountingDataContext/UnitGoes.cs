using System;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.UnitGoes: a unit of goods and how many base units (Count) it holds.
	/// </summary>
	[Table(Name="dbo.UnitGoes")]
	public class UnitGoes
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int UnitGoes_ID { get; set; }

		[Column]
		public int Count { get; set; }
	}
}
