/*
 * Maps rows of several database tables onto LINQ to SQL entity classes, with one private field per
 * column behind a public property. Each property setter compares the new value with the stored one
 * and, only when they differ, raises PropertyChanging before writing and PropertyChanged after, so
 * a DataContext can track edits. Classes on the foreign-key side of a relation hold an EntityRef
 * to the parent and keep the scalar key field in step with it. Classes on the parent side hold an
 * EntitySet whose attach and detach callbacks set or clear each child's back-reference. Once a
 * reference has been loaded or assigned, the matching scalar key can no longer be set directly.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace AccountingDataContext
{
	/// <summary>
	/// Entity for dbo.AccessUser rows; two nullable key columns tie each row to an Event
	/// (AccessUsers_EventID) and a User (AccessUsers_USID), and each key is also exposed as an
	/// object reference.
	/// </summary>
	[Table(Name="dbo.AccessUser")]
	public class AccessUser : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty property name is passed on every PropertyChanging
		/// call, so listeners learn that this object is about to change, but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key generated by the database; AutoSync.OnInsert writes the new value
		/// back into this field after the insert, so a new, unsaved row still reads 0.
		/// </summary>
		private int _AccessUsers_ID;
		
		/// <summary>
		/// Key column for the User association; the User setter also writes this field directly.
		/// </summary>
		private System.Nullable<int> _AccessUsers_USID;
		
		private System.Nullable<int> _AccessUsers_EventID;
		
		private string _AccessUsers_KeyName;
		
		private string _AccessUsers_TabName;
		
		private System.Nullable<int> _AccessUsers_RegisterUSID;
		
		private System.Nullable<System.DateTime> _AccessUsers_DateSet;
		
		private System.Nullable<bool> _AccessUsers_Recycle;
		
		private System.Nullable<int> _AccessUsers_RecycleUSID;
		
		private System.Nullable<int> _AccessUsers_NoAccesstype;
		
		private System.Nullable<System.DateTime> _AccessUsers_RecycleDateSet;
		
		/// <summary>
		/// Empty until an Event is loaded or assigned; its HasLoadedOrAssignedValue flag decides
		/// whether AccessUsers_EventID may still be set by hand.
		/// </summary>
		private EntityRef<Event> _Event;
		
		private EntityRef<User> _User;
		
		/// <summary>
		/// Both references start as default structs, so HasLoadedOrAssignedValue is false and the
		/// scalar key setters work until an Event or User is loaded or assigned.
		/// </summary>
		public AccessUser()
		{
			this._Event = default(EntityRef<Event>);
			this._User = default(EntityRef<User>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AccessUsers_ID
		{
			get
			{
				return this._AccessUsers_ID;
			}
			set
			{
				// Setting the same value again, for example 5 over 5, raises no events, so nothing
				// is recorded as changed.
				if ((this._AccessUsers_ID != value))
				{
					// PropertyChanging comes before the write so a change tracker can take the
					// original value first; every scalar setter here uses this order.
					this.SendPropertyChanging();
					this._AccessUsers_ID = value;
					this.SendPropertyChanged("AccessUsers_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_USID", DbType="Int")]
		public System.Nullable<int> AccessUsers_USID
		{
			get
			{
				return this._AccessUsers_USID;
			}
			set
			{
				if ((this._AccessUsers_USID != value))
				{
					// Once the User object is loaded or assigned, changing the raw key would make
					// it disagree with that object. The throw comes before any event or write, so
					// the entity is left as it was. Change the User property instead.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccessUsers_USID = value;
					this.SendPropertyChanged("AccessUsers_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_EventID", DbType="Int")]
		public System.Nullable<int> AccessUsers_EventID
		{
			get
			{
				return this._AccessUsers_EventID;
			}
			set
			{
				if ((this._AccessUsers_EventID != value))
				{
					// Same guard as for the user key: after the Event reference is loaded or
					// assigned, the key has to change through the Event property.
					if (this._Event.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccessUsers_EventID = value;
					this.SendPropertyChanged("AccessUsers_EventID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_KeyName", DbType="NVarChar(MAX)")]
		public string AccessUsers_KeyName
		{
			get
			{
				return this._AccessUsers_KeyName;
			}
			set
			{
				// String != compares text rather than references, so assigning a different string
				// instance with the same text raises no events.
				if ((this._AccessUsers_KeyName != value))
				{
					this.SendPropertyChanging();
					this._AccessUsers_KeyName = value;
					this.SendPropertyChanged("AccessUsers_KeyName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_TabName", DbType="NVarChar(MAX)")]
		public string AccessUsers_TabName
		{
			get
			{
				return this._AccessUsers_TabName;
			}
			set
			{
				if ((this._AccessUsers_TabName != value))
				{
					this.SendPropertyChanging();
					this._AccessUsers_TabName = value;
					this.SendPropertyChanged("AccessUsers_TabName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_RegisterUSID", DbType="Int")]
		public System.Nullable<int> AccessUsers_RegisterUSID
		{
			get
			{
				return this._AccessUsers_RegisterUSID;
			}
			set
			{
				if ((this._AccessUsers_RegisterUSID != value))
				{
					this.SendPropertyChanging();
					this._AccessUsers_RegisterUSID = value;
					this.SendPropertyChanged("AccessUsers_RegisterUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccessUsers_DateSet
		{
			get
			{
				return this._AccessUsers_DateSet;
			}
			set
			{
				// Lifted comparison on nullable DateTime: null over null is no change, while null
				// against any date, or one date against another, counts as a change.
				if ((this._AccessUsers_DateSet != value))
				{
					this.SendPropertyChanging();
					this._AccessUsers_DateSet = value;
					this.SendPropertyChanged("AccessUsers_DateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_Recycle", DbType="Bit")]
		public System.Nullable<bool> AccessUsers_Recycle
		{
			get
			{
				return this._AccessUsers_Recycle;
			}
			set
			{
				// Nullable bool has three states, so going from null to false counts as a change
				// even though neither value is true.
				if ((this._AccessUsers_Recycle != value))
				{
					this.SendPropertyChanging();
					this._AccessUsers_Recycle = value;
					this.SendPropertyChanged("AccessUsers_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_RecycleUSID", DbType="Int")]
		public System.Nullable<int> AccessUsers_RecycleUSID
		{
			get
			{
				return this._AccessUsers_RecycleUSID;
			}
			set
			{
				if ((this._AccessUsers_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._AccessUsers_RecycleUSID = value;
					this.SendPropertyChanged("AccessUsers_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_NoAccesstype", DbType="Int")]
		public System.Nullable<int> AccessUsers_NoAccesstype
		{
			get
			{
				return this._AccessUsers_NoAccesstype;
			}
			set
			{
				if ((this._AccessUsers_NoAccesstype != value))
				{
					this.SendPropertyChanging();
					this._AccessUsers_NoAccesstype = value;
					this.SendPropertyChanged("AccessUsers_NoAccesstype");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccessUsers_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccessUsers_RecycleDateSet
		{
			get
			{
				return this._AccessUsers_RecycleDateSet;
			}
			set
			{
				if ((this._AccessUsers_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._AccessUsers_RecycleDateSet = value;
					this.SendPropertyChanged("AccessUsers_RecycleDateSet");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key side of the Event relation: AccessUsers_EventID on this row is matched with
		/// Event_ID on the Event.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Event_AccessUser", Storage="_Event", ThisKey="AccessUsers_EventID", OtherKey="Event_ID", IsForeignKey=true)]
		public Event Event
		{
			get
			{
				return this._Event.Entity;
			}
			set
			{
				Event previousValue = this._Event.Entity;
				// Runs for a different object, or for the first assignment even when the value is
				// the same (null over null), which marks the reference as assigned and from then
				// on blocks the scalar key setter.
				if (((previousValue != value) 
							|| (this._Event.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the removal from the old Event's
						// collection, so if that removal sets this property back to null, the
						// setter sees null over null on an assigned reference and returns instead
						// of recursing.
						this._Event.Entity = null;
						previousValue.AccessUsers.Remove(this);
					}
					this._Event.Entity = value;
					if ((value != null))
					{
						// The key is copied from the new parent at assignment time, straight into
						// the field, because the key setter would now throw; a parent with
						// Event_ID 7 gives this row 7.
						value.AccessUsers.Add(this);
						this._AccessUsers_EventID = value.Event_ID;
					}
					else
					{
						// Clearing the Event also clears the key to null, so the row is saved with
						// no event.
						this._AccessUsers_EventID = default(Nullable<int>);
					}
					// Only "Event" is announced; the key field changed too, but no separate
					// PropertyChanged is raised for AccessUsers_EventID.
					this.SendPropertyChanged("Event");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key side of the User relation, matching AccessUsers_USID with Users_ID; it
		/// follows the same detach, attach and key-copy steps as the Event property.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_AccessUser", Storage="_User", ThisKey="AccessUsers_USID", OtherKey="Users_ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._User.Entity = null;
						// Cleared before the removal for the same reason as with Event: a callback
						// that sets the property back to null finds nothing left to do.
						previousValue.AccessUsers.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						value.AccessUsers.Add(this);
						// Written to the field directly, since the AccessUsers_USID setter throws
						// once the reference is assigned.
						this._AccessUsers_USID = value.Users_ID;
					}
					else
					{
						this._AccessUsers_USID = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers this does nothing; it is virtual, so a derived class can change how
		/// change notices are sent.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is created on each call because it carries the name of the changed
		/// property, unlike the shared changing args.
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
	/// Entity for dbo.VisitorGroup rows; it is the parent side of the relation with Visitor and
	/// holds no foreign key itself.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.VisitorGroup")]
	public class VisitorGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _VisitorGroup_ID;
		
		private string _VisitorGroup_Group;
		
		private string _VisitorGroup_Description;
		
		/// <summary>
		/// Children whose Visitor_Group_ID matches this group's VisitorGroup_ID.
		/// </summary>
		private EntitySet<Visitor> _Visitors;
		
		public VisitorGroup()
		{
			// The callbacks wired here make adding a visitor to the set point that visitor back at
			// this group, and removing it clear that link.
			this._Visitors = new EntitySet<Visitor>(new Action<Visitor>(this.attach_Visitors), new Action<Visitor>(this.detach_Visitors));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VisitorGroup_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int VisitorGroup_ID
		{
			get
			{
				return this._VisitorGroup_ID;
			}
			set
			{
				if ((this._VisitorGroup_ID != value))
				{
					this.SendPropertyChanging();
					this._VisitorGroup_ID = value;
					this.SendPropertyChanged("VisitorGroup_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VisitorGroup_Group", DbType="NVarChar(MAX)")]
		public string VisitorGroup_Group
		{
			get
			{
				return this._VisitorGroup_Group;
			}
			set
			{
				if ((this._VisitorGroup_Group != value))
				{
					this.SendPropertyChanging();
					this._VisitorGroup_Group = value;
					this.SendPropertyChanged("VisitorGroup_Group");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VisitorGroup_Description", DbType="NVarChar(MAX)")]
		public string VisitorGroup_Description
		{
			get
			{
				return this._VisitorGroup_Description;
			}
			set
			{
				if ((this._VisitorGroup_Description != value))
				{
					this.SendPropertyChanging();
					this._VisitorGroup_Description = value;
					this.SendPropertyChanged("VisitorGroup_Description");
				}
			}
		}
		
		/// <summary>
		/// No IsForeignKey here: this group is the referenced side, and the key pair ties
		/// VisitorGroup_ID to each visitor's Visitor_Group_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="VisitorGroup_Visitor", Storage="_Visitors", ThisKey="VisitorGroup_ID", OtherKey="Visitor_Group_ID")]
		public EntitySet<Visitor> Visitors
		{
			get
			{
				return this._Visitors;
			}
			set
			{
				// Assign replaces the set's contents with those of value but keeps the same
				// EntitySet, so the attach and detach callbacks stay wired.
				this._Visitors.Assign(value);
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
		/// Adding a visitor counts as a change to this group, hence PropertyChanging here, before
		/// the visitor's VisitorGroup property is pointed at this group.
		/// </summary>
		private void attach_Visitors(Visitor entity)
		{
			this.SendPropertyChanging();
			entity.VisitorGroup = this;
		}
		
		/// <summary>
		/// Runs when a visitor leaves the set; it clears that visitor's VisitorGroup property,
		/// after raising PropertyChanging on the group.
		/// </summary>
		private void detach_Visitors(Visitor entity)
		{
			this.SendPropertyChanging();
			entity.VisitorGroup = null;
		}
	}
	
	/// <summary>
	/// Entity for dbo.AccountGroup rows; parent side of the relation with Customer, on the same
	/// pattern as VisitorGroup.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccountGroup")]
	public class AccountGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AccountGroup_ID;
		
		private string _AccountGroup_Group;
		
		/// <summary>
		/// Customers whose Customer_Group_AccountNum equals this group's AccountGroup_ID.
		/// </summary>
		private EntitySet<Customer> _Customers;
		
		public AccountGroup()
		{
			// Wires adding and removing customers to setting and clearing each customer's
			// AccountGroup property.
			this._Customers = new EntitySet<Customer>(new Action<Customer>(this.attach_Customers), new Action<Customer>(this.detach_Customers));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountGroup_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AccountGroup_ID
		{
			get
			{
				return this._AccountGroup_ID;
			}
			set
			{
				if ((this._AccountGroup_ID != value))
				{
					this.SendPropertyChanging();
					this._AccountGroup_ID = value;
					this.SendPropertyChanged("AccountGroup_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountGroup_Group", DbType="NVarChar(MAX)")]
		public string AccountGroup_Group
		{
			get
			{
				return this._AccountGroup_Group;
			}
			set
			{
				if ((this._AccountGroup_Group != value))
				{
					this.SendPropertyChanging();
					this._AccountGroup_Group = value;
					this.SendPropertyChanged("AccountGroup_Group");
				}
			}
		}
		
		/// <summary>
		/// This group's AccountGroup_ID is matched with Customer_Group_AccountNum on each customer;
		/// the customer side holds the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccountGroup_Customer", Storage="_Customers", ThisKey="AccountGroup_ID", OtherKey="Customer_Group_AccountNum")]
		public EntitySet<Customer> Customers
		{
			get
			{
				return this._Customers;
			}
			set
			{
				// Replaces the contents, not the set object, so the callbacks still fire for
				// customers added or removed this way.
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
		/// Raises PropertyChanging on the group before pointing the added customer's AccountGroup
		/// at this group.
		/// </summary>
		private void attach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			entity.AccountGroup = this;
		}
		
		/// <summary>
		/// Clears the removed customer's AccountGroup link after raising PropertyChanging on the
		/// group.
		/// </summary>
		private void detach_Customers(Customer entity)
		{
			this.SendPropertyChanging();
			entity.AccountGroup = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccountingDocDetail")]
	public partial class AccountingDocDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Entity for dbo.AccountingDocDetail rows; each row belongs to one AccountingDocument
		/// through AccountingDocDetail_AccDocumentID, and the class is partial, so more members can
		/// sit in another file.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _AccountingDocDetail_ID;
		
		/// <summary>
		/// Key column for the AccountingDocument association; the association setter also writes
		/// this field directly.
		/// </summary>
		private System.Nullable<int> _AccountingDocDetail_AccDocumentID;
		
		/// <summary>
		/// BigInt column, mapped to a nullable long.
		/// </summary>
		private System.Nullable<long> _AccountingDocDetail_Coding;
		
		private string _AccountingDocDetail_Description;
		
		private System.Nullable<int> _AccountingDocDetail_Row;
		
		/// <summary>
		/// Money columns map to nullable decimal; the database stores four decimal places, so extra
		/// digits in the decimal are not kept as given.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocDetail_DebtorAmount;
		
		private System.Nullable<decimal> _AccountingDocDetail_CreditorAmount;
		
		private System.Nullable<int> _AccountingDocDetail_Count;
		
		private System.Nullable<int> _AccountingDocDetail_CurrencyID;
		
		private System.Nullable<decimal> _AccountingDocDetail_CurrencyPrice;
		
		private System.Nullable<int> _AccountingDocDetail_floatCodeID;
		
		/// <summary>
		/// A plain int column with no association in this class: setting it never throws and loads
		/// no customer object.
		/// </summary>
		private System.Nullable<int> _AccountingDocDetail_Customer_ID;
		
		private EntityRef<AccountingDocument> _AccountingDocument;
		
		/// <summary>
		/// The document reference starts empty, so the key setter works until an AccountingDocument
		/// is loaded or assigned.
		/// </summary>
		public AccountingDocDetail()
		{
			this._AccountingDocument = default(EntityRef<AccountingDocument>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AccountingDocDetail_ID
		{
			get
			{
				return this._AccountingDocDetail_ID;
			}
			set
			{
				if ((this._AccountingDocDetail_ID != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_ID = value;
					this.SendPropertyChanged("AccountingDocDetail_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_AccDocumentID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_AccDocumentID
		{
			get
			{
				return this._AccountingDocDetail_AccDocumentID;
			}
			set
			{
				if ((this._AccountingDocDetail_AccDocumentID != value))
				{
					// After the document reference is loaded or assigned, the key has to change
					// through the AccountingDocument property; otherwise the id and the object
					// would disagree.
					if (this._AccountingDocument.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._AccountingDocDetail_AccDocumentID = value;
					this.SendPropertyChanged("AccountingDocDetail_AccDocumentID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Coding", DbType="BigInt")]
		public System.Nullable<long> AccountingDocDetail_Coding
		{
			get
			{
				return this._AccountingDocDetail_Coding;
			}
			set
			{
				if ((this._AccountingDocDetail_Coding != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Coding = value;
					this.SendPropertyChanged("AccountingDocDetail_Coding");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocDetail_Description
		{
			get
			{
				return this._AccountingDocDetail_Description;
			}
			set
			{
				if ((this._AccountingDocDetail_Description != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Description = value;
					this.SendPropertyChanged("AccountingDocDetail_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Row", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_Row
		{
			get
			{
				return this._AccountingDocDetail_Row;
			}
			set
			{
				if ((this._AccountingDocDetail_Row != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Row = value;
					this.SendPropertyChanged("AccountingDocDetail_Row");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_DebtorAmount", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_DebtorAmount
		{
			get
			{
				return this._AccountingDocDetail_DebtorAmount;
			}
			set
			{
				if ((this._AccountingDocDetail_DebtorAmount != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_DebtorAmount = value;
					this.SendPropertyChanged("AccountingDocDetail_DebtorAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CreditorAmount", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_CreditorAmount
		{
			get
			{
				return this._AccountingDocDetail_CreditorAmount;
			}
			set
			{
				if ((this._AccountingDocDetail_CreditorAmount != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_CreditorAmount = value;
					this.SendPropertyChanged("AccountingDocDetail_CreditorAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Count", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_Count
		{
			get
			{
				return this._AccountingDocDetail_Count;
			}
			set
			{
				if ((this._AccountingDocDetail_Count != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Count = value;
					this.SendPropertyChanged("AccountingDocDetail_Count");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_CurrencyID
		{
			get
			{
				return this._AccountingDocDetail_CurrencyID;
			}
			set
			{
				if ((this._AccountingDocDetail_CurrencyID != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_CurrencyID = value;
					this.SendPropertyChanged("AccountingDocDetail_CurrencyID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> AccountingDocDetail_CurrencyPrice
		{
			get
			{
				return this._AccountingDocDetail_CurrencyPrice;
			}
			set
			{
				if ((this._AccountingDocDetail_CurrencyPrice != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_CurrencyPrice = value;
					this.SendPropertyChanged("AccountingDocDetail_CurrencyPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_floatCodeID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_floatCodeID
		{
			get
			{
				return this._AccountingDocDetail_floatCodeID;
			}
			set
			{
				if ((this._AccountingDocDetail_floatCodeID != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_floatCodeID = value;
					this.SendPropertyChanged("AccountingDocDetail_floatCodeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocDetail_Customer_ID", DbType="Int")]
		public System.Nullable<int> AccountingDocDetail_Customer_ID
		{
			get
			{
				return this._AccountingDocDetail_Customer_ID;
			}
			set
			{
				if ((this._AccountingDocDetail_Customer_ID != value))
				{
					this.SendPropertyChanging();
					this._AccountingDocDetail_Customer_ID = value;
					this.SendPropertyChanged("AccountingDocDetail_Customer_ID");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key side of the document relation: AccountingDocDetail_AccDocumentID on this row
		/// is matched with AccountingDocument_ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccountingDocument_AccountingDocDetail", Storage="_AccountingDocument", ThisKey="AccountingDocDetail_AccDocumentID", OtherKey="AccountingDocument_ID", IsForeignKey=true)]
		public AccountingDocument AccountingDocument
		{
			get
			{
				return this._AccountingDocument.Entity;
			}
			set
			{
				AccountingDocument previousValue = this._AccountingDocument.Entity;
				// A different document, or the first assignment of any value, goes through;
				// reassigning the same loaded document does nothing.
				if (((previousValue != value) 
							|| (this._AccountingDocument.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before the removal from the old document's
						// AccountingDocDetails stops a callback that sets this property back to
						// null from running the setter again.
						this._AccountingDocument.Entity = null;
						previousValue.AccountingDocDetails.Remove(this);
					}
					this._AccountingDocument.Entity = value;
					if ((value != null))
					{
						value.AccountingDocDetails.Add(this);
						// The document's id is copied at assignment time, for example 12 becomes
						// this row's key 12, and written to the field because the key setter would
						// now throw.
						this._AccountingDocDetail_AccDocumentID = value.AccountingDocument_ID;
					}
					else
					{
						// With no document the key becomes null, so the row is saved without a
						// parent.
						this._AccountingDocDetail_AccDocumentID = default(Nullable<int>);
					}
					this.SendPropertyChanged("AccountingDocument");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Without subscribers nothing happens; the args carry no property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the write with the property's name, so bound listeners can tell which value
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
}
#pragma warning restore 1591
