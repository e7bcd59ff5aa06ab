/*
 * Gives each StoreProduct the one-to-many set of its quantity rows per attribute value. A row
 * belongs to this record when its StoreProductDynamicAttributeVaule_StoreProductID equals this
 * record's StoreProduct_ID.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// The quantities of a stock record per attribute value (colour, size...).
	/// </summary>
	public partial class StoreProduct
	{
		private EntitySet<StoreProductDynamicAttributeVaule> _StoreProductDynamicAttributeVaules;

		partial void OnCreated()
		{
			// This is the only place the set is created. Both the getter and the Assign setter
			// need OnCreated to have run first.
			this._StoreProductDynamicAttributeVaules = new EntitySet<StoreProductDynamicAttributeVaule>();
		}

		[Association(Name="StoreProduct_StoreProductDynamicAttributeVaule", Storage="_StoreProductDynamicAttributeVaules", ThisKey="StoreProduct_ID", OtherKey="StoreProductDynamicAttributeVaule_StoreProductID")]
		public EntitySet<StoreProductDynamicAttributeVaule> StoreProductDynamicAttributeVaules
		{
			get
			{
				return this._StoreProductDynamicAttributeVaules;
			}
			set
			{
				this._StoreProductDynamicAttributeVaules.Assign(value);
			}
		}
	}
}
