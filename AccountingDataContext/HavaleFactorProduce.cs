/*
 * Maps one row of the dbo.HavaleFactorProduce table to an object with five integer columns, so
 * that a LINQ to SQL DataContext can query, insert and update it. Every property setter runs the
 * same sequence: return if the value is unchanged, call the matching partial Changing hook, raise
 * PropertyChanging, store the field, raise PropertyChanged with the property name, then call the
 * Changed hook. PropertyChanging has to fire before the store, because change tracking listens for
 * it to record the old state before that state is overwritten.
 */
#pragma warning disable 1591

namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.HavaleFactorProduce")]
	public partial class HavaleFactorProduce : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is reused for every PropertyChanging notification from any row, so no
		/// argument object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key filled by the database identity; because of AutoSync.OnInsert the generated
		/// value is read back into this field after an insert, so a new object holds 0 until it is
		/// saved.
		/// </summary>
		private int _HavaleFactorProduce_ID;
		
		/// <summary>
		/// The remaining columns are nullable ints matching nullable Int columns, where null stands
		/// for a database NULL.
		/// </summary>
		private System.Nullable<int> _HavaleFactorProduce_HavaleID;
		
		private System.Nullable<int> _HavaleFactorProduce_FactorID;
		
		private System.Nullable<int> _HavaleFactorProduce_ProduceID;
		
		private System.Nullable<int> _HavaleFactorProduce_Type;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These are declarations only; a partial method with no body elsewhere in the class is removed
    /// together with every call to it, so the hooks cost nothing until implemented.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnHavaleFactorProduce_IDChanging(int value);
    partial void OnHavaleFactorProduce_IDChanged();
    partial void OnHavaleFactorProduce_HavaleIDChanging(System.Nullable<int> value);
    partial void OnHavaleFactorProduce_HavaleIDChanged();
    partial void OnHavaleFactorProduce_FactorIDChanging(System.Nullable<int> value);
    partial void OnHavaleFactorProduce_FactorIDChanged();
    partial void OnHavaleFactorProduce_ProduceIDChanging(System.Nullable<int> value);
    partial void OnHavaleFactorProduce_ProduceIDChanged();
    partial void OnHavaleFactorProduce_TypeChanging(System.Nullable<int> value);
    partial void OnHavaleFactorProduce_TypeChanged();
    #endregion
		
		public HavaleFactorProduce()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleFactorProduce_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int HavaleFactorProduce_ID
		{
			get
			{
				return this._HavaleFactorProduce_ID;
			}
			set
			{
				// Assigning the current value returns early, so no hook or event runs.
				if ((this._HavaleFactorProduce_ID != value))
				{
					this.OnHavaleFactorProduce_IDChanging(value);
					this.SendPropertyChanging();
					this._HavaleFactorProduce_ID = value;
					this.SendPropertyChanged("HavaleFactorProduce_ID");
					this.OnHavaleFactorProduce_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleFactorProduce_HavaleID", DbType="Int")]
		public System.Nullable<int> HavaleFactorProduce_HavaleID
		{
			get
			{
				return this._HavaleFactorProduce_HavaleID;
			}
			set
			{
				// Nullable comparison treats null and null as equal, so assigning null to a null
				// field does nothing, while going from 5 to null or from null to 5 runs the full
				// notification sequence.
				if ((this._HavaleFactorProduce_HavaleID != value))
				{
					this.OnHavaleFactorProduce_HavaleIDChanging(value);
					this.SendPropertyChanging();
					this._HavaleFactorProduce_HavaleID = value;
					this.SendPropertyChanged("HavaleFactorProduce_HavaleID");
					this.OnHavaleFactorProduce_HavaleIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleFactorProduce_FactorID", DbType="Int")]
		public System.Nullable<int> HavaleFactorProduce_FactorID
		{
			get
			{
				return this._HavaleFactorProduce_FactorID;
			}
			set
			{
				if ((this._HavaleFactorProduce_FactorID != value))
				{
					this.OnHavaleFactorProduce_FactorIDChanging(value);
					this.SendPropertyChanging();
					this._HavaleFactorProduce_FactorID = value;
					this.SendPropertyChanged("HavaleFactorProduce_FactorID");
					this.OnHavaleFactorProduce_FactorIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleFactorProduce_ProduceID", DbType="Int")]
		public System.Nullable<int> HavaleFactorProduce_ProduceID
		{
			get
			{
				return this._HavaleFactorProduce_ProduceID;
			}
			set
			{
				if ((this._HavaleFactorProduce_ProduceID != value))
				{
					this.OnHavaleFactorProduce_ProduceIDChanging(value);
					this.SendPropertyChanging();
					this._HavaleFactorProduce_ProduceID = value;
					this.SendPropertyChanged("HavaleFactorProduce_ProduceID");
					this.OnHavaleFactorProduce_ProduceIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HavaleFactorProduce_Type", DbType="Int")]
		public System.Nullable<int> HavaleFactorProduce_Type
		{
			get
			{
				return this._HavaleFactorProduce_Type;
			}
			set
			{
				if ((this._HavaleFactorProduce_Type != value))
				{
					this.OnHavaleFactorProduce_TypeChanging(value);
					this.SendPropertyChanging();
					this._HavaleFactorProduce_Type = value;
					this.SendPropertyChanged("HavaleFactorProduce_Type");
					this.OnHavaleFactorProduce_TypeChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Sends the shared argument object before a field changes; when no handler is subscribed,
		/// the event is null and nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new argument object is created for each call because it carries the property name
		/// passed in by the setter.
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
