namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollovertimeManual")]
	public partial class PayRollovertimeManual : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<System.TimeSpan> _OVERTIME_TIME;
		
		private System.Nullable<System.DateTime> _OVERTIME_DATE;
		
		private string _OVERTIME_Description;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _DATESET;
		
		private string _USID;
		
		private System.Nullable<int> _TypeOverTimeOrAbsent;
		
		private System.Nullable<bool> _OVERTIME_recycled;
		
		private System.Nullable<int> _OVERTIME_RecycleID;
		
		private System.Nullable<int> _OVERTIME_RecycleUSID;
		
		private System.Nullable<System.DateTime> _OVERTIME_RecycleDateSet;
		
		public PayRollovertimeManual()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_TIME", DbType="Time")]
		public System.Nullable<System.TimeSpan> OVERTIME_TIME
		{
			get
			{
				return this._OVERTIME_TIME;
			}
			set
			{
				if ((this._OVERTIME_TIME != value))
				{
					this.OnOVERTIME_TIMEChanging(value);
					this.SendPropertyChanging();
					this._OVERTIME_TIME = value;
					this.SendPropertyChanged("OVERTIME_TIME");
					this.OnOVERTIME_TIMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> OVERTIME_DATE
		{
			get
			{
				return this._OVERTIME_DATE;
			}
			set
			{
				if ((this._OVERTIME_DATE != value))
				{
					this.OnOVERTIME_DATEChanging(value);
					this.SendPropertyChanging();
					this._OVERTIME_DATE = value;
					this.SendPropertyChanged("OVERTIME_DATE");
					this.OnOVERTIME_DATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_Description", DbType="NVarChar(MAX)")]
		public string OVERTIME_Description
		{
			get
			{
				return this._OVERTIME_Description;
			}
			set
			{
				if ((this._OVERTIME_Description != value))
				{
					this.OnOVERTIME_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._OVERTIME_Description = value;
					this.SendPropertyChanged("OVERTIME_Description");
					this.OnOVERTIME_DescriptionChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TypeOverTimeOrAbsent", DbType="Int")]
		public System.Nullable<int> TypeOverTimeOrAbsent
		{
			get
			{
				return this._TypeOverTimeOrAbsent;
			}
			set
			{
				if ((this._TypeOverTimeOrAbsent != value))
				{
					this.OnTypeOverTimeOrAbsentChanging(value);
					this.SendPropertyChanging();
					this._TypeOverTimeOrAbsent = value;
					this.SendPropertyChanged("TypeOverTimeOrAbsent");
					this.OnTypeOverTimeOrAbsentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_recycled", DbType="Bit")]
		public System.Nullable<bool> OVERTIME_recycled
		{
			get
			{
				return this._OVERTIME_recycled;
			}
			set
			{
				if ((this._OVERTIME_recycled != value))
				{
					this.OnOVERTIME_recycledChanging(value);
					this.SendPropertyChanging();
					this._OVERTIME_recycled = value;
					this.SendPropertyChanged("OVERTIME_recycled");
					this.OnOVERTIME_recycledChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_RecycleID", DbType="Int")]
		public System.Nullable<int> OVERTIME_RecycleID
		{
			get
			{
				return this._OVERTIME_RecycleID;
			}
			set
			{
				if ((this._OVERTIME_RecycleID != value))
				{
					this.OnOVERTIME_RecycleIDChanging(value);
					this.SendPropertyChanging();
					this._OVERTIME_RecycleID = value;
					this.SendPropertyChanged("OVERTIME_RecycleID");
					this.OnOVERTIME_RecycleIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_RecycleUSID", DbType="Int")]
		public System.Nullable<int> OVERTIME_RecycleUSID
		{
			get
			{
				return this._OVERTIME_RecycleUSID;
			}
			set
			{
				if ((this._OVERTIME_RecycleUSID != value))
				{
					this.OnOVERTIME_RecycleUSIDChanging(value);
					this.SendPropertyChanging();
					this._OVERTIME_RecycleUSID = value;
					this.SendPropertyChanged("OVERTIME_RecycleUSID");
					this.OnOVERTIME_RecycleUSIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIME_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> OVERTIME_RecycleDateSet
		{
			get
			{
				return this._OVERTIME_RecycleDateSet;
			}
			set
			{
				if ((this._OVERTIME_RecycleDateSet != value))
				{
					this.OnOVERTIME_RecycleDateSetChanging(value);
					this.SendPropertyChanging();
					this._OVERTIME_RecycleDateSet = value;
					this.SendPropertyChanged("OVERTIME_RecycleDateSet");
					this.OnOVERTIME_RecycleDateSetChanged();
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
		partial void OnOVERTIME_TIMEChanging(System.Nullable<System.TimeSpan> value);
		partial void OnOVERTIME_TIMEChanged();
		partial void OnOVERTIME_DATEChanging(System.Nullable<System.DateTime> value);
		partial void OnOVERTIME_DATEChanged();
		partial void OnOVERTIME_DescriptionChanging(string value);
		partial void OnOVERTIME_DescriptionChanged();
		partial void OnPERSONALIDChanging(System.Nullable<int> value);
		partial void OnPERSONALIDChanged();
		partial void OnDATESETChanging(System.Nullable<System.DateTime> value);
		partial void OnDATESETChanged();
		partial void OnUSIDChanging(string value);
		partial void OnUSIDChanged();
		partial void OnTypeOverTimeOrAbsentChanging(System.Nullable<int> value);
		partial void OnTypeOverTimeOrAbsentChanged();
		partial void OnOVERTIME_recycledChanging(System.Nullable<bool> value);
		partial void OnOVERTIME_recycledChanged();
		partial void OnOVERTIME_RecycleIDChanging(System.Nullable<int> value);
		partial void OnOVERTIME_RecycleIDChanged();
		partial void OnOVERTIME_RecycleUSIDChanging(System.Nullable<int> value);
		partial void OnOVERTIME_RecycleUSIDChanged();
		partial void OnOVERTIME_RecycleDateSetChanging(System.Nullable<System.DateTime> value);
		partial void OnOVERTIME_RecycleDateSetChanged();
		#endregion
	}
}
