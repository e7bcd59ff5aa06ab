#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.[User]")]
	public class User : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Users_ID;
		
		private System.Nullable<int> _GroupManagementUserID;
		
		private System.Nullable<int> _Users_GroupID;
		
		private System.Nullable<int> _Users_Company_ID;
		
		private string _Users_UserName;
		
		private string _Users_Name;
		
		private string _Users_Family;
		
		private string _Users_Email;
		
		private string _Users_Tell;
		
		private string _Users_Password;
		
		private System.Nullable<bool> _Users_Gender;
		
		private System.Nullable<System.DateTime> _Users_DateSet;
		
		private System.Nullable<int> _Users_USID;
		
		private System.Nullable<bool> _Users_Recycle;
		
		private System.Nullable<int> _Users_RecycleUSID;
		
		private System.Nullable<System.DateTime> _Users_RecycleDateSet;
		
		private System.Nullable<int> _ChangeUser;

private EntitySet<AccessUser> _AccessUsers;
		
		private EntitySet<AccountingDocument> _AccountingDocuments;
		
		private EntitySet<BankOperation> _BankOperations;
		
		private EntitySet<CustomerAccessUser> _CustomerAccessUsers;
		
		private EntitySet<Note> _Notes;
		
		private EntitySet<RecivePayment> _RecivePayments;
		
		private EntitySet<Tool> _Tools;
		
		private EntitySet<Coding> _Codings;
		
		private EntitySet<PishProduce> _PishProduces;
		
		private EntitySet<PishFactor> _PishFactors;

private EntitySet<Factor> _Factors;

private EntitySet<Customer> _Customers;

private EntitySet<Product> _Products;

private EntityRef<UsersGroup> _UsersGroup;
		
		public User()
		{
			this._AccessUsers = new EntitySet<AccessUser>(new Action<AccessUser>(this.attach_AccessUsers), new Action<AccessUser>(this.detach_AccessUsers));
			this._AccountingDocuments = new EntitySet<AccountingDocument>(new Action<AccountingDocument>(this.attach_AccountingDocuments), new Action<AccountingDocument>(this.detach_AccountingDocuments));
			this._BankOperations = new EntitySet<BankOperation>(new Action<BankOperation>(this.attach_BankOperations), new Action<BankOperation>(this.detach_BankOperations));
			this._CustomerAccessUsers = new EntitySet<CustomerAccessUser>(new Action<CustomerAccessUser>(this.attach_CustomerAccessUsers), new Action<CustomerAccessUser>(this.detach_CustomerAccessUsers));
			this._Notes = new EntitySet<Note>(new Action<Note>(this.attach_Notes), new Action<Note>(this.detach_Notes));
			this._RecivePayments = new EntitySet<RecivePayment>(new Action<RecivePayment>(this.attach_RecivePayments), new Action<RecivePayment>(this.detach_RecivePayments));
			this._Tools = new EntitySet<Tool>(new Action<Tool>(this.attach_Tools), new Action<Tool>(this.detach_Tools));
			this._Codings = new EntitySet<Coding>(new Action<Coding>(this.attach_Codings), new Action<Coding>(this.detach_Codings));
			this._PishProduces = new EntitySet<PishProduce>(new Action<PishProduce>(this.attach_PishProduces), new Action<PishProduce>(this.detach_PishProduces));
			this._PishFactors = new EntitySet<PishFactor>(new Action<PishFactor>(this.attach_PishFactors), new Action<PishFactor>(this.detach_PishFactors));
			this._Factors = new EntitySet<Factor>(new Action<Factor>(this.attach_Factors), new Action<Factor>(this.detach_Factors));
			this._Customers = new EntitySet<Customer>(new Action<Customer>(this.attach_Customers), new Action<Customer>(this.detach_Customers));
			this._Products = new EntitySet<Product>(new Action<Product>(this.attach_Products), new Action<Product>(this.detach_Products));
			this._UsersGroup = default(EntityRef<UsersGroup>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Users_ID
		{
			get
			{
				return this._Users_ID;
			}
			set
			{
				if ((this._Users_ID != value))
				{
					this.SendPropertyChanging();
					this._Users_ID = value;
					this.SendPropertyChanged("Users_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GroupManagementUserID", DbType="Int")]
		public System.Nullable<int> GroupManagementUserID
		{
			get
			{
				return this._GroupManagementUserID;
			}
			set
			{
				if ((this._GroupManagementUserID != value))
				{
					this.SendPropertyChanging();
					this._GroupManagementUserID = value;
					this.SendPropertyChanged("GroupManagementUserID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_GroupID", DbType="Int")]
		public System.Nullable<int> Users_GroupID
		{
			get
			{
				return this._Users_GroupID;
			}
			set
			{
				if ((this._Users_GroupID != value))
				{
					if (this._UsersGroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Users_GroupID = value;
					this.SendPropertyChanged("Users_GroupID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_Company_ID", DbType="Int")]
		public System.Nullable<int> Users_Company_ID
		{
			get
			{
				return this._Users_Company_ID;
			}
			set
			{
				if ((this._Users_Company_ID != value))
				{
					this.SendPropertyChanging();
					this._Users_Company_ID = value;
					this.SendPropertyChanged("Users_Company_ID");
				}
			}
		}

[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_UserName", DbType="NVarChar(MAX)")]
		public string Users_UserName
		{
			get
			{
				return this._Users_UserName;
			}
			set
			{
				if ((this._Users_UserName != value))
				{
					this.SendPropertyChanging();
					this._Users_UserName = value;
					this.SendPropertyChanged("Users_UserName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_Name", DbType="NVarChar(MAX)")]
		public string Users_Name
		{
			get
			{
				return this._Users_Name;
			}
			set
			{
				if ((this._Users_Name != value))
				{
					this.SendPropertyChanging();
					this._Users_Name = value;
					this.SendPropertyChanged("Users_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_Family", DbType="NVarChar(MAX)")]
		public string Users_Family
		{
			get
			{
				return this._Users_Family;
			}
			set
			{
				if ((this._Users_Family != value))
				{
					this.SendPropertyChanging();
					this._Users_Family = value;
					this.SendPropertyChanged("Users_Family");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_Email", DbType="NVarChar(MAX)")]
		public string Users_Email
		{
			get
			{
				return this._Users_Email;
			}
			set
			{
				if ((this._Users_Email != value))
				{
					this.SendPropertyChanging();
					this._Users_Email = value;
					this.SendPropertyChanged("Users_Email");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_Tell", DbType="NVarChar(MAX)")]
		public string Users_Tell
		{
			get
			{
				return this._Users_Tell;
			}
			set
			{
				if ((this._Users_Tell != value))
				{
					this.SendPropertyChanging();
					this._Users_Tell = value;
					this.SendPropertyChanged("Users_Tell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_Password", DbType="NVarChar(MAX)")]
		public string Users_Password
		{
			get
			{
				return this._Users_Password;
			}
			set
			{
				if ((this._Users_Password != value))
				{
					this.SendPropertyChanging();
					this._Users_Password = value;
					this.SendPropertyChanged("Users_Password");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_Gender", DbType="Bit")]
		public System.Nullable<bool> Users_Gender
		{
			get
			{
				return this._Users_Gender;
			}
			set
			{
				if ((this._Users_Gender != value))
				{
					this.SendPropertyChanging();
					this._Users_Gender = value;
					this.SendPropertyChanged("Users_Gender");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Users_DateSet
		{
			get
			{
				return this._Users_DateSet;
			}
			set
			{
				if ((this._Users_DateSet != value))
				{
					this.SendPropertyChanging();
					this._Users_DateSet = value;
					this.SendPropertyChanged("Users_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_USID", DbType="Int")]
		public System.Nullable<int> Users_USID
		{
			get
			{
				return this._Users_USID;
			}
			set
			{
				if ((this._Users_USID != value))
				{
					this.SendPropertyChanging();
					this._Users_USID = value;
					this.SendPropertyChanged("Users_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_Recycle", DbType="Bit")]
		public System.Nullable<bool> Users_Recycle
		{
			get
			{
				return this._Users_Recycle;
			}
			set
			{
				if ((this._Users_Recycle != value))
				{
					this.SendPropertyChanging();
					this._Users_Recycle = value;
					this.SendPropertyChanged("Users_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Users_RecycleUSID
		{
			get
			{
				return this._Users_RecycleUSID;
			}
			set
			{
				if ((this._Users_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._Users_RecycleUSID = value;
					this.SendPropertyChanged("Users_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Users_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Users_RecycleDateSet
		{
			get
			{
				return this._Users_RecycleDateSet;
			}
			set
			{
				if ((this._Users_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._Users_RecycleDateSet = value;
					this.SendPropertyChanged("Users_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ChangeUser", DbType="Int")]
		public System.Nullable<int> ChangeUser
		{
			get
			{
				return this._ChangeUser;
			}
			set
			{
				if ((this._ChangeUser != value))
				{
					this.SendPropertyChanging();
					this._ChangeUser = value;
					this.SendPropertyChanged("ChangeUser");
				}
			}
		}

[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_AccessUser", Storage="_AccessUsers", ThisKey="Users_ID", OtherKey="AccessUsers_USID")]
		public EntitySet<AccessUser> AccessUsers
		{
			get
			{
				return this._AccessUsers;
			}
			set
			{
				this._AccessUsers.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_AccountingDocument", Storage="_AccountingDocuments", ThisKey="Users_ID", OtherKey="AccountingDocument_USID")]
		public EntitySet<AccountingDocument> AccountingDocuments
		{
			get
			{
				return this._AccountingDocuments;
			}
			set
			{
				this._AccountingDocuments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_BankOperation", Storage="_BankOperations", ThisKey="Users_ID", OtherKey="BankOperation_USID")]
		public EntitySet<BankOperation> BankOperations
		{
			get
			{
				return this._BankOperations;
			}
			set
			{
				this._BankOperations.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_CustomerAccessUser", Storage="_CustomerAccessUsers", ThisKey="Users_ID", OtherKey="CustomerAccessUser_USID")]
		public EntitySet<CustomerAccessUser> CustomerAccessUsers
		{
			get
			{
				return this._CustomerAccessUsers;
			}
			set
			{
				this._CustomerAccessUsers.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Note", Storage="_Notes", ThisKey="Users_ID", OtherKey="Note_USID")]
		public EntitySet<Note> Notes
		{
			get
			{
				return this._Notes;
			}
			set
			{
				this._Notes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_RecivePayment", Storage="_RecivePayments", ThisKey="Users_ID", OtherKey="RecivePayment_USID")]
		public EntitySet<RecivePayment> RecivePayments
		{
			get
			{
				return this._RecivePayments;
			}
			set
			{
				this._RecivePayments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Tool", Storage="_Tools", ThisKey="Users_ID", OtherKey="Tools_USID")]
		public EntitySet<Tool> Tools
		{
			get
			{
				return this._Tools;
			}
			set
			{
				this._Tools.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Coding", Storage="_Codings", ThisKey="Users_ID", OtherKey="Coding_USID")]
		public EntitySet<Coding> Codings
		{
			get
			{
				return this._Codings;
			}
			set
			{
				this._Codings.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_PishProduce", Storage="_PishProduces", ThisKey="Users_ID", OtherKey="PishProduce_USID")]
		public EntitySet<PishProduce> PishProduces
		{
			get
			{
				return this._PishProduces;
			}
			set
			{
				this._PishProduces.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_PishFactor", Storage="_PishFactors", ThisKey="Users_ID", OtherKey="PishFactor_USID")]
		public EntitySet<PishFactor> PishFactors
		{
			get
			{
				return this._PishFactors;
			}
			set
			{
				this._PishFactors.Assign(value);
			}
		}

[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Factor", Storage="_Factors", ThisKey="Users_ID", OtherKey="Factor_USID")]
		public EntitySet<Factor> Factors
		{
			get
			{
				return this._Factors;
			}
			set
			{
				this._Factors.Assign(value);
			}
		}

[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Customer", Storage="_Customers", ThisKey="Users_ID", OtherKey="Customer_USID")]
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

[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_Product", Storage="_Products", ThisKey="Users_ID", OtherKey="Product_USID")]
		public EntitySet<Product> Products
		{
			get
			{
				return this._Products;
			}
			set
			{
				this._Products.Assign(value);
			}
		}

[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsersGroup_User", Storage="_UsersGroup", ThisKey="Users_GroupID", OtherKey="UsersGroup_ID", IsForeignKey=true)]
		public UsersGroup UsersGroup
		{
			get
			{
				return this._UsersGroup.Entity;
			}
			set
			{
				UsersGroup previousValue = this._UsersGroup.Entity;
				if (((previousValue != value) 
							|| (this._UsersGroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UsersGroup.Entity = null;
						previousValue.Users.Remove(this);
					}
					this._UsersGroup.Entity = value;
					if ((value != null))
					{
						value.Users.Add(this);
						this._Users_GroupID = value.UsersGroup_ID;
					}
					else
					{
						this._Users_GroupID = default(Nullable<int>);
					}
					this.SendPropertyChanged("UsersGroup");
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
		
		private void attach_AccessUsers(AccessUser entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_AccessUsers(AccessUser entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_AccountingDocuments(AccountingDocument entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_AccountingDocuments(AccountingDocument entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_BankOperations(BankOperation entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_BankOperations(BankOperation entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_CustomerAccessUsers(CustomerAccessUser entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_CustomerAccessUsers(CustomerAccessUser entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_Notes(Note entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Notes(Note entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_RecivePayments(RecivePayment entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_RecivePayments(RecivePayment entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_Tools(Tool entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Tools(Tool entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_Codings(Coding entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Codings(Coding entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_PishProduces(PishProduce entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_PishProduces(PishProduce entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
		
		private void attach_PishFactors(PishFactor entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_PishFactors(PishFactor entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}

private void attach_Factors(Factor entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Factors(Factor entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}

private void attach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}

private void attach_Products(Product entity)
		{
			this.SendPropertyChanging();
			entity.User = this;
		}
		
		private void detach_Products(Product entity)
		{
			this.SendPropertyChanging();
			entity.User = null;
		}
	}
}
#pragma warning restore 1591
