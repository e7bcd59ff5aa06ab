using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// The barcodes of the line's product (their picking codes are offered on the line), and the
	/// unit conversions the line's count is read through: UnitGoes by UnitGoesID, UnitGoes2 by the
	/// line's own unit (CurrencyOrderDetail_UnitID) when no UnitGoesID is set.
	/// </summary>
	public partial class CurrencyOrderDetail
	{
		private EntitySet<product_Barcode> _product_Barcodes = new EntitySet<product_Barcode>();
		private EntityRef<UnitGoes> _UnitGoes;
		private EntityRef<UnitGoes> _UnitGoes2;

		[Association(Name="CurrencyOrderDetail_product_Barcode", Storage="_product_Barcodes", ThisKey="CurrencyOrderDetail_ProductID", OtherKey="Barcode_ProductID")]
		public EntitySet<product_Barcode> product_Barcodes
		{
			get
			{
				return this._product_Barcodes;
			}
			set
			{
				this._product_Barcodes.Assign(value);
			}
		}

		[Association(Name="UnitGoes_CurrencyOrderDetail", Storage="_UnitGoes", ThisKey="UnitGoesID", OtherKey="UnitGoes_ID", IsForeignKey=true)]
		public UnitGoes UnitGoes
		{
			get
			{
				return this._UnitGoes.Entity;
			}
			set
			{
				this._UnitGoes.Entity = value;
			}
		}

		[Association(Name="UnitGoes_CurrencyOrderDetail2", Storage="_UnitGoes2", ThisKey="CurrencyOrderDetail_UnitID", OtherKey="UnitGoes_ID", IsForeignKey=true)]
		public UnitGoes UnitGoes2
		{
			get
			{
				return this._UnitGoes2.Entity;
			}
			set
			{
				this._UnitGoes2.Entity = value;
			}
		}
	}
}
