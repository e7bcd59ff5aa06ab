/*
 * Maps one row of the dbo.PayRollTool1 table to an object for LINQ to SQL, with the same
 * properties, column types and lengths as PayRollTool but bound to its own table. Because the two
 * are separate types, a row read from one table cannot be used as an object of the other; moving
 * data across means assigning each property in turn. Each setter leaves the object untouched on an
 * equal value and otherwise raises PropertyChanging, writes its field, and raises PropertyChanged
 * through the helpers at the end. The order of those three steps is what lets a tracking
 * DataContext record old values and later send only changed rows in an update.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTool1")]
	public class PayRollTool1 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging call in this class; because it is static, all
		/// PayRollTool1 objects pass the same instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds 0 for an object never inserted; the key comes only from the database.
		/// </summary>
		private int _ID;
		
		private string _USID;
		
		private string _Tools_ColorPersent;
		
		private string _Tools_ColorAbsent;
		
		private string _Tools_ColorLeave;
		
		private string _Tools_ColorMission;
		
		private string _Tools_Dictionary;
		
		private string _Tools_Picture;
		
		private System.Nullable<System.DateTime> _Tools_BackUp_Day;
		
		private System.Nullable<int> _Tools_BackUp_PerDay;
		
		private System.Nullable<System.DateTime> _Tools_BackUp_TimeSet;
		
		private System.Nullable<System.DateTime> _Tools_BackUp_TimeBackUp;
		
		private string _Tools_BackUp_DateM;
		
		private string _Tools_BackUp_DateS;
		
		private System.Nullable<System.DateTime> _Tools_Recovery_TimeSet;
		
		private System.Nullable<System.DateTime> _Tools_Recovery_TimeRec;
		
		private System.Nullable<System.DateTime> _Tools_DATESET;
		
		public PayRollTool1()
		{
		}
		
		/// <summary>
		/// The identity key is produced by the database on insert, and AutoSync.OnInsert writes it
		/// back into _ID once the insert has been submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Same early-return rule as every setter: setting ID to its current value raises
				// no event.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// 50-character USID column, matching PayRollTool and longer than the 20 used in the timing
		/// table.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="NVarChar(50)")]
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
		/// Colour columns take any string up to the 50-character column length; the setter checks
		/// neither content nor length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorPersent", DbType="NVarChar(50)")]
		public string Tools_ColorPersent
		{
			get
			{
				return this._Tools_ColorPersent;
			}
			set
			{
				// A string with the same characters is treated as unchanged, even when it is a
				// different string object.
				if ((this._Tools_ColorPersent != value))
				{
					this.SendPropertyChanging();
					this._Tools_ColorPersent = value;
					this.SendPropertyChanged("Tools_ColorPersent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorAbsent", DbType="NVarChar(50)")]
		public string Tools_ColorAbsent
		{
			get
			{
				return this._Tools_ColorAbsent;
			}
			set
			{
				if ((this._Tools_ColorAbsent != value))
				{
					this.SendPropertyChanging();
					this._Tools_ColorAbsent = value;
					this.SendPropertyChanged("Tools_ColorAbsent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorLeave", DbType="NVarChar(50)")]
		public string Tools_ColorLeave
		{
			get
			{
				return this._Tools_ColorLeave;
			}
			set
			{
				if ((this._Tools_ColorLeave != value))
				{
					this.SendPropertyChanging();
					this._Tools_ColorLeave = value;
					this.SendPropertyChanged("Tools_ColorLeave");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_ColorMission", DbType="NVarChar(50)")]
		public string Tools_ColorMission
		{
			get
			{
				return this._Tools_ColorMission;
			}
			set
			{
				if ((this._Tools_ColorMission != value))
				{
					this.SendPropertyChanging();
					this._Tools_ColorMission = value;
					this.SendPropertyChanged("Tools_ColorMission");
				}
			}
		}
		
		/// <summary>
		/// Plain NVarChar(50) text, held and compared like the colour columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Dictionary", DbType="NVarChar(50)")]
		public string Tools_Dictionary
		{
			get
			{
				return this._Tools_Dictionary;
			}
			set
			{
				if ((this._Tools_Dictionary != value))
				{
					this.SendPropertyChanging();
					this._Tools_Dictionary = value;
					this.SendPropertyChanged("Tools_Dictionary");
				}
			}
		}
		
		/// <summary>
		/// Another NVarChar(50) string, stored exactly as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Picture", DbType="NVarChar(50)")]
		public string Tools_Picture
		{
			get
			{
				return this._Tools_Picture;
			}
			set
			{
				if ((this._Tools_Picture != value))
				{
					this.SendPropertyChanging();
					this._Tools_Picture = value;
					this.SendPropertyChanged("Tools_Picture");
				}
			}
		}
		
		/// <summary>
		/// Date column, so a time of day on this DateTime does not survive a save and reload.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_Day", DbType="Date")]
		public System.Nullable<System.DateTime> Tools_BackUp_Day
		{
			get
			{
				return this._Tools_BackUp_Day;
			}
			set
			{
				if ((this._Tools_BackUp_Day != value))
				{
					this.SendPropertyChanging();
					this._Tools_BackUp_Day = value;
					this.SendPropertyChanged("Tools_BackUp_Day");
				}
			}
		}
		
		/// <summary>
		/// Nullable int, keeping "unset" separate from 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_PerDay", DbType="Int")]
		public System.Nullable<int> Tools_BackUp_PerDay
		{
			get
			{
				return this._Tools_BackUp_PerDay;
			}
			set
			{
				// Lifted comparison: null to 5 or 5 to null is a change; null to null is not.
				if ((this._Tools_BackUp_PerDay != value))
				{
					this.SendPropertyChanging();
					this._Tools_BackUp_PerDay = value;
					this.SendPropertyChanged("Tools_BackUp_PerDay");
				}
			}
		}
		
		/// <summary>
		/// Date-only column despite the DateTime property type; only the day is stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_TimeSet", DbType="Date")]
		public System.Nullable<System.DateTime> Tools_BackUp_TimeSet
		{
			get
			{
				return this._Tools_BackUp_TimeSet;
			}
			set
			{
				if ((this._Tools_BackUp_TimeSet != value))
				{
					this.SendPropertyChanging();
					this._Tools_BackUp_TimeSet = value;
					this.SendPropertyChanged("Tools_BackUp_TimeSet");
				}
			}
		}
		
		/// <summary>
		/// Date-only as well, so values that differ only by time end up the same once stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_TimeBackUp", DbType="Date")]
		public System.Nullable<System.DateTime> Tools_BackUp_TimeBackUp
		{
			get
			{
				return this._Tools_BackUp_TimeBackUp;
			}
			set
			{
				if ((this._Tools_BackUp_TimeBackUp != value))
				{
					this.SendPropertyChanging();
					this._Tools_BackUp_TimeBackUp = value;
					this.SendPropertyChanged("Tools_BackUp_TimeBackUp");
				}
			}
		}
		
		/// <summary>
		/// Uncapped NVarChar(MAX) string, kept as text and never parsed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_DateM", DbType="NVarChar(MAX)")]
		public string Tools_BackUp_DateM
		{
			get
			{
				return this._Tools_BackUp_DateM;
			}
			set
			{
				if ((this._Tools_BackUp_DateM != value))
				{
					this.SendPropertyChanging();
					this._Tools_BackUp_DateM = value;
					this.SendPropertyChanged("Tools_BackUp_DateM");
				}
			}
		}
		
		/// <summary>
		/// Same mapping as Tools_BackUp_DateM, an uncapped string kept as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_BackUp_DateS", DbType="NVarChar(MAX)")]
		public string Tools_BackUp_DateS
		{
			get
			{
				return this._Tools_BackUp_DateS;
			}
			set
			{
				if ((this._Tools_BackUp_DateS != value))
				{
					this.SendPropertyChanging();
					this._Tools_BackUp_DateS = value;
					this.SendPropertyChanged("Tools_BackUp_DateS");
				}
			}
		}
		
		/// <summary>
		/// Date-only column; the setter compares full DateTime values, so a new time on the same
		/// day still raises the events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Recovery_TimeSet", DbType="Date")]
		public System.Nullable<System.DateTime> Tools_Recovery_TimeSet
		{
			get
			{
				return this._Tools_Recovery_TimeSet;
			}
			set
			{
				if ((this._Tools_Recovery_TimeSet != value))
				{
					this.SendPropertyChanging();
					this._Tools_Recovery_TimeSet = value;
					this.SendPropertyChanged("Tools_Recovery_TimeSet");
				}
			}
		}
		
		/// <summary>
		/// Date-only column, like the other recovery date above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_Recovery_TimeRec", DbType="Date")]
		public System.Nullable<System.DateTime> Tools_Recovery_TimeRec
		{
			get
			{
				return this._Tools_Recovery_TimeRec;
			}
			set
			{
				if ((this._Tools_Recovery_TimeRec != value))
				{
					this.SendPropertyChanging();
					this._Tools_Recovery_TimeRec = value;
					this.SendPropertyChanged("Tools_Recovery_TimeRec");
				}
			}
		}
		
		/// <summary>
		/// Date-only column, last of the date group.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tools_DATESET", DbType="Date")]
		public System.Nullable<System.DateTime> Tools_DATESET
		{
			get
			{
				return this._Tools_DATESET;
			}
			set
			{
				if ((this._Tools_DATESET != value))
				{
					this.SendPropertyChanging();
					this._Tools_DATESET = value;
					this.SendPropertyChanged("Tools_DATESET");
				}
			}
		}
		
		/// <summary>
		/// Listened to by change tracking so original values can be captured before the first
		/// write.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised once per stored change, with that property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Invoked by every setter ahead of the write; skipped entirely when no handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Invoked after the write; a subclass overriding it decides what listeners receive, since
		/// every setter routes its notice through here.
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
