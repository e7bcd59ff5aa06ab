/*
 * Maps a currency order row for LINQ to SQL, with its customer as a parent reference and three
 * child collections: order lines and two sets of cost rows. The Customer setter and the attach and
 * detach methods keep both sides of each link in step. Adding an order to a customer's
 * CurrencyOrders and setting the order's Customer end in the same state, including the copied
 * CurrencyOrder_CustomerID. The scalar columns are plain auto-properties with no change
 * notification.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.CurrencyOrder. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.CurrencyOrder")]
	public partial class CurrencyOrder
	{
		private EntityRef<Customer> _Customer;
		private EntitySet<CurrencyOrderDetail> _CurrencyOrderDetails;
		private EntitySet<CostCurrency> _CostCurrencies;
		/// <summary>
		/// A second set over the same CurrencyOrder_ID to CostCurrency_OrderID key pair as
		/// _CostCurrencies. The two differ only in which back-reference on CostCurrency their
		/// attach and detach methods assign: CurrencyOrder here versus CurrencyOrder1.
		/// </summary>
		private EntitySet<CostCurrency> _CostCurrencies1;

		/// <summary>
		/// The sets must be built here with their attach and detach methods, because those methods
		/// are what set or clear each child's back-reference when it enters or leaves a set.
		/// </summary>
		public CurrencyOrder()
		{
			this._CurrencyOrderDetails = new EntitySet<CurrencyOrderDetail>(new Action<CurrencyOrderDetail>(this.attach_CurrencyOrderDetails), new Action<CurrencyOrderDetail>(this.detach_CurrencyOrderDetails));
			this._CostCurrencies = new EntitySet<CostCurrency>(new Action<CostCurrency>(this.attach_CostCurrencies), new Action<CostCurrency>(this.detach_CostCurrencies));
			this._CostCurrencies1 = new EntitySet<CostCurrency>(new Action<CostCurrency>(this.attach_CostCurrencies1), new Action<CostCurrency>(this.detach_CostCurrencies1));
		}

		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int CurrencyOrder_ID { get; set; }

		[Column]
		public int? CurrencyOrder_AccountDocID { get; set; }

		/// <summary>
		/// Written by the Customer setter; assigning this column directly leaves the Customer
		/// reference in this class as it is.
		/// </summary>
		[Column]
		public int? CurrencyOrder_CustomerID { get; set; }

		[Column]
		public DateTime? CurrencyOrder_Date { get; set; }

		[Column]
		public DateTime? CurrencyOrder_DateSet { get; set; }

		[Column]
		public string CurrencyOrder_Description { get; set; }

		[Column]
		public int? CurrencyOrder_EditID { get; set; }

		[Column]
		public decimal? CurrencyOrder_FishID { get; set; }

		[Column]
		public string CurrencyOrder_Number { get; set; }

		[Column]
		public bool? CurrencyOrder_Recycle { get; set; }

		[Column]
		public DateTime? CurrencyOrder_RecycleDateSet { get; set; }

		[Column]
		public int? CurrencyOrder_RecycleUSID { get; set; }

		[Column]
		public int? CurrencyOrder_ReferID { get; set; }

		[Column]
		public int? CurrencyOrder_Status { get; set; }

		[Column]
		public decimal? CurrencyOrder_TotalAmount { get; set; }

		[Column]
		public int? CurrencyOrder_USID { get; set; }

		[Column]
		public int? CurrencyOrder_VisitorAmount { get; set; }

		[Column]
		public int? CurrencyOrder_VisitorID { get; set; }

		[Column]
		public int? CurrencyOrder_VisitorPercent { get; set; }

		[Association(Name="Customer_CurrencyOrder", Storage="_Customer", ThisKey="CurrencyOrder_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				// Proceeds on a real change. It also proceeds on the first assignment, even of
				// null, to a reference never loaded or assigned, so the foreign key is still
				// written to match.
				if (previousValue != value || this._Customer.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						// The reference is cleared before Remove because Remove runs the old
						// customer's detach_CurrencyOrders, which assigns null to this property.
						// That nested call finds null already stored on an assigned reference and
						// returns without doing anything.
						this._Customer.Entity = null;
						previousValue.CurrencyOrders.Remove(this);
					}
					this._Customer.Entity = value;
					if (value != null)
					{
						// The entity is stored before Add, so the nested assignment of this same
						// customer made by attach_CurrencyOrders is a no-op. The key is copied as
						// is, so a customer not yet saved gives 0, not null.
						value.CurrencyOrders.Add(this);
						this.CurrencyOrder_CustomerID = value.Customer_ID;
					}
					else
					{
						this.CurrencyOrder_CustomerID = default(int?);
					}
				}
			}
		}

		[Association(Name="CurrencyOrder_CurrencyOrderDetail", Storage="_CurrencyOrderDetails", ThisKey="CurrencyOrder_ID", OtherKey="CurrencyOrderDetail_OrderID")]
		public EntitySet<CurrencyOrderDetail> CurrencyOrderDetails
		{
			get
			{
				return this._CurrencyOrderDetails;
			}
			set
			{
				this._CurrencyOrderDetails.Assign(value);
			}
		}

		[Association(Name="CurrencyOrder_CostCurrency", Storage="_CostCurrencies", ThisKey="CurrencyOrder_ID", OtherKey="CostCurrency_OrderID")]
		public EntitySet<CostCurrency> CostCurrencies
		{
			get
			{
				return this._CostCurrencies;
			}
			set
			{
				this._CostCurrencies.Assign(value);
			}
		}

		[Association(Name="CurrencyOrder_CostCurrency1", Storage="_CostCurrencies1", ThisKey="CurrencyOrder_ID", OtherKey="CostCurrency_OrderID")]
		public EntitySet<CostCurrency> CostCurrencies1
		{
			get
			{
				return this._CostCurrencies1;
			}
			set
			{
				this._CostCurrencies1.Assign(value);
			}
		}

		private void attach_CurrencyOrderDetails(CurrencyOrderDetail entity)
		{
			entity.CurrencyOrder = this;
		}

		private void detach_CurrencyOrderDetails(CurrencyOrderDetail entity)
		{
			entity.CurrencyOrder = null;
		}

		private void attach_CostCurrencies(CostCurrency entity)
		{
			entity.CurrencyOrder = this;
		}

		private void detach_CostCurrencies(CostCurrency entity)
		{
			entity.CurrencyOrder = null;
		}

		private void attach_CostCurrencies1(CostCurrency entity)
		{
			entity.CurrencyOrder1 = this;
		}

		private void detach_CostCurrencies1(CostCurrency entity)
		{
			entity.CurrencyOrder1 = null;
		}
	}
}
