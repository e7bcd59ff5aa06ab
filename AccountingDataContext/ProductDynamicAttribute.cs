using System;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.ProductDynamicAttribute: an attribute category (ProdoctAttributeID) that a
	/// product's stock is counted by.
	/// </summary>
	[Table(Name="dbo.ProductDynamicAttribute")]
	public class ProductDynamicAttribute
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductDynamicAttribute_ID { get; set; }

		[Column]
		public int? ProductDynamicAttribute_ProdoctAttributeID { get; set; }
	}
}
