/*
 * Maps dbo.FluctuationsCommodityPrice rows. Each row holds two currency unit ids, a cost currency
 * id, a Money price and a date, all nullable. Every property follows one pattern: the setter
 * ignores an equal value, and otherwise raises PropertyChanging, writes the backing field and
 * raises PropertyChanged with its own name. The currency ids are plain int columns with no
 * association attribute, so this class has no EntityRef or foreign key guard for them, and they
 * can be set in any order.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.FluctuationsCommodityPrice")]
	public class FluctuationsCommodityPrice : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every changing notice from every instance, so it carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Stays 0 on a new object until the IDENTITY value is copied back after insert.
		/// </summary>
		private int _FluctuationsCommodityPrices_ID;
		
		private System.Nullable<int> _FluctuationsCommodityPrices_CuurencyUnitID1;
		
		private System.Nullable<int> _FluctuationsCommodityPrices_CurrencyUnitIID2;
		
		/// <summary>
		/// Maps a Money column to decimal. Money keeps four decimal places, so a more precise value
		/// does not come back unchanged after a round trip.
		/// </summary>
		private System.Nullable<decimal> _FluctuationsCommodityPrices_CuurencyUnitPrice;
		
		private System.Nullable<System.DateTime> _FluctuationsCommodityPrices_Date;
		
		private System.Nullable<int> _FluctuationsCommodityPrices_CostCurrencyID;
		
		public FluctuationsCommodityPrice()
		{
		}
		
		/// <summary>
		/// AutoSync.OnInsert refreshes this id from the database after SubmitChanges inserts the
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FluctuationsCommodityPrices_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int FluctuationsCommodityPrices_ID
		{
			get
			{
				return this._FluctuationsCommodityPrices_ID;
			}
			set
			{
				if ((this._FluctuationsCommodityPrices_ID != value))
				{
					this.SendPropertyChanging();
					this._FluctuationsCommodityPrices_ID = value;
					this.SendPropertyChanged("FluctuationsCommodityPrices_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FluctuationsCommodityPrices_CuurencyUnitID1", DbType="Int")]
		public System.Nullable<int> FluctuationsCommodityPrices_CuurencyUnitID1
		{
			get
			{
				return this._FluctuationsCommodityPrices_CuurencyUnitID1;
			}
			set
			{
				if ((this._FluctuationsCommodityPrices_CuurencyUnitID1 != value))
				{
					this.SendPropertyChanging();
					this._FluctuationsCommodityPrices_CuurencyUnitID1 = value;
					this.SendPropertyChanged("FluctuationsCommodityPrices_CuurencyUnitID1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FluctuationsCommodityPrices_CurrencyUnitIID2", DbType="Int")]
		public System.Nullable<int> FluctuationsCommodityPrices_CurrencyUnitIID2
		{
			get
			{
				return this._FluctuationsCommodityPrices_CurrencyUnitIID2;
			}
			set
			{
				if ((this._FluctuationsCommodityPrices_CurrencyUnitIID2 != value))
				{
					this.SendPropertyChanging();
					this._FluctuationsCommodityPrices_CurrencyUnitIID2 = value;
					this.SendPropertyChanged("FluctuationsCommodityPrices_CurrencyUnitIID2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FluctuationsCommodityPrices_CuurencyUnitPrice", DbType="Money")]
		public System.Nullable<decimal> FluctuationsCommodityPrices_CuurencyUnitPrice
		{
			get
			{
				return this._FluctuationsCommodityPrices_CuurencyUnitPrice;
			}
			set
			{
				// Decimal equality ignores scale. Assigning 1.50m over 1.5m counts as equal,
				// raises no events and keeps the old 1.5m.
				if ((this._FluctuationsCommodityPrices_CuurencyUnitPrice != value))
				{
					this.SendPropertyChanging();
					this._FluctuationsCommodityPrices_CuurencyUnitPrice = value;
					this.SendPropertyChanged("FluctuationsCommodityPrices_CuurencyUnitPrice");
				}
			}
		}
		
		/// <summary>
		/// SQL DateTime has a narrower range than .NET DateTime, so DateTime.MinValue cannot be
		/// stored here; null leaves the date empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FluctuationsCommodityPrices_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> FluctuationsCommodityPrices_Date
		{
			get
			{
				return this._FluctuationsCommodityPrices_Date;
			}
			set
			{
				// DateTime equality compares ticks, so a value that differs only in milliseconds
				// still raises both events.
				if ((this._FluctuationsCommodityPrices_Date != value))
				{
					this.SendPropertyChanging();
					this._FluctuationsCommodityPrices_Date = value;
					this.SendPropertyChanged("FluctuationsCommodityPrices_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FluctuationsCommodityPrices_CostCurrencyID", DbType="Int")]
		public System.Nullable<int> FluctuationsCommodityPrices_CostCurrencyID
		{
			get
			{
				return this._FluctuationsCommodityPrices_CostCurrencyID;
			}
			set
			{
				if ((this._FluctuationsCommodityPrices_CostCurrencyID != value))
				{
					this.SendPropertyChanging();
					this._FluctuationsCommodityPrices_CostCurrencyID = value;
					this.SendPropertyChanged("FluctuationsCommodityPrices_CostCurrencyID");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Fires before any field is written, which lets a tracking DataContext keep the original
		/// values for the UPDATE.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args on each call, so every PropertyChanged handler receives the exact member
		/// name.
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
