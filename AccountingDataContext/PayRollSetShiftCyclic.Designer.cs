#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollSetShiftCyclic")]
	public partial class PayRollSetShiftCyclic : INotifyPropertyChanging, INotifyPropertyChanged
	{

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SETSHIFTCICLIC_ID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _SETSHIFTCICLIC_DATETIMEIN;
		
		private System.Nullable<System.DateTime> _SETSHIFTCICLIC_DATETIMEOUT;
		
		private System.Nullable<int> _SETSHIFTCICLIC_NubmerOfShift;
		
		private System.Nullable<int> _SETSHIFTCICLIC_NOBAT;
		
		private string _SETSHIFTCICLIC_DESCRIPTION;
		
		private System.Nullable<System.DateTime> _DATESET;
		
		private System.Nullable<int> _USID;
		
		private System.Nullable<bool> _RECYCLED;
		
		private System.Nullable<int> _RECYCLE_PARENTID;
		
		private System.Nullable<System.DateTime> _RECYCLE_DateSet;
		
		private System.Nullable<int> _RECYCLE_USID;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnSETSHIFTCICLIC_IDChanging(int value);
    partial void OnSETSHIFTCICLIC_IDChanged();
    partial void OnPERSONALIDChanging(System.Nullable<int> value);
    partial void OnPERSONALIDChanged();
    partial void OnSETSHIFTCICLIC_DATETIMEINChanging(System.Nullable<System.DateTime> value);
    partial void OnSETSHIFTCICLIC_DATETIMEINChanged();
    partial void OnSETSHIFTCICLIC_DATETIMEOUTChanging(System.Nullable<System.DateTime> value);
    partial void OnSETSHIFTCICLIC_DATETIMEOUTChanged();
    partial void OnSETSHIFTCICLIC_NubmerOfShiftChanging(System.Nullable<int> value);
    partial void OnSETSHIFTCICLIC_NubmerOfShiftChanged();
    partial void OnSETSHIFTCICLIC_NOBATChanging(System.Nullable<int> value);
    partial void OnSETSHIFTCICLIC_NOBATChanged();
    partial void OnSETSHIFTCICLIC_DESCRIPTIONChanging(string value);
    partial void OnSETSHIFTCICLIC_DESCRIPTIONChanged();
    partial void OnDATESETChanging(System.Nullable<System.DateTime> value);
    partial void OnDATESETChanged();
    partial void OnUSIDChanging(System.Nullable<int> value);
    partial void OnUSIDChanged();
    partial void OnRECYCLEDChanging(System.Nullable<bool> value);
    partial void OnRECYCLEDChanged();
    partial void OnRECYCLE_PARENTIDChanging(System.Nullable<int> value);
    partial void OnRECYCLE_PARENTIDChanged();
    partial void OnRECYCLE_DateSetChanging(System.Nullable<System.DateTime> value);
    partial void OnRECYCLE_DateSetChanged();
    partial void OnRECYCLE_USIDChanging(System.Nullable<int> value);
    partial void OnRECYCLE_USIDChanged();
    #endregion
		
    public PayRollSetShiftCyclic()
    {
      OnCreated();
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTCICLIC_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SETSHIFTCICLIC_ID
		{
			get
			{
				return this._SETSHIFTCICLIC_ID;
			}
			set
			{
				if ((this._SETSHIFTCICLIC_ID != value))
				{
					this.OnSETSHIFTCICLIC_IDChanging(value);
					this.SendPropertyChanging();
					this._SETSHIFTCICLIC_ID = value;
					this.SendPropertyChanged("SETSHIFTCICLIC_ID");
					this.OnSETSHIFTCICLIC_IDChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTCICLIC_DATETIMEIN", DbType="DateTime")]
		public System.Nullable<System.DateTime> SETSHIFTCICLIC_DATETIMEIN
		{
			get
			{
				return this._SETSHIFTCICLIC_DATETIMEIN;
			}
			set
			{
				if ((this._SETSHIFTCICLIC_DATETIMEIN != value))
				{
					this.OnSETSHIFTCICLIC_DATETIMEINChanging(value);
					this.SendPropertyChanging();
					this._SETSHIFTCICLIC_DATETIMEIN = value;
					this.SendPropertyChanged("SETSHIFTCICLIC_DATETIMEIN");
					this.OnSETSHIFTCICLIC_DATETIMEINChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTCICLIC_DATETIMEOUT", DbType="DateTime")]
		public System.Nullable<System.DateTime> SETSHIFTCICLIC_DATETIMEOUT
		{
			get
			{
				return this._SETSHIFTCICLIC_DATETIMEOUT;
			}
			set
			{
				if ((this._SETSHIFTCICLIC_DATETIMEOUT != value))
				{
					this.OnSETSHIFTCICLIC_DATETIMEOUTChanging(value);
					this.SendPropertyChanging();
					this._SETSHIFTCICLIC_DATETIMEOUT = value;
					this.SendPropertyChanged("SETSHIFTCICLIC_DATETIMEOUT");
					this.OnSETSHIFTCICLIC_DATETIMEOUTChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTCICLIC_NubmerOfShift", DbType="Int")]
		public System.Nullable<int> SETSHIFTCICLIC_NubmerOfShift
		{
			get
			{
				return this._SETSHIFTCICLIC_NubmerOfShift;
			}
			set
			{
				if ((this._SETSHIFTCICLIC_NubmerOfShift != value))
				{
					this.OnSETSHIFTCICLIC_NubmerOfShiftChanging(value);
					this.SendPropertyChanging();
					this._SETSHIFTCICLIC_NubmerOfShift = value;
					this.SendPropertyChanged("SETSHIFTCICLIC_NubmerOfShift");
					this.OnSETSHIFTCICLIC_NubmerOfShiftChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTCICLIC_NOBAT", DbType="Int")]
		public System.Nullable<int> SETSHIFTCICLIC_NOBAT
		{
			get
			{
				return this._SETSHIFTCICLIC_NOBAT;
			}
			set
			{
				if ((this._SETSHIFTCICLIC_NOBAT != value))
				{
					this.OnSETSHIFTCICLIC_NOBATChanging(value);
					this.SendPropertyChanging();
					this._SETSHIFTCICLIC_NOBAT = value;
					this.SendPropertyChanged("SETSHIFTCICLIC_NOBAT");
					this.OnSETSHIFTCICLIC_NOBATChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SETSHIFTCICLIC_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string SETSHIFTCICLIC_DESCRIPTION
		{
			get
			{
				return this._SETSHIFTCICLIC_DESCRIPTION;
			}
			set
			{
				if ((this._SETSHIFTCICLIC_DESCRIPTION != value))
				{
					this.OnSETSHIFTCICLIC_DESCRIPTIONChanging(value);
					this.SendPropertyChanging();
					this._SETSHIFTCICLIC_DESCRIPTION = value;
					this.SendPropertyChanged("SETSHIFTCICLIC_DESCRIPTION");
					this.OnSETSHIFTCICLIC_DESCRIPTIONChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="Int")]
		public System.Nullable<int> USID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RECYCLED", DbType="Bit")]
		public System.Nullable<bool> RECYCLED
		{
			get
			{
				return this._RECYCLED;
			}
			set
			{
				if ((this._RECYCLED != value))
				{
					this.OnRECYCLEDChanging(value);
					this.SendPropertyChanging();
					this._RECYCLED = value;
					this.SendPropertyChanged("RECYCLED");
					this.OnRECYCLEDChanged();
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RECYCLE_PARENTID", DbType="Int")]
		public System.Nullable<int> RECYCLE_PARENTID
		{
			get
			{
				return this._RECYCLE_PARENTID;
			}
			set
			{
				if ((this._RECYCLE_PARENTID != value))
				{
					this.OnRECYCLE_PARENTIDChanging(value);
					this.SendPropertyChanging();
					this._RECYCLE_PARENTID = value;
					this.SendPropertyChanged("RECYCLE_PARENTID");
					this.OnRECYCLE_PARENTIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RECYCLE_DateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> RECYCLE_DateSet
		{
			get
			{
				return this._RECYCLE_DateSet;
			}
			set
			{
				if ((this._RECYCLE_DateSet != value))
				{
					this.OnRECYCLE_DateSetChanging(value);
					this.SendPropertyChanging();
					this._RECYCLE_DateSet = value;
					this.SendPropertyChanged("RECYCLE_DateSet");
					this.OnRECYCLE_DateSetChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RECYCLE_USID", DbType="Int")]
		public System.Nullable<int> RECYCLE_USID
		{
			get
			{
				return this._RECYCLE_USID;
			}
			set
			{
				if ((this._RECYCLE_USID != value))
				{
					this.OnRECYCLE_USIDChanging(value);
					this.SendPropertyChanging();
					this._RECYCLE_USID = value;
					this.SendPropertyChanged("RECYCLE_USID");
					this.OnRECYCLE_USIDChanged();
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
