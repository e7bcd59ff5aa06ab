/*
 * Maps three database tables (UserOptionDetail, UsersGroup, Visitor) to LINQ to SQL entity classes
 * that report their own changes. Each scalar column setter compares the new value with the stored
 * one and, only when they differ, raises PropertyChanging, writes the field and raises
 * PropertyChanged with the property name, which is how the LINQ to SQL change tracker learns about
 * edits. Foreign key columns and their EntityRef references share one stored key: assigning the
 * reference writes the key field directly, and setting the key while the reference is loaded or
 * assigned throws. Parent classes hold EntitySet collections whose attach and detach callbacks set
 * the child's back reference, so adding to or removing from a collection keeps the child's side in
 * step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
namespace AccountingDataContext
{
	/// <summary>
	/// Entity for dbo.UserOptionDetail. Its one key column, UserOptionDetail_UserOption_Id, backs
	/// two separate associations, UserOption and UserOption1, and both of them match it against
	/// UserOption_ID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UserOptionDetail")]
	public class UserOptionDetail : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// raise, so a PropertyChanging listener learns that something is about to change but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key. The database generates it, and AutoSync.OnInsert copies the
		/// generated value back into this field after an insert, so it is normally not set by hand.
		/// </summary>
		private int _UserOptionDetail_Id;
		
		private System.Nullable<int> _UserOptionDetail_UserOption_Id;
		
		private System.Nullable<int> _UserOptionDetail_Code;
		
		private System.Nullable<int> _UserOptionDetail_ParantCode;
		
		private System.Nullable<int> _UserId;
		
		private System.Nullable<bool> _UserOptionDetail_State;
		
		private System.Nullable<System.DateTime> _UserOptionDetail_dateSet;
		
		private System.Nullable<int> _UserOptionDetail_IntValue;
		
		/// <summary>
		/// Holds the UserOption entity behind the UserOption property. It stays empty until that
		/// property is assigned or the relation is loaded.
		/// </summary>
		private EntityRef<UserOption> _UserOption;
		
		/// <summary>
		/// Second reference to a UserOption entity over the same key column, behind the UserOption1
		/// property.
		/// </summary>
		private EntityRef<UserOption> _UserOption1;
		
    public UserOptionDetail()
    {
			// A default EntityRef reports HasLoadedOrAssignedValue as false, so the key column may
			// be set freely until one of the references is assigned or loaded.
			this._UserOption = default(EntityRef<UserOption>);
			this._UserOption1 = default(EntityRef<UserOption>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserOptionDetail_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int UserOptionDetail_Id
		{
			get
			{
				return this._UserOptionDetail_Id;
			}
			set
			{
				// Nullable comparison treats two nulls as equal, so writing null over null raises
				// no events and marks nothing as changed.
				if ((this._UserOptionDetail_Id != value))
				{
					this.SendPropertyChanging();
					this._UserOptionDetail_Id = value;
					this.SendPropertyChanged("UserOptionDetail_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserOptionDetail_UserOption_Id", DbType="Int")]
		public System.Nullable<int> UserOptionDetail_UserOption_Id
		{
			get
			{
				return this._UserOptionDetail_UserOption_Id;
			}
			set
			{
				if ((this._UserOptionDetail_UserOption_Id != value))
				{
					// The key may not change once either reference holds an entity, because the
					// stored key would then disagree with it. For example, after UserOption is set
					// to an option whose UserOption_ID is 5, setting this property to 7 throws.
					// Change the relation through the reference property instead.
					if ((this._UserOption.HasLoadedOrAssignedValue || this._UserOption1.HasLoadedOrAssignedValue))
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// PropertyChanging comes before the field write so a listener can record the
					// old value before it is replaced.
					this.SendPropertyChanging();
					this._UserOptionDetail_UserOption_Id = value;
					this.SendPropertyChanged("UserOptionDetail_UserOption_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserOptionDetail_Code", DbType="Int")]
		public System.Nullable<int> UserOptionDetail_Code
		{
			get
			{
				return this._UserOptionDetail_Code;
			}
			set
			{
				if ((this._UserOptionDetail_Code != value))
				{
					this.SendPropertyChanging();
					this._UserOptionDetail_Code = value;
					this.SendPropertyChanged("UserOptionDetail_Code");
				}
			}
		}
		
		/// <summary>
		/// Plain nullable int column with no association in this class, so unlike the key column
		/// above it has no reference guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserOptionDetail_ParantCode", DbType="Int")]
		public System.Nullable<int> UserOptionDetail_ParantCode
		{
			get
			{
				return this._UserOptionDetail_ParantCode;
			}
			set
			{
				if ((this._UserOptionDetail_ParantCode != value))
				{
					this.SendPropertyChanging();
					this._UserOptionDetail_ParantCode = value;
					this.SendPropertyChanged("UserOptionDetail_ParantCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserId", DbType="Int")]
		public System.Nullable<int> UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		/// <summary>
		/// A nullable Bit column, so the property has three states: true, false and null (no value
		/// stored).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserOptionDetail_State", DbType="Bit")]
		public System.Nullable<bool> UserOptionDetail_State
		{
			get
			{
				return this._UserOptionDetail_State;
			}
			set
			{
				if ((this._UserOptionDetail_State != value))
				{
					this.SendPropertyChanging();
					this._UserOptionDetail_State = value;
					this.SendPropertyChanged("UserOptionDetail_State");
				}
			}
		}
		
		/// <summary>
		/// Nullable DateTime column. Null stays distinct from any date value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserOptionDetail_dateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> UserOptionDetail_dateSet
		{
			get
			{
				return this._UserOptionDetail_dateSet;
			}
			set
			{
				if ((this._UserOptionDetail_dateSet != value))
				{
					this.SendPropertyChanging();
					this._UserOptionDetail_dateSet = value;
					this.SendPropertyChanged("UserOptionDetail_dateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserOptionDetail_IntValue", DbType="Int")]
		public System.Nullable<int> UserOptionDetail_IntValue
		{
			get
			{
				return this._UserOptionDetail_IntValue;
			}
			set
			{
				if ((this._UserOptionDetail_IntValue != value))
				{
					this.SendPropertyChanging();
					this._UserOptionDetail_IntValue = value;
					this.SendPropertyChanged("UserOptionDetail_IntValue");
				}
			}
		}
		
		/// <summary>
		/// Foreign key side of the UserOption_UserOption_UserOptionDetail relation. Reading returns
		/// the referenced UserOption entity, or null when there is none.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserOption_UserOptionDetail", Storage="_UserOption", ThisKey="UserOptionDetail_UserOption_Id", OtherKey="UserOption_ID", IsForeignKey=true)]
		public UserOption UserOption
		{
			get
			{
				return this._UserOption.Entity;
			}
			set
			{
				UserOption previousValue = this._UserOption.Entity;
				// The block also runs when the values are equal but the reference was never loaded
				// or assigned. So a first assignment of null still marks the reference as assigned
				// and clears the key.
				if (((previousValue != value) 
							|| (this._UserOption.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before leaving the old parent's collection. If
						// that collection's detach callback sets this property back to null, as
						// the callbacks in UsersGroup and Visitor do for their children, the
						// nested call finds previousValue equal to value and does nothing, so
						// there is no recursion.
						this._UserOption.Entity = null;
						previousValue.UserOptionDetails.Remove(this);
					}
					this._UserOption.Entity = value;
					if ((value != null))
					{
						// The entity is already stored at this point. So if the parent's attach
						// callback assigns this property again, the nested set sees no change and
						// returns.
						value.UserOptionDetails.Add(this);
						// Writes the field directly, because the public key setter would throw now
						// that the reference is assigned. For example, a parent with UserOption_ID
						// 12 leaves the key at 12. No separate change event is raised for the key
						// column.
						this._UserOptionDetail_UserOption_Id = value.UserOption_ID;
					}
					else
					{
						// Detaching from any parent sets the key column to null.
						this._UserOptionDetail_UserOption_Id = default(Nullable<int>);
					}
					this.SendPropertyChanged("UserOption");
				}
			}
		}
		
		/// <summary>
		/// Second relation over the same key column, tied to the parent's UserOptionDetails1
		/// collection. Assigning it rewrites the shared key but leaves the UserOption reference as
		/// it was.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UserOption_UserOptionDetail1", Storage="_UserOption1", ThisKey="UserOptionDetail_UserOption_Id", OtherKey="UserOption_ID", IsForeignKey=true)]
		public UserOption UserOption1
		{
			get
			{
				return this._UserOption1.Entity;
			}
			set
			{
				UserOption previousValue = this._UserOption1.Entity;
				if (((previousValue != value) 
							|| (this._UserOption1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._UserOption1.Entity = null;
						previousValue.UserOptionDetails1.Remove(this);
					}
					this._UserOption1.Entity = value;
					if ((value != null))
					{
						value.UserOptionDetails1.Add(this);
						// Overwrites the same key field that the UserOption setter writes, so
						// whichever reference was assigned last decides the stored key.
						this._UserOptionDetail_UserOption_Id = value.UserOption_ID;
					}
					else
					{
						this._UserOptionDetail_UserOption_Id = default(Nullable<int>);
					}
					this.SendPropertyChanged("UserOption1");
				}
			}
		}
		
		/// <summary>
		/// Raised before a value changes. Every raise carries the shared empty-name event args.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Does nothing when no handler is attached. It is virtual, so a subclass may change how
		/// the notification is sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Creates new event args on each call, carrying the name of the property that has just
		/// changed.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	/// <summary>
	/// Entity for dbo.UsersGroup. It is the parent side of a one-to-many relation with User,
	/// matching UsersGroup_ID against each user's Users_GroupID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.UsersGroup")]
	public class UsersGroup : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Same shared empty-name args as in the other classes, used for every PropertyChanging
		/// raise on a group.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _UsersGroup_ID;
		
		private System.Nullable<int> _UsersGroup_USID;
		
		private string _UsersGroup_Name;
		
		private System.Nullable<System.DateTime> _UsersGroup_DateSet;
		
		private string _UsersGroup_Description;
		
		private EntitySet<User> _Users;
		
    public UsersGroup()
    {
			// The EntitySet calls attach_Users for each user added to the collection and
			// detach_Users for each one removed, so the collection and each user's UsersGroup
			// property stay in agreement.
			this._Users = new EntitySet<User>(new Action<User>(this.attach_Users), new Action<User>(this.detach_Users));
		}
		
		/// <summary>
		/// Identity primary key generated by the database and copied back on insert. The Users
		/// relation uses it as its key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsersGroup_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int UsersGroup_ID
		{
			get
			{
				return this._UsersGroup_ID;
			}
			set
			{
				if ((this._UsersGroup_ID != value))
				{
					this.SendPropertyChanging();
					this._UsersGroup_ID = value;
					this.SendPropertyChanged("UsersGroup_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsersGroup_USID", DbType="Int")]
		public System.Nullable<int> UsersGroup_USID
		{
			get
			{
				return this._UsersGroup_USID;
			}
			set
			{
				if ((this._UsersGroup_USID != value))
				{
					this.SendPropertyChanging();
					this._UsersGroup_USID = value;
					this.SendPropertyChanged("UsersGroup_USID");
				}
			}
		}
		
		/// <summary>
		/// The string != operator compares by content, so assigning equal text in a new string
		/// instance raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsersGroup_Name", DbType="NVarChar(MAX)")]
		public string UsersGroup_Name
		{
			get
			{
				return this._UsersGroup_Name;
			}
			set
			{
				if ((this._UsersGroup_Name != value))
				{
					this.SendPropertyChanging();
					this._UsersGroup_Name = value;
					this.SendPropertyChanged("UsersGroup_Name");
				}
			}
		}
		
		/// <summary>
		/// Mapped to a SQL Date column, which keeps no time of day, so any time part set here is
		/// not kept once the value is stored in the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsersGroup_DateSet", DbType="Date")]
		public System.Nullable<System.DateTime> UsersGroup_DateSet
		{
			get
			{
				return this._UsersGroup_DateSet;
			}
			set
			{
				if ((this._UsersGroup_DateSet != value))
				{
					this.SendPropertyChanging();
					this._UsersGroup_DateSet = value;
					this.SendPropertyChanged("UsersGroup_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UsersGroup_Description", DbType="NVarChar(MAX)")]
		public string UsersGroup_Description
		{
			get
			{
				return this._UsersGroup_Description;
			}
			set
			{
				if ((this._UsersGroup_Description != value))
				{
					this.SendPropertyChanging();
					this._UsersGroup_Description = value;
					this.SendPropertyChanged("UsersGroup_Description");
				}
			}
		}
		
		/// <summary>
		/// Parent side of the relation; with no IsForeignKey flag, this class holds no key column
		/// for it. The setter fills the existing set rather than replacing the EntitySet object.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="UsersGroup_User", Storage="_Users", ThisKey="UsersGroup_ID", OtherKey="Users_GroupID")]
		public EntitySet<User> Users
		{
			get
			{
				return this._Users;
			}
			set
			{
				// Assign replaces the set's contents with the given items while keeping the
				// EntitySet instance and its attach and detach callbacks in place.
				this._Users.Assign(value);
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
		/// Raises PropertyChanging on the group first, then points the added user at this group, so
		/// the user's side matches the collection.
		/// </summary>
		private void attach_Users(User entity)
		{
			this.SendPropertyChanging();
			entity.UsersGroup = this;
		}
		
		/// <summary>
		/// Called when a user leaves the collection. It sets that user's UsersGroup to null so the
		/// user no longer names this group.
		/// </summary>
		private void detach_Users(User entity)
		{
			this.SendPropertyChanging();
			entity.UsersGroup = null;
		}
	}
	
	/// <summary>
	/// Entity for dbo.Visitor. It is the parent of five collections (RecivePayment, PishProduce,
	/// PishFactor, Factor, Customer) and the child of VisitorGroup through Visitor_Group_ID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Visitor")]
	public class Visitor : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Visitor_Id;
		
		private System.Nullable<int> _Visitor_Group_ID;
		
		/// <summary>
		/// Plain nullable int column. No association in this class uses it, and it is separate from
		/// the Customers collection, which matches Customer_Visitor_Id on each customer.
		/// </summary>
		private System.Nullable<int> _Visitor_CustomerID;
		
		private string _Visitor_Name;
		
		private string _Visitor_Family;
		
		private string _Visitor_Mobile;
		
		private string _Visitor_Tell;
		
		private string _Visitor_Address;
		
		/// <summary>
		/// SQL Float maps to a nullable double. No range is checked here, so any double or null is
		/// accepted.
		/// </summary>
		private System.Nullable<double> _Visitor_Sales_Percent;
		
		private string _Visitor_ReagentName;
		
		private string _Visitor_ReagentTell;
		
		private string _Visitor_SponsorName;
		
		private string _Visitor_SponsorTell;
		
		/// <summary>
		/// Visitor_Recycle, Visitor_RecycleUSID and Visitor_RecycleDateSet are three independent
		/// nullable columns. No setter here updates one when another changes.
		/// </summary>
		private System.Nullable<bool> _Visitor_Recycle;
		
		private System.Nullable<int> _Visitor_RecycleUSID;
		
		private System.Nullable<System.DateTime> _Visitor_RecycleDateSet;
		
		/// <summary>
		/// The 20-character limit exists only in the column mapping. The setter does not check the
		/// length, so a longer string is accepted here.
		/// </summary>
		private string _Visitor_Password;
		
		private EntitySet<RecivePayment> _RecivePayments;
		
		private EntitySet<PishProduce> _PishProduces;
		
		private EntitySet<PishFactor> _PishFactors;
		
		private EntitySet<Factor> _Factors;
		
		private EntitySet<Customer> _Customers;
		
		private EntityRef<VisitorGroup> _VisitorGroup;
		
    public Visitor()
    {
			// Each collection gets its own attach and detach pair, so adding a child to any of the
			// five sets points that child's Visitor property at this visitor.
			this._RecivePayments = new EntitySet<RecivePayment>(new Action<RecivePayment>(this.attach_RecivePayments), new Action<RecivePayment>(this.detach_RecivePayments));
			this._PishProduces = new EntitySet<PishProduce>(new Action<PishProduce>(this.attach_PishProduces), new Action<PishProduce>(this.detach_PishProduces));
			this._PishFactors = new EntitySet<PishFactor>(new Action<PishFactor>(this.attach_PishFactors), new Action<PishFactor>(this.detach_PishFactors));
			this._Factors = new EntitySet<Factor>(new Action<Factor>(this.attach_Factors), new Action<Factor>(this.detach_Factors));
			this._Customers = new EntitySet<Customer>(new Action<Customer>(this.attach_Customers), new Action<Customer>(this.detach_Customers));
			// Starts with no loaded or assigned group, so Visitor_Group_ID may be set directly
			// until VisitorGroup is assigned or loaded.
			this._VisitorGroup = default(EntityRef<VisitorGroup>);
		}
		
		/// <summary>
		/// Identity primary key. All five collections match it against a visitor id column on the
		/// child.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Visitor_Id
		{
			get
			{
				return this._Visitor_Id;
			}
			set
			{
				if ((this._Visitor_Id != value))
				{
					this.SendPropertyChanging();
					this._Visitor_Id = value;
					this.SendPropertyChanged("Visitor_Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Group_ID", DbType="Int")]
		public System.Nullable<int> Visitor_Group_ID
		{
			get
			{
				return this._Visitor_Group_ID;
			}
			set
			{
				if ((this._Visitor_Group_ID != value))
				{
					// Only one reference sits on this key, so only the VisitorGroup reference can
					// block a direct change.
					if (this._VisitorGroup.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._Visitor_Group_ID = value;
					this.SendPropertyChanged("Visitor_Group_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_CustomerID", DbType="Int")]
		public System.Nullable<int> Visitor_CustomerID
		{
			get
			{
				return this._Visitor_CustomerID;
			}
			set
			{
				if ((this._Visitor_CustomerID != value))
				{
					this.SendPropertyChanging();
					this._Visitor_CustomerID = value;
					this.SendPropertyChanged("Visitor_CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Name", DbType="NVarChar(MAX)")]
		public string Visitor_Name
		{
			get
			{
				return this._Visitor_Name;
			}
			set
			{
				if ((this._Visitor_Name != value))
				{
					this.SendPropertyChanging();
					this._Visitor_Name = value;
					this.SendPropertyChanged("Visitor_Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Family", DbType="NVarChar(MAX)")]
		public string Visitor_Family
		{
			get
			{
				return this._Visitor_Family;
			}
			set
			{
				if ((this._Visitor_Family != value))
				{
					this.SendPropertyChanging();
					this._Visitor_Family = value;
					this.SendPropertyChanged("Visitor_Family");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Mobile", DbType="NVarChar(MAX)")]
		public string Visitor_Mobile
		{
			get
			{
				return this._Visitor_Mobile;
			}
			set
			{
				if ((this._Visitor_Mobile != value))
				{
					this.SendPropertyChanging();
					this._Visitor_Mobile = value;
					this.SendPropertyChanged("Visitor_Mobile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Tell", DbType="NVarChar(MAX)")]
		public string Visitor_Tell
		{
			get
			{
				return this._Visitor_Tell;
			}
			set
			{
				if ((this._Visitor_Tell != value))
				{
					this.SendPropertyChanging();
					this._Visitor_Tell = value;
					this.SendPropertyChanged("Visitor_Tell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Address", DbType="NVarChar(MAX)")]
		public string Visitor_Address
		{
			get
			{
				return this._Visitor_Address;
			}
			set
			{
				if ((this._Visitor_Address != value))
				{
					this.SendPropertyChanging();
					this._Visitor_Address = value;
					this.SendPropertyChanged("Visitor_Address");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Sales_Percent", DbType="Float")]
		public System.Nullable<double> Visitor_Sales_Percent
		{
			get
			{
				return this._Visitor_Sales_Percent;
			}
			set
			{
				if ((this._Visitor_Sales_Percent != value))
				{
					this.SendPropertyChanging();
					this._Visitor_Sales_Percent = value;
					this.SendPropertyChanged("Visitor_Sales_Percent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_ReagentName", DbType="NVarChar(MAX)")]
		public string Visitor_ReagentName
		{
			get
			{
				return this._Visitor_ReagentName;
			}
			set
			{
				if ((this._Visitor_ReagentName != value))
				{
					this.SendPropertyChanging();
					this._Visitor_ReagentName = value;
					this.SendPropertyChanged("Visitor_ReagentName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_ReagentTell", DbType="NVarChar(MAX)")]
		public string Visitor_ReagentTell
		{
			get
			{
				return this._Visitor_ReagentTell;
			}
			set
			{
				if ((this._Visitor_ReagentTell != value))
				{
					this.SendPropertyChanging();
					this._Visitor_ReagentTell = value;
					this.SendPropertyChanged("Visitor_ReagentTell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_SponsorName", DbType="NVarChar(MAX)")]
		public string Visitor_SponsorName
		{
			get
			{
				return this._Visitor_SponsorName;
			}
			set
			{
				if ((this._Visitor_SponsorName != value))
				{
					this.SendPropertyChanging();
					this._Visitor_SponsorName = value;
					this.SendPropertyChanged("Visitor_SponsorName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_SponsorTell", DbType="NVarChar(MAX)")]
		public string Visitor_SponsorTell
		{
			get
			{
				return this._Visitor_SponsorTell;
			}
			set
			{
				if ((this._Visitor_SponsorTell != value))
				{
					this.SendPropertyChanging();
					this._Visitor_SponsorTell = value;
					this.SendPropertyChanged("Visitor_SponsorTell");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Recycle", DbType="Bit")]
		public System.Nullable<bool> Visitor_Recycle
		{
			get
			{
				return this._Visitor_Recycle;
			}
			set
			{
				if ((this._Visitor_Recycle != value))
				{
					this.SendPropertyChanging();
					this._Visitor_Recycle = value;
					this.SendPropertyChanged("Visitor_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_RecycleUSID", DbType="Int")]
		public System.Nullable<int> Visitor_RecycleUSID
		{
			get
			{
				return this._Visitor_RecycleUSID;
			}
			set
			{
				if ((this._Visitor_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._Visitor_RecycleUSID = value;
					this.SendPropertyChanged("Visitor_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Visitor_RecycleDateSet
		{
			get
			{
				return this._Visitor_RecycleDateSet;
			}
			set
			{
				if ((this._Visitor_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._Visitor_RecycleDateSet = value;
					this.SendPropertyChanged("Visitor_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visitor_Password", DbType="NVarChar(20)")]
		public string Visitor_Password
		{
			get
			{
				return this._Visitor_Password;
			}
			set
			{
				if ((this._Visitor_Password != value))
				{
					this.SendPropertyChanging();
					this._Visitor_Password = value;
					this.SendPropertyChanged("Visitor_Password");
				}
			}
		}
		
		/// <summary>
		/// Matches Visitor_Id against RecivePayment_VisitorID on each payment. The setter fills
		/// this set through Assign.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Visitor_RecivePayment", Storage="_RecivePayments", ThisKey="Visitor_Id", OtherKey="RecivePayment_VisitorID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Visitor_PishProduce", Storage="_PishProduces", ThisKey="Visitor_Id", OtherKey="PishProduce_VisitorID")]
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
		
		/// <summary>
		/// Matches Visitor_Id against PishFactor_VisitorID. It is wired the same way as the other
		/// four collections.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Visitor_PishFactor", Storage="_PishFactors", ThisKey="Visitor_Id", OtherKey="PishFactor_VisitorID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Visitor_Factor", Storage="_Factors", ThisKey="Visitor_Id", OtherKey="Factor_VisitorID")]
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
		
		/// <summary>
		/// Matches Visitor_Id against Customer_Visitor_Id on each customer. It does not use this
		/// class's Visitor_CustomerID column.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Visitor_Customer", Storage="_Customers", ThisKey="Visitor_Id", OtherKey="Customer_Visitor_Id")]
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
		
		/// <summary>
		/// Foreign key side of the relation to VisitorGroup. It reads and writes the
		/// Visitor_Group_ID field directly.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VisitorGroup_Visitor", Storage="_VisitorGroup", ThisKey="Visitor_Group_ID", OtherKey="VisitorGroup_ID", IsForeignKey=true)]
		public VisitorGroup VisitorGroup
		{
			get
			{
				return this._VisitorGroup.Entity;
			}
			set
			{
				VisitorGroup previousValue = this._VisitorGroup.Entity;
				// Also runs for an equal value when the reference was never loaded or assigned, so
				// a first assignment of null still clears the key.
				if (((previousValue != value) 
							|| (this._VisitorGroup.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so a detach callback that sets
						// this property to null finds no change.
						this._VisitorGroup.Entity = null;
						previousValue.Visitors.Remove(this);
					}
					this._VisitorGroup.Entity = value;
					if ((value != null))
					{
						value.Visitors.Add(this);
						// Copies the group's id into the key field, bypassing the guarded setter.
						// For example, a group with VisitorGroup_ID 3 stores 3.
						this._Visitor_Group_ID = value.VisitorGroup_ID;
					}
					else
					{
						// Leaving a group sets the key column to null.
						this._Visitor_Group_ID = default(Nullable<int>);
					}
					this.SendPropertyChanged("VisitorGroup");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same pattern as the other classes: no handler means no call, and the shared empty-name
		/// args are sent.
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
		/// Called by the RecivePayments set when a payment is added. It raises PropertyChanging on
		/// the visitor, then sets the payment's Visitor to this visitor.
		/// </summary>
		private void attach_RecivePayments(RecivePayment entity)
		{
			this.SendPropertyChanging();
			entity.Visitor = this;
		}
		
		/// <summary>
		/// Called when a payment is removed from the set. It sets that payment's Visitor to null.
		/// </summary>
		private void detach_RecivePayments(RecivePayment entity)
		{
			this.SendPropertyChanging();
			entity.Visitor = null;
		}
		
		private void attach_PishProduces(PishProduce entity)
		{
			this.SendPropertyChanging();
			entity.Visitor = this;
		}
		
		private void detach_PishProduces(PishProduce entity)
		{
			this.SendPropertyChanging();
			entity.Visitor = null;
		}
		
		/// <summary>
		/// Keeps an added PishFactor's Visitor pointing at this visitor, matching the PishFactors
		/// collection.
		/// </summary>
		private void attach_PishFactors(PishFactor entity)
		{
			this.SendPropertyChanging();
			entity.Visitor = this;
		}
		
		private void detach_PishFactors(PishFactor entity)
		{
			this.SendPropertyChanging();
			entity.Visitor = null;
		}
		
		/// <summary>
		/// Same pattern for Factor: PropertyChanging on the visitor first, then the back reference.
		/// </summary>
		private void attach_Factors(Factor entity)
		{
			this.SendPropertyChanging();
			entity.Visitor = this;
		}
		
		private void detach_Factors(Factor entity)
		{
			this.SendPropertyChanging();
			entity.Visitor = null;
		}
		
		/// <summary>
		/// Points an added customer's Visitor at this visitor, so the customer's side agrees with
		/// the Customers collection.
		/// </summary>
		private void attach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			entity.Visitor = this;
		}
		
		/// <summary>
		/// Clears the removed customer's Visitor reference, mirroring attach_Customers.
		/// </summary>
		private void detach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			entity.Visitor = null;
		}
	}
}
