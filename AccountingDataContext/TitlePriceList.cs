/*
 * Maps rows of dbo.TitlePriceList for LINQ to SQL: an identity ID, a title, a nullable code and a
 * nullable active flag. Each setter returns at once for an equal value. Otherwise it runs the
 * Changing hook, raises PropertyChanging, writes the field, raises PropertyChanged with its name
 * and runs the Changed hook. No association is mapped, so changes affect only this object.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TitlePriceList")]
	public partial class TitlePriceList : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _ID;

		private string _TitlePriceList_Title;

		private System.Nullable<int> _TitlePriceList_Code;
		
		private System.Nullable<bool> _TitlePriceList_IsActiv;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(int value);
    partial void OnIDChanged();
    partial void OnTitlePriceList_TitleChanging(string value);
    partial void OnTitlePriceList_TitleChanged();
    partial void OnTitlePriceList_CodeChanging(System.Nullable<int> value);
    partial void OnTitlePriceList_CodeChanged();
    partial void OnTitlePriceList_IsActivChanging(System.Nullable<bool> value);
    partial void OnTitlePriceList_IsActivChanged();
    #endregion
		
		public TitlePriceList()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Identity primary key. The database fills it on insert and AutoSync reads it back, so
		/// before submission a new object holds 0.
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
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TitlePriceList_Title", DbType="NVarChar(MAX)")]
		public string TitlePriceList_Title
		{
			get
			{
				return this._TitlePriceList_Title;
			}
			set
			{
				if ((this._TitlePriceList_Title != value))
				{
					this.OnTitlePriceList_TitleChanging(value);
					this.SendPropertyChanging();
					this._TitlePriceList_Title = value;
					this.SendPropertyChanged("TitlePriceList_Title");
					this.OnTitlePriceList_TitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TitlePriceList_Code", DbType="Int")]
		public System.Nullable<int> TitlePriceList_Code
		{
			get
			{
				return this._TitlePriceList_Code;
			}
			set
			{
				// The comparison is lifted over Nullable. Null to null is equal and skipped, while
				// null to 0 differs and raises both events.
				if ((this._TitlePriceList_Code != value))
				{
					this.OnTitlePriceList_CodeChanging(value);
					this.SendPropertyChanging();
					this._TitlePriceList_Code = value;
					this.SendPropertyChanged("TitlePriceList_Code");
					this.OnTitlePriceList_CodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TitlePriceList_IsActiv", DbType="Bit")]
		public System.Nullable<bool> TitlePriceList_IsActiv
		{
			get
			{
				return this._TitlePriceList_IsActiv;
			}
			set
			{
				// The flag has three states, so null, false and true are all distinct. Replacing
				// null with false counts as a change and notifies listeners.
				if ((this._TitlePriceList_IsActiv != value))
				{
					this.OnTitlePriceList_IsActivChanging(value);
					this.SendPropertyChanging();
					this._TitlePriceList_IsActiv = value;
					this.SendPropertyChanged("TitlePriceList_IsActiv");
					this.OnTitlePriceList_IsActivChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Reuses one static args instance without a property name for every property,
				// rather than allocating per change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// The name passed here is the one each setter hard-codes, so renaming a property
				// needs that string changed with it.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
