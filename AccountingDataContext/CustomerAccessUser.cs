/*
 * Maps a row that links a customer group, a user and a customer, with an access flag and two long
 * codes. Each link is a nullable int key column paired with an EntityRef field. The link's
 * association setter moves this row between the related rows' CustomerAccessUsers collections and
 * copies the related row's id into the key column.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.CustomerAccessUser. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.CustomerAccessUser")]
	public partial class CustomerAccessUser
	{
		/// <summary>
		/// Holds the group row once it is loaded or assigned. Only the CustomerGroup setter changes
		/// it, and writing CustomerAccessUser_Customer_Group_ID directly leaves it as it was.
		/// </summary>
		private EntityRef<CustomerGroup> _CustomerGroup;
		private EntityRef<User> _User;
		private EntityRef<Customer> _Customer;

		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustomerAccessUser_ID { get; set; }

		[Column]
		public int? CustomerAccessUser_Customer_Group_ID { get; set; }

		[Column]
		public int? CustomerAccessUser_USID { get; set; }

		[Column]
		public bool? CustomerAccessUser_Access { get; set; }

		[Column]
		public long? CustomerAccessUser_Coding { get; set; }

		[Column]
		public long? CustomerAccessUser_CustomerCode { get; set; }

		[Column]
		public int? CustomerAccessUser_Customer_ID { get; set; }

		[Association(Name="CustomerGroup_CustomerAccessUser", Storage="_CustomerGroup", ThisKey="CustomerAccessUser_Customer_Group_ID", OtherKey="CustomerGroup_ID", IsForeignKey=true)]
		public CustomerGroup CustomerGroup
		{
			get
			{
				return this._CustomerGroup.Entity;
			}
			set
			{
				CustomerGroup previousValue = this._CustomerGroup.Entity;
				// Runs when the group actually changes or the reference has never been loaded or
				// assigned. For example, on a new row built in memory, setting CustomerGroup to
				// null still runs the body and resets the key to null.
				if (previousValue != value || this._CustomerGroup.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						// The reference is cleared before Remove, so anything that reads this
						// row's CustomerGroup during the removal already sees null.
						this._CustomerGroup.Entity = null;
						previousValue.CustomerAccessUsers.Remove(this);
					}
					this._CustomerGroup.Entity = value;
					if (value != null)
					{
						value.CustomerAccessUsers.Add(this);
						// The key is copied now, so it holds whatever CustomerGroup_ID the group
						// has at this moment.
						this.CustomerAccessUser_Customer_Group_ID = value.CustomerGroup_ID;
					}
					else
					{
						this.CustomerAccessUser_Customer_Group_ID = default(int?);
					}
				}
			}
		}

		[Association(Name="User_CustomerAccessUser", Storage="_User", ThisKey="CustomerAccessUser_USID", OtherKey="Users_ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				// Same steps as CustomerGroup, for the user link keyed by CustomerAccessUser_USID.
				if (previousValue != value || this._User.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._User.Entity = null;
						previousValue.CustomerAccessUsers.Remove(this);
					}
					this._User.Entity = value;
					if (value != null)
					{
						value.CustomerAccessUsers.Add(this);
						this.CustomerAccessUser_USID = value.Users_ID;
					}
					else
					{
						this.CustomerAccessUser_USID = default(int?);
					}
				}
			}
		}

		[Association(Name="Customer_CustomerAccessUser", Storage="_Customer", ThisKey="CustomerAccessUser_Customer_ID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				// Same steps again, for the customer link keyed by CustomerAccessUser_Customer_ID.
				if (previousValue != value || this._Customer.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._Customer.Entity = null;
						previousValue.CustomerAccessUsers.Remove(this);
					}
					this._Customer.Entity = value;
					if (value != null)
					{
						value.CustomerAccessUsers.Add(this);
						this.CustomerAccessUser_Customer_ID = value.Customer_ID;
					}
					else
					{
						this.CustomerAccessUser_Customer_ID = default(int?);
					}
				}
			}
		}
	}
}
