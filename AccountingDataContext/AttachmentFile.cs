/*
 * Maps one row of the dbo.AttachmentFile table to an object that LINQ to SQL can query, insert and
 * update. Each mapped property keeps its value in the private field named by its Storage setting.
 * A setter raises PropertyChanging, writes the field, then raises PropertyChanged, and does so
 * only when the new value differs from the old one, so a listening DataContext can tell which rows
 * need saving. No associations are declared, so the nullable ID-like columns are plain values here
 * and nothing checks them against other tables.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AttachmentFile")]
	public class AttachmentFile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// notification, so nothing is allocated per change. Listeners learn only that some
		/// property is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// LINQ to SQL fills these fields directly through the Storage names when it loads a row,
		/// so materializing an entity raises no change events.
		/// </summary>
		private int _Attachment_ID;
		
		private string _Attachment_FileName;
		
		private string _Attachment_FileExtention;
		
		private System.Nullable<int> _Attachment_FileTitleID;
		
		private System.Data.Linq.Binary _Attachment_File;
		
		private string _Attachment_Title;
		
		private System.Nullable<int> _Attachment_OperationID;
		
		private System.Nullable<int> _Attachment_ReferID;
		
		private System.Nullable<int> _Attachment_USID;
		
		private System.Nullable<System.DateTime> _Attachment_DateSet;
		
		public AttachmentFile()
		{
		}
		
		/// <summary>
		/// The database assigns this identity value, and AutoSync.OnInsert copies it back into the
		/// object once SubmitChanges inserts the row. Until then a new AttachmentFile holds the int
		/// default of 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Attachment_ID
		{
			get
			{
				return this._Attachment_ID;
			}
			set
			{
				// The equality guard keeps a repeated assignment from raising events, so the row
				// is not marked changed. For example, setting 5 over 5 does nothing, while setting
				// 5 over 6 raises both events.
				if ((this._Attachment_ID != value))
				{
					// PropertyChanging is raised before the field is written so that a listener
					// can still read the old value. Swapping these two lines would hand it the new
					// value instead.
					this.SendPropertyChanging();
					this._Attachment_ID = value;
					this.SendPropertyChanged("Attachment_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment_FileName", DbType="NVarChar(MAX)")]
		public string Attachment_FileName
		{
			get
			{
				return this._Attachment_FileName;
			}
			set
			{
				if ((this._Attachment_FileName != value))
				{
					this.SendPropertyChanging();
					this._Attachment_FileName = value;
					this.SendPropertyChanged("Attachment_FileName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment_FileExtention", DbType="NVarChar(MAX)")]
		public string Attachment_FileExtention
		{
			get
			{
				return this._Attachment_FileExtention;
			}
			set
			{
				if ((this._Attachment_FileExtention != value))
				{
					this.SendPropertyChanging();
					this._Attachment_FileExtention = value;
					this.SendPropertyChanged("Attachment_FileExtention");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment_FileTitleID", DbType="Int")]
		public System.Nullable<int> Attachment_FileTitleID
		{
			get
			{
				return this._Attachment_FileTitleID;
			}
			set
			{
				// The comparison is lifted over Nullable<int>: null against 3 counts as different,
				// and null against null counts as equal. Clearing a value that is already empty
				// therefore raises nothing.
				if ((this._Attachment_FileTitleID != value))
				{
					this.SendPropertyChanging();
					this._Attachment_FileTitleID = value;
					this.SendPropertyChanged("Attachment_FileTitleID");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this large binary column out of the optimistic-concurrency
		/// comparison made on update and delete, so its stored bytes are not sent back to detect
		/// conflicts.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment_File", DbType="VarBinary(MAX)", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Attachment_File
		{
			get
			{
				return this._Attachment_File;
			}
			set
			{
				// The != test uses Binary's own operator, which compares contents. Assigning a
				// different Binary object that holds the same bytes therefore counts as no change.
				if ((this._Attachment_File != value))
				{
					this.SendPropertyChanging();
					this._Attachment_File = value;
					this.SendPropertyChanged("Attachment_File");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment_Title", DbType="NVarChar(MAX)")]
		public string Attachment_Title
		{
			get
			{
				return this._Attachment_Title;
			}
			set
			{
				if ((this._Attachment_Title != value))
				{
					this.SendPropertyChanging();
					this._Attachment_Title = value;
					this.SendPropertyChanged("Attachment_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment_OperationID", DbType="Int")]
		public System.Nullable<int> Attachment_OperationID
		{
			get
			{
				return this._Attachment_OperationID;
			}
			set
			{
				if ((this._Attachment_OperationID != value))
				{
					this.SendPropertyChanging();
					this._Attachment_OperationID = value;
					this.SendPropertyChanged("Attachment_OperationID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment_ReferID", DbType="Int")]
		public System.Nullable<int> Attachment_ReferID
		{
			get
			{
				return this._Attachment_ReferID;
			}
			set
			{
				if ((this._Attachment_ReferID != value))
				{
					this.SendPropertyChanging();
					this._Attachment_ReferID = value;
					this.SendPropertyChanged("Attachment_ReferID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment_USID", DbType="Int")]
		public System.Nullable<int> Attachment_USID
		{
			get
			{
				return this._Attachment_USID;
			}
			set
			{
				if ((this._Attachment_USID != value))
				{
					this.SendPropertyChanging();
					this._Attachment_USID = value;
					this.SendPropertyChanged("Attachment_USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attachment_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> Attachment_DateSet
		{
			get
			{
				return this._Attachment_DateSet;
			}
			set
			{
				if ((this._Attachment_DateSet != value))
				{
					this.SendPropertyChanging();
					this._Attachment_DateSet = value;
					this.SendPropertyChanged("Attachment_DateSet");
				}
			}
		}

	    /// <summary>
	    /// Both events start with no handlers. Setters still work on an entity that nothing is
	    /// listening to, because the methods below check for null first.
	    /// </summary>
	    public event PropertyChangingEventHandler PropertyChanging;

	    public event PropertyChangedEventHandler PropertyChanged;

	    /// <summary>
	    /// This method is virtual, so a derived class can intercept the notification. It always
	    /// passes the shared empty-name args rather than a property name.
	    /// </summary>
	    protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object is built on each call from the name the setter passes. The string
		/// literals in the setters must spell the property names exactly, because nothing verifies
		/// them.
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
