/*
 * Maps each row of dbo.PayRollPraesidium to a LINQ to SQL entity that has a database-generated
 * PRAESIDIUMID key and plain nullable columns, with no association to any other entity. Each
 * setter compares the incoming value with the field. Only on a difference does it raise
 * PropertyChanging, store the value and raise PropertyChanged with the property name, which is
 * what a DataContext tracking the object uses to record edits. The string columns carry NVarChar
 * lengths from 10 to 50 in their mappings, but no setter checks length.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollPraesidium")]
	public class PayRollPraesidium : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty name serves every PropertyChanging event, so
		/// listeners are told a change is coming but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _PRAESIDIUMID;
		
		private string _NCODE;
		
		private string _USID;
		
		private System.Nullable<int> _PRAEDIDIUM_COMPANY_ID;
		
		private string _PRAESIDIUM_NAME;
		
		private string _PRAESIDIUM_FAMILY;
		
		private string _PRAESIDIUM_IDNUM;
		
		private string _PRAESIDIUM_FNAME;
		
		private System.Nullable<int> _PRAESIDIUM_BDATE;
		
		private System.Nullable<bool> _PRAESIDIUM_GENDER;
		
		private string _PRAESIDIUM_BPLACE;
		
		private string _PRAESIDIUM_POST;
		
		private string _PRAESIDIUM_TELL;
		
		private System.Nullable<System.DateTime> _PRAESIDIUM_DATESET;
		
		/// <summary>
		/// Nothing to set up: with no EntityRef links, each field starts at its type default, so
		/// PRAESIDIUMID reads 0 and every other column reads null until it is assigned or loaded.
		/// </summary>
		public PayRollPraesidium()
		{
		}

		/// <summary>
		/// Identity primary key. IsDbGenerated means the database supplies it on insert, and
		/// AutoSync.OnInsert copies it back into _PRAESIDIUMID afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUMID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int PRAESIDIUMID
		{
			get
			{
				return this._PRAESIDIUMID;
			}
			set
			{
				// Same change test as every setter here: an equal value raises no events and
				// leaves the object unmodified as far as the tracker can see.
				if ((this._PRAESIDIUMID != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUMID = value;
					this.SendPropertyChanged("PRAESIDIUMID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NCODE", DbType="NVarChar(20)")]
		public string NCODE
		{
			get
			{
				return this._NCODE;
			}
			set
			{
				if ((this._NCODE != value))
				{
					this.SendPropertyChanging();
					this._NCODE = value;
					this.SendPropertyChanged("NCODE");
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
		
		/// <summary>
		/// A plain nullable Int column with no association referring to it, so unlike a foreign key
		/// it can be set at any time without a guard.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAEDIDIUM_COMPANY_ID", DbType="Int")]
		public System.Nullable<int> PRAEDIDIUM_COMPANY_ID
		{
			get
			{
				return this._PRAEDIDIUM_COMPANY_ID;
			}
			set
			{
				if ((this._PRAEDIDIUM_COMPANY_ID != value))
				{
					this.SendPropertyChanging();
					this._PRAEDIDIUM_COMPANY_ID = value;
					this.SendPropertyChanged("PRAEDIDIUM_COMPANY_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUM_NAME", DbType="NVarChar(30)")]
		public string PRAESIDIUM_NAME
		{
			get
			{
				return this._PRAESIDIUM_NAME;
			}
			set
			{
				if ((this._PRAESIDIUM_NAME != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUM_NAME = value;
					this.SendPropertyChanged("PRAESIDIUM_NAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUM_FAMILY", DbType="NVarChar(50)")]
		public string PRAESIDIUM_FAMILY
		{
			get
			{
				return this._PRAESIDIUM_FAMILY;
			}
			set
			{
				if ((this._PRAESIDIUM_FAMILY != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUM_FAMILY = value;
					this.SendPropertyChanged("PRAESIDIUM_FAMILY");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUM_IDNUM", DbType="NVarChar(20)")]
		public string PRAESIDIUM_IDNUM
		{
			get
			{
				return this._PRAESIDIUM_IDNUM;
			}
			set
			{
				if ((this._PRAESIDIUM_IDNUM != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUM_IDNUM = value;
					this.SendPropertyChanged("PRAESIDIUM_IDNUM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUM_FNAME", DbType="NVarChar(20)")]
		public string PRAESIDIUM_FNAME
		{
			get
			{
				return this._PRAESIDIUM_FNAME;
			}
			set
			{
				if ((this._PRAESIDIUM_FNAME != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUM_FNAME = value;
					this.SendPropertyChanged("PRAESIDIUM_FNAME");
				}
			}
		}
		
		/// <summary>
		/// Held as a nullable int mapped to an Int column rather than as a DateTime like
		/// PRAESIDIUM_DATESET; the mapping gives it no date type, and callers decide what number
		/// goes in.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUM_BDATE", DbType="Int")]
		public System.Nullable<int> PRAESIDIUM_BDATE
		{
			get
			{
				return this._PRAESIDIUM_BDATE;
			}
			set
			{
				if ((this._PRAESIDIUM_BDATE != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUM_BDATE = value;
					this.SendPropertyChanged("PRAESIDIUM_BDATE");
				}
			}
		}
		
		/// <summary>
		/// Nullable bit: true, false and null are three distinct stored states.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUM_GENDER", DbType="Bit")]
		public System.Nullable<bool> PRAESIDIUM_GENDER
		{
			get
			{
				return this._PRAESIDIUM_GENDER;
			}
			set
			{
				if ((this._PRAESIDIUM_GENDER != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUM_GENDER = value;
					this.SendPropertyChanged("PRAESIDIUM_GENDER");
				}
			}
		}
		
		/// <summary>
		/// The mapping limits this column to 10 characters in the database, the shortest string
		/// column in this entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUM_BPLACE", DbType="NVarChar(10)")]
		public string PRAESIDIUM_BPLACE
		{
			get
			{
				return this._PRAESIDIUM_BPLACE;
			}
			set
			{
				if ((this._PRAESIDIUM_BPLACE != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUM_BPLACE = value;
					this.SendPropertyChanged("PRAESIDIUM_BPLACE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUM_POST", DbType="NVarChar(20)")]
		public string PRAESIDIUM_POST
		{
			get
			{
				return this._PRAESIDIUM_POST;
			}
			set
			{
				if ((this._PRAESIDIUM_POST != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUM_POST = value;
					this.SendPropertyChanged("PRAESIDIUM_POST");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUM_TELL", DbType="NVarChar(20)")]
		public string PRAESIDIUM_TELL
		{
			get
			{
				return this._PRAESIDIUM_TELL;
			}
			set
			{
				if ((this._PRAESIDIUM_TELL != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUM_TELL = value;
					this.SendPropertyChanged("PRAESIDIUM_TELL");
				}
			}
		}
		
		/// <summary>
		/// Date column held as a nullable DateTime, where null means no date is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRAESIDIUM_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> PRAESIDIUM_DATESET
		{
			get
			{
				return this._PRAESIDIUM_DATESET;
			}
			set
			{
				if ((this._PRAESIDIUM_DATESET != value))
				{
					this.SendPropertyChanging();
					this._PRAESIDIUM_DATESET = value;
					this.SendPropertyChanged("PRAESIDIUM_DATESET");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each field write so a tracker can copy the old values. It is virtual, so a
		/// subclass can change how the event is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a new args object per call carrying the changed property's name, and is
		/// skipped when nobody listens.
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
