using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.ProductFeeBuyHeader. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.ProductFeeBuyHeader")]
	public partial class ProductFeeBuyHeader
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductFeeBuyHeader_ID { get; set; }

		[Column]
		public int? ProductFeeBuyHeader_CustomerID { get; set; }

		[Column]
		public string ProductFeeBuyHeader_Description { get; set; }

		[Column]
		public DateTime? ProductFeeBuyHeader_EndDate { get; set; }

		[Column]
		public bool? ProductFeeBuyHeader_Recycle { get; set; }

		[Column]
		public DateTime? ProductFeeBuyHeader_StartDate { get; set; }

		[Column]
		public string ProductFeeBuyHeader_Title { get; set; }

		[Column]
		public int? ProductFeeBuyHeader_RecycleUSID { get; set; }
	}
}
