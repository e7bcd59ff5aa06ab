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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RegTellBook")]
	public class RegTellBook : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _RegTellBook_ID;

		private System.Nullable<int> _RegTellBook_CompanyID;

		private System.Data.Linq.Binary _RegTellBook_Picture;

		private string _RegTellBook_Name;

		private string _RegTellBook_Family;

		private string _RegTellBook_Type;

		private string _RegTellBook_GroupName;

		private System.Nullable<System.DateTime> _RegTellBooK_BirthDate;

		private string _RegTellBook_Email;

		private string _RegTellBook_Job;

		private string _RegTellBook_PostalCode;

		private string _RegTellBook_SiteAddress;

		private string _RegTellBook_Address;

		private string _RegTellBook_Description;

		private EntitySet<FaxBook> _FaxBooks;

		private EntitySet<MobileBook> _MobileBooks;

		private EntitySet<TellBook> _TellBooks;

		public RegTellBook()
		{
			this._FaxBooks = new EntitySet<FaxBook>(new Action<FaxBook>(this.attach_FaxBooks), new Action<FaxBook>(this.detach_FaxBooks));
			this._MobileBooks = new EntitySet<MobileBook>(new Action<MobileBook>(this.attach_MobileBooks), new Action<MobileBook>(this.detach_MobileBooks));
			this._TellBooks = new EntitySet<TellBook>(new Action<TellBook>(this.attach_TellBooks), new Action<TellBook>(this.detach_TellBooks));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int RegTellBook_ID
		{
			get
			{
				return this._RegTellBook_ID;
			}
			set
			{
				if ((this._RegTellBook_ID != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_ID = value;
					this.SendPropertyChanged("RegTellBook_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_CompanyID", DbType="Int")]
		public System.Nullable<int> RegTellBook_CompanyID
		{
			get
			{
				return this._RegTellBook_CompanyID;
			}
			set
			{
				if ((this._RegTellBook_CompanyID != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_CompanyID = value;
					this.SendPropertyChanged("RegTellBook_CompanyID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_Picture", DbType="Image", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary RegTellBook_Picture
		{
			get
			{
				return this._RegTellBook_Picture;
			}
			set
			{
				if ((this._RegTellBook_Picture != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_Picture = value;
					this.SendPropertyChanged("RegTellBook_Picture");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_Name", DbType="NVarChar(MAX)")]
		public string RegTellBook_Name
		{
			get
			{
				return this._RegTellBook_Name;
			}
			set
			{
				if ((this._RegTellBook_Name != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_Name = value;
					this.SendPropertyChanged("RegTellBook_Name");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_Family", DbType="NVarChar(MAX)")]
		public string RegTellBook_Family
		{
			get
			{
				return this._RegTellBook_Family;
			}
			set
			{
				if ((this._RegTellBook_Family != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_Family = value;
					this.SendPropertyChanged("RegTellBook_Family");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_Type", DbType="NVarChar(MAX)")]
		public string RegTellBook_Type
		{
			get
			{
				return this._RegTellBook_Type;
			}
			set
			{
				if ((this._RegTellBook_Type != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_Type = value;
					this.SendPropertyChanged("RegTellBook_Type");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_GroupName", DbType="NVarChar(MAX)")]
		public string RegTellBook_GroupName
		{
			get
			{
				return this._RegTellBook_GroupName;
			}
			set
			{
				if ((this._RegTellBook_GroupName != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_GroupName = value;
					this.SendPropertyChanged("RegTellBook_GroupName");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBooK_BirthDate", DbType="Date")]
		public System.Nullable<System.DateTime> RegTellBooK_BirthDate
		{
			get
			{
				return this._RegTellBooK_BirthDate;
			}
			set
			{
				if ((this._RegTellBooK_BirthDate != value))
				{
					this.SendPropertyChanging();
					this._RegTellBooK_BirthDate = value;
					this.SendPropertyChanged("RegTellBooK_BirthDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_Email", DbType="NVarChar(MAX)")]
		public string RegTellBook_Email
		{
			get
			{
				return this._RegTellBook_Email;
			}
			set
			{
				if ((this._RegTellBook_Email != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_Email = value;
					this.SendPropertyChanged("RegTellBook_Email");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_Job", DbType="NVarChar(MAX)")]
		public string RegTellBook_Job
		{
			get
			{
				return this._RegTellBook_Job;
			}
			set
			{
				if ((this._RegTellBook_Job != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_Job = value;
					this.SendPropertyChanged("RegTellBook_Job");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_PostalCode", DbType="NVarChar(MAX)")]
		public string RegTellBook_PostalCode
		{
			get
			{
				return this._RegTellBook_PostalCode;
			}
			set
			{
				if ((this._RegTellBook_PostalCode != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_PostalCode = value;
					this.SendPropertyChanged("RegTellBook_PostalCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_SiteAddress", DbType="NVarChar(MAX)")]
		public string RegTellBook_SiteAddress
		{
			get
			{
				return this._RegTellBook_SiteAddress;
			}
			set
			{
				if ((this._RegTellBook_SiteAddress != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_SiteAddress = value;
					this.SendPropertyChanged("RegTellBook_SiteAddress");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_Address", DbType="NVarChar(MAX)")]
		public string RegTellBook_Address
		{
			get
			{
				return this._RegTellBook_Address;
			}
			set
			{
				if ((this._RegTellBook_Address != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_Address = value;
					this.SendPropertyChanged("RegTellBook_Address");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegTellBook_Description", DbType="NVarChar(MAX)")]
		public string RegTellBook_Description
		{
			get
			{
				return this._RegTellBook_Description;
			}
			set
			{
				if ((this._RegTellBook_Description != value))
				{
					this.SendPropertyChanging();
					this._RegTellBook_Description = value;
					this.SendPropertyChanged("RegTellBook_Description");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RegTellBook_FaxBook", Storage="_FaxBooks", ThisKey="RegTellBook_ID", OtherKey="FaxBook_RegTellBookID")]
		public EntitySet<FaxBook> FaxBooks
		{
			get
			{
				return this._FaxBooks;
			}
			set
			{
				this._FaxBooks.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RegTellBook_MobileBook", Storage="_MobileBooks", ThisKey="RegTellBook_ID", OtherKey="MobileBook_RegTellBookID")]
		public EntitySet<MobileBook> MobileBooks
		{
			get
			{
				return this._MobileBooks;
			}
			set
			{
				this._MobileBooks.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="RegTellBook_TellBook", Storage="_TellBooks", ThisKey="RegTellBook_ID", OtherKey="TellBook_RegTellBookID")]
		public EntitySet<TellBook> TellBooks
		{
			get
			{
				return this._TellBooks;
			}
			set
			{
				this._TellBooks.Assign(value);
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

		private void attach_FaxBooks(FaxBook entity)
		{
			this.SendPropertyChanging();
			entity.RegTellBook = this;
		}

		private void detach_FaxBooks(FaxBook entity)
		{
			this.SendPropertyChanging();
			entity.RegTellBook = null;
		}

		private void attach_MobileBooks(MobileBook entity)
		{
			this.SendPropertyChanging();
			entity.RegTellBook = this;
		}

		private void detach_MobileBooks(MobileBook entity)
		{
			this.SendPropertyChanging();
			entity.RegTellBook = null;
		}

		private void attach_TellBooks(TellBook entity)
		{
			this.SendPropertyChanging();
			entity.RegTellBook = this;
		}

		private void detach_TellBooks(TellBook entity)
		{
			this.SendPropertyChanging();
			entity.RegTellBook = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ReminderDate")]
	public class ReminderDate : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ReminderDate_ID;

		private System.Nullable<int> _ReminderDate_NoteID;

		private System.Nullable<int> _ReminderDate_Month;

		private System.Nullable<int> _ReminderDate_Day;

		private System.Nullable<int> _ReminderDate_Week;

		private System.Nullable<int> _ReminderDate_Period;

		private EntityRef<Note> _Note;

		public ReminderDate()
		{
			this._Note = default(EntityRef<Note>);
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDate_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ReminderDate_ID
		{
			get
			{
				return this._ReminderDate_ID;
			}
			set
			{
				if ((this._ReminderDate_ID != value))
				{
					this.SendPropertyChanging();
					this._ReminderDate_ID = value;
					this.SendPropertyChanged("ReminderDate_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDate_NoteID", DbType="Int")]
		public System.Nullable<int> ReminderDate_NoteID
		{
			get
			{
				return this._ReminderDate_NoteID;
			}
			set
			{
				if ((this._ReminderDate_NoteID != value))
				{
					if (this._Note.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ReminderDate_NoteID = value;
					this.SendPropertyChanged("ReminderDate_NoteID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDate_Month", DbType="Int")]
		public System.Nullable<int> ReminderDate_Month
		{
			get
			{
				return this._ReminderDate_Month;
			}
			set
			{
				if ((this._ReminderDate_Month != value))
				{
					this.SendPropertyChanging();
					this._ReminderDate_Month = value;
					this.SendPropertyChanged("ReminderDate_Month");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDate_Day", DbType="Int")]
		public System.Nullable<int> ReminderDate_Day
		{
			get
			{
				return this._ReminderDate_Day;
			}
			set
			{
				if ((this._ReminderDate_Day != value))
				{
					this.SendPropertyChanging();
					this._ReminderDate_Day = value;
					this.SendPropertyChanged("ReminderDate_Day");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDate_Week", DbType="Int")]
		public System.Nullable<int> ReminderDate_Week
		{
			get
			{
				return this._ReminderDate_Week;
			}
			set
			{
				if ((this._ReminderDate_Week != value))
				{
					this.SendPropertyChanging();
					this._ReminderDate_Week = value;
					this.SendPropertyChanged("ReminderDate_Week");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDate_Period", DbType="Int")]
		public System.Nullable<int> ReminderDate_Period
		{
			get
			{
				return this._ReminderDate_Period;
			}
			set
			{
				if ((this._ReminderDate_Period != value))
				{
					this.SendPropertyChanging();
					this._ReminderDate_Period = value;
					this.SendPropertyChanged("ReminderDate_Period");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Note_ReminderDate", Storage="_Note", ThisKey="ReminderDate_NoteID", OtherKey="Note_ID", IsForeignKey=true)]
		public Note Note
		{
			get
			{
				return this._Note.Entity;
			}
			set
			{
				Note previousValue = this._Note.Entity;
				if (((previousValue != value) 
							|| (this._Note.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Note.Entity = null;
						previousValue.ReminderDates.Remove(this);
					}
					this._Note.Entity = value;
					if ((value != null))
					{
						value.ReminderDates.Add(this);
						this._ReminderDate_NoteID = value.Note_ID;
					}
					else
					{
						this._ReminderDate_NoteID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Note");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ReminderDetail")]
	public class ReminderDetail : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ID;

		private System.Nullable<int> _ReminderDetail_HeaderID;

		private System.Nullable<System.DateTime> _ReminderDetail_Date;

		private System.Nullable<bool> _ReminderDetail_IsRead;

		private System.Nullable<System.DateTime> _ReminderDetail_ReadDate;

		private System.Nullable<int> _ReminderDetail_USID;

		public ReminderDetail()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDetail_HeaderID", DbType="Int")]
		public System.Nullable<int> ReminderDetail_HeaderID
		{
			get
			{
				return this._ReminderDetail_HeaderID;
			}
			set
			{
				if ((this._ReminderDetail_HeaderID != value))
				{
					this.SendPropertyChanging();
					this._ReminderDetail_HeaderID = value;
					this.SendPropertyChanged("ReminderDetail_HeaderID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDetail_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReminderDetail_Date
		{
			get
			{
				return this._ReminderDetail_Date;
			}
			set
			{
				if ((this._ReminderDetail_Date != value))
				{
					this.SendPropertyChanging();
					this._ReminderDetail_Date = value;
					this.SendPropertyChanged("ReminderDetail_Date");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDetail_IsRead", DbType="Bit")]
		public System.Nullable<bool> ReminderDetail_IsRead
		{
			get
			{
				return this._ReminderDetail_IsRead;
			}
			set
			{
				if ((this._ReminderDetail_IsRead != value))
				{
					this.SendPropertyChanging();
					this._ReminderDetail_IsRead = value;
					this.SendPropertyChanged("ReminderDetail_IsRead");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDetail_ReadDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReminderDetail_ReadDate
		{
			get
			{
				return this._ReminderDetail_ReadDate;
			}
			set
			{
				if ((this._ReminderDetail_ReadDate != value))
				{
					this.SendPropertyChanging();
					this._ReminderDetail_ReadDate = value;
					this.SendPropertyChanged("ReminderDetail_ReadDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReminderDetail_USID", DbType="Int")]
		public System.Nullable<int> ReminderDetail_USID
		{
			get
			{
				return this._ReminderDetail_USID;
			}
			set
			{
				if ((this._ReminderDetail_USID != value))
				{
					this.SendPropertyChanging();
					this._ReminderDetail_USID = value;
					this.SendPropertyChanged("ReminderDetail_USID");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SalesClearingDuration")]
	public class SalesClearingDuration : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _SalesClearingDuration_ID;

		private System.Nullable<int> _SalesClearingDuration_SalesID;

		private System.Nullable<int> _SalesClearingDuration_Duration;

		public SalesClearingDuration()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesClearingDuration_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int SalesClearingDuration_ID
		{
			get
			{
				return this._SalesClearingDuration_ID;
			}
			set
			{
				if ((this._SalesClearingDuration_ID != value))
				{
					this.SendPropertyChanging();
					this._SalesClearingDuration_ID = value;
					this.SendPropertyChanged("SalesClearingDuration_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesClearingDuration_SalesID", DbType="Int")]
		public System.Nullable<int> SalesClearingDuration_SalesID
		{
			get
			{
				return this._SalesClearingDuration_SalesID;
			}
			set
			{
				if ((this._SalesClearingDuration_SalesID != value))
				{
					this.SendPropertyChanging();
					this._SalesClearingDuration_SalesID = value;
					this.SendPropertyChanged("SalesClearingDuration_SalesID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesClearingDuration_Duration", DbType="Int")]
		public System.Nullable<int> SalesClearingDuration_Duration
		{
			get
			{
				return this._SalesClearingDuration_Duration;
			}
			set
			{
				if ((this._SalesClearingDuration_Duration != value))
				{
					this.SendPropertyChanging();
					this._SalesClearingDuration_Duration = value;
					this.SendPropertyChanged("SalesClearingDuration_Duration");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SalesDiscount")]
	public class SalesDiscount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _SalesDiscount_ID;

		private System.Nullable<int> _SalesDiscount_CurrencySalesID;

		private System.Nullable<double> _SalesDiscount_Percent;

		private System.Nullable<decimal> _SalesDiscount_Amount;

		public SalesDiscount()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesDiscount_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SalesDiscount_ID
		{
			get
			{
				return this._SalesDiscount_ID;
			}
			set
			{
				if ((this._SalesDiscount_ID != value))
				{
					this.SendPropertyChanging();
					this._SalesDiscount_ID = value;
					this.SendPropertyChanged("SalesDiscount_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesDiscount_CurrencySalesID", DbType="Int")]
		public System.Nullable<int> SalesDiscount_CurrencySalesID
		{
			get
			{
				return this._SalesDiscount_CurrencySalesID;
			}
			set
			{
				if ((this._SalesDiscount_CurrencySalesID != value))
				{
					this.SendPropertyChanging();
					this._SalesDiscount_CurrencySalesID = value;
					this.SendPropertyChanged("SalesDiscount_CurrencySalesID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesDiscount_Percent", DbType="Float")]
		public System.Nullable<double> SalesDiscount_Percent
		{
			get
			{
				return this._SalesDiscount_Percent;
			}
			set
			{
				if ((this._SalesDiscount_Percent != value))
				{
					this.SendPropertyChanging();
					this._SalesDiscount_Percent = value;
					this.SendPropertyChanged("SalesDiscount_Percent");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesDiscount_Amount", DbType="Money")]
		public System.Nullable<decimal> SalesDiscount_Amount
		{
			get
			{
				return this._SalesDiscount_Amount;
			}
			set
			{
				if ((this._SalesDiscount_Amount != value))
				{
					this.SendPropertyChanging();
					this._SalesDiscount_Amount = value;
					this.SendPropertyChanged("SalesDiscount_Amount");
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
