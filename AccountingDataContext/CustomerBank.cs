/*
 * Maps a customer's bank account row (bank name, branch, account and card numbers, owner name). It
 * links the row to its customer via CustomerBank_Customer_ID and an EntityRef that the Customer
 * setter keeps in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.CustomerBank. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.CustomerBank")]
	public partial class CustomerBank
	{
		/// <summary>
		/// Only the Customer setter changes this reference; setting CustomerBank_Customer_ID
		/// directly leaves it as it was.
		/// </summary>
		private EntityRef<Customer> _Customer;

		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustomerBank_ID { get; set; }

		[Column]
		public string CustomerBank_AccountNumber { get; set; }

		[Column]
		public string CustomerBank_AccountOwner_Name { get; set; }

		[Column]
		public string CustomerBank_Branch { get; set; }

		[Column]
		public string CustomerBank_CardNumber { get; set; }

		[Column]
		public int? CustomerBank_Customer_ID { get; set; }

		[Column]
		public string CustomerBank_Name { get; set; }

		[Association(Name="Customer_CustomerBank", Storage="_Customer", ThisKey="CustomerBank_Customer_ID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				if (previousValue != value || this._Customer.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						// Cleared before the row leaves the old customer's CustomerBanks, so reads
						// during the removal see no customer.
						this._Customer.Entity = null;
						previousValue.CustomerBanks.Remove(this);
					}
					this._Customer.Entity = value;
					if (value != null)
					{
						value.CustomerBanks.Add(this);
						this.CustomerBank_Customer_ID = value.Customer_ID;
					}
					else
					{
						// Assigning null detaches the row and sets the key column to null.
						this.CustomerBank_Customer_ID = default(int?);
					}
				}
			}
		}
	}
}
