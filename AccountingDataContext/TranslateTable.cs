/*
 * Maps rows of dbo.TranslateTable for LINQ to SQL: an identity key, a language number, a text
 * value number and the translated text. The two numbers are plain nullable columns with no
 * reference objects, so this class never loads or updates related rows. Each setter skips equal
 * values. Otherwise it runs the Changing hook, raises PropertyChanging, stores the field, raises
 * PropertyChanged with its name and runs the Changed hook.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TranslateTable")]
	public partial class TranslateTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _TranslateTable_Id;
		
		/// <summary>
		/// Nullable and unconstrained here. Null and any integer are accepted, and no matching row
		/// is checked.
		/// </summary>
		private System.Nullable<int> _TranslateTable_LanguageId;
		
		private System.Nullable<int> _TranslateTable_TextValueId;
		
		private string _TranslateTable_Translate;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Extension points with no body. Calls to any hook left unimplemented are removed, and LINQ to
    /// SQL invokes OnLoaded and OnValidate on its own.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnTranslateTable_IdChanging(int value);
    partial void OnTranslateTable_IdChanged();
    partial void OnTranslateTable_LanguageIdChanging(System.Nullable<int> value);
    partial void OnTranslateTable_LanguageIdChanged();
    partial void OnTranslateTable_TextValueIdChanging(System.Nullable<int> value);
    partial void OnTranslateTable_TextValueIdChanged();
    partial void OnTranslateTable_TranslateChanging(string value);
    partial void OnTranslateTable_TranslateChanged();
    #endregion
		
		public TranslateTable()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Primary key generated by the database on insert and copied back by AutoSync. Unsaved
		/// objects read 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranslateTable_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TranslateTable_Id
		{
			get
			{
				return this._TranslateTable_Id;
			}
			set
			{
				if ((this._TranslateTable_Id != value))
				{
					this.OnTranslateTable_IdChanging(value);
					this.SendPropertyChanging();
					this._TranslateTable_Id = value;
					this.SendPropertyChanged("TranslateTable_Id");
					this.OnTranslateTable_IdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranslateTable_LanguageId", DbType="Int")]
		public System.Nullable<int> TranslateTable_LanguageId
		{
			get
			{
				return this._TranslateTable_LanguageId;
			}
			set
			{
				// Lifted Nullable comparison: assigning 3 over 3 is skipped, while 3 over null
				// raises both events.
				if ((this._TranslateTable_LanguageId != value))
				{
					this.OnTranslateTable_LanguageIdChanging(value);
					this.SendPropertyChanging();
					this._TranslateTable_LanguageId = value;
					this.SendPropertyChanged("TranslateTable_LanguageId");
					this.OnTranslateTable_LanguageIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranslateTable_TextValueId", DbType="Int")]
		public System.Nullable<int> TranslateTable_TextValueId
		{
			get
			{
				return this._TranslateTable_TextValueId;
			}
			set
			{
				// Without a reference object there is no HasLoadedOrAssignedValue check, so this
				// key can change at any time.
				if ((this._TranslateTable_TextValueId != value))
				{
					this.OnTranslateTable_TextValueIdChanging(value);
					this.SendPropertyChanging();
					this._TranslateTable_TextValueId = value;
					this.SendPropertyChanged("TranslateTable_TextValueId");
					this.OnTranslateTable_TextValueIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TranslateTable_Translate", DbType="NVarChar(MAX)")]
		public string TranslateTable_Translate
		{
			get
			{
				return this._TranslateTable_Translate;
			}
			set
			{
				// Ordinal string inequality. An equal string raises nothing, while null versus
				// empty counts as a change.
				if ((this._TranslateTable_Translate != value))
				{
					this.OnTranslateTable_TranslateChanging(value);
					this.SendPropertyChanging();
					this._TranslateTable_Translate = value;
					this.SendPropertyChanged("TranslateTable_Translate");
					this.OnTranslateTable_TranslateChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// Hands every listener the same static args with no property name.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Sends the setter's hard-coded name, so it must match the property name for
				// bindings to react.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
