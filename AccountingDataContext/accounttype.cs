/*
 * LINQ to SQL entity for the dbo.AccountType table, holding an identity key, a type text and the
 * customers linked to this type. Each property setter compares the new value first, then calls the
 * Changing hook, raises PropertyChanging, writes the field, raises PropertyChanged and calls the
 * Changed hook. The Customers set's attach and detach callbacks set or clear each customer's
 * AccountType as the customer enters or leaves the set.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccountType")]
	public partial class AccountType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args, so changing events never name the member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AccountType_ID;
		
		private string _AccountType_Type;
		
		/// <summary>
		/// Created once in the constructor and never replaced; the Customers setter copies into it
		/// through Assign.
		/// </summary>
		private EntitySet<Customer> _Customers;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// OnCreated runs last in the constructor, and each Changing hook receives the new value
		/// while the field still holds the old one.
		/// </summary>
		partial void OnCreated();
		partial void OnAccountType_IDChanging(int value);
		partial void OnAccountType_IDChanged();
		partial void OnAccountType_TypeChanging(string value);
		partial void OnAccountType_TypeChanged();
		#endregion
		
		public AccountType()
		{
			// The callbacks passed here run whenever a customer is added to or removed from this
			// set.
			this._Customers = new EntitySet<Customer>(new Action<Customer>(this.attach_Customers), new Action<Customer>(this.detach_Customers));
			OnCreated();
		}
		
		/// <summary>
		/// Identity key read back after insert; a new type holds 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountType_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AccountType_ID
		{
			get
			{
				return this._AccountType_ID;
			}
			set
			{
				// Equal values skip the hooks and both events, so reassigning the current key
				// marks nothing as changed.
				if ((this._AccountType_ID != value))
				{
					this.OnAccountType_IDChanging(value);
					this.SendPropertyChanging();
					this._AccountType_ID = value;
					this.SendPropertyChanged("AccountType_ID");
					this.OnAccountType_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountType_Type", DbType="NVarChar(MAX)")]
		public string AccountType_Type
		{
			get
			{
				return this._AccountType_Type;
			}
			set
			{
				// Strings compare by value, so equal text or null over null raises nothing.
				if ((this._AccountType_Type != value))
				{
					this.OnAccountType_TypeChanging(value);
					this.SendPropertyChanging();
					this._AccountType_Type = value;
					this.SendPropertyChanged("AccountType_Type");
					this.OnAccountType_TypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Customers linked through Customer_Acccount_Type, matched against AccountType_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccountType_Customer", Storage="_Customers", ThisKey="AccountType_ID", OtherKey="Customer_Acccount_Type")]
		public EntitySet<Customer> Customers
		{
			get
			{
				return this._Customers;
			}
			set
			{
				// Customers missing from the new contents go through detach, and added ones go
				// through attach.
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
				// Unlike the changing event, each call builds new args that carry the exact
				// property name.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Customers(Customer entity)
		{
			// Raises the change before the customer's AccountType is pointed here.
			this.SendPropertyChanging();
			entity.AccountType = this;
		}
		
		private void detach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			// The removed customer's AccountType reference is cleared.
			entity.AccountType = null;
		}
	}
}
#pragma warning restore 1591
