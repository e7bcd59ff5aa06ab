/*
 * Maps rows of dbo.FastAccessKeyGroup for LINQ to SQL, using the same field-plus-property pattern.
 * Setters skip unchanged values; otherwise they raise PropertyChanging, store the value, and then
 * raise PropertyChanged with the member name. No association or foreign key logic appears here, so
 * every property, including the code and the type, can be set in any order.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FastAccessKeyGroup")]
	public class FastAccessKeyGroup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// This instance is static and shared across all objects and all properties, so its empty
		/// name never identifies the member being changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _Id;
		
		private System.Nullable<int> _FastAccessKeyGroup_Code;
		
		private string _FastAccessKeyGroup_Title;
		
		private System.Nullable<int> _USID;
		
		private System.Nullable<bool> _FastAccessKeyGroup_IsActiv;
		
		private System.Nullable<int> _FastAccessKeyGroup_Type;
		
		public FastAccessKeyGroup()
		{
		}
		
		/// <summary>
		/// AutoSync.OnInsert fills this from the IDENTITY column after an insert; until then it
		/// holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKeyGroup_Code", DbType="Int")]
		public System.Nullable<int> FastAccessKeyGroup_Code
		{
			get
			{
				return this._FastAccessKeyGroup_Code;
			}
			set
			{
				if ((this._FastAccessKeyGroup_Code != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKeyGroup_Code = value;
					this.SendPropertyChanged("FastAccessKeyGroup_Code");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) gives the title no fixed column length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKeyGroup_Title", DbType="NVarChar(MAX)")]
		public string FastAccessKeyGroup_Title
		{
			get
			{
				return this._FastAccessKeyGroup_Title;
			}
			set
			{
				if ((this._FastAccessKeyGroup_Title != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKeyGroup_Title = value;
					this.SendPropertyChanged("FastAccessKeyGroup_Title");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USID", DbType="Int")]
		public System.Nullable<int> USID
		{
			get
			{
				return this._USID;
			}
			set
			{
				if ((this._USID != value))
				{
					this.SendPropertyChanging();
					this._USID = value;
					this.SendPropertyChanged("USID");
				}
			}
		}
		
		/// <summary>
		/// A nullable bool gives three states, matching a nullable Bit column: null, true and
		/// false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKeyGroup_IsActiv", DbType="Bit")]
		public System.Nullable<bool> FastAccessKeyGroup_IsActiv
		{
			get
			{
				return this._FastAccessKeyGroup_IsActiv;
			}
			set
			{
				// Under lifted comparison, storing false over null counts as a change and raises
				// both events, while null over null raises none.
				if ((this._FastAccessKeyGroup_IsActiv != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKeyGroup_IsActiv = value;
					this.SendPropertyChanged("FastAccessKeyGroup_IsActiv");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FastAccessKeyGroup_Type", DbType="Int")]
		public System.Nullable<int> FastAccessKeyGroup_Type
		{
			get
			{
				return this._FastAccessKeyGroup_Type;
			}
			set
			{
				if ((this._FastAccessKeyGroup_Type != value))
				{
					this.SendPropertyChanging();
					this._FastAccessKeyGroup_Type = value;
					this.SendPropertyChanged("FastAccessKeyGroup_Type");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises the notice only when a handler is attached; with no listener, the setters just
		/// store the value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Reports the name the setter passed, for example "FastAccessKeyGroup_Title", so a handler
		/// can refresh that member alone.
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
