/*
 * Adds one more mapped flag column and three more unit associations to Product, each resolved
 * through one of the nullable unit keys Product_UnitFirst_ID, Product_UnitSecond and
 * Product_UnitThird.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// The product's first, second and third units (Product_UnitFirst_ID, Product_UnitSecond,
	/// Product_UnitThird), and whether it is sold as shares.
	/// </summary>
	public partial class Product
	{
		private EntityRef<Unit> _Unit1;
		private EntityRef<Unit> _Unit2;
		private EntityRef<Unit> _Unit3;

		[Column]
		public bool? Product_IsShareology { get; set; }

		/// <summary>
		/// Uses the same key column as the Unit association in Product, so Unit and Unit1 load the
		/// same Unit row.
		/// </summary>
		[Association(Name="Unit_Product1", Storage="_Unit1", ThisKey="Product_UnitFirst_ID", OtherKey="Unit_ID", IsForeignKey=true)]
		public Unit Unit1
		{
			get
			{
				return this._Unit1.Entity;
			}
			// Only the EntityRef is written: Product_UnitFirst_ID and the unit's Products set stay
			// as they were, unlike the Unit setter.
			set
			{
				this._Unit1.Entity = value;
			}
		}

		[Association(Name="Unit_Product2", Storage="_Unit2", ThisKey="Product_UnitSecond", OtherKey="Unit_ID", IsForeignKey=true)]
		public Unit Unit2
		{
			get
			{
				return this._Unit2.Entity;
			}
			set
			{
				this._Unit2.Entity = value;
			}
		}

		[Association(Name="Unit_Product3", Storage="_Unit3", ThisKey="Product_UnitThird", OtherKey="Unit_ID", IsForeignKey=true)]
		public Unit Unit3
		{
			get
			{
				return this._Unit3.Entity;
			}
			set
			{
				this._Unit3.Entity = value;
			}
		}
	}
}
