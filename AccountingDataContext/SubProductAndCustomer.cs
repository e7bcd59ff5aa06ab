using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.SubProductAndCustomer: a product as made for a customer (its own code and
	/// title), with the unit it is counted in and the product it is made from.
	/// </summary>
	[Table(Name="dbo.SubProductAndCustomer")]
	public class SubProductAndCustomer
	{
		private EntityRef<Unit> _unit;
		private EntityRef<Product> _Product;

		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int SubProductAndCustomer_Id { get; set; }

		[Column]
		public string SubProductAndCustomer_Code { get; set; }

		[Column]
		public string SubProductAndCustomerTitle { get; set; }

		[Column]
		public int? SubProductAndCustomer_UnitID { get; set; }

		[Column]
		public int? SubProductAndCustomer_ProductID { get; set; }

		[Association(Name="Unit_SubProductAndCustomer", Storage="_unit", ThisKey="SubProductAndCustomer_UnitID", OtherKey="Unit_ID", IsForeignKey=true)]
		public Unit unit
		{
			get
			{
				return this._unit.Entity;
			}
			set
			{
				this._unit.Entity = value;
			}
		}

		[Association(Name="Product_SubProductAndCustomer", Storage="_Product", ThisKey="SubProductAndCustomer_ProductID", OtherKey="Product_ID", IsForeignKey=true)]
		public Product Product
		{
			get
			{
				return this._Product.Entity;
			}
			set
			{
				this._Product.Entity = value;
			}
		}
	}
}
