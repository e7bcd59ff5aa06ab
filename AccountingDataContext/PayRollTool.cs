/*
 * Maps one row of the dbo.PayRollTool table to an object for LINQ to SQL: an identity ID, a USID
 * string, four colour strings, dictionary and picture strings, and a group of backup and recovery
 * dates plus a per-day integer. Every property follows one pattern: the getter returns its private
 * field, and the setter, only on a real change, raises PropertyChanging, stores the value and
 * raises PropertyChanged. The two protected helpers at the bottom raise those events, so change
 * tracking depends on each setter calling them in that order around the write. Nothing in the
 * class checks formats or lengths; those limits live only in the column mappings.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTool")]
	public class PayRollTool : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance is handed to every PropertyChanging handler for every property, so
		/// handlers learn that the object is about to change but not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Remains 0 on a new object until an insert is submitted and the database value is copied
		/// back.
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
		
		public PayRollTool()
		{
		}
		
		/// <summary>
		/// Identity and IsDbGenerated mean the database, not the caller, picks the key;
		/// AutoSync.OnInsert refreshes _ID from it right after the insert.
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
				// Equal values return early, so no event fires and the row is not marked changed.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// USID here allows 50 characters, compared with 20 in the timing table.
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
		/// Each colour column is a plain NVarChar(50) string; the setter stores any text unchanged,
		/// so whatever reads it back must cope with an arbitrary or null value.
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
				// String != compares characters, not references: assigning a different string
				// object with the same text raises nothing, while "Red" over "red" counts as a
				// change.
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
		/// Stored as up to 50 characters of text; the class does nothing more with it than hold and
		/// compare it.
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
		/// Like the other NVarChar(50) columns, the value is not shortened or checked when it is
		/// set.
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
		/// DbType Date keeps only the date part, so 14:30 on a given day reads back as midnight of
		/// that day after a reload.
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
		/// Nullable int, so "not set" (null) and 0 stay distinct values.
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
				// Assigning 0 over null is a change and raises both events; assigning null over
				// null raises neither.
				if ((this._Tools_BackUp_PerDay != value))
				{
					this.SendPropertyChanging();
					this._Tools_BackUp_PerDay = value;
					this.SendPropertyChanged("Tools_BackUp_PerDay");
				}
			}
		}
		
		/// <summary>
		/// Mapped to a Date column, so despite the DateTime type only the date survives a save and
		/// reload.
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
		/// Also a Date column; any time of day placed here is not kept either.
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
		/// NVarChar(MAX) text with no length cap; the class neither parses nor checks it as a date.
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
		/// Same mapping as Tools_BackUp_DateM: an uncapped string stored exactly as given.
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
		/// Date-only column, so only the day of this value is kept.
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
		/// Date-only column as well; comparisons in the setter still use the full DateTime, so two
		/// values on the same day but different times count as a change.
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
		/// Date-only column like the other dates in this class.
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
		/// A tracking DataContext subscribes here to capture the original values before the first
		/// change.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Fires after each stored change, carrying the changed property's name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called from every setter just before the field is written; with no subscriber nothing is
		/// raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called from every setter right after the write, with the name string that setter
		/// supplies.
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
