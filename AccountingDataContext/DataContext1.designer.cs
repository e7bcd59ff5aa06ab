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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollMission")]
	public class PayRollMission : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.TimeSpan> _MISSION_TENTRY;
		
		private System.Nullable<System.TimeSpan> _MISSION_TEXIT;
		
		private System.Nullable<System.DateTime> _MISSION_SDATE;
		
		private System.Nullable<System.DateTime> _MISSION_EDATE;
		
		private System.Nullable<System.DateTime> _MISSION_DATESET;
		
		private System.Nullable<int> _MISSION_TYPE;
		
		private System.Nullable<System.DateTime> _MISSION_INDATETIME;
		
		private System.Nullable<System.DateTime> _MISSION_OUTDATETIME;
		
		private System.Nullable<bool> _MISSION_Recycle;
		
		private System.Nullable<int> _MISSION_RecycleID;
		
		private System.Nullable<int> _MISSION_RecycleUSID;
		
		private System.Nullable<System.DateTime> _MISSION_RecycleDateSet;

		private EntityRef<PayRollPersonal> _PayRollPersonal;

		private EntityRef<PayRollPersonal> _PayRollPersonal1;

		public PayRollMission()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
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
					if (this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_TENTRY", DbType="Time")]
		public System.Nullable<System.TimeSpan> MISSION_TENTRY
		{
			get
			{
				return this._MISSION_TENTRY;
			}
			set
			{
				if ((this._MISSION_TENTRY != value))
				{
					this.SendPropertyChanging();
					this._MISSION_TENTRY = value;
					this.SendPropertyChanged("MISSION_TENTRY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_TEXIT", DbType="Time")]
		public System.Nullable<System.TimeSpan> MISSION_TEXIT
		{
			get
			{
				return this._MISSION_TEXIT;
			}
			set
			{
				if ((this._MISSION_TEXIT != value))
				{
					this.SendPropertyChanging();
					this._MISSION_TEXIT = value;
					this.SendPropertyChanged("MISSION_TEXIT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_SDATE", DbType="Date")]
		public System.Nullable<System.DateTime> MISSION_SDATE
		{
			get
			{
				return this._MISSION_SDATE;
			}
			set
			{
				if ((this._MISSION_SDATE != value))
				{
					this.SendPropertyChanging();
					this._MISSION_SDATE = value;
					this.SendPropertyChanged("MISSION_SDATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_EDATE", DbType="Date")]
		public System.Nullable<System.DateTime> MISSION_EDATE
		{
			get
			{
				return this._MISSION_EDATE;
			}
			set
			{
				if ((this._MISSION_EDATE != value))
				{
					this.SendPropertyChanging();
					this._MISSION_EDATE = value;
					this.SendPropertyChanged("MISSION_EDATE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> MISSION_DATESET
		{
			get
			{
				return this._MISSION_DATESET;
			}
			set
			{
				if ((this._MISSION_DATESET != value))
				{
					this.SendPropertyChanging();
					this._MISSION_DATESET = value;
					this.SendPropertyChanged("MISSION_DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_TYPE", DbType="Int")]
		public System.Nullable<int> MISSION_TYPE
		{
			get
			{
				return this._MISSION_TYPE;
			}
			set
			{
				if ((this._MISSION_TYPE != value))
				{
					this.SendPropertyChanging();
					this._MISSION_TYPE = value;
					this.SendPropertyChanged("MISSION_TYPE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_INDATETIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> MISSION_INDATETIME
		{
			get
			{
				return this._MISSION_INDATETIME;
			}
			set
			{
				if ((this._MISSION_INDATETIME != value))
				{
					this.SendPropertyChanging();
					this._MISSION_INDATETIME = value;
					this.SendPropertyChanged("MISSION_INDATETIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_OUTDATETIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> MISSION_OUTDATETIME
		{
			get
			{
				return this._MISSION_OUTDATETIME;
			}
			set
			{
				if ((this._MISSION_OUTDATETIME != value))
				{
					this.SendPropertyChanging();
					this._MISSION_OUTDATETIME = value;
					this.SendPropertyChanged("MISSION_OUTDATETIME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_Recycle", DbType="Bit")]
		public System.Nullable<bool> MISSION_Recycle
		{
			get
			{
				return this._MISSION_Recycle;
			}
			set
			{
				if ((this._MISSION_Recycle != value))
				{
					this.SendPropertyChanging();
					this._MISSION_Recycle = value;
					this.SendPropertyChanged("MISSION_Recycle");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_RecycleID", DbType="Int")]
		public System.Nullable<int> MISSION_RecycleID
		{
			get
			{
				return this._MISSION_RecycleID;
			}
			set
			{
				if ((this._MISSION_RecycleID != value))
				{
					this.SendPropertyChanging();
					this._MISSION_RecycleID = value;
					this.SendPropertyChanged("MISSION_RecycleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_RecycleUSID", DbType="Int")]
		public System.Nullable<int> MISSION_RecycleUSID
		{
			get
			{
				return this._MISSION_RecycleUSID;
			}
			set
			{
				if ((this._MISSION_RecycleUSID != value))
				{
					this.SendPropertyChanging();
					this._MISSION_RecycleUSID = value;
					this.SendPropertyChanged("MISSION_RecycleUSID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MISSION_RecycleDateSet", DbType="DateTime")]
		public System.Nullable<System.DateTime> MISSION_RecycleDateSet
		{
			get
			{
				return this._MISSION_RecycleDateSet;
			}
			set
			{
				if ((this._MISSION_RecycleDateSet != value))
				{
					this.SendPropertyChanging();
					this._MISSION_RecycleDateSet = value;
					this.SendPropertyChanged("MISSION_RecycleDateSet");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollMission", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollMissions.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollMissions.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollMission1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
		{
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						previousValue.PayRollMissions1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollMissions1.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal1");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollMobile")]
	public class PayRollMobile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private string _USID;
		
		private System.Nullable<int> _PERSONALID;
		
		private string _MOBILE_MOBILE;
		
		private System.Nullable<System.DateTime> _MOBILE_DATESET;

		private EntityRef<PayRollPersonal> _PayRollPersonal;

		private EntityRef<PayRollPersonal> _PayRollPersonal1;

		public PayRollMobile()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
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
					if (this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOBILE_MOBILE", DbType="NVarChar(20)")]
		public string MOBILE_MOBILE
		{
			get
			{
				return this._MOBILE_MOBILE;
			}
			set
			{
				if ((this._MOBILE_MOBILE != value))
				{
					this.SendPropertyChanging();
					this._MOBILE_MOBILE = value;
					this.SendPropertyChanged("MOBILE_MOBILE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOBILE_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> MOBILE_DATESET
		{
			get
			{
				return this._MOBILE_DATESET;
			}
			set
			{
				if ((this._MOBILE_DATESET != value))
				{
					this.SendPropertyChanging();
					this._MOBILE_DATESET = value;
					this.SendPropertyChanged("MOBILE_DATESET");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollMobile", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollMobiles.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollMobiles.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollMobile1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
		{
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						previousValue.PayRollMobiles1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollMobiles1.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal1");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollNightShiftTime")]
	public class PayRollNightShiftTime : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _NIGHTSHIFT_ID;
		
		private System.Nullable<System.TimeSpan> _NIGHTSHIFT_TSTART;
		
		private System.Nullable<System.TimeSpan> _NIGHTSHIFT_TEND;
		
		private System.Nullable<System.DateTime> _NIGHTSHIFT_DATE;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<System.DateTime> _DATESET;
		
		private string _USID;

		private EntityRef<PayRollPersonal> _PayRollPersonal;

		private EntityRef<PayRollPersonal> _PayRollPersonal1;

		public PayRollNightShiftTime()
		{
			this._PayRollPersonal = default(EntityRef<PayRollPersonal>);
			this._PayRollPersonal1 = default(EntityRef<PayRollPersonal>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NIGHTSHIFT_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int NIGHTSHIFT_ID
		{
			get
			{
				return this._NIGHTSHIFT_ID;
			}
			set
			{
				if ((this._NIGHTSHIFT_ID != value))
				{
					this.SendPropertyChanging();
					this._NIGHTSHIFT_ID = value;
					this.SendPropertyChanged("NIGHTSHIFT_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NIGHTSHIFT_TSTART", DbType="Time")]
		public System.Nullable<System.TimeSpan> NIGHTSHIFT_TSTART
		{
			get
			{
				return this._NIGHTSHIFT_TSTART;
			}
			set
			{
				if ((this._NIGHTSHIFT_TSTART != value))
				{
					this.SendPropertyChanging();
					this._NIGHTSHIFT_TSTART = value;
					this.SendPropertyChanged("NIGHTSHIFT_TSTART");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NIGHTSHIFT_TEND", DbType="Time")]
		public System.Nullable<System.TimeSpan> NIGHTSHIFT_TEND
		{
			get
			{
				return this._NIGHTSHIFT_TEND;
			}
			set
			{
				if ((this._NIGHTSHIFT_TEND != value))
				{
					this.SendPropertyChanging();
					this._NIGHTSHIFT_TEND = value;
					this.SendPropertyChanged("NIGHTSHIFT_TEND");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NIGHTSHIFT_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> NIGHTSHIFT_DATE
		{
			get
			{
				return this._NIGHTSHIFT_DATE;
			}
			set
			{
				if ((this._NIGHTSHIFT_DATE != value))
				{
					this.SendPropertyChanging();
					this._NIGHTSHIFT_DATE = value;
					this.SendPropertyChanged("NIGHTSHIFT_DATE");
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
					if (this._PayRollPersonal.HasLoadedOrAssignedValue || this._PayRollPersonal1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATESET", DbType="Date")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollNightShiftTime", Storage="_PayRollPersonal", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal
		{
			get
			{
				return this._PayRollPersonal.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal.Entity = null;
						previousValue.PayRollNightShiftTimes.Remove(this);
					}
					this._PayRollPersonal.Entity = value;
					if ((value != null))
					{
						value.PayRollNightShiftTimes.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="PayRollPersonal_PayRollNightShiftTime1", Storage="_PayRollPersonal1", ThisKey="PERSONALID", OtherKey="PERSONALID", IsForeignKey=true)]
		public PayRollPersonal PayRollPersonal1
		{
			get
			{
				return this._PayRollPersonal1.Entity;
			}
			set
			{
				PayRollPersonal previousValue = this._PayRollPersonal1.Entity;
				if (((previousValue != value) 
							|| (this._PayRollPersonal1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._PayRollPersonal1.Entity = null;
						previousValue.PayRollNightShiftTimes1.Remove(this);
					}
					this._PayRollPersonal1.Entity = value;
					if ((value != null))
					{
						value.PayRollNightShiftTimes1.Add(this);
						this._PERSONALID = value.PERSONALID;
					}
					else
					{
						this._PERSONALID = default(Nullable<int>);
					}
					this.SendPropertyChanged("PayRollPersonal1");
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
