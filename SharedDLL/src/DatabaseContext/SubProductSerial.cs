/*
 * Maps rows of dbo.SubProductSerial for LINQ to SQL with three columns and no associations. Each
 * setter ignores unchanged values; otherwise it calls the partial Changing hook, raises
 * PropertyChanging with shared nameless args, stores the value, raises PropertyChanged naming the
 * property, and then calls the Changed hook.
 */
namespace SharedDLL.DatabaseContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SubProductSerial")]
	public partial class SubProductSerial : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// The same nameless args are reused for every PropertyChanging event, so no allocation
		/// happens per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _SubProductSerial_ID;
		
		private System.Nullable<int> _SubProductSerial_ProductID;
		
		private string _SubProductSerial_Serial;
		
		/// <summary>
		/// Bodiless partial hooks are removed with their calls unless another part of the class
		/// implements them.
		/// </summary>
		partial void OnCreated();
		partial void OnSubProductSerial_IDChanging(int value);
		partial void OnSubProductSerial_IDChanged();
		partial void OnSubProductSerial_ProductIDChanging(System.Nullable<int> value);
		partial void OnSubProductSerial_ProductIDChanged();
		partial void OnSubProductSerial_SerialChanging(string value);
		partial void OnSubProductSerial_SerialChanged();

        public SubProductSerial()
		{
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity key, which AutoSync.OnInsert reads back after an
		/// insert; before that it is 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubProductSerial_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SubProductSerial_ID
		{
			get
			{
				return this._SubProductSerial_ID;
			}
			set
			{
				if ((this._SubProductSerial_ID != value))
				{
					this.OnSubProductSerial_IDChanging(value);
					this.SendPropertyChanging();
					this._SubProductSerial_ID = value;
					this.SendPropertyChanged("SubProductSerial_ID");
					this.OnSubProductSerial_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// A nullable Int column, so a row may have no product ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubProductSerial_ProductID", DbType="Int")]
		public System.Nullable<int> SubProductSerial_ProductID
		{
			get
			{
				return this._SubProductSerial_ProductID;
			}
			set
			{
				if ((this._SubProductSerial_ProductID != value))
				{
					this.OnSubProductSerial_ProductIDChanging(value);
					this.SendPropertyChanging();
					this._SubProductSerial_ProductID = value;
					this.SendPropertyChanged("SubProductSerial_ProductID");
					this.OnSubProductSerial_ProductIDChanged();
				}
			}
		}
		
		/// <summary>
		/// An unbounded NVarChar column held as a string, which may be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SubProductSerial_Serial", DbType="NVarChar(MAX)")]
		public string SubProductSerial_Serial
		{
			get
			{
				return this._SubProductSerial_Serial;
			}
			set
			{
				// String != compares by value, so an equal string raises nothing, while null and
				// an empty string count as different and trigger both events.
				if ((this._SubProductSerial_Serial != value))
				{
					this.OnSubProductSerial_SerialChanging(value);
					this.SendPropertyChanging();
					this._SubProductSerial_Serial = value;
					this.SendPropertyChanged("SubProductSerial_Serial");
					this.OnSubProductSerial_SerialChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
