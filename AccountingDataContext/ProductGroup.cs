using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.ProductGroup. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.ProductGroup")]
	public partial class ProductGroup
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductGroup_ID { get; set; }

		[Column]
		public string ProductGroup_Description { get; set; }

		[Column]
		public string ProductGroup_Group { get; set; }

		[Column]
		public bool? ProductGroup_Recycle { get; set; }

		[Column]
		public DateTime? ProductGroup_RecycleDateSet { get; set; }

		[Column]
		public int? ProductGroup_RecycleUSID { get; set; }
	}
}
