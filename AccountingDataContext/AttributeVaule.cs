/*
 * Maps dbo.AttributeVaule rows with plain auto-properties and links each row to an
 * AttributeCatProduct through AttributeCatProductID.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.AttributeVaule: a value (Values) of an attribute category.
	/// </summary>
	[Table(Name="dbo.AttributeVaule")]
	public class AttributeVaule
	{
		/// <summary>
		/// Left at its default, this reference holds no entity until one is loaded or assigned.
		/// </summary>
		private EntityRef<AttributeCatProduct> _AttributeCatProduct;

		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int AttributeVlue_ID { get; set; }

		[Column]
		public int? AttributeCatProductID { get; set; }

		[Column]
		public string AttributeVaule_Values { get; set; }

		[Association(Name="AttributeCatProduct_AttributeVaule", Storage="_AttributeCatProduct", ThisKey="AttributeCatProductID", OtherKey="AttributeCatProduct_ID", IsForeignKey=true)]
		public AttributeCatProduct AttributeCatProduct
		{
			get
			{
				return this._AttributeCatProduct.Entity;
			}
			// Setting the reference only replaces the entity it holds; this setter leaves
			// AttributeCatProductID as it was.
			set
			{
				this._AttributeCatProduct.Entity = value;
			}
		}
	}
}
