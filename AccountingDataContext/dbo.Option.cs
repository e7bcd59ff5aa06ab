/*
 * Maps each row of dbo.[Option] to a tracked object with an identity key, a nullable integer code
 * and three text columns. The table name is bracketed because OPTION is a reserved word in T-SQL.
 * With no associations, every setter follows the same steps: compare, call the Changing hook,
 * raise PropertyChanging, store, raise PropertyChanged, then call the Changed hook.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.[Option]")]
	public partial class Option : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared PropertyChanging arguments with no specific property name, reused by every
		/// instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Identity primary key. It holds 0 on a new object until an insert copies the database
		/// value back.
		/// </summary>
		private int _Option_ID;
		
		private string _Option_Description;
		
		private System.Nullable<int> _Option_Code;
		
		private string _Option_Title;
		
		private string _Option_MessageDetail;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnOption_IDChanging(int value);
    partial void OnOption_IDChanged();
    partial void OnOption_DescriptionChanging(string value);
    partial void OnOption_DescriptionChanged();
    partial void OnOption_CodeChanging(System.Nullable<int> value);
    partial void OnOption_CodeChanged();
    partial void OnOption_TitleChanging(string value);
    partial void OnOption_TitleChanged();
    partial void OnOption_MessageDetailChanging(string value);
    partial void OnOption_MessageDetailChanged();
    #endregion
		

		public Option()
		{
			// There are no references to initialize, so the constructor only runs the OnCreated
			// hook.
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of inserted values, and AutoSync.OnInsert reads the
		/// new value back afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Option_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Option_ID
		{
			get
			{
				return this._Option_ID;
			}
			set
			{
				if ((this._Option_ID != value))
				{
					this.OnOption_IDChanging(value);
					this.SendPropertyChanging();
					this._Option_ID = value;
					this.SendPropertyChanged("Option_ID");
					this.OnOption_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Option_Description", DbType="NVarChar(MAX)")]
		public string Option_Description
		{
			get
			{
				return this._Option_Description;
			}
			set
			{
				// String != compares contents, so assigning an equal string raises no events.
				if ((this._Option_Description != value))
				{
					this.OnOption_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._Option_Description = value;
					this.SendPropertyChanged("Option_Description");
					this.OnOption_DescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Option_Code", DbType="Int")]
		public System.Nullable<int> Option_Code
		{
			get
			{
				return this._Option_Code;
			}
			set
			{
				// Nullable comparison: going from null to 0 counts as a change and raises both
				// events.
				if ((this._Option_Code != value))
				{
					// The hook sees the new value while _Option_Code still holds the old one.
					this.OnOption_CodeChanging(value);
					this.SendPropertyChanging();
					this._Option_Code = value;
					this.SendPropertyChanged("Option_Code");
					this.OnOption_CodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Option_Title", DbType="NVarChar(MAX)")]
		public string Option_Title
		{
			get
			{
				return this._Option_Title;
			}
			set
			{
				if ((this._Option_Title != value))
				{
					this.OnOption_TitleChanging(value);
					this.SendPropertyChanging();
					this._Option_Title = value;
					this.SendPropertyChanged("Option_Title");
					this.OnOption_TitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Option_MessageDetail", DbType="NVarChar(MAX)")]
		public string Option_MessageDetail
		{
			get
			{
				return this._Option_MessageDetail;
			}
			set
			{
				if ((this._Option_MessageDetail != value))
				{
					this.OnOption_MessageDetailChanging(value);
					this.SendPropertyChanging();
					this._Option_MessageDetail = value;
					this.SendPropertyChanged("Option_MessageDetail");
					this.OnOption_MessageDetailChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
				
		/// <summary>
		/// Raised before each stored change, so a listener can read the old value first.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Raised after the store, with the changed property's name.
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
