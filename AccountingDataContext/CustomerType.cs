/*
 * Maps dbo.CustomerType for LINQ to SQL: an identity key, a title and a tag name, each setter
 * raising change notifications only when the value differs, plus the set of Customers whose
 * Customer_CustomerType_ID matches this ID. Adding or removing a customer in that set calls back
 * into this class, which sets or clears that customer's CustomerType reference so both sides
 * agree.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerType")]
	public class CustomerType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CustomerType_ID;
		
		private string _CustomerType_Title;
		
		private string _CustomerType_TagName;
		
		private EntitySet<Customer> _Customers;

		public CustomerType()
		{
			// The two callbacks run whenever a Customer enters or leaves the set, including
			// through the Customers setter.
			this._Customers = new EntitySet<Customer>(new Action<Customer>(this.attach_Customers), new Action<Customer>(this.detach_Customers));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerType_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustomerType_ID
		{
			get
			{
				return this._CustomerType_ID;
			}
			set
			{
				if ((this._CustomerType_ID != value))
				{
					this.SendPropertyChanging();
					this._CustomerType_ID = value;
					this.SendPropertyChanged("CustomerType_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerType_Title", DbType="NVarChar(MAX)")]
		public string CustomerType_Title
		{
			get
			{
				return this._CustomerType_Title;
			}
			set
			{
				if ((this._CustomerType_Title != value))
				{
					this.SendPropertyChanging();
					this._CustomerType_Title = value;
					this.SendPropertyChanged("CustomerType_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerType_TagName", DbType="NVarChar(MAX)")]
		public string CustomerType_TagName
		{
			get
			{
				return this._CustomerType_TagName;
			}
			set
			{
				if ((this._CustomerType_TagName != value))
				{
					this.SendPropertyChanging();
					this._CustomerType_TagName = value;
					this.SendPropertyChanged("CustomerType_TagName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CustomerType_Customer", Storage="_Customers", ThisKey="CustomerType_ID", OtherKey="Customer_CustomerType_ID")]
		public EntitySet<Customer> Customers
		{
			get
			{
				return this._Customers;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set object, so
				// removed items pass through detach_Customers and new ones through
				// attach_Customers.
				this._Customers.Assign(value);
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
		
		private void attach_Customers(Customer entity)
		{
			// Changing is raised on this type before the customer's reference is moved to it.
			this.SendPropertyChanging();
			entity.CustomerType = this;
		}
		
		private void detach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			// The customer's CustomerType is set to null so its side no longer points at this
			// type.
			entity.CustomerType = null;
		}
	}
}
