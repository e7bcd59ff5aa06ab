using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.FactorGroup. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.FactorGroup")]
	public partial class FactorGroup
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int FactorGroup_ID { get; set; }

		[Column]
		public int? FactorGroup_BankID { get; set; }

		[Column]
		public DateTime? FactorGroup_DateSet { get; set; }

		[Column]
		public double? FactorGroup_DuesPercent { get; set; }

		[Column]
		public decimal? FactorGroup_EndNumber { get; set; }

		[Column]
		public bool? FactorGroup_Recycle { get; set; }

		[Column]
		public DateTime? FactorGroup_RecycleDateSet { get; set; }

		[Column]
		public int? FactorGroup_RecycleUSID { get; set; }

		[Column]
		public int? FactorGroup_ReferID { get; set; }

		[Column]
		public decimal? FactorGroup_StartNumber { get; set; }

		[Column]
		public double? FactorGroup_TaxPercent { get; set; }

		[Column]
		public string FactorGroup_Title { get; set; }

		[Column]
		public int? FactorGroup_USID { get; set; }

		[Column]
		public bool? FactorGroup_isActive { get; set; }

		[Column]
		public bool? FactorGroup_isDefault { get; set; }
	}
}
