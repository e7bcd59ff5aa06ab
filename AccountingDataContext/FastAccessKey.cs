/*
 * Maps rows of dbo.FastAccessKey to objects that a LINQ to SQL DataContext can query and track.
 * Each mapped column has a private backing field and a public property. When the value actually
 * differs, the property's setter raises PropertyChanging through SendPropertyChanging, stores the
 * value, and then raises PropertyChanged with the property's name. A listening change tracker
 * relies on these events, so writes to a tracked instance must go through the properties for
 * SubmitChanges to send an update. The group and product ids are plain nullable int columns here,
 * with no association objects behind them.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FastAccessKey")]
	public class FastAccessKey : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static instance is shared by every setter of this class. Its property name is
		/// empty, so PropertyChanging handlers learn that the object is about to change but not
		/// which member.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _FastAccessKey_GroupID;
		
		private System.Nullable<int> _FastAccessKey_ProductID;
		
		private System.Nullable<int> _FastAccessKey_ColumnCount;
		
		private System.Nullable<int> _FastAccessKey_RowCount;
		
		private System.Nullable<int> _USID;
		
		private System.Nullable<int> _FastAccessKey_Number;
		
		private string _FastAccessKey_BackgroundColor;
		
		private string _FastAccessKey_ForegroundColor;
		
		public FastAccessKey()
		{
		}
		
		/// <summary>
		/// IsDbGenerated together with AutoSync.OnInsert makes LINQ to SQL leave this column out of
		/// the INSERT and copy the identity value back into _ID afterwards. A new object therefore
		/// reads 0 here until SubmitChanges succeeds.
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
				// Compares by value, so assigning 7 over 7 raises no events and the tracker sees
				// no change.
				if ((this._ID != value))
				{
					// This must run before the field is written, because a listening tracker
					// copies the original values at this point. Raised after the assignment, it
					// would record the new value as the original.
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKey_GroupID", DbType="Int")]
		public System.Nullable<int> FastAccessKey_GroupID
		{
			get
			{
				return this._FastAccessKey_GroupID;
			}
			set
			{
				// This is a lifted nullable comparison. Null over null counts as equal and skips
				// the events, while 0 over null or null over 0 counts as a change.
				if ((this._FastAccessKey_GroupID != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKey_GroupID = value;
					this.SendPropertyChanged("FastAccessKey_GroupID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKey_ProductID", DbType="Int")]
		public System.Nullable<int> FastAccessKey_ProductID
		{
			get
			{
				return this._FastAccessKey_ProductID;
			}
			set
			{
				if ((this._FastAccessKey_ProductID != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKey_ProductID = value;
					this.SendPropertyChanged("FastAccessKey_ProductID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKey_ColumnCount", DbType="Int")]
		public System.Nullable<int> FastAccessKey_ColumnCount
		{
			get
			{
				return this._FastAccessKey_ColumnCount;
			}
			set
			{
				if ((this._FastAccessKey_ColumnCount != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKey_ColumnCount = value;
					this.SendPropertyChanged("FastAccessKey_ColumnCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKey_RowCount", DbType="Int")]
		public System.Nullable<int> FastAccessKey_RowCount
		{
			get
			{
				return this._FastAccessKey_RowCount;
			}
			set
			{
				if ((this._FastAccessKey_RowCount != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKey_RowCount = value;
					this.SendPropertyChanged("FastAccessKey_RowCount");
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
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKey_Number", DbType="Int")]
		public System.Nullable<int> FastAccessKey_Number
		{
			get
			{
				return this._FastAccessKey_Number;
			}
			set
			{
				if ((this._FastAccessKey_Number != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKey_Number = value;
					this.SendPropertyChanged("FastAccessKey_Number");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) is only the mapped column type; the setter accepts a string of any length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKey_BackgroundColor", DbType="NVarChar(50)")]
		public string FastAccessKey_BackgroundColor
		{
			get
			{
				return this._FastAccessKey_BackgroundColor;
			}
			set
			{
				// String inequality compares contents ordinally. A different instance holding the
				// same text raises nothing, while "Red" over "red" counts as a change.
				if ((this._FastAccessKey_BackgroundColor != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKey_BackgroundColor = value;
					this.SendPropertyChanged("FastAccessKey_BackgroundColor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKey_ForegroundColor", DbType="NVarChar(50)")]
		public string FastAccessKey_ForegroundColor
		{
			get
			{
				return this._FastAccessKey_ForegroundColor;
			}
			set
			{
				if ((this._FastAccessKey_ForegroundColor != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKey_ForegroundColor = value;
					this.SendPropertyChanged("FastAccessKey_ForegroundColor");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can change how the notice is raised. It passes the shared
		/// empty-named args rather than a property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates new args on each call, carrying the name the setter passed, which is how a
		/// handler tells which column changed.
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
