/*
 * Maps the dbo.CustomerGroup table to a LINQ to SQL entity and links each group to its
 * CustomerAccessUser and Customer rows through two EntitySet collections. Scalar properties use
 * the same guarded setter sequence: Changing hook, PropertyChanging, store, PropertyChanged,
 * Changed hook. The constructor wires each EntitySet to a pair of attach and detach callbacks, so
 * adding a child to a collection points that child's CustomerGroup reference at this group and
 * removing it sets that reference to null. Both links match CustomerGroup_ID against a group-ID
 * column in the child table.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerGroup")]
	public partial class CustomerGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args, as in the other entities; PropertyChanging here never identifies
		/// the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CustomerGroup_ID;
		
		private string _CustomerGroup_Title;
		
		private string _CustomerGroup_Description;
		
		/// <summary>
		/// Three nullable columns with no rule here tying them together: setting
		/// CustomerGroup_Recycle does not fill RecycleDateSet or RecycleUSID, so a caller sets each
		/// one.
		/// </summary>
		private System.Nullable<bool> _CustomerGroup_Recycle;
		
		private System.Nullable<System.DateTime> _CustomerGroup_RecycleDateSet;
		
		private System.Nullable<int> _CustomerGroup_RecycleUSID;
		
		/// <summary>
		/// Holds children whose CustomerAccessUser_Customer_Group_ID equals this group's
		/// CustomerGroup_ID, per the association on the CustomerAccessUsers property.
		/// </summary>
		private EntitySet<CustomerAccessUser> _CustomerAccessUsers;
		
		private EntitySet<Customer> _Customers;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// OnLoaded and OnValidate are declared as extra partial hooks alongside the per-property ones;
    /// they have no calls in this class.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnCustomerGroup_IDChanging(int value);
    partial void OnCustomerGroup_IDChanged();
    partial void OnCustomerGroup_TitleChanging(string value);
    partial void OnCustomerGroup_TitleChanged();
    partial void OnCustomerGroup_DescriptionChanging(string value);
    partial void OnCustomerGroup_DescriptionChanged();
    partial void OnCustomerGroup_RecycleChanging(System.Nullable<bool> value);
    partial void OnCustomerGroup_RecycleChanged();
    partial void OnCustomerGroup_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnCustomerGroup_RecycleDateSetChanged();
    partial void OnCustomerGroup_RecycleUSIDChanging(System.Nullable<int> value);
    partial void OnCustomerGroup_RecycleUSIDChanged();
    #endregion
		
		/// <summary>
		/// Both EntitySets are created before OnCreated runs, so a hook implementation can already
		/// use them; they stay non-null afterwards because the collection setters only Assign into
		/// them.
		/// </summary>
		public CustomerGroup()
		{
			this._CustomerAccessUsers = new EntitySet<CustomerAccessUser>(new Action<CustomerAccessUser>(this.attach_CustomerAccessUsers), new Action<CustomerAccessUser>(this.detach_CustomerAccessUsers));
			this._Customers = new EntitySet<Customer>(new Action<Customer>(this.attach_Customers), new Action<Customer>(this.detach_Customers));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerGroup_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CustomerGroup_ID
		{
			get
			{
				return this._CustomerGroup_ID;
			}
			set
			{
				if ((this._CustomerGroup_ID != value))
				{
					this.OnCustomerGroup_IDChanging(value);
					this.SendPropertyChanging();
					this._CustomerGroup_ID = value;
					this.SendPropertyChanged("CustomerGroup_ID");
					this.OnCustomerGroup_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerGroup_Title", DbType="NVarChar(MAX)")]
		public string CustomerGroup_Title
		{
			get
			{
				return this._CustomerGroup_Title;
			}
			set
			{
				if ((this._CustomerGroup_Title != value))
				{
					this.OnCustomerGroup_TitleChanging(value);
					this.SendPropertyChanging();
					this._CustomerGroup_Title = value;
					this.SendPropertyChanged("CustomerGroup_Title");
					this.OnCustomerGroup_TitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerGroup_Description", DbType="NVarChar(MAX)")]
		public string CustomerGroup_Description
		{
			get
			{
				return this._CustomerGroup_Description;
			}
			set
			{
				if ((this._CustomerGroup_Description != value))
				{
					this.OnCustomerGroup_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._CustomerGroup_Description = value;
					this.SendPropertyChanged("CustomerGroup_Description");
					this.OnCustomerGroup_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerGroup_Recycle", DbType="Bit")]
		public System.Nullable<bool> CustomerGroup_Recycle
		{
			get
			{
				return this._CustomerGroup_Recycle;
			}
			set
			{
				if ((this._CustomerGroup_Recycle != value))
				{
					this.OnCustomerGroup_RecycleChanging(value);
					this.SendPropertyChanging();
					this._CustomerGroup_Recycle = value;
					this.SendPropertyChanged("CustomerGroup_Recycle");
					this.OnCustomerGroup_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerGroup_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> CustomerGroup_RecycleDateSet
		{
			get
			{
				return this._CustomerGroup_RecycleDateSet;
			}
			set
			{
				if ((this._CustomerGroup_RecycleDateSet != value))
				{
					this.OnCustomerGroup_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._CustomerGroup_RecycleDateSet = value;
					this.SendPropertyChanged("CustomerGroup_RecycleDateSet");
					this.OnCustomerGroup_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CustomerGroup_RecycleUSID", DbType="Int")]
		public System.Nullable<int> CustomerGroup_RecycleUSID
		{
			get
			{
				return this._CustomerGroup_RecycleUSID;
			}
			set
			{
				if ((this._CustomerGroup_RecycleUSID != value))
				{
					this.OnCustomerGroup_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._CustomerGroup_RecycleUSID = value;
					this.SendPropertyChanged("CustomerGroup_RecycleUSID");
					this.OnCustomerGroup_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CustomerGroup_CustomerAccessUser", Storage="_CustomerAccessUsers", ThisKey="CustomerGroup_ID", OtherKey="CustomerAccessUser_Customer_Group_ID")]
		public EntitySet<CustomerAccessUser> CustomerAccessUsers
		{
			get
			{
				return this._CustomerAccessUsers;
			}
			set
			{
				// Assign replaces the set's contents with the given sequence instead of swapping
				// the EntitySet object, so the attach and detach callbacks wired in the
				// constructor still run for each entity added or removed.
				this._CustomerAccessUsers.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CustomerGroup_Customer", Storage="_Customers", ThisKey="CustomerGroup_ID", OtherKey="Customer_Group_ID")]
		public EntitySet<Customer> Customers
		{
			get
			{
				return this._Customers;
			}
			set
			{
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
		
		/// <summary>
		/// Called by the EntitySet when an entity is added; PropertyChanging is raised first so
		/// this group is marked as changing before the child's back-reference is set.
		/// </summary>
		private void attach_CustomerAccessUsers(CustomerAccessUser entity)
		{
			this.SendPropertyChanging();
			entity.CustomerGroup = this;
		}
		
		private void detach_CustomerAccessUsers(CustomerAccessUser entity)
		{
			this.SendPropertyChanging();
			// Clears only the child's link to this group in memory; it does not itself delete the
			// child.
			entity.CustomerGroup = null;
		}
		
		private void attach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			// Same pattern as the access-user callback: notify, then point the customer back at
			// this group.
			entity.CustomerGroup = this;
		}
		
		private void detach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			entity.CustomerGroup = null;
		}
	}
}
#pragma warning restore 1591
