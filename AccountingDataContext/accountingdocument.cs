/*
 * Maps rows of the dbo.AccountingDocument table to objects that LINQ to SQL can query, track and
 * save. Each mapped column is a private field behind a property whose setter ignores writes of an
 * equal value and otherwise calls a partial Changing hook, raises PropertyChanging, stores the
 * value, raises PropertyChanged and calls a partial Changed hook. Two EntitySet collections hold
 * the detail and check-performance rows keyed by this document's ID, and their attach and detach
 * callbacks set each child's back reference. The User reference and the AccountingDocument_USID
 * key are kept in step by the User setter, which also updates the user's own document collection.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccountingDocument")]
	public partial class AccountingDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event
		/// raised by any document, so listeners learn that the object is about to change but not
		/// which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity key; it stays 0 on a new object until an insert makes the database assign it.
		/// </summary>
		private int _AccountingDocument_ID;
		
		/// <summary>
		/// Foreign key to the user row; it is also written directly by the User setter when the
		/// reference changes.
		/// </summary>
		private System.Nullable<int> _AccountingDocument_USID;
		
		private System.Nullable<int> _AccountingDocument_ReferID;
		
		private System.Nullable<int> _AccountingDocument_Number;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateDoc;
		
		/// <summary>
		/// Decimal because the column is SQL Money; the same holds for the FixedNumber,
		/// PreviousDocNumber and BillNumber fields below.
		/// </summary>
		private System.Nullable<decimal> _AccountingDocument_IDCode;
		
		private string _AccountingDocument_Description;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DateSet;
		
		private System.Nullable<bool> _AccountingDocument_Recycle;
		
		private System.Nullable<int> _AccountingDocument_RecycleID;
		
		private System.Nullable<int> _AccountingDocument_RecycleUSID;
		
		private System.Nullable<System.DateTime> _AccountingDocument_RecycleDateSet;
		
		private System.Nullable<int> _AccountingDocument_Referjournal;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DefinateDate;
		
		private System.Nullable<System.DateTime> _AccountingDocument_PermenentDate;
		
		private System.Nullable<int> _AccountingDocument_DefinateStatus;
		
		private System.Nullable<System.DateTime> _AccountingDocument_DefinateDateSet;
		
		private System.Nullable<System.DateTime> _AccountingDocument_PermenentDateSet;
		
		private System.Nullable<decimal> _AccountingDocument_FixedNumber;
		
		private System.Nullable<decimal> _AccountingDocument_PreviousDocNumber;
		
		private System.Nullable<int> _AccountingDocument_DocumentType;
		
		private System.Nullable<decimal> _AccountingDocument_BillNumber;
		
		/// <summary>
		/// Child rows whose AccountingDocDetail_AccDocumentID equals this document's ID, filled in
		/// through the association on the AccountingDocDetails property.
		/// </summary>
		private EntitySet<AccountingDocDetail> _AccountingDocDetails;

		private EntitySet<CheckPerformance> _CheckPerformances;
		
		/// <summary>
		/// Holds the related user; HasLoadedOrAssignedValue on it decides whether the raw key may
		/// still be set.
		/// </summary>
		private EntityRef<User> _User;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Optional hooks that another declaration of this partial class can give a body; calls to
		/// any without a body are removed by the language, so the setters pay nothing for them.
		/// </summary>
		partial void OnCreated();
		partial void OnAccountingDocument_IDChanging(int value);
		partial void OnAccountingDocument_IDChanged();
		partial void OnAccountingDocument_USIDChanging(System.Nullable<int> value);
		partial void OnAccountingDocument_USIDChanged();
		partial void OnAccountingDocument_ReferIDChanging(System.Nullable<int> value);
		partial void OnAccountingDocument_ReferIDChanged();
		partial void OnAccountingDocument_NumberChanging(System.Nullable<int> value);
		partial void OnAccountingDocument_NumberChanged();
		partial void OnAccountingDocument_DateDocChanging(System.Nullable<System.DateTime> value);
		partial void OnAccountingDocument_DateDocChanged();
		partial void OnAccountingDocument_IDCodeChanging(System.Nullable<decimal> value);
		partial void OnAccountingDocument_IDCodeChanged();
		partial void OnAccountingDocument_DescriptionChanging(string value);
		partial void OnAccountingDocument_DescriptionChanged();
		partial void OnAccountingDocument_DateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnAccountingDocument_DateSetChanged();
		partial void OnAccountingDocument_RecycleChanging(System.Nullable<bool> value);
		partial void OnAccountingDocument_RecycleChanged();
		partial void OnAccountingDocument_RecycleIDChanging(System.Nullable<int> value);
		partial void OnAccountingDocument_RecycleIDChanged();
		partial void OnAccountingDocument_RecycleUSIDChanging(System.Nullable<int> value);
		partial void OnAccountingDocument_RecycleUSIDChanged();
		partial void OnAccountingDocument_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnAccountingDocument_RecycleDateSetChanged();
		partial void OnAccountingDocument_ReferjournalChanging(System.Nullable<int> value);
		partial void OnAccountingDocument_ReferjournalChanged();
		partial void OnAccountingDocument_DefinateDateChanging(System.Nullable<System.DateTime> value);
		partial void OnAccountingDocument_DefinateDateChanged();
		partial void OnAccountingDocument_PermenentDateChanging(System.Nullable<System.DateTime> value);
		partial void OnAccountingDocument_PermenentDateChanged();
		partial void OnAccountingDocument_DefinateStatusChanging(System.Nullable<int> value);
		partial void OnAccountingDocument_DefinateStatusChanged();
		partial void OnAccountingDocument_DefinateDateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnAccountingDocument_DefinateDateSetChanged();
		partial void OnAccountingDocument_PermenentDateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnAccountingDocument_PermenentDateSetChanged();
		partial void OnAccountingDocument_FixedNumberChanging(System.Nullable<decimal> value);
		partial void OnAccountingDocument_FixedNumberChanged();
		partial void OnAccountingDocument_PreviousDocNumberChanging(System.Nullable<decimal> value);
		partial void OnAccountingDocument_PreviousDocNumberChanged();
		partial void OnAccountingDocument_DocumentTypeChanging(System.Nullable<int> value);
		partial void OnAccountingDocument_DocumentTypeChanged();
		partial void OnAccountingDocument_BillNumberChanging(System.Nullable<decimal> value);
		partial void OnAccountingDocument_BillNumberChanged();
		#endregion
		
		/// <summary>
		/// Sets up both child collections with their callbacks and an empty user reference before
		/// OnCreated runs, so a hook body can already use them.
		/// </summary>
		public AccountingDocument()
		{
			// The two delegates make the set call attach_AccountingDocDetails on each Add and
			// detach_AccountingDocDetails on each Remove, which keeps each child's
			// AccountingDocument in step with membership.
			this._AccountingDocDetails = new EntitySet<AccountingDocDetail>(new Action<AccountingDocDetail>(this.attach_AccountingDocDetails), new Action<AccountingDocDetail>(this.detach_AccountingDocDetails));
			this._CheckPerformances = new EntitySet<CheckPerformance>(new Action<CheckPerformance>(this.attach_CheckPerformances), new Action<CheckPerformance>(this.detach_CheckPerformances));
			this._User = default(EntityRef<User>);
			OnCreated();
		}
		
		/// <summary>
		/// The database generates the value, and AutoSync.OnInsert makes LINQ to SQL copy it back
		/// into this property after the insert, so code should not assign it for a new row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AccountingDocument_ID
		{
			get
			{
				return this._AccountingDocument_ID;
			}
			set
			{
				// Writing the current value raises no events and leaves the row unmodified; for
				// Nullable fields null equals null, so setting null over null is skipped too.
				if ((this._AccountingDocument_ID != value))
				{
					// Each setter keeps this order: the Changing hook sees the new value before
					// the field changes, PropertyChanging lets the change tracker record the
					// original state, and PropertyChanged and the Changed hook run only after the
					// field is stored.
					this.OnAccountingDocument_IDChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_ID = value;
					this.SendPropertyChanged("AccountingDocument_ID");
					this.OnAccountingDocument_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_USID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_USID
		{
			get
			{
				return this._AccountingDocument_USID;
			}
			set
			{
				if ((this._AccountingDocument_USID != value))
				{
					// Once the User reference has been loaded or assigned, the key can only change
					// through the User property; a direct write of a different value throws
					// ForeignKeyReferenceAlreadyHasValueException and leaves the key as it was.
					if (this._User.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnAccountingDocument_USIDChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_USID = value;
					this.SendPropertyChanged("AccountingDocument_USID");
					this.OnAccountingDocument_USIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_ReferID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_ReferID
		{
			get
			{
				return this._AccountingDocument_ReferID;
			}
			set
			{
				if ((this._AccountingDocument_ReferID != value))
				{
					this.OnAccountingDocument_ReferIDChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_ReferID = value;
					this.SendPropertyChanged("AccountingDocument_ReferID");
					this.OnAccountingDocument_ReferIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Number", DbType="Int")]
		public System.Nullable<int> AccountingDocument_Number
		{
			get
			{
				return this._AccountingDocument_Number;
			}
			set
			{
				if ((this._AccountingDocument_Number != value))
				{
					this.OnAccountingDocument_NumberChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_Number = value;
					this.SendPropertyChanged("AccountingDocument_Number");
					this.OnAccountingDocument_NumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateDoc", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateDoc
		{
			get
			{
				return this._AccountingDocument_DateDoc;
			}
			set
			{
				if ((this._AccountingDocument_DateDoc != value))
				{
					this.OnAccountingDocument_DateDocChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_DateDoc = value;
					this.SendPropertyChanged("AccountingDocument_DateDoc");
					this.OnAccountingDocument_DateDocChanged();
				}
			}
		}
		
		/// <summary>
		/// SQL Money maps to decimal; the Nullable comparison treats null as different from 0, so
		/// changing null to 0 raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_IDCode", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_IDCode
		{
			get
			{
				return this._AccountingDocument_IDCode;
			}
			set
			{
				if ((this._AccountingDocument_IDCode != value))
				{
					this.OnAccountingDocument_IDCodeChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_IDCode = value;
					this.SendPropertyChanged("AccountingDocument_IDCode");
					this.OnAccountingDocument_IDCodeChanged();
				}
			}
		}
		
		/// <summary>
		/// The != on strings compares contents, so assigning an equal string that is a different
		/// instance does not mark the row changed; null and the empty string count as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Description", DbType="NVarChar(MAX)")]
		public string AccountingDocument_Description
		{
			get
			{
				return this._AccountingDocument_Description;
			}
			set
			{
				if ((this._AccountingDocument_Description != value))
				{
					this.OnAccountingDocument_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_Description = value;
					this.SendPropertyChanged("AccountingDocument_Description");
					this.OnAccountingDocument_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DateSet
		{
			get
			{
				return this._AccountingDocument_DateSet;
			}
			set
			{
				if ((this._AccountingDocument_DateSet != value))
				{
					this.OnAccountingDocument_DateSetChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_DateSet = value;
					this.SendPropertyChanged("AccountingDocument_DateSet");
					this.OnAccountingDocument_DateSetChanged();
				}
			}
		}
		
		/// <summary>
		/// A Nullable bool, so the column can hold true, false or null, and the setter treats each
		/// of the three as a separate value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Recycle", DbType="Bit")]
		public System.Nullable<bool> AccountingDocument_Recycle
		{
			get
			{
				return this._AccountingDocument_Recycle;
			}
			set
			{
				if ((this._AccountingDocument_Recycle != value))
				{
					this.OnAccountingDocument_RecycleChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_Recycle = value;
					this.SendPropertyChanged("AccountingDocument_Recycle");
					this.OnAccountingDocument_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_RecycleID
		{
			get
			{
				return this._AccountingDocument_RecycleID;
			}
			set
			{
				if ((this._AccountingDocument_RecycleID != value))
				{
					this.OnAccountingDocument_RecycleIDChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_RecycleID = value;
					this.SendPropertyChanged("AccountingDocument_RecycleID");
					this.OnAccountingDocument_RecycleIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleUSID", DbType="Int")]
		public System.Nullable<int> AccountingDocument_RecycleUSID
		{
			get
			{
				return this._AccountingDocument_RecycleUSID;
			}
			set
			{
				if ((this._AccountingDocument_RecycleUSID != value))
				{
					this.OnAccountingDocument_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_RecycleUSID = value;
					this.SendPropertyChanged("AccountingDocument_RecycleUSID");
					this.OnAccountingDocument_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_RecycleDateSet
		{
			get
			{
				return this._AccountingDocument_RecycleDateSet;
			}
			set
			{
				if ((this._AccountingDocument_RecycleDateSet != value))
				{
					this.OnAccountingDocument_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_RecycleDateSet = value;
					this.SendPropertyChanged("AccountingDocument_RecycleDateSet");
					this.OnAccountingDocument_RecycleDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_Referjournal", DbType="Int")]
		public System.Nullable<int> AccountingDocument_Referjournal
		{
			get
			{
				return this._AccountingDocument_Referjournal;
			}
			set
			{
				if ((this._AccountingDocument_Referjournal != value))
				{
					this.OnAccountingDocument_ReferjournalChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_Referjournal = value;
					this.SendPropertyChanged("AccountingDocument_Referjournal");
					this.OnAccountingDocument_ReferjournalChanged();
				}
			}
		}
		
		/// <summary>
		/// The column type is Date, so only the date part is stored in the database; the Permenent
		/// date below is mapped the same way, while the DateSet fields use DateTime.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DefinateDate", DbType="Date")]
		public System.Nullable<System.DateTime> AccountingDocument_DefinateDate
		{
			get
			{
				return this._AccountingDocument_DefinateDate;
			}
			set
			{
				if ((this._AccountingDocument_DefinateDate != value))
				{
					this.OnAccountingDocument_DefinateDateChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_DefinateDate = value;
					this.SendPropertyChanged("AccountingDocument_DefinateDate");
					this.OnAccountingDocument_DefinateDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_PermenentDate", DbType="Date")]
		public System.Nullable<System.DateTime> AccountingDocument_PermenentDate
		{
			get
			{
				return this._AccountingDocument_PermenentDate;
			}
			set
			{
				if ((this._AccountingDocument_PermenentDate != value))
				{
					this.OnAccountingDocument_PermenentDateChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_PermenentDate = value;
					this.SendPropertyChanged("AccountingDocument_PermenentDate");
					this.OnAccountingDocument_PermenentDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DefinateStatus", DbType="Int")]
		public System.Nullable<int> AccountingDocument_DefinateStatus
		{
			get
			{
				return this._AccountingDocument_DefinateStatus;
			}
			set
			{
				if ((this._AccountingDocument_DefinateStatus != value))
				{
					this.OnAccountingDocument_DefinateStatusChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_DefinateStatus = value;
					this.SendPropertyChanged("AccountingDocument_DefinateStatus");
					this.OnAccountingDocument_DefinateStatusChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DefinateDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_DefinateDateSet
		{
			get
			{
				return this._AccountingDocument_DefinateDateSet;
			}
			set
			{
				if ((this._AccountingDocument_DefinateDateSet != value))
				{
					this.OnAccountingDocument_DefinateDateSetChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_DefinateDateSet = value;
					this.SendPropertyChanged("AccountingDocument_DefinateDateSet");
					this.OnAccountingDocument_DefinateDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_PermenentDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> AccountingDocument_PermenentDateSet
		{
			get
			{
				return this._AccountingDocument_PermenentDateSet;
			}
			set
			{
				if ((this._AccountingDocument_PermenentDateSet != value))
				{
					this.OnAccountingDocument_PermenentDateSetChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_PermenentDateSet = value;
					this.SendPropertyChanged("AccountingDocument_PermenentDateSet");
					this.OnAccountingDocument_PermenentDateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_FixedNumber", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_FixedNumber
		{
			get
			{
				return this._AccountingDocument_FixedNumber;
			}
			set
			{
				if ((this._AccountingDocument_FixedNumber != value))
				{
					this.OnAccountingDocument_FixedNumberChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_FixedNumber = value;
					this.SendPropertyChanged("AccountingDocument_FixedNumber");
					this.OnAccountingDocument_FixedNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_PreviousDocNumber", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_PreviousDocNumber
		{
			get
			{
				return this._AccountingDocument_PreviousDocNumber;
			}
			set
			{
				if ((this._AccountingDocument_PreviousDocNumber != value))
				{
					this.OnAccountingDocument_PreviousDocNumberChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_PreviousDocNumber = value;
					this.SendPropertyChanged("AccountingDocument_PreviousDocNumber");
					this.OnAccountingDocument_PreviousDocNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_DocumentType", DbType="Int")]
		public System.Nullable<int> AccountingDocument_DocumentType
		{
			get
			{
				return this._AccountingDocument_DocumentType;
			}
			set
			{
				if ((this._AccountingDocument_DocumentType != value))
				{
					this.OnAccountingDocument_DocumentTypeChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_DocumentType = value;
					this.SendPropertyChanged("AccountingDocument_DocumentType");
					this.OnAccountingDocument_DocumentTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountingDocument_BillNumber", DbType="Money")]
		public System.Nullable<decimal> AccountingDocument_BillNumber
		{
			get
			{
				return this._AccountingDocument_BillNumber;
			}
			set
			{
				if ((this._AccountingDocument_BillNumber != value))
				{
					this.OnAccountingDocument_BillNumberChanging(value);
					this.SendPropertyChanging();
					this._AccountingDocument_BillNumber = value;
					this.SendPropertyChanged("AccountingDocument_BillNumber");
					this.OnAccountingDocument_BillNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Links this document's ID to AccountingDocDetail_AccDocumentID on the detail rows; LINQ
		/// to SQL fills the set from that match.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccountingDocument_AccountingDocDetail", Storage="_AccountingDocDetails", ThisKey="AccountingDocument_ID", OtherKey="AccountingDocDetail_AccDocumentID")]
		public EntitySet<AccountingDocDetail> AccountingDocDetails
		{
			get
			{
				return this._AccountingDocDetails;
			}
			set
			{
				// Assign replaces the set's contents with the given rows instead of swapping the
				// collection object, so the attach and detach callbacks still run for the rows
				// that come and go.
				this._AccountingDocDetails.Assign(value);
			}
		}

		/// <summary>
		/// Links this document's ID to CheckPerformance_AccountingDocID on the check-performance
		/// rows, filled the same way as the detail set.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="AccountingDocument_CheckPerformance", Storage="_CheckPerformances", ThisKey="AccountingDocument_ID", OtherKey="CheckPerformance_AccountingDocID")]
		public EntitySet<CheckPerformance> CheckPerformances
		{
			get
			{
				return this._CheckPerformances;
			}
			set
			{
				this._CheckPerformances.Assign(value);
			}
		}
		
		/// <summary>
		/// The reference side of AccountingDocument_USID; assigning it updates the key field, the
		/// old user's collection and the new user's collection together.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_AccountingDocument", Storage="_User", ThisKey="AccountingDocument_USID", OtherKey="Users_ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				// The second test lets the first assignment run even when it equals the current
				// value, such as null on a new document, so the reference becomes assigned and the
				// key is written.
				if (((previousValue != value) 
							|| (this._User.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Clearing the entity before the Remove means that, while the old user's
					// collection is updated, this document no longer points at that user.
					if ((previousValue != null))
					{
						this._User.Entity = null;
						previousValue.AccountingDocuments.Remove(this);
					}
					this._User.Entity = value;
					if ((value != null))
					{
						// Adding to the new user's collection keeps both sides of the relation in
						// agreement in memory before any save.
						value.AccountingDocuments.Add(this);
						// Writes the field directly, not the AccountingDocument_USID property,
						// because that setter would throw now that the reference is assigned; the
						// USID events are therefore not raised here, only the User events.
						// Example: assigning a user whose Users_ID is 7 leaves
						// AccountingDocument_USID at 7.
						this._AccountingDocument_USID = value.Users_ID;
					}
					else
					{
						// A null user leaves the key null, so the saved row has no user.
						this._AccountingDocument_USID = default(Nullable<int>);
					}
					this.SendPropertyChanged("User");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before a field changes so the change tracker can keep the original values; with
		/// no subscriber it does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a new argument object on each call carrying the property name, unlike the shared
		/// empty one used for PropertyChanging.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a detail row is added to AccountingDocDetails; setting its AccountingDocument
		/// to this document connects the detail row back to it.
		/// </summary>
		private void attach_AccountingDocDetails(AccountingDocDetail entity)
		{
			this.SendPropertyChanging();
			entity.AccountingDocument = this;
		}
		
		/// <summary>
		/// Runs when a detail row leaves the set; clearing its AccountingDocument detaches it from
		/// this document.
		/// </summary>
		private void detach_AccountingDocDetails(AccountingDocDetail entity)
		{
			this.SendPropertyChanging();
			entity.AccountingDocument = null;
		}

		/// <summary>
		/// Same back-reference step for rows added to CheckPerformances.
		/// </summary>
		private void attach_CheckPerformances(CheckPerformance entity)
		{
			this.SendPropertyChanging();
			entity.AccountingDocument = this;
		}
		
		/// <summary>
		/// Clears the back reference of a check-performance row removed from the set.
		/// </summary>
		private void detach_CheckPerformances(CheckPerformance entity)
		{
			this.SendPropertyChanging();
			entity.AccountingDocument = null;
		}
	}
}
#pragma warning restore 1591
