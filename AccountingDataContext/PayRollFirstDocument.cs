/*
 * Maps each row of the dbo.PayRollFirstDocument table to a LINQ to SQL entity with a generated
 * identity key and nullable integer, text, floating-point and bit columns. Each setter compares
 * the new value with the stored field. Only when they differ does it raise PropertyChanging, write
 * the field, then raise PropertyChanged with the property's name, which lets a DataContext track
 * edits. Unlike in PayRollFee, PERSONALID here is a plain column with no association, so it can be
 * changed at any time.
 */
namespace AccountingDataContext
{
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Linq.Expressions;
    using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PayRollFirstDocument")]
	public class PayRollFirstDocument : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared object serves every change notification, and its empty name tells a listener
		/// only that some property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ID;
		
		private System.Nullable<int> _PERSONALID;
		
		private System.Nullable<int> _FIRSTDOCUMENT_CODE;
		
		private string _FIRSTDOCUMENT_TYPE;
		
		private System.Nullable<double> _FIRSTDOCUMENT_DAYS;
		
		private System.Nullable<double> _FIRSTDOCUMENT_HOURS;
		
		private System.Nullable<double> _FIRSTDOCUMENT_AMOUNT;
		
		private string _FIRSTDOCUMENT_SHARH;
		
		private System.Nullable<bool> _FIRSTDOCUMENT_NEGATIVE;

		public PayRollFirstDocument()
		{
		}
		
		/// <summary>
		/// The database generates this identity. After the insert is submitted, AutoSync.OnInsert
		/// copies it back into _ID.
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
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERSONALID", DbType="Int")]
		public System.Nullable<int> PERSONALID
		{
			get
			{
				return this._PERSONALID;
			}
			set
			{
				// No EntityRef guards this column, so nothing throws and no related row is updated
				// when it changes.
				if ((this._PERSONALID != value))
				{
					this.SendPropertyChanging();
					this._PERSONALID = value;
					this.SendPropertyChanged("PERSONALID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTDOCUMENT_CODE", DbType="Int")]
		public System.Nullable<int> FIRSTDOCUMENT_CODE
		{
			get
			{
				return this._FIRSTDOCUMENT_CODE;
			}
			set
			{
				if ((this._FIRSTDOCUMENT_CODE != value))
				{
					this.SendPropertyChanging();
					this._FIRSTDOCUMENT_CODE = value;
					this.SendPropertyChanged("FIRSTDOCUMENT_CODE");
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) sets no small length limit. String != compares contents, so assigning an
		/// equal string raises nothing, while null and an empty string count as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTDOCUMENT_TYPE", DbType="NVarChar(MAX)")]
		public string FIRSTDOCUMENT_TYPE
		{
			get
			{
				return this._FIRSTDOCUMENT_TYPE;
			}
			set
			{
				if ((this._FIRSTDOCUMENT_TYPE != value))
				{
					this.SendPropertyChanging();
					this._FIRSTDOCUMENT_TYPE = value;
					this.SendPropertyChanged("FIRSTDOCUMENT_TYPE");
				}
			}
		}
		
		/// <summary>
		/// With double?, assigning NaN over a stored NaN still counts as a change, because NaN
		/// never equals itself, so both events fire again.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTDOCUMENT_DAYS", DbType="Float")]
		public System.Nullable<double> FIRSTDOCUMENT_DAYS
		{
			get
			{
				return this._FIRSTDOCUMENT_DAYS;
			}
			set
			{
				if ((this._FIRSTDOCUMENT_DAYS != value))
				{
					this.SendPropertyChanging();
					this._FIRSTDOCUMENT_DAYS = value;
					this.SendPropertyChanged("FIRSTDOCUMENT_DAYS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTDOCUMENT_HOURS", DbType="Float")]
		public System.Nullable<double> FIRSTDOCUMENT_HOURS
		{
			get
			{
				return this._FIRSTDOCUMENT_HOURS;
			}
			set
			{
				if ((this._FIRSTDOCUMENT_HOURS != value))
				{
					this.SendPropertyChanging();
					this._FIRSTDOCUMENT_HOURS = value;
					this.SendPropertyChanged("FIRSTDOCUMENT_HOURS");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTDOCUMENT_AMOUNT", DbType="Float")]
		public System.Nullable<double> FIRSTDOCUMENT_AMOUNT
		{
			get
			{
				return this._FIRSTDOCUMENT_AMOUNT;
			}
			set
			{
				if ((this._FIRSTDOCUMENT_AMOUNT != value))
				{
					this.SendPropertyChanging();
					this._FIRSTDOCUMENT_AMOUNT = value;
					this.SendPropertyChanged("FIRSTDOCUMENT_AMOUNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTDOCUMENT_SHARH", DbType="NVarChar(MAX)")]
		public string FIRSTDOCUMENT_SHARH
		{
			get
			{
				return this._FIRSTDOCUMENT_SHARH;
			}
			set
			{
				if ((this._FIRSTDOCUMENT_SHARH != value))
				{
					this.SendPropertyChanging();
					this._FIRSTDOCUMENT_SHARH = value;
					this.SendPropertyChanged("FIRSTDOCUMENT_SHARH");
				}
			}
		}
		
		/// <summary>
		/// Bit maps to bool?, which has three distinct values: null, true and false. Switching from
		/// null to false raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTDOCUMENT_NEGATIVE", DbType="Bit")]
		public System.Nullable<bool> FIRSTDOCUMENT_NEGATIVE
		{
			get
			{
				return this._FIRSTDOCUMENT_NEGATIVE;
			}
			set
			{
				if ((this._FIRSTDOCUMENT_NEGATIVE != value))
				{
					this.SendPropertyChanging();
					this._FIRSTDOCUMENT_NEGATIVE = value;
					this.SendPropertyChanged("FIRSTDOCUMENT_NEGATIVE");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is called before the field is written, so a listening DataContext can keep the
		/// original values for comparison at submit time.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// This creates new event args carrying the property name, unlike the shared empty args
		/// used for PropertyChanging.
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
