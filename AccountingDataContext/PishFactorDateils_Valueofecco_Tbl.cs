using System;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.PishFactorDateils_Valueofecco_Tbl: a value (with its text and background colours)
	/// chosen for an item of a pre-invoice line.
	/// </summary>
	[Table(Name="dbo.PishFactorDateils_Valueofecco_Tbl")]
	public class PishFactorDateils_Valueofecco_Tbl
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }

		[Column]
		public int? PishFactorDateils_ID { get; set; }

		[Column]
		public int? Item_ID { get; set; }

		[Column]
		public string Value_ECO { get; set; }

		[Column]
		public string Value_ECO_Color_Text { get; set; }

		[Column]
		public string Value_ECO_Color_BackGround { get; set; }
	}
}
