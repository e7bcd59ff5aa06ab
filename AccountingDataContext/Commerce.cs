/*
 * Maps one row of the dbo.Commerce table to an object that LINQ to SQL can load, track and save.
 * Each property setter follows the same sequence: skip if the value is unchanged, call a partial
 * "Changing" hook, raise PropertyChanging, write the backing field, raise PropertyChanged with the
 * property name, then call a partial "Changed" hook. Raising PropertyChanging before the write
 * lets a change tracker subscribed to it see the old state.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Commerce")]
	public partial class Commerce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event. Subscribers learn only that the object is about to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Set by the database identity column. AutoSync.OnInsert copies the new key back after
		/// insert, so it reads 0 on a new object until then.
		/// </summary>
		private int _Commerce_Id;
		
		private string _Commerce_Title;
		
		private string _Commerce_Description;
		
		private int _Commerce_Type;
		
		private System.Nullable<int> _Commerce_ImportProductId;
		
		private System.Nullable<bool> _Commerce_Useed;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Partial hooks for another part of this class. When no part implements one, its calls are
    /// removed at compile time and cost nothing.
    /// </summary>
    partial void OnCreated();
    partial void OnCommerce_IdChanging(int value);
    partial void OnCommerce_IdChanged();
    partial void OnCommerce_TitleChanging(string value);
    partial void OnCommerce_TitleChanged();
    partial void OnCommerce_DescriptionChanging(string value);
    partial void OnCommerce_DescriptionChanged();
    partial void OnCommerce_TypeChanging(int value);
    partial void OnCommerce_TypeChanged();
    partial void OnCommerce_ImportProductIdChanging(System.Nullable<int> value);
    partial void OnCommerce_ImportProductIdChanged();
    partial void OnCommerce_UseedChanging(System.Nullable<bool> value);
    partial void OnCommerce_UseedChanged();
    #endregion
		
		public Commerce()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commerce_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Commerce_Id
		{
			get
			{
				return this._Commerce_Id;
			}
			set
			{
				// Assigning the current value again raises no events and calls no hooks. For
				// example, setting Commerce_Id from 5 to 5 does nothing.
				if ((this._Commerce_Id != value))
				{
					this.OnCommerce_IdChanging(value);
					// Must come before the field write so listeners can still read the old value;
					// moving it after the assignment would expose only the new state.
					this.SendPropertyChanging();
					this._Commerce_Id = value;
					this.SendPropertyChanged("Commerce_Id");
					this.OnCommerce_IdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commerce_Title", DbType="NVarChar(250) NOT NULL", CanBeNull=false)]
		public string Commerce_Title
		{
			get
			{
				return this._Commerce_Title;
			}
			set
			{
				// String != compares contents, so assigning an equal but distinct string instance
				// is treated as no change.
				if ((this._Commerce_Title != value))
				{
					this.OnCommerce_TitleChanging(value);
					this.SendPropertyChanging();
					// The setter accepts null even though the mapping declares the column NOT NULL
					// with at most 250 characters.
					this._Commerce_Title = value;
					this.SendPropertyChanged("Commerce_Title");
					this.OnCommerce_TitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commerce_Description", DbType="NVarChar(MAX)")]
		public string Commerce_Description
		{
			get
			{
				return this._Commerce_Description;
			}
			set
			{
				if ((this._Commerce_Description != value))
				{
					this.OnCommerce_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._Commerce_Description = value;
					this.SendPropertyChanged("Commerce_Description");
					this.OnCommerce_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commerce_Type", DbType="Int NOT NULL")]
		public int Commerce_Type
		{
			get
			{
				return this._Commerce_Type;
			}
			set
			{
				if ((this._Commerce_Type != value))
				{
					this.OnCommerce_TypeChanging(value);
					this.SendPropertyChanging();
					this._Commerce_Type = value;
					this.SendPropertyChanged("Commerce_Type");
					this.OnCommerce_TypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commerce_ImportProductId", DbType="Int")]
		public System.Nullable<int> Commerce_ImportProductId
		{
			get
			{
				return this._Commerce_ImportProductId;
			}
			set
			{
				// Lifted nullable comparison: null to null counts as equal, while null to 3 or 3
				// to null counts as a change.
				if ((this._Commerce_ImportProductId != value))
				{
					this.OnCommerce_ImportProductIdChanging(value);
					this.SendPropertyChanging();
					this._Commerce_ImportProductId = value;
					this.SendPropertyChanged("Commerce_ImportProductId");
					this.OnCommerce_ImportProductIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commerce_Useed", DbType="Bit")]
		public System.Nullable<bool> Commerce_Useed
		{
			get
			{
				return this._Commerce_Useed;
			}
			set
			{
				// Same lifted comparison for the nullable bit: null, true and false are three
				// distinct states.
				if ((this._Commerce_Useed != value))
				{
					this.OnCommerce_UseedChanging(value);
					this.SendPropertyChanging();
					this._Commerce_Useed = value;
					this.SendPropertyChanged("Commerce_Useed");
					this.OnCommerce_UseedChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers the event is skipped, so setters work on objects that nothing
			// tracks.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built per call because each carries the changed property's
				// name, unlike the shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
