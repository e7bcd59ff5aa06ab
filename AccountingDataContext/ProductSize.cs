/*
 * Maps each row of dbo.ProductSize to a tracked object holding an identity key and four optional
 * measurements stored as Float columns. It declares no associations, so each setter only compares
 * the new value with the stored one and, on a change, raises PropertyChanging, stores the field
 * and raises PropertyChanged with the property's name.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductSize")]
	public class ProductSize : INotifyPropertyChanging, INotifyPropertyChanged
	{
        #region  PropertyChanged/ing
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Occurs when a property value is changing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// Occurs when a property value has changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Fires the event PropertyChanging.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            // Without subscribers the event field is null, and invoking it would throw a
            // NullReferenceException.
            if ((null != PropertyChanging))
            {
                PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Fires the event PropertyChanged.
        /// </summary>
        /// <param name="propertyName">The name of a publid property</param>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((null != PropertyChanged))
            {
                // A new argument object is built per call because, unlike the changing event, it
                // carries the name of the property that changed.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
	    #endregion


		private int _Size_ID;
		
		/// <summary>
		/// Float maps to double; null means the column holds no value, and the setters accept any
		/// number since no range is checked.
		/// </summary>
		private System.Nullable<double> _Size_Weight;
		
		private System.Nullable<double> _Size_Length;
		
		private System.Nullable<double> _Size_With;
		
		private System.Nullable<double> _Size_Height;

		public ProductSize()
		{
		}

		/// <summary>
		/// The database generates this identity value; after an insert AutoSync.OnInsert copies it
		/// back, so a new object holds 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int Size_ID
		{
			get
			{
				return this._Size_ID;
			}
			set
			{
				if ((this._Size_ID != value))
				{
					this.SendPropertyChanging();
					this._Size_ID = value;
					this.SendPropertyChanged("Size_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size_Weight", DbType="Float")]
		public System.Nullable<double> Size_Weight
		{
			get
			{
				return this._Size_Weight;
			}
			set
			{
				// Lifted != on double? treats null and null as equal, so assigning null twice
				// raises events once; NaN is never equal to itself, so assigning NaN raises both
				// events on every set.
				if ((this._Size_Weight != value))
				{
					this.SendPropertyChanging();
					this._Size_Weight = value;
					this.SendPropertyChanged("Size_Weight");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size_Length", DbType="Float")]
		public System.Nullable<double> Size_Length
		{
			get
			{
				return this._Size_Length;
			}
			set
			{
				if ((this._Size_Length != value))
				{
					this.SendPropertyChanging();
					this._Size_Length = value;
					this.SendPropertyChanged("Size_Length");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size_With", DbType="Float")]
		public System.Nullable<double> Size_With
		{
			get
			{
				return this._Size_With;
			}
			set
			{
				if ((this._Size_With != value))
				{
					this.SendPropertyChanging();
					this._Size_With = value;
					this.SendPropertyChanged("Size_With");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Size_Height", DbType="Float")]
		public System.Nullable<double> Size_Height
		{
			get
			{
				return this._Size_Height;
			}
			set
			{
				if ((this._Size_Height != value))
				{
					this.SendPropertyChanging();
					this._Size_Height = value;
					this.SendPropertyChanged("Size_Height");
				}
			}
		}
	}
}
