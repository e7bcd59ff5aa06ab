using System;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.AttributeCatProduct: an attribute category of products, by its title.
	/// </summary>
	[Table(Name="dbo.AttributeCatProduct")]
	public class AttributeCatProduct
	{
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int AttributeCatProduct_ID { get; set; }

		[Column]
		public string AttributeCatProduct_Title { get; set; }
	}
}
