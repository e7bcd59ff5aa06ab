/*
 * Maps a row of dbo.EmailContent, one text body tied to at most one EmailSend, to a
 * change-notifying LINQ to SQL entity. The nullable EmailContent_EmailSendID key and the EmailSend
 * reference describe the same link. The key may be written directly only while the reference is
 * neither loaded nor assigned. Otherwise the EmailSend setter updates both parents' EmailContents
 * collections and copies the parent's id into the key field.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EmailContent")]
	public partial class EmailContent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EmailContent_Id;
		
		private System.Nullable<int> _EmailContent_EmailSendID;
		
		private string _EmailContent_Content;
		
		private System.Nullable<bool> _EmailContent_Recycle;
		
		/// <summary>
		/// The parent reference starts empty, with nothing loaded or assigned, which is the state
		/// the key setter requires before it will accept a change.
		/// </summary>
		private EntityRef<EmailSend> _EmailSend;
		
		public EmailContent()
		{
			this._EmailSend = default(EntityRef<EmailSend>);
		}
		
		/// <summary>
		/// Storage points at _EmailContent_Id, whose casing differs from the property name
		/// EmailContent_ID. The notification string follows the property, not the field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailContent_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int EmailContent_ID
		{
			get
			{
				return this._EmailContent_Id;
			}
			set
			{
				if ((this._EmailContent_Id != value))
				{
					this.SendPropertyChanging();
					this._EmailContent_Id = value;
					this.SendPropertyChanged("EmailContent_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailContent_EmailSendID", DbType="Int")]
		public System.Nullable<int> EmailContent_EmailSendID
		{
			get
			{
				return this._EmailContent_EmailSendID;
			}
			set
			{
				if ((this._EmailContent_EmailSendID != value))
				{
					// Changing the key after a parent is known would leave key and reference
					// disagreeing, so this throws ForeignKeyReferenceAlreadyHasValueException.
					// Assign EmailSend instead.
					if (this._EmailSend.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._EmailContent_EmailSendID = value;
					this.SendPropertyChanged("EmailContent_EmailSendID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailContent_Content", DbType="NVarChar(MAX)")]
		public string EmailContent_Content
		{
			get
			{
				return this._EmailContent_Content;
			}
			set
			{
				if ((this._EmailContent_Content != value))
				{
					this.SendPropertyChanging();
					this._EmailContent_Content = value;
					this.SendPropertyChanged("EmailContent_Content");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailContent_Recycle", DbType="Bit")]
		public System.Nullable<bool> EmailContent_Recycle
		{
			get
			{
				return this._EmailContent_Recycle;
			}
			set
			{
				if ((this._EmailContent_Recycle != value))
				{
					this.SendPropertyChanging();
					this._EmailContent_Recycle = value;
					this.SendPropertyChanged("EmailContent_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="EmailSend_EmailContent", Storage="_EmailSend", ThisKey="EmailContent_EmailSendID", OtherKey="EmailSend_Id", IsForeignKey=true)]
		public EmailSend EmailSend
		{
			get
			{
				return this._EmailSend.Entity;
			}
			set
			{
				EmailSend previousValue = this._EmailSend.Entity;
				// The entity proceeds either when the parent really changes or when the reference
				// has never been loaded or assigned. For instance, assigning null to a fresh
				// entity still runs, and marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._EmailSend.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The old link is cleared before this entity is removed from the old
						// parent's EmailContents, so during that removal it already points at no
						// parent.
						this._EmailSend.Entity = null;
						previousValue.EmailContents.Remove(this);
					}
					this._EmailSend.Entity = value;
					if ((value != null))
					{
						value.EmailContents.Add(this);
						// Writing the backing field avoids the property's throw now that a
						// reference is assigned. A parent holding EmailSend_Id 4 gives this key
						// the value 4.
						this._EmailContent_EmailSendID = value.EmailSend_Id;
					}
					else
					{
						// With no parent the key becomes null, so the saved row carries no
						// EmailSend id.
						this._EmailContent_EmailSendID = default(Nullable<int>);
					}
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
