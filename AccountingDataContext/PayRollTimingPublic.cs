/*
 * Maps one row of the dbo.PayRollTimingPublic table to an object for LINQ to SQL, holding a date,
 * two enter/exit time pairs, a free-text description, a USID string and a DATESET date. Each
 * property setter compares the incoming value with its backing field and, only when they differ,
 * raises PropertyChanging, writes the field, then raises PropertyChanged through the two protected
 * helpers at the end of the class. A DataContext tracking the object relies on that order to
 * record the old state before it changes and to know which rows need an update on submit.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollTimingPublic")]
	public class PayRollTimingPublic : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The same args object is passed for every pending change, so a PropertyChanging handler
		/// cannot tell from it which property is about to change; only PropertyChanged carries the
		/// name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<System.DateTime> _TIMINGPUBLIC_DATE;
		
		private System.Nullable<System.TimeSpan> _TIMINGPUBLIC_ENTER1;
		
		private System.Nullable<System.TimeSpan> _TIMINGPUBLIC_EXIT1;
		
		private System.Nullable<System.TimeSpan> _TIMINGPUBLIC_ENTER2;
		
		private System.Nullable<System.TimeSpan> _TIMINGPUBLIC_EXIT2;
		
		private string _TIMINGPUBLIC_DESCRIPTION;
		
		private string _USID;
		
		private System.Nullable<System.DateTime> _DATESET;

		public PayRollTimingPublic()
		{
		}
		
		/// <summary>
		/// The database assigns ID on insert, and AutoSync.OnInsert copies that value back into _ID
		/// once the insert is submitted, so a new object reads 0 until then.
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
				// An equal value returns without raising either event, so assigning the current
				// value again marks nothing as changed.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// DbType Date keeps only the calendar date, so any time of day set on this DateTime is not
		/// kept in the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPUBLIC_DATE", DbType="Date")]
		public System.Nullable<System.DateTime> TIMINGPUBLIC_DATE
		{
			get
			{
				return this._TIMINGPUBLIC_DATE;
			}
			set
			{
				// Comparison on Nullable is lifted: null against null is equal and raises nothing,
				// while null against a date, in either direction, counts as a change.
				if ((this._TIMINGPUBLIC_DATE != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPUBLIC_DATE = value;
					this.SendPropertyChanged("TIMINGPUBLIC_DATE");
				}
			}
		}
		
		/// <summary>
		/// A Time column holds a time of day from 00:00 up to but not including 24:00, so a
		/// negative TimeSpan or one of a day or more has no column value to map to.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPUBLIC_ENTER1", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMINGPUBLIC_ENTER1
		{
			get
			{
				return this._TIMINGPUBLIC_ENTER1;
			}
			set
			{
				if ((this._TIMINGPUBLIC_ENTER1 != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPUBLIC_ENTER1 = value;
					this.SendPropertyChanged("TIMINGPUBLIC_ENTER1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPUBLIC_EXIT1", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMINGPUBLIC_EXIT1
		{
			get
			{
				return this._TIMINGPUBLIC_EXIT1;
			}
			set
			{
				if ((this._TIMINGPUBLIC_EXIT1 != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPUBLIC_EXIT1 = value;
					this.SendPropertyChanged("TIMINGPUBLIC_EXIT1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPUBLIC_ENTER2", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMINGPUBLIC_ENTER2
		{
			get
			{
				return this._TIMINGPUBLIC_ENTER2;
			}
			set
			{
				if ((this._TIMINGPUBLIC_ENTER2 != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPUBLIC_ENTER2 = value;
					this.SendPropertyChanged("TIMINGPUBLIC_ENTER2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPUBLIC_EXIT2", DbType="Time")]
		public System.Nullable<System.TimeSpan> TIMINGPUBLIC_EXIT2
		{
			get
			{
				return this._TIMINGPUBLIC_EXIT2;
			}
			set
			{
				if ((this._TIMINGPUBLIC_EXIT2 != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPUBLIC_EXIT2 = value;
					this.SendPropertyChanged("TIMINGPUBLIC_EXIT2");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) sets no practical length cap on the description, unlike USID below.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIMINGPUBLIC_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string TIMINGPUBLIC_DESCRIPTION
		{
			get
			{
				return this._TIMINGPUBLIC_DESCRIPTION;
			}
			set
			{
				if ((this._TIMINGPUBLIC_DESCRIPTION != value))
				{
					this.SendPropertyChanging();
					this._TIMINGPUBLIC_DESCRIPTION = value;
					this.SendPropertyChanged("TIMINGPUBLIC_DESCRIPTION");
				}
			}
		}
		
		/// <summary>
		/// USID is capped at 20 characters in this table, while both tool tables use 50; the setter
		/// itself does not check length.
		/// </summary>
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
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Runs before each field is written; with no subscriber the null check skips the call, so
		/// an object nobody listens to does no work here.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after the field is written, with the name the setter passes, for example "ID" after
		/// ID goes from 0 to 7; each call builds a new args object.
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
