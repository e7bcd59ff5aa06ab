/*
 * Maps one row of dbo.EmailContent for LINQ to SQL: a text body plus a foreign key to EmailSend,
 * kept in step with the EmailSend property in the same way as EmailAttachment. Setting EmailSend
 * removes the row from the old parent's EmailContents, adds it to the new one's and copies
 * EmailSend_Id into EmailContent_EmailSendID. Setting the key directly throws once the reference
 * is loaded or assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace DataBase
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.EmailContent")]
	public partial class EmailContent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument for every PropertyChanging event; it carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _EmailContent_ID;
		
		private System.Nullable<int> _EmailContent_EmailSendID;
		
		private string _EmailContent_Content;
		
		/// <summary>
		/// Starts unloaded, so the first assignment to EmailSend, even null, goes through the
		/// setter.
		/// </summary>
		private EntityRef<EmailSend> _EmailSend;
		
		public EmailContent()
		{
			this._EmailSend = default(EntityRef<EmailSend>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailContent_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int EmailContent_ID
		{
			get
			{
				return this._EmailContent_ID;
			}
			set
			{
				if ((this._EmailContent_ID != value))
				{
					this.OnEmailContent_IDChanging(value);
					this.SendPropertyChanging();
					this._EmailContent_ID = value;
					this.SendPropertyChanged("EmailContent_ID");
					this.OnEmailContent_IDChanged();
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
					// A direct key change is refused while the reference is loaded or assigned; at
					// that point EmailSend is the way to move the row.
					if (this._EmailSend.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnEmailContent_EmailSendIDChanging(value);
					this.SendPropertyChanging();
					this._EmailContent_EmailSendID = value;
					this.SendPropertyChanged("EmailContent_EmailSendID");
					this.OnEmailContent_EmailSendIDChanged();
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
					this.OnEmailContent_ContentChanging(value);
					this.SendPropertyChanging();
					this._EmailContent_Content = value;
					this.SendPropertyChanged("EmailContent_Content");
					this.OnEmailContent_ContentChanged();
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
				// Runs on a real change or on the first assignment of the reference.
				if (((previousValue != value) 
							|| (this._EmailSend.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Cleared first, so a callback from Remove on the old set stops at the
						// equality check.
						this._EmailSend.Entity = null;
						previousValue.EmailContents.Remove(this);
					}
					this._EmailSend.Entity = value;
					if ((value != null))
					{
						value.EmailContents.Add(this);
						// The key is copied straight into the field, so parent 7 gives 7; a null
						// parent gives a null key below.
						this._EmailContent_EmailSendID = value.EmailSend_Id;
					}
					else
					{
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
#pragma warning restore 1591
