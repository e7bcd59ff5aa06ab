namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollClearCycle")]
	public class PayRollClearCycle : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public PayRollClearCycle()
		{
		}

		private int _ID;

		private System.Nullable<int> _PERSONALID;

		private System.Nullable<System.DateTime> _CLEARCYCLE_DATESTART;

		private System.Nullable<System.DateTime> _CLEARCYCLE_DATEEND;

		private System.Nullable<double> _CLEARCYCLE_DAYINYEAR;

		private System.Nullable<double> _CLEARCYCLE_DAYMASHMOL;

		private System.Nullable<double> _CLEARCYCLE_DAYLYFEE;

		private System.Nullable<double> _CLEARCYCLE_ALLAMOUNT;

		private string _CLEARCYCLE_DEFINATION;

		private System.Nullable<int> _CLEARCYCLE_TYPE;

		private System.Nullable<int> _CLEARCYCLE_AccountingDocument_ID;

		private System.Nullable<bool> _CLEARCYCLE_Recycle;

		private System.Nullable<int> _CLEARCYCLE_RecycleID;

		private System.Nullable<int> _CLEARCYCLE_RecycleUSID;

		private System.Nullable<System.DateTime> _CLEARCYCLE_RecycleDateSet;

		private System.Nullable<System.DateTime> _DATESET;

		private string _USID;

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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int")]
		public System.Nullable<int> PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				if ((this._PERSONALID != value))
				{
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_DATESTART", DbType="DateTime")]
		public System.Nullable<System.DateTime> CLEARCYCLE_DATESTART
		{
			get
			{
				return this._CLEARCYCLE_DATESTART;
			}
			set
			{
				if ((this._CLEARCYCLE_DATESTART != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_DATESTART = value;
					this.SendPropertyChanged("CLEARCYCLE_DATESTART");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_DATEEND", DbType="DateTime")]
		public System.Nullable<System.DateTime> CLEARCYCLE_DATEEND
		{
			get
			{
				return this._CLEARCYCLE_DATEEND;
			}
			set
			{
				if ((this._CLEARCYCLE_DATEEND != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_DATEEND = value;
					this.SendPropertyChanged("CLEARCYCLE_DATEEND");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_DAYINYEAR", DbType="Float")]
		public System.Nullable<double> CLEARCYCLE_DAYINYEAR
		{
			get
			{
				return this._CLEARCYCLE_DAYINYEAR;
			}
			set
			{
				if ((this._CLEARCYCLE_DAYINYEAR != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_DAYINYEAR = value;
					this.SendPropertyChanged("CLEARCYCLE_DAYINYEAR");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_DAYMASHMOL", DbType="Float")]
		public System.Nullable<double> CLEARCYCLE_DAYMASHMOL
		{
			get
			{
				return this._CLEARCYCLE_DAYMASHMOL;
			}
			set
			{
				if ((this._CLEARCYCLE_DAYMASHMOL != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_DAYMASHMOL = value;
					this.SendPropertyChanged("CLEARCYCLE_DAYMASHMOL");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_DAYLYFEE", DbType="Float")]
		public System.Nullable<double> CLEARCYCLE_DAYLYFEE
		{
			get
			{
				return this._CLEARCYCLE_DAYLYFEE;
			}
			set
			{
				if ((this._CLEARCYCLE_DAYLYFEE != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_DAYLYFEE = value;
					this.SendPropertyChanged("CLEARCYCLE_DAYLYFEE");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_ALLAMOUNT", DbType="Float")]
		public System.Nullable<double> CLEARCYCLE_ALLAMOUNT
		{
			get
			{
				return this._CLEARCYCLE_ALLAMOUNT;
			}
			set
			{
				if ((this._CLEARCYCLE_ALLAMOUNT != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_ALLAMOUNT = value;
					this.SendPropertyChanged("CLEARCYCLE_ALLAMOUNT");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_DEFINATION", DbType="NVarChar(MAX)")]
		public string CLEARCYCLE_DEFINATION
		{
			get
			{
				return this._CLEARCYCLE_DEFINATION;
			}
			set
			{
				if ((this._CLEARCYCLE_DEFINATION != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_DEFINATION = value;
					this.SendPropertyChanged("CLEARCYCLE_DEFINATION");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_TYPE", DbType="Int")]
		public System.Nullable<int> CLEARCYCLE_TYPE
		{
			get
			{
				return this._CLEARCYCLE_TYPE;
			}
			set
			{
				if ((this._CLEARCYCLE_TYPE != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_TYPE = value;
					this.SendPropertyChanged("CLEARCYCLE_TYPE");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_AccountingDocument_ID", DbType="Int")]
		public System.Nullable<int> CLEARCYCLE_AccountingDocument_ID
		{
			get
			{
				return this._CLEARCYCLE_AccountingDocument_ID;
			}
			set
			{
				if ((this._CLEARCYCLE_AccountingDocument_ID != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_AccountingDocument_ID = value;
					this.SendPropertyChanged("CLEARCYCLE_AccountingDocument_ID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_Recycle", DbType="Bit")]
		public System.Nullable<bool> CLEARCYCLE_Recycle
		{
			get
			{
				return this._CLEARCYCLE_Recycle;
			}
			set
			{
				if ((this._CLEARCYCLE_Recycle != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_Recycle = value;
					this.SendPropertyChanged("CLEARCYCLE_Recycle");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_RecycleID", DbType="Int")]
		public System.Nullable<int> CLEARCYCLE_RecycleID
		{
			get
			{
				return this._CLEARCYCLE_RecycleID;
			}
			set
			{
				if ((this._CLEARCYCLE_RecycleID != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_RecycleID = value;
					this.SendPropertyChanged("CLEARCYCLE_RecycleID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_RecycleUSID", DbType="Int")]
		public System.Nullable<int> CLEARCYCLE_RecycleUSID
		{
			get
			{
				return this._CLEARCYCLE_RecycleUSID;
			}
			set
			{
				if ((this._CLEARCYCLE_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_RecycleUSID = value;
					this.SendPropertyChanged("CLEARCYCLE_RecycleUSID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEARCYCLE_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> CLEARCYCLE_RecycleDateSet
		{
			get
			{
				return this._CLEARCYCLE_RecycleDateSet;
			}
			set
			{
				if ((this._CLEARCYCLE_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._CLEARCYCLE_RecycleDateSet = value;
					this.SendPropertyChanged("CLEARCYCLE_RecycleDateSet");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATESET", DbType="DateTime")]
		public System.Nullable<System.DateTime> DATESET
		{
			get
			{
				return this._DATESET;
			}
			set
			{
				if ((this._DATESET != value))
				{
					this.SendPropertyChanging();
					this._DATESET = value;
					this.SendPropertyChanged("DATESET");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20)")]
		public string USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
	}
}
#pragma warning restore 1591
