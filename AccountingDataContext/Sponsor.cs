/*
 * Maps rows of dbo.Sponsor for LINQ to SQL: an identity key, a nullable link to a Customer, and
 * free-text contact columns. Sponsor_CustomerID and the Customer association describe the same
 * link; assigning Customer updates the key and the customer's Sponsors collection together, while
 * setting the key directly is refused once the association has been loaded or assigned. Every
 * setter raises PropertyChanging before and PropertyChanged after a real change, and skips both
 * when the new value equals the old.
 */
namespace AccountingDataContext
{
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.ComponentModel;
    using System;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Sponsor")]
    public class Sponsor : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One args object with an empty name, reused for every PropertyChanging event, so nothing
		/// is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Sponsor_ID;
		
		private System.Nullable<int> _Sponsor_CustomerID;
		
		private string _Sponsor_Name;
		
		private string _Sponsor_Family;
		
		private string _Sponsor_Tell;
		
		private string _Sponsor_mobile;
		
		private string _Sponsor_Address;
		
		private string _Sponsor_Postal_Code;
		
		private string _Sponsor_Description;
		
		/// <summary>
		/// Holds the related Customer; HasLoadedOrAssignedValue stays false until the customer is
		/// loaded or assigned.
		/// </summary>
		private EntityRef<Customer> _Customer;
		
		public Sponsor()
		{
			// Starts unloaded, which allows Sponsor_CustomerID to be set directly until Customer
			// is touched.
			this._Customer = default(EntityRef<Customer>);
		}

        /// <summary>
        /// The database assigns this identity; AutoSync.OnInsert reads it back into the field after
        /// the insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sponsor_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Sponsor_ID
		{
			get
			{
				return this._Sponsor_ID;
			}
			set
			{
				if ((this._Sponsor_ID != value))
				{
					this.SendPropertyChanging();
					this._Sponsor_ID = value;
					this.SendPropertyChanged("Sponsor_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sponsor_CustomerID", DbType="Int")]
		public System.Nullable<int> Sponsor_CustomerID
		{
			get
			{
				return this._Sponsor_CustomerID;
			}
			set
			{
				if ((this._Sponsor_CustomerID != value))
				{
					// With a Customer already loaded or assigned, a direct key change would
					// contradict it, so ForeignKeyReferenceAlreadyHasValueException is thrown;
					// assign Customer instead.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Sponsor_CustomerID = value;
					this.SendPropertyChanged("Sponsor_CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sponsor_Name", DbType="NVarChar(MAX)")]
		public string Sponsor_Name
		{
			get
			{
				return this._Sponsor_Name;
			}
			set
			{
				// String contents are compared, so an equal string raises no events; null and an
				// empty string still count as different.
				if ((this._Sponsor_Name != value))
				{
					this.SendPropertyChanging();
					this._Sponsor_Name = value;
					this.SendPropertyChanged("Sponsor_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sponsor_Family", DbType="NVarChar(MAX)")]
		public string Sponsor_Family
		{
			get
			{
				return this._Sponsor_Family;
			}
			set
			{
				if ((this._Sponsor_Family != value))
				{
					this.SendPropertyChanging();
					this._Sponsor_Family = value;
					this.SendPropertyChanged("Sponsor_Family");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sponsor_Tell", DbType="NVarChar(MAX)")]
		public string Sponsor_Tell
		{
			get
			{
				return this._Sponsor_Tell;
			}
			set
			{
				if ((this._Sponsor_Tell != value))
				{
					this.SendPropertyChanging();
					this._Sponsor_Tell = value;
					this.SendPropertyChanged("Sponsor_Tell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sponsor_mobile", DbType="NVarChar(MAX)")]
		public string Sponsor_mobile
		{
			get
			{
				return this._Sponsor_mobile;
			}
			set
			{
				if ((this._Sponsor_mobile != value))
				{
					this.SendPropertyChanging();
					this._Sponsor_mobile = value;
					this.SendPropertyChanged("Sponsor_mobile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sponsor_Address", DbType="NVarChar(MAX)")]
		public string Sponsor_Address
		{
			get
			{
				return this._Sponsor_Address;
			}
			set
			{
				if ((this._Sponsor_Address != value))
				{
					this.SendPropertyChanging();
					this._Sponsor_Address = value;
					this.SendPropertyChanged("Sponsor_Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sponsor_Postal_Code", DbType="NVarChar(MAX)")]
		public string Sponsor_Postal_Code
		{
			get
			{
				return this._Sponsor_Postal_Code;
			}
			set
			{
				if ((this._Sponsor_Postal_Code != value))
				{
					this.SendPropertyChanging();
					this._Sponsor_Postal_Code = value;
					this.SendPropertyChanged("Sponsor_Postal_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Sponsor_Description", DbType="NVarChar(MAX)")]
		public string Sponsor_Description
		{
			get
			{
				return this._Sponsor_Description;
			}
			set
			{
				if ((this._Sponsor_Description != value))
				{
					this.SendPropertyChanging();
					this._Sponsor_Description = value;
					this.SendPropertyChanged("Sponsor_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_Sponsor", Storage="_Customer", ThisKey="Sponsor_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				// Proceeds when the customer differs or nothing has been loaded or assigned yet,
				// so a first assignment of null still marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove means this sponsor no longer points
						// at the old customer while that customer's Sponsors collection is being
						// changed.
						this._Customer.Entity = null;
						previousValue.Sponsors.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						// Adds this sponsor to the new customer's collection so both sides of the
						// link agree in memory.
						value.Sponsors.Add(this);
						// Copies the customer's key straight into the field, bypassing the
						// Sponsor_CustomerID setter and its exception; for example, assigning a
						// customer whose Customer_ID is 7 leaves Sponsor_CustomerID at 7.
						this._Sponsor_CustomerID = value.Customer_ID;
					}
					else
					{
						// Detaching stores null, so the saved row has no customer.
						this._Sponsor_CustomerID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Skipped when nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after the new value is in place; for Customer it names the association, not the key
		/// column.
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
