/*
 * Maps the quantity rows with plain auto-properties and no change events. For such classes, LINQ
 * to SQL detects edits by keeping a copy of each loaded object's original values. Two foreign-key
 * associations load the linked ProductDynamicAttribute and AttributeVaule rows by matching ID
 * columns.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.StoreProductDynamicAttributeVaule: how many of a stock record's items carry
	/// one attribute value. AttributeVlue_ID 0 stands for "no value chosen".
	/// </summary>
	[Table(Name="dbo.StoreProductDynamicAttributeVaule")]
	public class StoreProductDynamicAttributeVaule
	{
		/// <summary>
		/// A default EntityRef holds no entity, so the navigation property returns null until a row
		/// is loaded or an object is assigned.
		/// </summary>
		private EntityRef<ProductDynamicAttribute> _ProductDynamicAttribute;
		private EntityRef<AttributeVaule> _AttributeVaule;

		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int StoreProductDynamicAttributeVaule_ID { get; set; }

		[Column]
		public int? StoreProductDynamicAttributeVaule_StoreProductID { get; set; }

		[Column]
		public int? StoreProductDynamicAttributeVaule_ProductDynamicAttributeID { get; set; }

		[Column]
		public int? AttributeVlue_ID { get; set; }

		[Column]
		public decimal? StoreProductDynamicAttributeVaule_Nums { get; set; }

		[Association(Name="ProductDynamicAttribute_StoreProductDynamicAttributeVaule", Storage="_ProductDynamicAttribute", ThisKey="StoreProductDynamicAttributeVaule_ProductDynamicAttributeID", OtherKey="ProductDynamicAttribute_ID", IsForeignKey=true)]
		public ProductDynamicAttribute ProductDynamicAttribute
		{
			get
			{
				return this._ProductDynamicAttribute.Entity;
			}
			set
			{
				// The setter stores only the object reference.
				// StoreProductDynamicAttributeVaule_ProductDynamicAttributeID is a separate
				// auto-property, and this setter leaves it as it was.
				this._ProductDynamicAttribute.Entity = value;
			}
		}

		[Association(Name="AttributeVaule_StoreProductDynamicAttributeVaule", Storage="_AttributeVaule", ThisKey="AttributeVlue_ID", OtherKey="AttributeVlue_ID", IsForeignKey=true)]
		public AttributeVaule AttributeVaule
		{
			get
			{
				return this._AttributeVaule.Entity;
			}
			set
			{
				this._AttributeVaule.Entity = value;
			}
		}
	}
}
