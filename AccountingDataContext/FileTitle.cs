/*
 * Maps each dbo.FileTitle row to an object with a server-generated integer key and a text title,
 * and reports edits so a LINQ to SQL context can track them. Each setter returns early on an equal
 * value. Otherwise it calls the partial Changing hook, raises PropertyChanging, stores the value,
 * raises PropertyChanged with the property name, and then calls the Changed hook.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FileTitle")]
	public partial class FileTitle : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance is enough, because the changing event never carries a property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _FileTitle_ID;
		
		private string _FileTitle_Title;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These hooks have no bodies here. If no other part of the class defines them, the compiler
    /// drops the calls to them.
    /// </summary>
    partial void OnCreated();
    partial void OnFileTitle_IDChanging(int value);
    partial void OnFileTitle_IDChanged();
    partial void OnFileTitle_TitleChanging(string value);
    partial void OnFileTitle_TitleChanged();
    #endregion
		
		public FileTitle()
		{
			OnCreated();
		}
		
		/// <summary>
		/// This is a server-assigned identity, read back into this property after insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileTitle_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int FileTitle_ID
		{
			get
			{
				return this._FileTitle_ID;
			}
			set
			{
				if ((this._FileTitle_ID != value))
				{
					this.OnFileTitle_IDChanging(value);
					this.SendPropertyChanging();
					this._FileTitle_ID = value;
					// The name passed must match the property exactly, because listeners filter
					// PropertyChanged by it.
					this.SendPropertyChanged("FileTitle_ID");
					this.OnFileTitle_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// The column type has no NOT NULL, so a title left unset is saved as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileTitle_Title", DbType="NVarChar(MAX)")]
		public string FileTitle_Title
		{
			get
			{
				return this._FileTitle_Title;
			}
			set
			{
				// Strings compare by value, so assigning an equal title raises no events and marks
				// nothing changed.
				if ((this._FileTitle_Title != value))
				{
					this.OnFileTitle_TitleChanging(value);
					this.SendPropertyChanging();
					this._FileTitle_Title = value;
					this.SendPropertyChanged("FileTitle_Title");
					this.OnFileTitle_TitleChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			// When nothing subscribes, as for an object not attached to a context, the event is
			// skipped.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Each call needs new arguments because they carry the property name, unlike the
				// shared changing arguments.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
