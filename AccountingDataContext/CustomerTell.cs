/*
 * Maps one row of dbo.CustomerTell for LINQ to SQL: an identity key, a nullable customer key, text
 * and type columns, and a reference to the owning Customer. Each setter acts only when the new
 * value differs, raising PropertyChanging before the write and PropertyChanged after it, so a
 * DataContext can track edits. The customer key and the Customer reference stay in step: assigning
 * a Customer rewrites the key and adds this row to that customer's CustomerTells, and after that
 * the key cannot be set directly.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerTell")]
	public class CustomerTell : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Reused for every changing notification; its empty name says the object is about to
		/// change without naming the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CustomerTell_ID;
		
		private System.Nullable<int> _CustomerTell_CustomerID;
		
		private string _CustomerTell_Tell;
		
		private string _CustomerTell_Title;
		
		private System.Nullable<int> _CustomerTell_Type;
		
		private EntityRef<Customer> _Customer;

		public CustomerTell()
		{
			this._Customer = default(EntityRef<Customer>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerTell_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustomerTell_ID
		{
			get
			{
				return this._CustomerTell_ID;
			}
			set
			{
				if ((this._CustomerTell_ID != value))
				{
					this.SendPropertyChanging();
					this._CustomerTell_ID = value;
					this.SendPropertyChanged("CustomerTell_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerTell_CustomerID", DbType="Int")]
		public System.Nullable<int> CustomerTell_CustomerID
		{
			get
			{
				return this._CustomerTell_CustomerID;
			}
			set
			{
				// Lifted comparison on int?: null against null counts as equal and raises nothing,
				// while null against 5 differs and goes on.
				if ((this._CustomerTell_CustomerID != value))
				{
					// Once the Customer reference has been loaded or assigned, the key may change
					// only through the Customer setter, and any differing value set here throws.
					if (this._Customer.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CustomerTell_CustomerID = value;
					this.SendPropertyChanged("CustomerTell_CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerTell_Tell", DbType="NVarChar(MAX)")]
		public string CustomerTell_Tell
		{
			get
			{
				return this._CustomerTell_Tell;
			}
			set
			{
				if ((this._CustomerTell_Tell != value))
				{
					this.SendPropertyChanging();
					this._CustomerTell_Tell = value;
					this.SendPropertyChanged("CustomerTell_Tell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerTell_Title", DbType="NVarChar(MAX)")]
		public string CustomerTell_Title
		{
			get
			{
				return this._CustomerTell_Title;
			}
			set
			{
				if ((this._CustomerTell_Title != value))
				{
					this.SendPropertyChanging();
					this._CustomerTell_Title = value;
					this.SendPropertyChanged("CustomerTell_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerTell_Type", DbType="Int")]
		public System.Nullable<int> CustomerTell_Type
		{
			get
			{
				return this._CustomerTell_Type;
			}
			set
			{
				if ((this._CustomerTell_Type != value))
				{
					this.SendPropertyChanging();
					this._CustomerTell_Type = value;
					this.SendPropertyChanged("CustomerTell_Type");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Customer_CustomerTell", Storage="_Customer", ThisKey="CustomerTell_CustomerID", OtherKey="Customer_ID", IsForeignKey=true)]
		public Customer Customer
		{
			get
			{
				return this._Customer.Entity;
			}
			set
			{
				Customer previousValue = this._Customer.Entity;
				// Also runs when the same value, null included, is set on a reference that has not
				// yet been loaded or assigned, so that first assignment is still recorded.
				if (((previousValue != value) 
							|| (this._Customer.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is cleared before this row is removed from the old
						// customer's collection, so code reached during that Remove already sees
						// no customer here.
						this._Customer.Entity = null;
						previousValue.CustomerTells.Remove(this);
					}
					this._Customer.Entity = value;
					if ((value != null))
					{
						value.CustomerTells.Add(this);
						// Writes the backing field rather than the property, because the property
						// setter would throw now that the reference holds a value; assigning a
						// customer whose Customer_ID is 7 leaves the key at 7.
						this._CustomerTell_CustomerID = value.Customer_ID;
					}
					else
					{
						this._CustomerTell_CustomerID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Customer");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
