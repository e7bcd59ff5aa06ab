#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollBimehList")]
	public class PayRollBimehList : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _ID;

		private System.Nullable<int> _BIMEHLIST_PERSONALID;

		private string _BIMEHLIST_INSNUMBER;

		private string _BIMEHLIST_JOBCODE;

		private System.Nullable<int> _BIMEHLIST_WORKDAYCOUNT;

		private System.Nullable<double> _BIMEHLIST_DAYLYFEE;

		private System.Nullable<double> _BIMEHLIST_MONTHLYFEE;

		private System.Nullable<double> _BIMEHLIST_MonthlyMazaya;

		private System.Nullable<double> _BIMEHLIST_MonthlyFeeMazaya;

		private System.Nullable<double> _BIMEHLIST_GHayreMashmol;

		private System.Nullable<double> _BIMEHLIST_HagheBime;

		private System.Nullable<double> _BIMEHLIST_Description;

		private System.Nullable<System.DateTime> _BIMEHLIST_DATES;

		private System.Nullable<System.DateTime> _BIMEHLIST_DATEEND;

		private System.Nullable<int> _BIMEHLIST_MONTHNUM;

		private System.Nullable<int> _BIMEHLIST_YEARNUM;

		private System.Nullable<System.DateTime> _DATESET;

		private System.Nullable<bool> _BIMEHLIST_RECYCLED;

		private System.Nullable<int> _BIMEHLIST_PARENTID;

		private string _USID;

    public PayRollBimehList()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_PERSONALID", DbType="Int")]
		public System.Nullable<int> BIMEHLIST_PERSONALID
		{
			get
			{
				return this._BIMEHLIST_PERSONALID;
			}
			set
			{
				if ((this._BIMEHLIST_PERSONALID != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_PERSONALID = value;
					this.SendPropertyChanged("BIMEHLIST_PERSONALID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_INSNUMBER", DbType="NVarChar(MAX)")]
		public string BIMEHLIST_INSNUMBER
		{
			get
			{
				return this._BIMEHLIST_INSNUMBER;
			}
			set
			{
				if ((this._BIMEHLIST_INSNUMBER != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_INSNUMBER = value;
					this.SendPropertyChanged("BIMEHLIST_INSNUMBER");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_JOBCODE", DbType="NVarChar(MAX)")]
		public string BIMEHLIST_JOBCODE
		{
			get
			{
				return this._BIMEHLIST_JOBCODE;
			}
			set
			{
				if ((this._BIMEHLIST_JOBCODE != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_JOBCODE = value;
					this.SendPropertyChanged("BIMEHLIST_JOBCODE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_WORKDAYCOUNT", DbType="Int")]
		public System.Nullable<int> BIMEHLIST_WORKDAYCOUNT
		{
			get
			{
				return this._BIMEHLIST_WORKDAYCOUNT;
			}
			set
			{
				if ((this._BIMEHLIST_WORKDAYCOUNT != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_WORKDAYCOUNT = value;
					this.SendPropertyChanged("BIMEHLIST_WORKDAYCOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_DAYLYFEE", DbType="Float")]
		public System.Nullable<double> BIMEHLIST_DAYLYFEE
		{
			get
			{
				return this._BIMEHLIST_DAYLYFEE;
			}
			set
			{
				if ((this._BIMEHLIST_DAYLYFEE != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_DAYLYFEE = value;
					this.SendPropertyChanged("BIMEHLIST_DAYLYFEE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_MONTHLYFEE", DbType="Float")]
		public System.Nullable<double> BIMEHLIST_MONTHLYFEE
		{
			get
			{
				return this._BIMEHLIST_MONTHLYFEE;
			}
			set
			{
				if ((this._BIMEHLIST_MONTHLYFEE != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_MONTHLYFEE = value;
					this.SendPropertyChanged("BIMEHLIST_MONTHLYFEE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_MonthlyMazaya", DbType="Float")]
		public System.Nullable<double> BIMEHLIST_MonthlyMazaya
		{
			get
			{
				return this._BIMEHLIST_MonthlyMazaya;
			}
			set
			{
				if ((this._BIMEHLIST_MonthlyMazaya != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_MonthlyMazaya = value;
					this.SendPropertyChanged("BIMEHLIST_MonthlyMazaya");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_MonthlyFeeMazaya", DbType="Float")]
		public System.Nullable<double> BIMEHLIST_MonthlyFeeMazaya
		{
			get
			{
				return this._BIMEHLIST_MonthlyFeeMazaya;
			}
			set
			{
				if ((this._BIMEHLIST_MonthlyFeeMazaya != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_MonthlyFeeMazaya = value;
					this.SendPropertyChanged("BIMEHLIST_MonthlyFeeMazaya");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_GHayreMashmol", DbType="Float")]
		public System.Nullable<double> BIMEHLIST_GHayreMashmol
		{
			get
			{
				return this._BIMEHLIST_GHayreMashmol;
			}
			set
			{
				if ((this._BIMEHLIST_GHayreMashmol != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_GHayreMashmol = value;
					this.SendPropertyChanged("BIMEHLIST_GHayreMashmol");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_HagheBime", DbType="Float")]
		public System.Nullable<double> BIMEHLIST_HagheBime
		{
			get
			{
				return this._BIMEHLIST_HagheBime;
			}
			set
			{
				if ((this._BIMEHLIST_HagheBime != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_HagheBime = value;
					this.SendPropertyChanged("BIMEHLIST_HagheBime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_Description", DbType="Float")]
		public System.Nullable<double> BIMEHLIST_Description
		{
			get
			{
				return this._BIMEHLIST_Description;
			}
			set
			{
				if ((this._BIMEHLIST_Description != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_Description = value;
					this.SendPropertyChanged("BIMEHLIST_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_DATES", DbType="DateTime")]
		public System.Nullable<System.DateTime> BIMEHLIST_DATES
		{
			get
			{
				return this._BIMEHLIST_DATES;
			}
			set
			{
				if ((this._BIMEHLIST_DATES != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_DATES = value;
					this.SendPropertyChanged("BIMEHLIST_DATES");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_DATEEND", DbType="DateTime")]
		public System.Nullable<System.DateTime> BIMEHLIST_DATEEND
		{
			get
			{
				return this._BIMEHLIST_DATEEND;
			}
			set
			{
				if ((this._BIMEHLIST_DATEEND != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_DATEEND = value;
					this.SendPropertyChanged("BIMEHLIST_DATEEND");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_MONTHNUM", DbType="Int")]
		public System.Nullable<int> BIMEHLIST_MONTHNUM
		{
			get
			{
				return this._BIMEHLIST_MONTHNUM;
			}
			set
			{
				if ((this._BIMEHLIST_MONTHNUM != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_MONTHNUM = value;
					this.SendPropertyChanged("BIMEHLIST_MONTHNUM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_YEARNUM", DbType="Int")]
		public System.Nullable<int> BIMEHLIST_YEARNUM
		{
			get
			{
				return this._BIMEHLIST_YEARNUM;
			}
			set
			{
				if ((this._BIMEHLIST_YEARNUM != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_YEARNUM = value;
					this.SendPropertyChanged("BIMEHLIST_YEARNUM");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_RECYCLED", DbType="Bit")]
		public System.Nullable<bool> BIMEHLIST_RECYCLED
		{
			get
			{
				return this._BIMEHLIST_RECYCLED;
			}
			set
			{
				if ((this._BIMEHLIST_RECYCLED != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_RECYCLED = value;
					this.SendPropertyChanged("BIMEHLIST_RECYCLED");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIMEHLIST_PARENTID", DbType="Int")]
		public System.Nullable<int> BIMEHLIST_PARENTID
		{
			get
			{
				return this._BIMEHLIST_PARENTID;
			}
			set
			{
				if ((this._BIMEHLIST_PARENTID != value))
				{
					this.SendPropertyChanging();
					this._BIMEHLIST_PARENTID = value;
					this.SendPropertyChanged("BIMEHLIST_PARENTID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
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
