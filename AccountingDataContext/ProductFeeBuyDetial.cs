using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.ProductFeeBuyDetial. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.ProductFeeBuyDetial")]
	public partial class ProductFeeBuyDetial
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductFeeBuyDetial_ID { get; set; }

		[Column]
		public decimal? ProductFeeBuyDetial_Amount { get; set; }

		[Column]
		public int? ProductFeeBuyDetial_HeaderID { get; set; }

		[Column]
		public int? ProductFeeBuyDetial_ProductID { get; set; }
	}
}
