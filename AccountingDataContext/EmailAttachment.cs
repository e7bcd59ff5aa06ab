/*
 * Maps a row of dbo.EmailAttachment, a stored binary file with its name and extension, to an
 * entity that belongs to at most one EmailSend through the nullable EmailAttachment_EmailSendID
 * key. Scalar setters follow the usual pattern: PropertyChanging, write the field, then
 * PropertyChanged, behind an equality guard. The key can be set in two ways. It can be set
 * directly while no EmailSend reference is loaded or assigned. It can also be set through the
 * EmailSend property, which moves this entity between the parents' EmailAttachments collections
 * and copies the parent's id, keeping key and reference in agreement.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EmailAttachment")]
	public partial class EmailAttachment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EmailAttachment_id;
		
		private System.Nullable<int> _EmailAttachment_EmailSendID;
		
		private System.Data.Linq.Binary _EmailAttachment_AttachmentFile;
		
		private string _EmailAttachment_FileExtention;
		
		private string _EmailAttachment_FileName;
		
		private System.Nullable<bool> _EmailAttachment_Recycle;
		
		/// <summary>
		/// default(EntityRef) starts with nothing loaded or assigned, which is what lets the key
		/// setter run on a freshly constructed object.
		/// </summary>
		private EntityRef<EmailSend> _EmailSend;
		
		public EmailAttachment()
		{
			this._EmailSend = default(EntityRef<EmailSend>);
		}
		
		/// <summary>
		/// Storage names the lowercase _EmailAttachment_id field, while the property and its
		/// notification string use EmailAttachment_ID. Each spelling has to match its own target
		/// for the mapping and the listeners to work.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int EmailAttachment_ID
		{
			get
			{
				return this._EmailAttachment_id;
			}
			set
			{
				if ((this._EmailAttachment_id != value))
				{
					this.SendPropertyChanging();
					this._EmailAttachment_id = value;
					this.SendPropertyChanged("EmailAttachment_ID");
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
					// Once a parent has been loaded or assigned, changing the raw key would
					// contradict the reference, so the setter throws instead. Change the EmailSend
					// property in that case. Re-setting the same key still passes, because the
					// outer guard skips this block.
					if (this._EmailSend.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmailAttachment_EmailSendID = value;
					this.SendPropertyChanged("EmailAttachment_EmailSendID");
				}
			}
		}
		
		/// <summary>
		/// This large binary column is excluded from optimistic-concurrency checks, so updates do
		/// not compare its bytes against the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_AttachmentFile", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary EmailAttachment_AttachmentFile
		{
			get
			{
				return this._EmailAttachment_AttachmentFile;
			}
			set
			{
				if ((this._EmailAttachment_AttachmentFile != value))
				{
					this.SendPropertyChanging();
					this._EmailAttachment_AttachmentFile = value;
					this.SendPropertyChanged("EmailAttachment_AttachmentFile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_FileExtention", DbType="NVarChar(MAX)")]
		public string EmailAttachment_FileExtention
		{
			get
			{
				return this._EmailAttachment_FileExtention;
			}
			set
			{
				if ((this._EmailAttachment_FileExtention != value))
				{
					this.SendPropertyChanging();
					this._EmailAttachment_FileExtention = value;
					this.SendPropertyChanged("EmailAttachment_FileExtention");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_FileName", DbType="NVarChar(MAX)")]
		public string EmailAttachment_FileName
		{
			get
			{
				return this._EmailAttachment_FileName;
			}
			set
			{
				if ((this._EmailAttachment_FileName != value))
				{
					this.SendPropertyChanging();
					this._EmailAttachment_FileName = value;
					this.SendPropertyChanged("EmailAttachment_FileName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailAttachment_Recycle", DbType="Bit")]
		public System.Nullable<bool> EmailAttachment_Recycle
		{
			get
			{
				return this._EmailAttachment_Recycle;
			}
			set
			{
				if ((this._EmailAttachment_Recycle != value))
				{
					this.SendPropertyChanging();
					this._EmailAttachment_Recycle = value;
					this.SendPropertyChanged("EmailAttachment_Recycle");
				}
			}
		}
		
		/// <summary>
		/// ThisKey and OtherKey tie EmailAttachment_EmailSendID to EmailSend.EmailSend_Id.
		/// IsForeignKey marks this side as the child that holds the key.
		/// </summary>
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
				// The second test lets the first assignment run even when it repeats the current
				// null. This turns an unloaded reference into an assigned one, after which direct
				// key edits throw.
				if (((previousValue != value) 
							|| (this._EmailSend.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old parent's collection is updated,
						// so this entity no longer points at that parent while it is being
						// removed.
						this._EmailSend.Entity = null;
						previousValue.EmailAttachments.Remove(this);
					}
					this._EmailSend.Entity = value;
					if ((value != null))
					{
						value.EmailAttachments.Add(this);
						// The key is written to the field and not the property, because the
						// reference is now assigned and the property setter would throw. For
						// example, a parent whose EmailSend_Id is 12 sets this key to 12, using
						// whatever id the parent holds at this moment.
						this._EmailAttachment_EmailSendID = value.EmailSend_Id;
					}
					else
					{
						// Detaching from any parent leaves the key null, so the row is saved with
						// no EmailSend.
						this._EmailAttachment_EmailSendID = default(Nullable<int>);
					}
					// Only "EmailSend" is announced here. A listener watching
					// EmailAttachment_EmailSendID alone receives no PropertyChanged when the key
					// moves this way.
					this.SendPropertyChanged("EmailSend");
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
	}
}
