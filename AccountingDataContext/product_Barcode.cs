using System;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.product_Barcode: a barcode of a product with its picking code.
	/// </summary>
	[Table(Name="dbo.product_Barcode")]
	public class product_Barcode
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int Barcode_ID { get; set; }

		[Column]
		public int? Barcode_ProductID { get; set; }

		[Column]
		public int Barcode_PickingCode { get; set; }
	}
}
