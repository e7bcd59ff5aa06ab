namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollOverTimepermission")]
	public partial class PayRollOverTimepermission : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.TimeSpan> _OVERTIMEPERMISS_FROMTIME;
		
		private System.Nullable<System.TimeSpan> _OVERTIMEPERMISS_TOTIME;
		
		private System.Nullable<System.DateTime> _OVERTIMEPERMISS_DATE;
		
		private System.Nullable<int> _OVERTIMEPERMISS_RECYCLEID;
		
		private System.Nullable<bool> _OVERTIMEPERMISS_RECYCLED;
		
		private System.Nullable<int> _OVERTIMEPERMISS_RecycleUSID;
		
		private System.Nullable<System.DateTime> _OVERTIMEPERMISS_RecycleDateSet;
		
		private string _USID;
		
		private System.Nullable<System.DateTime> _DATESET;
		
		public PayRollOverTimepermission()
		{
			OnCreated();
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
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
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
					this.OnPERSONALIDChanging(value);
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
					this.OnPERSONALIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIMEPERMISS_FROMTIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> OVERTIMEPERMISS_FROMTIME
		{
			get
			{
				return this._OVERTIMEPERMISS_FROMTIME;
			}
			set
			{
				if ((this._OVERTIMEPERMISS_FROMTIME != value))
				{
					this.OnOVERTIMEPERMISS_FROMTIMEChanging(value);
					this.SendPropertyChanging();
					this._OVERTIMEPERMISS_FROMTIME = value;
					this.SendPropertyChanged("OVERTIMEPERMISS_FROMTIME");
					this.OnOVERTIMEPERMISS_FROMTIMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIMEPERMISS_TOTIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> OVERTIMEPERMISS_TOTIME
		{
			get
			{
				return this._OVERTIMEPERMISS_TOTIME;
			}
			set
			{
				if ((this._OVERTIMEPERMISS_TOTIME != value))
				{
					this.OnOVERTIMEPERMISS_TOTIMEChanging(value);
					this.SendPropertyChanging();
					this._OVERTIMEPERMISS_TOTIME = value;
					this.SendPropertyChanged("OVERTIMEPERMISS_TOTIME");
					this.OnOVERTIMEPERMISS_TOTIMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIMEPERMISS_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> OVERTIMEPERMISS_DATE
		{
			get
			{
				return this._OVERTIMEPERMISS_DATE;
			}
			set
			{
				if ((this._OVERTIMEPERMISS_DATE != value))
				{
					this.OnOVERTIMEPERMISS_DATEChanging(value);
					this.SendPropertyChanging();
					this._OVERTIMEPERMISS_DATE = value;
					this.SendPropertyChanged("OVERTIMEPERMISS_DATE");
					this.OnOVERTIMEPERMISS_DATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIMEPERMISS_RECYCLEID", DbType="Int")]
		public System.Nullable<int> OVERTIMEPERMISS_RECYCLEID
		{
			get
			{
				return this._OVERTIMEPERMISS_RECYCLEID;
			}
			set
			{
				if ((this._OVERTIMEPERMISS_RECYCLEID != value))
				{
					this.OnOVERTIMEPERMISS_RECYCLEIDChanging(value);
					this.SendPropertyChanging();
					this._OVERTIMEPERMISS_RECYCLEID = value;
					this.SendPropertyChanged("OVERTIMEPERMISS_RECYCLEID");
					this.OnOVERTIMEPERMISS_RECYCLEIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIMEPERMISS_RECYCLED", DbType="Bit")]
		public System.Nullable<bool> OVERTIMEPERMISS_RECYCLED
		{
			get
			{
				return this._OVERTIMEPERMISS_RECYCLED;
			}
			set
			{
				if ((this._OVERTIMEPERMISS_RECYCLED != value))
				{
					this.OnOVERTIMEPERMISS_RECYCLEDChanging(value);
					this.SendPropertyChanging();
					this._OVERTIMEPERMISS_RECYCLED = value;
					this.SendPropertyChanged("OVERTIMEPERMISS_RECYCLED");
					this.OnOVERTIMEPERMISS_RECYCLEDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIMEPERMISS_RecycleUSID", DbType="Int")]
		public System.Nullable<int> OVERTIMEPERMISS_RecycleUSID
		{
			get
			{
				return this._OVERTIMEPERMISS_RecycleUSID;
			}
			set
			{
				if ((this._OVERTIMEPERMISS_RecycleUSID != value))
				{
					this.OnOVERTIMEPERMISS_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._OVERTIMEPERMISS_RecycleUSID = value;
					this.SendPropertyChanged("OVERTIMEPERMISS_RecycleUSID");
					this.OnOVERTIMEPERMISS_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIMEPERMISS_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> OVERTIMEPERMISS_RecycleDateSet
		{
			get
			{
				return this._OVERTIMEPERMISS_RecycleDateSet;
			}
			set
			{
				if ((this._OVERTIMEPERMISS_RecycleDateSet != value))
				{
					this.OnOVERTIMEPERMISS_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._OVERTIMEPERMISS_RecycleDateSet = value;
					this.SendPropertyChanged("OVERTIMEPERMISS_RecycleDateSet");
					this.OnOVERTIMEPERMISS_RecycleDateSetChanged();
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
					this.OnUSIDChanging(value);
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
					this.OnUSIDChanged();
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
					this.OnDATESETChanging(value);
					this.SendPropertyChanging();
					this._DATESET = value;
					this.SendPropertyChanged("DATESET");
					this.OnDATESETChanged();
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
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnIDChanging(int value);
		partial void OnIDChanged();
		partial void OnPERSONALIDChanging(System.Nullable<int> value);
		partial void OnPERSONALIDChanged();
		partial void OnOVERTIMEPERMISS_FROMTIMEChanging(System.Nullable<System.TimeSpan> value);
		partial void OnOVERTIMEPERMISS_FROMTIMEChanged();
		partial void OnOVERTIMEPERMISS_TOTIMEChanging(System.Nullable<System.TimeSpan> value);
		partial void OnOVERTIMEPERMISS_TOTIMEChanged();
		partial void OnOVERTIMEPERMISS_DATEChanging(System.Nullable<System.DateTime> value);
		partial void OnOVERTIMEPERMISS_DATEChanged();
		partial void OnOVERTIMEPERMISS_RECYCLEIDChanging(System.Nullable<int> value);
		partial void OnOVERTIMEPERMISS_RECYCLEIDChanged();
		partial void OnOVERTIMEPERMISS_RECYCLEDChanging(System.Nullable<bool> value);
		partial void OnOVERTIMEPERMISS_RECYCLEDChanged();
		partial void OnOVERTIMEPERMISS_RecycleUSIDChanging(System.Nullable<int> value);
		partial void OnOVERTIMEPERMISS_RecycleUSIDChanged();
		partial void OnOVERTIMEPERMISS_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnOVERTIMEPERMISS_RecycleDateSetChanged();
		partial void OnUSIDChanging(string value);
		partial void OnUSIDChanged();
		partial void OnDATESETChanging(System.Nullable<System.DateTime> value);
		partial void OnDATESETChanged();
		#endregion
	}
}
