/*
 * Maps rows of the dbo.AccountStatus table to objects that LINQ to SQL can track and save. Each
 * column setter skips writes of an equal value and otherwise runs the partial Changing hook,
 * PropertyChanging, the store, PropertyChanged and the Changed hook in that order. The Customers
 * set holds the customers whose Customer_AccountStatus_ID matches this status, and its attach and
 * detach callbacks set or clear each customer's AccountStatus.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccountStatus")]
	public partial class AccountStatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed with every PropertyChanging
		/// event, so listeners are not told which property changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AccountStatus_ID;
		
		private System.Nullable<int> _AccountStatus_USID;
		
		private string _AccountStatus_Status;
		
		private string _AccountStatus_Color_Status;
		
		private System.Nullable<System.DateTime> _AccountStatus_DateSet;
		
		private EntitySet<Customer> _Customers;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnAccountStatus_IDChanging(int value);
		partial void OnAccountStatus_IDChanged();
		partial void OnAccountStatus_USIDChanging(System.Nullable<int> value);
		partial void OnAccountStatus_USIDChanged();
		partial void OnAccountStatus_StatusChanging(string value);
		partial void OnAccountStatus_StatusChanged();
		partial void OnAccountStatus_Color_StatusChanging(string value);
		partial void OnAccountStatus_Color_StatusChanged();
		partial void OnAccountStatus_DateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnAccountStatus_DateSetChanged();
		#endregion
		
		public AccountStatus()
		{
			// The callbacks run on each Add to or Remove from the set, keeping every customer's
			// AccountStatus in step with membership.
			this._Customers = new EntitySet<Customer>(new Action<Customer>(this.attach_Customers), new Action<Customer>(this.detach_Customers));
			OnCreated();
		}
		
		/// <summary>
		/// Database-generated identity, copied back into the object after an insert because of
		/// AutoSync.OnInsert; a new object reads 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatus_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AccountStatus_ID
		{
			get
			{
				return this._AccountStatus_ID;
			}
			set
			{
				if ((this._AccountStatus_ID != value))
				{
					this.OnAccountStatus_IDChanging(value);
					this.SendPropertyChanging();
					this._AccountStatus_ID = value;
					this.SendPropertyChanged("AccountStatus_ID");
					this.OnAccountStatus_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// No association is mapped on this column here, so unlike a foreign key guarded by a
		/// reference, the setter can change it at any time.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatus_USID", DbType="Int")]
		public System.Nullable<int> AccountStatus_USID
		{
			get
			{
				return this._AccountStatus_USID;
			}
			set
			{
				if ((this._AccountStatus_USID != value))
				{
					this.OnAccountStatus_USIDChanging(value);
					this.SendPropertyChanging();
					this._AccountStatus_USID = value;
					this.SendPropertyChanged("AccountStatus_USID");
					this.OnAccountStatus_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatus_Status", DbType="NVarChar(MAX)")]
		public string AccountStatus_Status
		{
			get
			{
				return this._AccountStatus_Status;
			}
			set
			{
				// String contents are compared, so an equal string raises no events; null and the
				// empty string count as different.
				if ((this._AccountStatus_Status != value))
				{
					this.OnAccountStatus_StatusChanging(value);
					this.SendPropertyChanging();
					this._AccountStatus_Status = value;
					this.SendPropertyChanged("AccountStatus_Status");
					this.OnAccountStatus_StatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatus_Color_Status", DbType="NVarChar(MAX)")]
		public string AccountStatus_Color_Status
		{
			get
			{
				return this._AccountStatus_Color_Status;
			}
			set
			{
				if ((this._AccountStatus_Color_Status != value))
				{
					this.OnAccountStatus_Color_StatusChanging(value);
					this.SendPropertyChanging();
					this._AccountStatus_Color_Status = value;
					this.SendPropertyChanged("AccountStatus_Color_Status");
					this.OnAccountStatus_Color_StatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountStatus_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountStatus_DateSet
		{
			get
			{
				return this._AccountStatus_DateSet;
			}
			set
			{
				if ((this._AccountStatus_DateSet != value))
				{
					this.OnAccountStatus_DateSetChanging(value);
					this.SendPropertyChanging();
					this._AccountStatus_DateSet = value;
					this.SendPropertyChanged("AccountStatus_DateSet");
					this.OnAccountStatus_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccountStatus_Customer", Storage="_Customers", ThisKey="AccountStatus_ID", OtherKey="Customer_AccountStatus_ID")]
		public EntitySet<Customer> Customers
		{
			get
			{
				return this._Customers;
			}
			set
			{
				// Assign replaces the set's contents, firing the callbacks for customers that
				// enter or leave it.
				this._Customers.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Lets the change tracker record original values before a field changes; it does nothing
		/// when no one subscribes.
		/// </summary>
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
		
		/// <summary>
		/// Points the added customer at this status.
		/// </summary>
		private void attach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			entity.AccountStatus = this;
		}
		
		/// <summary>
		/// Clears the removed customer's status reference.
		/// </summary>
		private void detach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			entity.AccountStatus = null;
		}
	}
}
#pragma warning restore 1591
