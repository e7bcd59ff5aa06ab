/*
 * Maps one row of dbo.EmailSend for LINQ to SQL together with its links. These are two one-to-many
 * sets of EmailAttachment and EmailContent rows keyed on EmailSend_Id, and a one-to-one
 * EmailRecivePerson whose key is held on the other row. Column setters skip unchanged values;
 * otherwise they run the Changing hook, PropertyChanging, the store, PropertyChanged and the
 * Changed hook, in that order. The constructor creates both sets with attach and detach callbacks,
 * so adding or removing a child rewrites the child's EmailSend reference. The EmailRecivePerson
 * setter and EmailRecivePerson.EmailSend call each other to keep both sides matched.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EmailSend")]
	public partial class EmailSend : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument for every PropertyChanging event; it carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EmailSend_Id;
		
		private string _EmailSend_Title;
		
		private System.Nullable<int> _EmailSend_AttachFileCount;
		
		private System.Nullable<System.DateTime> _EmailSend_SendDate;
		
		private System.Nullable<int> _EmailSend_RecycleUserId;
		
		private System.Nullable<bool> _EmailSend_Recycle;
		
		private System.Nullable<System.DateTime> _EmailSend_RecycleDate;
		
		private System.Nullable<int> _EmailSend_UserId;
		
		/// <summary>
		/// Child rows whose EmailAttachment_EmailSendID matches this EmailSend_Id.
		/// </summary>
		private EntitySet<EmailAttachment> _EmailAttachments;
		
		private EntitySet<EmailContent> _EmailContents;
		
		/// <summary>
		/// Holder for the one-to-one partner; the key linking the two is stored on the partner's
		/// row.
		/// </summary>
		private EntityRef<EmailRecivePerson> _EmailRecivePerson;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Optional hooks for another part of this partial class; if none is implemented, the calls to
    /// them are removed.
    /// </summary>
    partial void OnCreated();
    partial void OnEmailSend_IdChanging(int value);
    partial void OnEmailSend_IdChanged();
    partial void OnEmailSend_TitleChanging(string value);
    partial void OnEmailSend_TitleChanged();
    partial void OnEmailSend_AttachFileCountChanging(System.Nullable<int> value);
    partial void OnEmailSend_AttachFileCountChanged();
    partial void OnEmailSend_SendDateChanging(System.Nullable<System.DateTime> value);
    partial void OnEmailSend_SendDateChanged();
    partial void OnEmailSend_RecycleUserIdChanging(System.Nullable<int> value);
    partial void OnEmailSend_RecycleUserIdChanged();
    partial void OnEmailSend_RecycleChanging(System.Nullable<bool> value);
    partial void OnEmailSend_RecycleChanged();
    partial void OnEmailSend_RecycleDateChanging(System.Nullable<System.DateTime> value);
    partial void OnEmailSend_RecycleDateChanged();
    partial void OnEmailSend_UserIdChanging(System.Nullable<int> value);
    partial void OnEmailSend_UserIdChanged();
    #endregion

		public EmailSend()
		{
			// The callbacks are bound here, so each Add or Remove on a set passes through the
			// matching attach or detach method below.
			this._EmailAttachments = new EntitySet<EmailAttachment>(new Action<EmailAttachment>(this.attach_EmailAttachments), new Action<EmailAttachment>(this.detach_EmailAttachments));
			this._EmailContents = new EntitySet<EmailContent>(new Action<EmailContent>(this.attach_EmailContents), new Action<EmailContent>(this.detach_EmailContents));
			// Starts unloaded, so the first assignment of EmailRecivePerson, even null, passes the
			// setter's check.
			this._EmailRecivePerson = default(EntityRef<EmailRecivePerson>);
			OnCreated();
		}
		
		/// <summary>
		/// Filled by the database identity on insert and read back into this property, so a new
		/// instance reads 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailSend_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int EmailSend_Id
		{
			get
			{
				return this._EmailSend_Id;
			}
			set
			{
				// Nothing here checks linked rows, and changing the value does not rewrite keys
				// already copied into children or the partner.
				if ((this._EmailSend_Id != value))
				{
					this.OnEmailSend_IdChanging(value);
					this.SendPropertyChanging();
					this._EmailSend_Id = value;
					this.SendPropertyChanged("EmailSend_Id");
					this.OnEmailSend_IdChanged();
				}
			}
		}
		
		/// <summary>
		/// Holds NVarChar(MAX) text; string != compares by value, so assigning equal text raises no
		/// events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailSend_Title", DbType="NVarChar(MAX)")]
		public string EmailSend_Title
		{
			get
			{
				return this._EmailSend_Title;
			}
			set
			{
				if ((this._EmailSend_Title != value))
				{
					this.OnEmailSend_TitleChanging(value);
					this.SendPropertyChanging();
					this._EmailSend_Title = value;
					this.SendPropertyChanged("EmailSend_Title");
					this.OnEmailSend_TitleChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable count stored exactly as given; nothing here ties it to the number of items in
		/// EmailAttachments.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailSend_AttachFileCount", DbType="Int")]
		public System.Nullable<int> EmailSend_AttachFileCount
		{
			get
			{
				return this._EmailSend_AttachFileCount;
			}
			set
			{
				if ((this._EmailSend_AttachFileCount != value))
				{
					this.OnEmailSend_AttachFileCountChanging(value);
					this.SendPropertyChanging();
					this._EmailSend_AttachFileCount = value;
					this.SendPropertyChanged("EmailSend_AttachFileCount");
					this.OnEmailSend_AttachFileCountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailSend_SendDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EmailSend_SendDate
		{
			get
			{
				return this._EmailSend_SendDate;
			}
			set
			{
				if ((this._EmailSend_SendDate != value))
				{
					this.OnEmailSend_SendDateChanging(value);
					this.SendPropertyChanging();
					this._EmailSend_SendDate = value;
					this.SendPropertyChanged("EmailSend_SendDate");
					this.OnEmailSend_SendDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailSend_RecycleUserId", DbType="Int")]
		public System.Nullable<int> EmailSend_RecycleUserId
		{
			get
			{
				return this._EmailSend_RecycleUserId;
			}
			set
			{
				if ((this._EmailSend_RecycleUserId != value))
				{
					this.OnEmailSend_RecycleUserIdChanging(value);
					this.SendPropertyChanging();
					this._EmailSend_RecycleUserId = value;
					this.SendPropertyChanged("EmailSend_RecycleUserId");
					this.OnEmailSend_RecycleUserIdChanged();
				}
			}
		}
		
		/// <summary>
		/// Set independently of EmailSend_RecycleDate and EmailSend_RecycleUserId; nothing in this
		/// class keeps the three in step.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailSend_Recycle", DbType="Bit")]
		public System.Nullable<bool> EmailSend_Recycle
		{
			get
			{
				return this._EmailSend_Recycle;
			}
			set
			{
				if ((this._EmailSend_Recycle != value))
				{
					this.OnEmailSend_RecycleChanging(value);
					this.SendPropertyChanging();
					this._EmailSend_Recycle = value;
					this.SendPropertyChanged("EmailSend_Recycle");
					this.OnEmailSend_RecycleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailSend_RecycleDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> EmailSend_RecycleDate
		{
			get
			{
				return this._EmailSend_RecycleDate;
			}
			set
			{
				if ((this._EmailSend_RecycleDate != value))
				{
					this.OnEmailSend_RecycleDateChanging(value);
					this.SendPropertyChanging();
					this._EmailSend_RecycleDate = value;
					this.SendPropertyChanged("EmailSend_RecycleDate");
					this.OnEmailSend_RecycleDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailSend_UserId", DbType="Int")]
		public System.Nullable<int> EmailSend_UserId
		{
			get
			{
				return this._EmailSend_UserId;
			}
			set
			{
				if ((this._EmailSend_UserId != value))
				{
					this.OnEmailSend_UserIdChanging(value);
					this.SendPropertyChanging();
					this._EmailSend_UserId = value;
					this.SendPropertyChanged("EmailSend_UserId");
					this.OnEmailSend_UserIdChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter replaces the set's contents with Assign rather than swapping the object, so
		/// the instance built in the constructor keeps its callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EmailSend_EmailAttachment", Storage="_EmailAttachments", ThisKey="EmailSend_Id", OtherKey="EmailAttachment_EmailSendID")]
		public EntitySet<EmailAttachment> EmailAttachments
		{
			get
			{
				return this._EmailAttachments;
			}
			set
			{
				this._EmailAttachments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EmailSend_EmailContent", Storage="_EmailContents", ThisKey="EmailSend_Id", OtherKey="EmailContent_EmailSendID")]
		public EntitySet<EmailContent> EmailContents
		{
			get
			{
				return this._EmailContents;
			}
			set
			{
				this._EmailContents.Assign(value);
			}
		}
		
		/// <summary>
		/// One-to-one with IsForeignKey=false: this side holds no key, so the setter below never
		/// changes EmailSend_Id.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EmailSend_EmailRecivePerson", Storage="_EmailRecivePerson", ThisKey="EmailSend_Id", OtherKey="EmailRecivePerson_Id", IsUnique=true, IsForeignKey=false)]
		public EmailRecivePerson EmailRecivePerson
		{
			get
			{
				return this._EmailRecivePerson.Entity;
			}
			set
			{
				EmailRecivePerson previousValue = this._EmailRecivePerson.Entity;
				// Runs on a real change or on the first assignment, so assigning null to a
				// reference that was never loaded still marks it as assigned.
				if (((previousValue != value) 
							|| (this._EmailRecivePerson.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before the old partner is told; its EmailSend setter calls back
						// here with null, finds both values null and stops, and then resets its
						// own key to 0.
						this._EmailRecivePerson.Entity = null;
						previousValue.EmailSend = null;
					}
					this._EmailRecivePerson.Entity = value;
					if ((value != null))
					{
						// The partner's setter stores this entity and copies EmailSend_Id into its
						// EmailRecivePerson_Id; its call back here finds this side already set and
						// stops.
						value.EmailSend = this;
					}
					this.SendPropertyChanged("EmailRecivePerson");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before any change to this entity, including changes to its child sets made
		/// through the attach and detach callbacks.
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
		/// Called by the EmailAttachments set when an attachment is added; it marks this entity as
		/// changing, then points the child back at this EmailSend.
		/// </summary>
		private void attach_EmailAttachments(EmailAttachment entity)
		{
			this.SendPropertyChanging();
			entity.EmailSend = this;
		}
		
		/// <summary>
		/// Called when an attachment leaves the set; clearing the child's reference unlinks it from
		/// this EmailSend.
		/// </summary>
		private void detach_EmailAttachments(EmailAttachment entity)
		{
			this.SendPropertyChanging();
			entity.EmailSend = null;
		}
		
		/// <summary>
		/// Called when a content row is added to EmailContents; it points the child at this
		/// EmailSend.
		/// </summary>
		private void attach_EmailContents(EmailContent entity)
		{
			this.SendPropertyChanging();
			entity.EmailSend = this;
		}
		
		/// <summary>
		/// Called when a content row is removed; it clears the child's EmailSend reference.
		/// </summary>
		private void detach_EmailContents(EmailContent entity)
		{
			this.SendPropertyChanging();
			entity.EmailSend = null;
		}
	}
}
#pragma warning restore 1591
