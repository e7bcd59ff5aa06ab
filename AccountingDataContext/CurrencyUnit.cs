/*
 * Maps a currency unit row for LINQ to SQL with two child collections: the purchases and the
 * customers that point at it by key. The attach and detach methods set or clear each child's
 * CurrencyUnit reference as it enters or leaves a set.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.CurrencyUnit. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.CurrencyUnit")]
	public partial class CurrencyUnit
	{
		private EntitySet<CurrencyBuy> _CurrencyBuys;
		private EntitySet<Customer> _Customers;

		/// <summary>
		/// Building the sets with these methods here is what links Customer.CurrencyUnit and this
		/// Customers set in both directions.
		/// </summary>
		public CurrencyUnit()
		{
			this._CurrencyBuys = new EntitySet<CurrencyBuy>(new Action<CurrencyBuy>(this.attach_CurrencyBuys), new Action<CurrencyBuy>(this.detach_CurrencyBuys));
			this._Customers = new EntitySet<Customer>(new Action<Customer>(this.attach_Customers), new Action<Customer>(this.detach_Customers));
		}

		/// <summary>
		/// Filled by the database on insert. Customer's CurrencyUnit setter copies it into
		/// Customer_CurrencyUnit_ID.
		/// </summary>
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int CurrencyUnit_ID { get; set; }

		[Column]
		public long? CurrencyUnit_CostCoding { get; set; }

		[Column]
		public bool? CurrencyUnit_Receyle { get; set; }

		[Column]
		public DateTime? CurrencyUnit_ReceyleDate { get; set; }

		[Column]
		public int? CurrencyUnit_ReceyleUserID { get; set; }

		[Column]
		public string CurrencyUnit_Title { get; set; }

		[Association(Name="CurrencyUnit_CurrencyBuy", Storage="_CurrencyBuys", ThisKey="CurrencyUnit_ID", OtherKey="CurrencyBuy_CurrencyUnitID")]
		public EntitySet<CurrencyBuy> CurrencyBuys
		{
			get
			{
				return this._CurrencyBuys;
			}
			set
			{
				this._CurrencyBuys.Assign(value);
			}
		}

		[Association(Name="CurrencyUnit_Customer", Storage="_Customers", ThisKey="CurrencyUnit_ID", OtherKey="Customer_CurrencyUnit_ID")]
		public EntitySet<Customer> Customers
		{
			get
			{
				return this._Customers;
			}
			set
			{
				this._Customers.Assign(value);
			}
		}

		private void attach_CurrencyBuys(CurrencyBuy entity)
		{
			entity.CurrencyUnit = this;
		}

		private void detach_CurrencyBuys(CurrencyBuy entity)
		{
			entity.CurrencyUnit = null;
		}

		/// <summary>
		/// Reached when a customer is added to Customers. It routes through the customer's
		/// CurrencyUnit setter, so the customer also leaves any previous unit's set.
		/// </summary>
		private void attach_Customers(Customer entity)
		{
			entity.CurrencyUnit = this;
		}

		private void detach_Customers(Customer entity)
		{
			entity.CurrencyUnit = null;
		}
	}
}
