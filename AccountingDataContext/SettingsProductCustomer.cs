/*
 * Maps rows of the dbo.SettingsProductCustomer table for LINQ to SQL: a database-generated
 * identity key plus nullable int, string and bool columns, with no links to other entities. Each
 * setter compares the incoming value with its field and, only when they differ, raises
 * PropertyChanging, stores the value and raises PropertyChanged with the property name, in that
 * order.
 */
namespace AccountingDataContext
{
    using System.Data.Linq.Mapping;
    using System.Data.Linq;
    using System.ComponentModel;
    using System;


    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SettingsProductCustomer")]
    public class SettingsProductCustomer : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging event; the empty name tells listeners that the object
		/// is changing, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SettingsProductCustomer_ID;
		
		private System.Nullable<int> _SettingsProductCustomer_Row;
		
		private string _SettingsProductCustomer_Description;
		
		private System.Nullable<bool> _SettingsProductCustomer_Active;
		
		private System.Nullable<int> _SettingsProductCustomer_Refer;
		
		/// <summary>
		/// All fields start at their defaults: ID 0 until the insert assigns one, every nullable
		/// column null.
		/// </summary>
		public SettingsProductCustomer()
		{
		}

        /// <summary>
        /// Identity key generated by the database and copied back into the field after insert
        /// because of AutoSync.OnInsert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsProductCustomer_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SettingsProductCustomer_ID
		{
			get
			{
				return this._SettingsProductCustomer_ID;
			}
			set
			{
				if ((this._SettingsProductCustomer_ID != value))
				{
					this.SendPropertyChanging();
					this._SettingsProductCustomer_ID = value;
					this.SendPropertyChanged("SettingsProductCustomer_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsProductCustomer_Row", DbType="Int")]
		public System.Nullable<int> SettingsProductCustomer_Row
		{
			get
			{
				return this._SettingsProductCustomer_Row;
			}
			set
			{
				// Nullable comparison: null to a number or a number to null counts as a change,
				// while null to null does not.
				if ((this._SettingsProductCustomer_Row != value))
				{
					this.SendPropertyChanging();
					this._SettingsProductCustomer_Row = value;
					this.SendPropertyChanged("SettingsProductCustomer_Row");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsProductCustomer_Description", DbType="NVarChar(MAX)")]
		public string SettingsProductCustomer_Description
		{
			get
			{
				return this._SettingsProductCustomer_Description;
			}
			set
			{
				// Compares string contents, so an equal string raises no events, but null versus
				// an empty string does.
				if ((this._SettingsProductCustomer_Description != value))
				{
					this.SendPropertyChanging();
					this._SettingsProductCustomer_Description = value;
					this.SendPropertyChanged("SettingsProductCustomer_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsProductCustomer_Active", DbType="Bit")]
		public System.Nullable<bool> SettingsProductCustomer_Active
		{
			get
			{
				return this._SettingsProductCustomer_Active;
			}
			set
			{
				// The column holds three states, so setting false over null is a change and raises
				// both events.
				if ((this._SettingsProductCustomer_Active != value))
				{
					this.SendPropertyChanging();
					this._SettingsProductCustomer_Active = value;
					this.SendPropertyChanged("SettingsProductCustomer_Active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SettingsProductCustomer_Refer", DbType="Int")]
		public System.Nullable<int> SettingsProductCustomer_Refer
		{
			get
			{
				return this._SettingsProductCustomer_Refer;
			}
			set
			{
				if ((this._SettingsProductCustomer_Refer != value))
				{
					this.SendPropertyChanging();
					this._SettingsProductCustomer_Refer = value;
					this.SendPropertyChanged("SettingsProductCustomer_Refer");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Skipped when nothing is subscribed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called only after the field is written, so handlers see the new value.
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
