#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ContactMessage")]
	public class ContactMessage : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PhoneBook_id;
		
		private System.Nullable<int> _PhoneBook_GroupID;
		
		private string _PhoneBook_Name;
		
		private System.Nullable<int> _PhoneBook_JenderId;
		
		private string _PhoneBook_WebSite;
		
		private string _PhoneBook_Email;
		
		private string _PhoneBook_Mob1;
		
		private string _PhoneBook_Mob2;
		
		private string _PhoneBook_Tell;
		
		private string _PhoneBook_Fax;
		
		private System.Nullable<System.DateTime> _PhoneBook_BirthDate;
		
		private string _PhoneBook_PostallCode;
		
		private string _PhoneBook_Address;
		
		private System.Nullable<int> _PhoneBook_UserId;
		
		private System.Nullable<System.DateTime> _PhoneBook_DateSet;
		
		private System.Nullable<System.DateTime> _PhoneBook_DeleteDateSet;
		
		private System.Nullable<int> _PhoneBook_DeleteUserID;
		
		private System.Nullable<bool> _PhoneBook_Recycle;
		
		public ContactMessage()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PhoneBook_id
		{
			get
			{
				return this._PhoneBook_id;
			}
			set
			{
				if ((this._PhoneBook_id != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_id = value;
					this.SendPropertyChanged("PhoneBook_id");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_GroupID", DbType="Int")]
		public System.Nullable<int> PhoneBook_GroupID
		{
			get
			{
				return this._PhoneBook_GroupID;
			}
			set
			{
				if ((this._PhoneBook_GroupID != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_GroupID = value;
					this.SendPropertyChanged("PhoneBook_GroupID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_Name", DbType="NVarChar(MAX)")]
		public string PhoneBook_Name
		{
			get
			{
				return this._PhoneBook_Name;
			}
			set
			{
				if ((this._PhoneBook_Name != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_Name = value;
					this.SendPropertyChanged("PhoneBook_Name");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_JenderId", DbType="Int")]
		public System.Nullable<int> PhoneBook_JenderId
		{
			get
			{
				return this._PhoneBook_JenderId;
			}
			set
			{
				if ((this._PhoneBook_JenderId != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_JenderId = value;
					this.SendPropertyChanged("PhoneBook_JenderId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_WebSite", DbType="NVarChar(MAX)")]
		public string PhoneBook_WebSite
		{
			get
			{
				return this._PhoneBook_WebSite;
			}
			set
			{
				if ((this._PhoneBook_WebSite != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_WebSite = value;
					this.SendPropertyChanged("PhoneBook_WebSite");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_Email", DbType="NVarChar(MAX)")]
		public string PhoneBook_Email
		{
			get
			{
				return this._PhoneBook_Email;
			}
			set
			{
				if ((this._PhoneBook_Email != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_Email = value;
					this.SendPropertyChanged("PhoneBook_Email");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_Mob1", DbType="NVarChar(MAX)")]
		public string PhoneBook_Mob1
		{
			get
			{
				return this._PhoneBook_Mob1;
			}
			set
			{
				if ((this._PhoneBook_Mob1 != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_Mob1 = value;
					this.SendPropertyChanged("PhoneBook_Mob1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_Mob2", DbType="NVarChar(MAX)")]
		public string PhoneBook_Mob2
		{
			get
			{
				return this._PhoneBook_Mob2;
			}
			set
			{
				if ((this._PhoneBook_Mob2 != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_Mob2 = value;
					this.SendPropertyChanged("PhoneBook_Mob2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_Tell", DbType="NVarChar(MAX)")]
		public string PhoneBook_Tell
		{
			get
			{
				return this._PhoneBook_Tell;
			}
			set
			{
				if ((this._PhoneBook_Tell != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_Tell = value;
					this.SendPropertyChanged("PhoneBook_Tell");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_Fax", DbType="NVarChar(MAX)")]
		public string PhoneBook_Fax
		{
			get
			{
				return this._PhoneBook_Fax;
			}
			set
			{
				if ((this._PhoneBook_Fax != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_Fax = value;
					this.SendPropertyChanged("PhoneBook_Fax");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_BirthDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PhoneBook_BirthDate
		{
			get
			{
				return this._PhoneBook_BirthDate;
			}
			set
			{
				if ((this._PhoneBook_BirthDate != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_BirthDate = value;
					this.SendPropertyChanged("PhoneBook_BirthDate");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_PostallCode", DbType="NVarChar(MAX)")]
		public string PhoneBook_PostallCode
		{
			get
			{
				return this._PhoneBook_PostallCode;
			}
			set
			{
				if ((this._PhoneBook_PostallCode != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_PostallCode = value;
					this.SendPropertyChanged("PhoneBook_PostallCode");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_Address", DbType="NVarChar(MAX)")]
		public string PhoneBook_Address
		{
			get
			{
				return this._PhoneBook_Address;
			}
			set
			{
				if ((this._PhoneBook_Address != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_Address = value;
					this.SendPropertyChanged("PhoneBook_Address");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_UserId", DbType="Int")]
		public System.Nullable<int> PhoneBook_UserId
		{
			get
			{
				return this._PhoneBook_UserId;
			}
			set
			{
				if ((this._PhoneBook_UserId != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_UserId = value;
					this.SendPropertyChanged("PhoneBook_UserId");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> PhoneBook_DateSet
		{
			get
			{
				return this._PhoneBook_DateSet;
			}
			set
			{
				if ((this._PhoneBook_DateSet != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_DateSet = value;
					this.SendPropertyChanged("PhoneBook_DateSet");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_DeleteDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> PhoneBook_DeleteDateSet
		{
			get
			{
				return this._PhoneBook_DeleteDateSet;
			}
			set
			{
				if ((this._PhoneBook_DeleteDateSet != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_DeleteDateSet = value;
					this.SendPropertyChanged("PhoneBook_DeleteDateSet");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_DeleteUserID", DbType="Int")]
		public System.Nullable<int> PhoneBook_DeleteUserID
		{
			get
			{
				return this._PhoneBook_DeleteUserID;
			}
			set
			{
				if ((this._PhoneBook_DeleteUserID != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_DeleteUserID = value;
					this.SendPropertyChanged("PhoneBook_DeleteUserID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PhoneBook_Recycle", DbType="Bit")]
		public System.Nullable<bool> PhoneBook_Recycle
		{
			get
			{
				return this._PhoneBook_Recycle;
			}
			set
			{
				if ((this._PhoneBook_Recycle != value))
				{
					this.SendPropertyChanging();
					this._PhoneBook_Recycle = value;
					this.SendPropertyChanged("PhoneBook_Recycle");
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
