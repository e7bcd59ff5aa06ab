/*
 * Maps rows of the dbo.SettingsGeneral table to objects for LINQ to SQL, one property per column:
 * an identity key plus nullable decimal, int, bool, string and date value columns. Every setter
 * follows the same path: it compares the new value with the stored field and, only when they
 * differ, raises PropertyChanging, writes the field, then raises PropertyChanged with the
 * property's name. A DataContext tracking the object can use PropertyChanging to learn it is about
 * to be modified, so that event must fire before the field is written. The class holds no links to
 * other entities.
 */
namespace AccountingDataContext
{
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.ComponentModel;
    using System;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SettingsGeneral")]
    public class SettingsGeneral : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is passed for every PropertyChanging
		/// event, so no object is allocated per change and listeners are not told which property is
		/// changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SettingsGeneral_ID;
		
		private string _SettingsGeneral_Name;
		
		/// <summary>
		/// Nullable so that a NULL in the column comes back as null rather than zero.
		/// </summary>
		private System.Nullable<decimal> _SettingsGeneral_DecimalValue;
		
		private System.Nullable<int> _SettingsGeneral_intValue;
		
		private System.Nullable<bool> _SettingsGeneral_boolValue;
		
		private string _SettingsGeneral_StringValue;
		
		private System.Nullable<int> _SettingsGeneral_Code;
		
		private string _SettingsGeneral_Description;
		
		private System.Nullable<int> _SettingsGeneral_USID;
		
		private System.Nullable<global::System.DateTime> _SettingsGeneral_DateSet;
		
		/// <summary>
		/// Leaves every field at its default: the ID is 0 until the database assigns one on insert,
		/// and every other column is null.
		/// </summary>
		public SettingsGeneral()
		{
		}

        /// <summary>
        /// The database generates this identity value; with AutoSync.OnInsert LINQ to SQL reads the
        /// new number back into the field after the row is inserted, so a value set here before
        /// insert is not the one stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsGeneral_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SettingsGeneral_ID
		{
			get
			{
				return this._SettingsGeneral_ID;
			}
			set
			{
				// Equal values return without raising either event, so assigning the current value
				// does not mark the object as changed.
				if ((this._SettingsGeneral_ID != value))
				{
					// Raised before the write so listeners can capture the state the object had
					// before the change.
					this.SendPropertyChanging();
					this._SettingsGeneral_ID = value;
					this.SendPropertyChanged("SettingsGeneral_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsGeneral_Name", DbType="NVarChar(MAX)")]
		public string SettingsGeneral_Name
		{
			get
			{
				return this._SettingsGeneral_Name;
			}
			set
			{
				// String inequality compares contents, so assigning an equal string does nothing,
				// while null and an empty string count as different and do raise the events.
				if ((this._SettingsGeneral_Name != value))
				{
					this.SendPropertyChanging();
					this._SettingsGeneral_Name = value;
					this.SendPropertyChanged("SettingsGeneral_Name");
				}
			}
		}
		
		/// <summary>
		/// The Money column keeps four decimal places, so a decimal with more digits after the
		/// point cannot be stored exactly; the in-memory value keeps them until the row is
		/// reloaded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsGeneral_DecimalValue", DbType="Money")]
		public System.Nullable<decimal> SettingsGeneral_DecimalValue
		{
			get
			{
				return this._SettingsGeneral_DecimalValue;
			}
			set
			{
				// Lifted inequality on nullable decimals treats null as unequal to every number,
				// so switching between null and 0 raises the events.
				if ((this._SettingsGeneral_DecimalValue != value))
				{
					this.SendPropertyChanging();
					this._SettingsGeneral_DecimalValue = value;
					this.SendPropertyChanged("SettingsGeneral_DecimalValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsGeneral_intValue", DbType="Int")]
		public System.Nullable<int> SettingsGeneral_intValue
		{
			get
			{
				return this._SettingsGeneral_intValue;
			}
			set
			{
				if ((this._SettingsGeneral_intValue != value))
				{
					this.SendPropertyChanging();
					this._SettingsGeneral_intValue = value;
					this.SendPropertyChanged("SettingsGeneral_intValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsGeneral_boolValue", DbType="Bit")]
		public System.Nullable<bool> SettingsGeneral_boolValue
		{
			get
			{
				return this._SettingsGeneral_boolValue;
			}
			set
			{
				if ((this._SettingsGeneral_boolValue != value))
				{
					this.SendPropertyChanging();
					this._SettingsGeneral_boolValue = value;
					this.SendPropertyChanged("SettingsGeneral_boolValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsGeneral_StringValue", DbType="NVarChar(MAX)")]
		public string SettingsGeneral_StringValue
		{
			get
			{
				return this._SettingsGeneral_StringValue;
			}
			set
			{
				if ((this._SettingsGeneral_StringValue != value))
				{
					this.SendPropertyChanging();
					this._SettingsGeneral_StringValue = value;
					this.SendPropertyChanged("SettingsGeneral_StringValue");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsGeneral_Code", DbType="Int")]
		public System.Nullable<int> SettingsGeneral_Code
		{
			get
			{
				return this._SettingsGeneral_Code;
			}
			set
			{
				if ((this._SettingsGeneral_Code != value))
				{
					this.SendPropertyChanging();
					this._SettingsGeneral_Code = value;
					this.SendPropertyChanged("SettingsGeneral_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsGeneral_Description", DbType="NVarChar(MAX)")]
		public string SettingsGeneral_Description
		{
			get
			{
				return this._SettingsGeneral_Description;
			}
			set
			{
				if ((this._SettingsGeneral_Description != value))
				{
					this.SendPropertyChanging();
					this._SettingsGeneral_Description = value;
					this.SendPropertyChanged("SettingsGeneral_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsGeneral_USID", DbType="Int")]
		public System.Nullable<int> SettingsGeneral_USID
		{
			get
			{
				return this._SettingsGeneral_USID;
			}
			set
			{
				if ((this._SettingsGeneral_USID != value))
				{
					this.SendPropertyChanging();
					this._SettingsGeneral_USID = value;
					this.SendPropertyChanged("SettingsGeneral_USID");
				}
			}
		}
		
		/// <summary>
		/// The SQL DateTime type accepts only years from 1753 on, so an earlier value such as
		/// DateTime.MinValue fails when the row is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsGeneral_DateSet", DbType="DateTime")]
		public System.Nullable<global::System.DateTime> SettingsGeneral_DateSet
		{
			get
			{
				return this._SettingsGeneral_DateSet;
			}
			set
			{
				if ((this._SettingsGeneral_DateSet != value))
				{
					this.SendPropertyChanging();
					this._SettingsGeneral_DateSet = value;
					this.SendPropertyChanged("SettingsGeneral_DateSet");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers the null check skips the call; otherwise handlers receive the shared
		/// empty-name args.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Runs after the field already holds the new value, so handlers reading the property see
		/// the updated value; a fresh args object carries the name each time.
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
