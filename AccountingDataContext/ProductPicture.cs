/*
 * Maps one row of dbo.ProductPicture for LINQ to SQL: a database-generated identity, a nullable
 * product number and the picture bytes, with no association objects. Each setter skips unchanged
 * values; otherwise it runs the Changing hook, raises PropertyChanging, stores the value, raises
 * PropertyChanged and runs the Changed hook.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductPicture")]
	public partial class ProductPicture : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared argument for every PropertyChanging event; it carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _ProductPicture_ID;
		
		/// <summary>
		/// A plain nullable number; no EntityRef backs it, so nothing here loads or checks the
		/// matching product.
		/// </summary>
		private System.Nullable<int> _ProductPicture_Product_ID;
		
		private System.Data.Linq.Binary _Product_Picture;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnProductPicture_IDChanging(int value);
    partial void OnProductPicture_IDChanged();
    partial void OnProductPicture_Product_IDChanging(System.Nullable<int> value);
    partial void OnProductPicture_Product_IDChanged();
    partial void OnProduct_PictureChanging(System.Data.Linq.Binary value);
    partial void OnProduct_PictureChanged();
    #endregion
		
		public ProductPicture()
		{
			OnCreated();
		}
		
		/// <summary>
		/// Assigned by the database identity on insert and read back then; until it is submitted, a
		/// new instance reads 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductPicture_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductPicture_ID
		{
			get
			{
				return this._ProductPicture_ID;
			}
			set
			{
				if ((this._ProductPicture_ID != value))
				{
					this.OnProductPicture_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductPicture_ID = value;
					this.SendPropertyChanged("ProductPicture_ID");
					this.OnProductPicture_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductPicture_Product_ID", DbType="Int")]
		public System.Nullable<int> ProductPicture_Product_ID
		{
			get
			{
				return this._ProductPicture_Product_ID;
			}
			set
			{
				if ((this._ProductPicture_Product_ID != value))
				{
					this.OnProductPicture_Product_IDChanging(value);
					this.SendPropertyChanging();
					this._ProductPicture_Product_ID = value;
					this.SendPropertyChanged("ProductPicture_Product_ID");
					this.OnProductPicture_Product_IDChanged();
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never keeps the image column out of the concurrency check on update and
		/// delete, so a concurrent change to the picture alone causes no conflict.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Product_Picture", DbType="Image", UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary Product_Picture
		{
			get
			{
				return this._Product_Picture;
			}
			set
			{
				// Binary's != compares contents, so assigning an equal byte sequence raises no
				// events.
				if ((this._Product_Picture != value))
				{
					this.OnProduct_PictureChanging(value);
					this.SendPropertyChanging();
					this._Product_Picture = value;
					this.SendPropertyChanged("Product_Picture");
					this.OnProduct_PictureChanged();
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
#pragma warning restore 1591
