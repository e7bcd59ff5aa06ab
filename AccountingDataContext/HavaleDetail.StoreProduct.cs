using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// The stock record (StoreProduct) of the line's product in the line's storage: the callers
	/// read its per-attribute quantities and treat a line with no stock record as null.
	/// </summary>
	public partial class HavaleDetail
	{
		private EntityRef<StoreProduct> _StoreProduct;

		[Association(Name="HavaleDetail_StoreProduct", Storage="_StoreProduct", ThisKey="HavaleDetail_ProductID,HavaleDetail_StoreID", OtherKey="StoreProduct_ProductID,StoreProduct_StorageID")]
		public StoreProduct StoreProduct
		{
			get
			{
				return this._StoreProduct.Entity;
			}
			set
			{
				this._StoreProduct.Entity = value;
			}
		}
	}
}
