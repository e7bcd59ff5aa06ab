/*
 * Maps a customer's address row, with city and province names and codes. It links the row to its
 * customer through CustomerAddress_CustomerID and an EntityRef that the Customer setter keeps in
 * step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.CustomerAddress. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.CustomerAddress")]
	public partial class CustomerAddress
	{
		/// <summary>
		/// Writing CustomerAddress_CustomerID directly does not change this reference; only the
		/// Customer setter updates both.
		/// </summary>
		private EntityRef<Customer> _Customer;

		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustomerAddress_ID { get; set; }

		[Column]
		public string CustomerAddress_City { get; set; }

		[Column]
		public int? CustomerAddress_CityCode { get; set; }

		[Column]
		public string CustomerAddress_Content { get; set; }

		[Column]
		public int? CustomerAddress_CustomerID { get; set; }

		[Column]
		public string CustomerAddress_Title { get; set; }

		[Column]
		public string CustomerAddress_province { get; set; }

		[Column]
		public int? CustomerAddress_provinceCode { get; set; }

		[Association(Name="Customer_CustomerAddress", Storage="_Customer", ThisKey="CustomerAddress_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				// Skips reassigning the same customer unless the reference was never loaded or
				// assigned.
				if (previousValue != value || this._Customer.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._Customer.Entity = null;
						previousValue.CustomerAddresses.Remove(this);
					}
					this._Customer.Entity = value;
					if (value != null)
					{
						value.CustomerAddresses.Add(this);
						// After the row joins the new customer's CustomerAddresses, the key takes
						// that customer's current Customer_ID; assigning null clears the key
						// instead.
						this.CustomerAddress_CustomerID = value.Customer_ID;
					}
					else
					{
						this.CustomerAddress_CustomerID = default(int?);
					}
				}
			}
		}
	}
}
