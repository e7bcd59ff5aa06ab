/*
 * Maps one row of dbo.Refer_Report for LINQ to SQL: an integer key and two text columns. When a
 * new value differs from the stored one, each setter raises change notifications around the store.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Refer_Report")]
	public partial class Refer_Report : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument for every PropertyChanging event; it carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Refer_ID;
		
		private string _Refer_Title;
		
		private string _Refer_TagName;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Optional hooks for another part of this partial class; if none is implemented, the calls to
    /// them are removed.
    /// </summary>
    partial void OnCreated();
    partial void OnRefer_IDChanging(int value);
    partial void OnRefer_IDChanged();
    partial void OnRefer_TitleChanging(string value);
    partial void OnRefer_TitleChanged();
    partial void OnRefer_TagNameChanging(string value);
    partial void OnRefer_TagNameChanged();
    #endregion
		
		public Refer_Report()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The primary key has no IsDbGenerated flag, so the database assigns nothing and the
		/// caller must set Refer_ID before insert; a key left untouched stays 0, and two such new
		/// rows would share it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Refer_ID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int Refer_ID
		{
			get
			{
				return this._Refer_ID;
			}
			set
			{
				if ((this._Refer_ID != value))
				{
					this.OnRefer_IDChanging(value);
					this.SendPropertyChanging();
					this._Refer_ID = value;
					this.SendPropertyChanged("Refer_ID");
					this.OnRefer_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// Holds NVarChar(MAX) text; string != compares by value, so reassigning the same text
		/// raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Refer_Title", DbType="NVarChar(MAX)")]
		public string Refer_Title
		{
			get
			{
				return this._Refer_Title;
			}
			set
			{
				if ((this._Refer_Title != value))
				{
					this.OnRefer_TitleChanging(value);
					this.SendPropertyChanging();
					this._Refer_Title = value;
					this.SendPropertyChanged("Refer_Title");
					this.OnRefer_TitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Refer_TagName", DbType="NVarChar(MAX)")]
		public string Refer_TagName
		{
			get
			{
				return this._Refer_TagName;
			}
			set
			{
				if ((this._Refer_TagName != value))
				{
					this.OnRefer_TagNameChanging(value);
					this.SendPropertyChanging();
					this._Refer_TagName = value;
					this.SendPropertyChanged("Refer_TagName");
					this.OnRefer_TagNameChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before every store, so the change tracker sees the entity before its field
		/// changes.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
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
