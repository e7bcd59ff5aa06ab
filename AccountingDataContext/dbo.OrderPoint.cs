/*
 * Maps each dbo.OrderPoint row to a tracked object holding a product ID, a store ID, and minimum
 * and maximum amounts stored as SQL Money. The ID columns are plain integers with no association
 * properties, so they can be set freely and load no related objects. Each setter raises
 * PropertyChanging before and PropertyChanged after a real change, wrapped by its partial Changing
 * and Changed hooks.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.OrderPoint")]
	public partial class OrderPoint : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared PropertyChanging arguments with no specific property name, reused by every
		/// instance.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _OrderPoint_ID;
		
		/// <summary>
		/// Plain column. Nothing here ties it to a product object or checks that the ID exists.
		/// </summary>
		private System.Nullable<int> _OrderPoint_ProductID;
		
		private System.Nullable<int> _OrderPoint_StoreID;
		
		/// <summary>
		/// Decimal mirrors the SQL Money column, and null means no value is stored.
		/// </summary>
		private global::System.Nullable<decimal> _OrderPoint_MinPoint;
		
		private global::System.Nullable<decimal> _OrderPoint_MaxPoint;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnOrderPoint_IDChanging(int value);
    partial void OnOrderPoint_IDChanged();
    partial void OnOrderPoint_ProductIDChanging(System.Nullable<int> value);
    partial void OnOrderPoint_ProductIDChanged();
    partial void OnOrderPoint_StoreIDChanging(System.Nullable<int> value);
    partial void OnOrderPoint_StoreIDChanged();
    partial void OnOrderPoint_MinPointChanging(System.Nullable<decimal> value);
    partial void OnOrderPoint_MinPointChanged();
    partial void OnOrderPoint_MaxPointChanging(System.Nullable<decimal> value);
    partial void OnOrderPoint_MaxPointChanged();
    #endregion
		

		public OrderPoint()
		{
			// Only runs OnCreated. Every field starts at its default, so both bounds start as
			// null.
			OnCreated();
		}
		
		/// <summary>
		/// Identity key assigned by the database on insert and copied back by AutoSync.OnInsert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderPoint_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int OrderPoint_ID
		{
			get
			{
				return this._OrderPoint_ID;
			}
			set
			{
				if ((this._OrderPoint_ID != value))
				{
					this.OnOrderPoint_IDChanging(value);
					this.SendPropertyChanging();
					this._OrderPoint_ID = value;
					this.SendPropertyChanged("OrderPoint_ID");
					this.OnOrderPoint_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderPoint_ProductID", DbType="Int")]
		public System.Nullable<int> OrderPoint_ProductID
		{
			get
			{
				return this._OrderPoint_ProductID;
			}
			set
			{
				// No foreign-key guard here, because no reference property shares this column.
				if ((this._OrderPoint_ProductID != value))
				{
					this.OnOrderPoint_ProductIDChanging(value);
					this.SendPropertyChanging();
					this._OrderPoint_ProductID = value;
					this.SendPropertyChanged("OrderPoint_ProductID");
					this.OnOrderPoint_ProductIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderPoint_StoreID", DbType="Int")]
		public System.Nullable<int> OrderPoint_StoreID
		{
			get
			{
				return this._OrderPoint_StoreID;
			}
			set
			{
				if ((this._OrderPoint_StoreID != value))
				{
					this.OnOrderPoint_StoreIDChanging(value);
					this.SendPropertyChanging();
					this._OrderPoint_StoreID = value;
					this.SendPropertyChanged("OrderPoint_StoreID");
					this.OnOrderPoint_StoreIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderPoint_MinPoint", DbType="Money")]
		public global::System.Nullable<decimal> OrderPoint_MinPoint
		{
			get
			{
				return this._OrderPoint_MinPoint;
			}
			set
			{
				// Each bound is compared and stored on its own, and this setter does not check it
				// against the other bound.
				if ((this._OrderPoint_MinPoint != value))
				{
					this.OnOrderPoint_MinPointChanging(value);
					this.SendPropertyChanging();
					this._OrderPoint_MinPoint = value;
					this.SendPropertyChanged("OrderPoint_MinPoint");
					this.OnOrderPoint_MinPointChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderPoint_MaxPoint", DbType="Money")]
		public global::System.Nullable<decimal> OrderPoint_MaxPoint
		{
			get
			{
				return this._OrderPoint_MaxPoint;
			}
			set
			{
				// Nullable decimal comparison is by value, so changing 5.0 to 5.00 counts as equal
				// and raises nothing.
				if ((this._OrderPoint_MaxPoint != value))
				{
					this.OnOrderPoint_MaxPointChanging(value);
					this.SendPropertyChanging();
					this._OrderPoint_MaxPoint = value;
					this.SendPropertyChanged("OrderPoint_MaxPoint");
					this.OnOrderPoint_MaxPointChanged();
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
