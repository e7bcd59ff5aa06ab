/*
 * Maps rows of dbo.Staff for LINQ to SQL: an identity key, a nullable link to a Customer, and
 * free-text contact columns such as phone, internal number and email. The Staff_CustomerID key and
 * the Customer association are two views of one link; assigning Customer moves this staff member
 * between customers' Staffs collections and rewrites the key, while a direct key change is
 * rejected once the association has been loaded or assigned. Setters raise PropertyChanging before
 * and PropertyChanged after each real change, and nothing when the value is unchanged.
 */
namespace AccountingDataContext
{
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.ComponentModel;
    using System;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Staff")]
    public class Staff : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args for every PropertyChanging event; listeners learn that the object
		/// is changing, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Staff_ID;
		
		private System.Nullable<int> _Staff_CustomerID;
		
		private string _Staff_Name;
		
		private string _Staff_Family;
		
		private string _Staff_mobile;
		
		private string _Staff_Tell;
		
		private string _Staff_Description;
		
		private string _Staff_InternalNumber;
		
		private string _Staff_Email;
		
		/// <summary>
		/// Related Customer holder; until it is loaded or assigned, HasLoadedOrAssignedValue is
		/// false.
		/// </summary>
		private EntityRef<Customer> _Customer;
		
		public Staff()
		{
			// Starts unloaded so the key property can still be set directly on a new object.
			this._Customer = default(EntityRef<Customer>);
		}

        /// <summary>
        /// Identity generated by the database and copied back into the field after insert through
        /// AutoSync.OnInsert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Staff_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Staff_ID
		{
			get
			{
				return this._Staff_ID;
			}
			set
			{
				if ((this._Staff_ID != value))
				{
					this.SendPropertyChanging();
					this._Staff_ID = value;
					this.SendPropertyChanged("Staff_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Staff_CustomerID", DbType="Int")]
		public System.Nullable<int> Staff_CustomerID
		{
			get
			{
				return this._Staff_CustomerID;
			}
			set
			{
				if ((this._Staff_CustomerID != value))
				{
					// Once Customer is loaded or assigned, changing the key alone would leave the
					// two out of step, so ForeignKeyReferenceAlreadyHasValueException is thrown;
					// set Customer instead.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Staff_CustomerID = value;
					this.SendPropertyChanged("Staff_CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Staff_Name", DbType="NVarChar(MAX)")]
		public string Staff_Name
		{
			get
			{
				return this._Staff_Name;
			}
			set
			{
				// Content comparison: an equal string raises no events, though null versus an
				// empty string does.
				if ((this._Staff_Name != value))
				{
					this.SendPropertyChanging();
					this._Staff_Name = value;
					this.SendPropertyChanged("Staff_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Staff_Family", DbType="NVarChar(MAX)")]
		public string Staff_Family
		{
			get
			{
				return this._Staff_Family;
			}
			set
			{
				if ((this._Staff_Family != value))
				{
					this.SendPropertyChanging();
					this._Staff_Family = value;
					this.SendPropertyChanged("Staff_Family");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Staff_mobile", DbType="NVarChar(MAX)")]
		public string Staff_mobile
		{
			get
			{
				return this._Staff_mobile;
			}
			set
			{
				if ((this._Staff_mobile != value))
				{
					this.SendPropertyChanging();
					this._Staff_mobile = value;
					this.SendPropertyChanged("Staff_mobile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Staff_Tell", DbType="NVarChar(MAX)")]
		public string Staff_Tell
		{
			get
			{
				return this._Staff_Tell;
			}
			set
			{
				if ((this._Staff_Tell != value))
				{
					this.SendPropertyChanging();
					this._Staff_Tell = value;
					this.SendPropertyChanged("Staff_Tell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Staff_Description", DbType="NVarChar(MAX)")]
		public string Staff_Description
		{
			get
			{
				return this._Staff_Description;
			}
			set
			{
				if ((this._Staff_Description != value))
				{
					this.SendPropertyChanging();
					this._Staff_Description = value;
					this.SendPropertyChanged("Staff_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Staff_InternalNumber", DbType="NVarChar(MAX)")]
		public string Staff_InternalNumber
		{
			get
			{
				return this._Staff_InternalNumber;
			}
			set
			{
				if ((this._Staff_InternalNumber != value))
				{
					this.SendPropertyChanging();
					this._Staff_InternalNumber = value;
					this.SendPropertyChanged("Staff_InternalNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Staff_Email", DbType="NVarChar(MAX)")]
		public string Staff_Email
		{
			get
			{
				return this._Staff_Email;
			}
			set
			{
				if ((this._Staff_Email != value))
				{
					this.SendPropertyChanging();
					this._Staff_Email = value;
					this.SendPropertyChanged("Staff_Email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_Staff", Storage="_Customer", ThisKey="Staff_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				// Goes ahead when the customer differs or nothing has been loaded or assigned yet,
				// so even a first assignment of null marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is emptied before Remove so this staff member no longer
						// points at the old customer while its Staffs collection changes.
						this._Customer.Entity = null;
						previousValue.Staffs.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						// Adding to the new customer's collection keeps both sides of the link
						// consistent in memory.
						value.Staffs.Add(this);
						// Sets the key field directly, past the Staff_CustomerID setter and its
						// exception; a customer with Customer_ID 3 leaves Staff_CustomerID at 3.
						this._Staff_CustomerID = value.Customer_ID;
					}
					else
					{
						// Removing the customer stores null in the key.
						this._Staff_CustomerID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when there are no subscribers.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the write with the property's name; for Customer it names the association
		/// rather than the key column.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
