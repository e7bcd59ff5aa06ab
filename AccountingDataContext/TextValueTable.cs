/*
 * Maps rows of dbo.TextValueTable for LINQ to SQL as an identity key plus three text columns.
 * Every setter follows one sequence: equality check, Changing hook, PropertyChanging, field write,
 * PropertyChanged carrying the property's name, then the Changed hook. The class has no
 * association, so no setter checks or updates related objects, and a change touches only its own
 * field.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.TextValueTable")]
	public partial class TextValueTable : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _TextValue_id;
		
		private string _TextValue_PersianTranslateText;
		
		private string _TextValue_EnglishTranslateText;
		
		private string _TextValue_TagKey;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks with no body here. The language drops calls to any that no part of the class
    /// implements, and LINQ to SQL itself calls OnLoaded after materializing a row and OnValidate
    /// during a submit.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnTextValue_idChanging(int value);
    partial void OnTextValue_idChanged();
    partial void OnTextValue_PersianTranslateTextChanging(string value);
    partial void OnTextValue_PersianTranslateTextChanged();
    partial void OnTextValue_EnglishTranslateTextChanging(string value);
    partial void OnTextValue_EnglishTranslateTextChanged();
    partial void OnTextValue_TagKeyChanging(string value);
    partial void OnTextValue_TagKeyChanged();
    #endregion
		
		public TextValueTable()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database assigns this key on insert and AutoSync copies it back afterwards, so a new
		/// object reads 0 until its insert is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TextValue_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int TextValue_id
		{
			get
			{
				return this._TextValue_id;
			}
			set
			{
				if ((this._TextValue_id != value))
				{
					this.OnTextValue_idChanging(value);
					this.SendPropertyChanging();
					this._TextValue_id = value;
					this.SendPropertyChanged("TextValue_id");
					this.OnTextValue_idChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TextValue_PersianTranslateText", DbType="NVarChar(MAX)")]
		public string TextValue_PersianTranslateText
		{
			get
			{
				return this._TextValue_PersianTranslateText;
			}
			set
			{
				// String != compares contents, so assigning an equal but distinct string raises no
				// events. Null and an empty string count as different, so switching between them
				// is a change.
				if ((this._TextValue_PersianTranslateText != value))
				{
					this.OnTextValue_PersianTranslateTextChanging(value);
					this.SendPropertyChanging();
					this._TextValue_PersianTranslateText = value;
					this.SendPropertyChanged("TextValue_PersianTranslateText");
					this.OnTextValue_PersianTranslateTextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TextValue_EnglishTranslateText", DbType="NVarChar(MAX)")]
		public string TextValue_EnglishTranslateText
		{
			get
			{
				return this._TextValue_EnglishTranslateText;
			}
			set
			{
				if ((this._TextValue_EnglishTranslateText != value))
				{
					this.OnTextValue_EnglishTranslateTextChanging(value);
					this.SendPropertyChanging();
					this._TextValue_EnglishTranslateText = value;
					this.SendPropertyChanged("TextValue_EnglishTranslateText");
					this.OnTextValue_EnglishTranslateTextChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TextValue_TagKey", DbType="NVarChar(MAX)")]
		public string TextValue_TagKey
		{
			get
			{
				return this._TextValue_TagKey;
			}
			set
			{
				if ((this._TextValue_TagKey != value))
				{
					this.OnTextValue_TagKeyChanging(value);
					this.SendPropertyChanging();
					this._TextValue_TagKey = value;
					this.SendPropertyChanged("TextValue_TagKey");
					this.OnTextValue_TagKeyChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// The same static args object is passed for every property and carries no property
				// name. Listeners learn only that this object is about to change.
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built per call with the name the setter passed, for example
				// TextValue_TagKey.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
#pragma warning restore 1591
