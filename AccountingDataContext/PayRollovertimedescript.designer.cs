namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollovertimedescript")]
	public partial class PayRollovertimedescript : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _OVERTIMEDESCRIPT_NAME;
		
		private System.Nullable<bool> _OVERTIMEDESCRIPT_Recycled;
		
		private string _USID;
		
		private System.Nullable<System.DateTime> _DATESET;
		
		private System.Nullable<int> _TypeOverTimeOrAbsent;
		
		public PayRollovertimedescript()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIMEDESCRIPT_NAME", DbType="NVarChar(MAX)")]
		public string OVERTIMEDESCRIPT_NAME
		{
			get
			{
				return this._OVERTIMEDESCRIPT_NAME;
			}
			set
			{
				if ((this._OVERTIMEDESCRIPT_NAME != value))
				{
					this.OnOVERTIMEDESCRIPT_NAMEChanging(value);
					this.SendPropertyChanging();
					this._OVERTIMEDESCRIPT_NAME = value;
					this.SendPropertyChanged("OVERTIMEDESCRIPT_NAME");
					this.OnOVERTIMEDESCRIPT_NAMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OVERTIMEDESCRIPT_Recycled", DbType="Bit")]
		public System.Nullable<bool> OVERTIMEDESCRIPT_Recycled
		{
			get
			{
				return this._OVERTIMEDESCRIPT_Recycled;
			}
			set
			{
				if ((this._OVERTIMEDESCRIPT_Recycled != value))
				{
					this.OnOVERTIMEDESCRIPT_RecycledChanging(value);
					this.SendPropertyChanging();
					this._OVERTIMEDESCRIPT_Recycled = value;
					this.SendPropertyChanged("OVERTIMEDESCRIPT_Recycled");
					this.OnOVERTIMEDESCRIPT_RecycledChanged();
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
		partial void OnOVERTIMEDESCRIPT_NAMEChanging(string value);
		partial void OnOVERTIMEDESCRIPT_NAMEChanged();
		partial void OnOVERTIMEDESCRIPT_RecycledChanging(System.Nullable<bool> value);
		partial void OnOVERTIMEDESCRIPT_RecycledChanged();
		partial void OnUSIDChanging(string value);
		partial void OnUSIDChanged();
		partial void OnDATESETChanging(System.Nullable<System.DateTime> value);
		partial void OnDATESETChanged();
		partial void OnTypeOverTimeOrAbsentChanging(System.Nullable<int> value);
		partial void OnTypeOverTimeOrAbsentChanged();
		#endregion
	}
}
