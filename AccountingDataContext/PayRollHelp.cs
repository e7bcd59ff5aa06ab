/*
 * Maps each row of the dbo.PayRollHelp table to a LINQ to SQL entity holding a database-generated
 * identity, a nullable integer code, five NVarChar(MAX) text columns and a timestamp. Every setter
 * follows one pattern: skip when the value is unchanged, otherwise raise PropertyChanging, store
 * the field, and raise PropertyChanged with the property name. The class refers to no other
 * entity, so no setter here checks or updates related rows.
 */
namespace AccountingDataContext
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollHelp")]
	public class PayRollHelp : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single instance serves all PayRollHelp objects, and the empty name tells a listener
		/// only that some property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _HELP_CODE;
		
		private string _HELP_TITLE;
		
		private string _HELP_ADDRESS;
		
		private string _HELP_CONTENT;
		
		private string _HELP_ENGLISHNAME;
		
		private string _HELP_DESCRIPTION;
		
		private System.Nullable<System.DateTime> _DATESET;

		public PayRollHelp()
		{
		}
		
		/// <summary>
		/// When reading rows, LINQ to SQL fills _ID through the Storage field and bypasses this
		/// setter. After an insert, it reads the generated value back into the same field.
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
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HELP_CODE", DbType="Int")]
		public System.Nullable<int> HELP_CODE
		{
			get
			{
				return this._HELP_CODE;
			}
			set
			{
				// Lifted comparison: null to null raises nothing, while null to 3 raises both
				// events.
				if ((this._HELP_CODE != value))
				{
					this.SendPropertyChanging();
					this._HELP_CODE = value;
					this.SendPropertyChanged("HELP_CODE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HELP_TITLE", DbType="NVarChar(MAX)")]
		public string HELP_TITLE
		{
			get
			{
				return this._HELP_TITLE;
			}
			set
			{
				if ((this._HELP_TITLE != value))
				{
					this.SendPropertyChanging();
					this._HELP_TITLE = value;
					this.SendPropertyChanged("HELP_TITLE");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HELP_ADDRESS", DbType="NVarChar(MAX)")]
		public string HELP_ADDRESS
		{
			get
			{
				return this._HELP_ADDRESS;
			}
			set
			{
				if ((this._HELP_ADDRESS != value))
				{
					this.SendPropertyChanging();
					this._HELP_ADDRESS = value;
					this.SendPropertyChanged("HELP_ADDRESS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HELP_CONTENT", DbType="NVarChar(MAX)")]
		public string HELP_CONTENT
		{
			get
			{
				return this._HELP_CONTENT;
			}
			set
			{
				if ((this._HELP_CONTENT != value))
				{
					this.SendPropertyChanging();
					this._HELP_CONTENT = value;
					this.SendPropertyChanged("HELP_CONTENT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HELP_ENGLISHNAME", DbType="NVarChar(MAX)")]
		public string HELP_ENGLISHNAME
		{
			get
			{
				return this._HELP_ENGLISHNAME;
			}
			set
			{
				if ((this._HELP_ENGLISHNAME != value))
				{
					this.SendPropertyChanging();
					this._HELP_ENGLISHNAME = value;
					this.SendPropertyChanged("HELP_ENGLISHNAME");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HELP_DESCRIPTION", DbType="NVarChar(MAX)")]
		public string HELP_DESCRIPTION
		{
			get
			{
				return this._HELP_DESCRIPTION;
			}
			set
			{
				if ((this._HELP_DESCRIPTION != value))
				{
					this.SendPropertyChanging();
					this._HELP_DESCRIPTION = value;
					this.SendPropertyChanged("HELP_DESCRIPTION");
				}
			}
		}
		
		/// <summary>
		/// Unlike the Date columns of PayRollFee, this DateTime column keeps the time of day.
		/// </summary>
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
					this.SendPropertyChanging();
					this._DATESET = value;
					this.SendPropertyChanged("DATESET");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// It checks for subscribers first, so with none attached a setter only writes the field.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This is raised after the field is stored, so handlers read the new value.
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
#pragma warning restore 1591
