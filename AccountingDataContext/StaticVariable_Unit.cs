using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.StaticVariable_Unit. The columns are the ones the program reads and writes;
	/// the program only reads this table, so it maps no key.
	/// </summary>
	[Table(Name="dbo.StaticVariable_Unit")]
	public partial class StaticVariable_Unit
	{
		[Column]
		public int? ProductID { get; set; }

		[Column]
		public int? Unit_ID { get; set; }

		[Column]
		public int? StaticVariable_Num { get; set; }
	}
}
