/*
 * Maps one row of dbo.EmailAttachment for LINQ to SQL and links it many-to-one to an EmailSend
 * through EmailAttachment_EmailSendID. Each column setter skips unchanged values, then calls its
 * Changing hook, raises PropertyChanging, stores, raises PropertyChanged and calls its Changed
 * hook. The EmailSend property moves the attachment between parents' EmailAttachments sets and
 * copies the parent's EmailSend_Id into the foreign key. The foreign key setter refuses any change
 * once that reference is loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace DataBase
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EmailAttachment")]
	public partial class EmailAttachment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument for every PropertyChanging event; it carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EmailAttachment_ID;
		
		private System.Nullable<int> _EmailAttachment_EmailSendID;
		
		private System.Nullable<int> _EmailAttachment_FileTitleID;
		
		private System.Nullable<int> _EmailAttachment_FileCategoryID;
		
		/// <summary>
		/// A nullable 16-bit value matching the SmallInt column.
		/// </summary>
		private System.Nullable<short> _EmailAttachment_FileType;
		
		private System.Nullable<int> _EmailAttachment_FileID;
		
		private string _EmailAttachment_FilePath;
		
		private System.Data.Linq.Binary _EmailAttachment_FileContent;
		
		/// <summary>
		/// Starts unloaded in the constructor; once it is loaded or assigned, even to null, the
		/// foreign key can only change through EmailSend.
		/// </summary>
		private EntityRef<EmailSend> _EmailSend;
		
		public EmailAttachment()
		{
			this._EmailSend = default(EntityRef<EmailSend>);
			OnCreated();
		}
		
		/// <summary>
		/// Filled by the database identity on insert and read back then; a new instance reads 0
		/// before that.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int EmailAttachment_ID
		{
			get
			{
				return this._EmailAttachment_ID;
			}
			set
			{
				if ((this._EmailAttachment_ID != value))
				{
					this.OnEmailAttachment_IDChanging(value);
					this.SendPropertyChanging();
					this._EmailAttachment_ID = value;
					this.SendPropertyChanged("EmailAttachment_ID");
					this.OnEmailAttachment_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_EmailSendID", DbType="Int")]
		public System.Nullable<int> EmailAttachment_EmailSendID
		{
			get
			{
				return this._EmailAttachment_EmailSendID;
			}
			set
			{
				if ((this._EmailAttachment_EmailSendID != value))
				{
					// A direct key change here would disagree with the loaded EmailSend, so it
					// throws instead; set EmailSend, which rewrites this key.
					if (this._EmailSend.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEmailAttachment_EmailSendIDChanging(value);
					this.SendPropertyChanging();
					this._EmailAttachment_EmailSendID = value;
					this.SendPropertyChanged("EmailAttachment_EmailSendID");
					this.OnEmailAttachment_EmailSendIDChanged();
				}
			}
		}
				
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_FileCategoryID", DbType="Int")]
		public System.Nullable<int> EmailAttachment_FileCategoryID
		{
			get
			{
				return this._EmailAttachment_FileCategoryID;
			}
			set
			{
				if ((this._EmailAttachment_FileCategoryID != value))
				{
					this.OnEmailAttachment_FileCategoryIDChanging(value);
					this.SendPropertyChanging();
					this._EmailAttachment_FileCategoryID = value;
					this.SendPropertyChanged("EmailAttachment_FileCategoryID");
					this.OnEmailAttachment_FileCategoryIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_FileType", DbType="SmallInt")]
		public System.Nullable<short> EmailAttachment_FileType
		{
			get
			{
				return this._EmailAttachment_FileType;
			}
			set
			{
				if ((this._EmailAttachment_FileType != value))
				{
					this.OnEmailAttachment_FileTypeChanging(value);
					this.SendPropertyChanging();
					this._EmailAttachment_FileType = value;
					this.SendPropertyChanged("EmailAttachment_FileType");
					this.OnEmailAttachment_FileTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_FileID", DbType="Int")]
		public System.Nullable<int> EmailAttachment_FileID
		{
			get
			{
				return this._EmailAttachment_FileID;
			}
			set
			{
				if ((this._EmailAttachment_FileID != value))
				{
					this.OnEmailAttachment_FileIDChanging(value);
					this.SendPropertyChanging();
					this._EmailAttachment_FileID = value;
					this.SendPropertyChanged("EmailAttachment_FileID");
					this.OnEmailAttachment_FileIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_FilePath", DbType="NVarChar(MAX)")]
		public string EmailAttachment_FilePath
		{
			get
			{
				return this._EmailAttachment_FilePath;
			}
			set
			{
				if ((this._EmailAttachment_FilePath != value))
				{
					this.OnEmailAttachment_FilePathChanging(value);
					this.SendPropertyChanging();
					this._EmailAttachment_FilePath = value;
					this.SendPropertyChanged("EmailAttachment_FilePath");
					this.OnEmailAttachment_FilePathChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EmailAttachment_FileTitleID", DbType = "Int")]
		public System.Nullable<int> EmailAttachment_FileTitleID
		{
			get
			{
				return this._EmailAttachment_FileTitleID;
			}
			set
			{
				if ((this._EmailAttachment_FileTitleID != value))
				{
					this.OnEmailAttachment_FileTitleIDChanging(value);
					this.SendPropertyChanging();
					this._EmailAttachment_FileTitleID = value;
					this.SendPropertyChanged("EmailAttachment_FileTitleID");
					this.OnEmailAttachment_FileTitleIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Kept out of the concurrency check on update and delete; Binary's != compares the bytes,
		/// so equal content raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_FileContent", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary EmailAttachment_FileContent
		{
			get
			{
				return this._EmailAttachment_FileContent;
			}
			set
			{
				if ((this._EmailAttachment_FileContent != value))
				{
					this.OnEmailAttachment_FileContentChanging(value);
					this.SendPropertyChanging();
					this._EmailAttachment_FileContent = value;
					this.SendPropertyChanged("EmailAttachment_FileContent");
					this.OnEmailAttachment_FileContentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EmailSend_EmailAttachment", Storage="_EmailSend", ThisKey="EmailAttachment_EmailSendID", OtherKey="EmailSend_Id", IsForeignKey=true)]
		public EmailSend EmailSend
		{
			get
			{
				return this._EmailSend.Entity;
			}
			set
			{
				EmailSend previousValue = this._EmailSend.Entity;
				// Runs on a real change or on the first assignment, so null assigned to a
				// reference that was never loaded still marks it as assigned.
				if (((previousValue != value) 
							|| (this._EmailSend.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared before this row is removed from the old parent's set, so if that
						// removal calls back into this setter with null, the check above finds
						// nothing to change.
						this._EmailSend.Entity = null;
						previousValue.EmailAttachments.Remove(this);
					}
					// Set before the row is added to the new parent's set, so an assignment of
					// that parent echoed back here stops at the check.
					this._EmailSend.Entity = value;
					if ((value != null))
					{
						value.EmailAttachments.Add(this);
						// Written straight to the field, bypassing the foreign key setter and its
						// exception; a parent with EmailSend_Id 7 makes the key 7.
						this._EmailAttachment_EmailSendID = value.EmailSend_Id;
					}
					else
					{
						// Detaching leaves the key null.
						this._EmailAttachment_EmailSendID = default(Nullable<int>);
					}
					this.SendPropertyChanged("EmailSend");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Tells listeners an unnamed property is about to change, before the store happens.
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
	}
}
#pragma warning restore 1591
