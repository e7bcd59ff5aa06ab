using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.DashBoardConfig. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.DashBoardConfig")]
	public partial class DashBoardConfig
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int DashBoardConfigID { get; set; }

		[Column]
		public DateTime? EditDate { get; set; }

		[Column]
		public int? FirstConfirmCustomerID { get; set; }

		[Column]
		public int? SecoundCustomerID { get; set; }

		[Column]
		public int? ThirdCustomerID { get; set; }

		[Column]
		public int? TypeID { get; set; }
	}
}
