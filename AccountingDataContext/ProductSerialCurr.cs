/*
 * Maps each row of dbo.ProductSerialCurr to an object that LINQ to SQL can track, holding a serial
 * string and an optional link to one CurrencyBuy. Each setter raises PropertyChanging and
 * PropertyChanged around the store, and only when the value differs. The key column and the
 * CurrencyBuy reference share state: once the reference is loaded or assigned, the key changes
 * only through the CurrencyBuy property, which also keeps that buy's ProductSerialCurrs collection
 * in step.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ProductSerialCurr")]
	public class ProductSerialCurr : INotifyPropertyChanging, INotifyPropertyChanged
	{
        #region  PropertyChanged/ing
        /// <summary>
        /// One shared instance with an empty property name is sent on every PropertyChanging, so
        /// handlers cannot learn from the arguments which property is about to change.
        /// </summary>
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
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
	    #endregion


		private int _ProductSerialCurr_ID;
		
		private System.Nullable<int> _ProductSerialCurr_BuyID;
		
		private string _ProductSerialCurr_Serial;
		
		private EntityRef<CurrencyBuy> _CurrencyBuy;

		public ProductSerialCurr()
		{
			// Starts the reference empty, so HasLoadedOrAssignedValue is false until the entity is
			// loaded or the CurrencyBuy setter runs.
			this._CurrencyBuy = default(EntityRef<CurrencyBuy>);
		}

		/// <summary>
		/// The database assigns the identity value, and AutoSync.OnInsert reads it back into this
		/// property after an insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerialCurr_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int ProductSerialCurr_ID
		{
			get
			{
				return this._ProductSerialCurr_ID;
			}
			set
			{
				if ((this._ProductSerialCurr_ID != value))
				{
					this.SendPropertyChanging();
					this._ProductSerialCurr_ID = value;
					this.SendPropertyChanged("ProductSerialCurr_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerialCurr_BuyID", DbType="Int")]
		public System.Nullable<int> ProductSerialCurr_BuyID
		{
			get
			{
				return this._ProductSerialCurr_BuyID;
			}
			set
			{
				if ((this._ProductSerialCurr_BuyID != value))
				{
					// Once the CurrencyBuy reference is loaded or assigned, a raw key change here
					// would disagree with it, so the key must be changed through the CurrencyBuy
					// property instead.
					if (this._CurrencyBuy.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ProductSerialCurr_BuyID = value;
					this.SendPropertyChanged("ProductSerialCurr_BuyID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProductSerialCurr_Serial", DbType="NVarChar(MAX)")]
		public string ProductSerialCurr_Serial
		{
			get
			{
				return this._ProductSerialCurr_Serial;
			}
			set
			{
				if ((this._ProductSerialCurr_Serial != value))
				{
					this.SendPropertyChanging();
					this._ProductSerialCurr_Serial = value;
					this.SendPropertyChanged("ProductSerialCurr_Serial");
				}
			}
		}
		
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="CurrencyBuy_ProductSerialCurr", Storage="_CurrencyBuy", ThisKey="ProductSerialCurr_BuyID", OtherKey="CurrencyBuy_ID", IsForeignKey=true)]
		public CurrencyBuy CurrencyBuy
		{
			get
			{
				return this._CurrencyBuy.Entity;
			}
			set
			{
				CurrencyBuy previousValue = this._CurrencyBuy.Entity;
				// On a fresh object both sides are null, but the second test still lets a first
				// assignment of null through, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._CurrencyBuy.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removal means that if Remove calls back
						// into this setter with null, it finds no change and returns.
						this._CurrencyBuy.Entity = null;
						previousValue.ProductSerialCurrs.Remove(this);
					}
					this._CurrencyBuy.Entity = value;
					if ((value != null))
					{
						value.ProductSerialCurrs.Add(this);
						// Writes the field directly, because the key property would throw now that
						// the reference is assigned; no event is raised for the key itself.
						this._ProductSerialCurr_BuyID = value.CurrencyBuy_ID;
					}
					else
					{
						this._ProductSerialCurr_BuyID = default(Nullable<int>);
					}
					this.SendPropertyChanged("CurrencyBuy");
				}
			}
		}
	}
}
