using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.MainPageSetting. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.MainPageSetting")]
	public partial class MainPageSetting
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID { get; set; }

		[Column]
		public string ContentUC { get; set; }

		[Column]
		public double? Height { get; set; }

		[Column]
		public int? OrderPosition { get; set; }

		[Column]
		public string Position { get; set; }

		[Column]
		public int? User_ID { get; set; }

		[Column]
		public double? Width { get; set; }

		[Column]
		public bool? isEnable { get; set; }
	}
}
