namespace AccountingDataContext {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CurrencyOrderDetail")]
	public partial class CurrencyOrderDetail : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CurrencyOrderDetail_ID;
		
		private System.Nullable<int> _CurrencyOrderDetail_OrderID;

		private System.Nullable<int> _CurrencyOrderDetail_ReferID;
		
		private System.Nullable<int> _CurrencyOrderDetail_ProductID;
		
		private System.Nullable<int> _CurrencyOrderDetail_StoreID;
		
		private System.Nullable<decimal> _CurrencyOrderDetail_Count;
		
		private System.Nullable<double> _CurrencyOrderDetail_DiscountPercent;
		
		private System.Nullable<decimal> _CurrencyOrderDetail_DiscountAmount;
		
		private System.Nullable<double> _CurrencyOrderDetail_ClearingDuration;
		
		private System.Nullable<decimal> _CurrencyOrderDetail_FeeAmount;
		
		private System.Nullable<decimal> _CurrencyOrderDetail_TotalAmount;
		
		private string _CurrencyOrderDetail_Description;
		
		private System.Nullable<int> _CurrencyOrderDetail_CurrencyID;
		
		private System.Nullable<decimal> _CurrencyOrderDetail_CurrencyPrice;
		
		private System.Nullable<System.DateTime> _CurrencyOrderDetail_ExpireDate;
		
		private System.Nullable<double> _CurrencyOrderDetail_DiscountPercent12;

		private System.Nullable<decimal> _CurrencyOrderDetail_DiscountAmount12;
		
		private System.Nullable<double> _CurrencyOrderDetail_TaxPercent;

		private System.Nullable<decimal> _CurrencyOrderDetail_TaxAmount;
		
		private System.Nullable<double> _CurrencyOrderDetail_DuesPercent;

		private System.Nullable<decimal> _CurrencyOrderDetail_DuesAmount;
		
		private System.Nullable<int> _CurrencyOrderDetail_ProductUnit_ID;
		
		private System.Nullable<decimal> _CurrencyOrderDetail_Displayfee;
		
		private System.Nullable<decimal> _CurrencyOrderDetail_DisplayCount;
		
		private EntitySet<CostCurrency> _CostCurrencies;

		private EntitySet<CostCurrency> _CostCurrencies1;

		private EntityRef<CurrencyOrder> _CurrencyOrder;

		private EntityRef<Product> _Product;

		public CurrencyOrderDetail() {
			this._CostCurrencies = new EntitySet<CostCurrency>(new Action<CostCurrency>(this.attach_CostCurrencies), new Action<CostCurrency>(this.detach_CostCurrencies));
			this._CostCurrencies1 = new EntitySet<CostCurrency>(new Action<CostCurrency>(this.attach_CostCurrencies1), new Action<CostCurrency>(this.detach_CostCurrencies1));
			this._CurrencyOrder = default(EntityRef<CurrencyOrder>);
			this._Product = default(EntityRef<Product>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CurrencyOrderDetail_ID {
			get {
				return this._CurrencyOrderDetail_ID;
			}
			set {
				if ((this._CurrencyOrderDetail_ID != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_ID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_OrderID", DbType="Int")]
		public System.Nullable<int> CurrencyOrderDetail_OrderID {
			get {
				return this._CurrencyOrderDetail_OrderID;
			}
			set {
				if ((this._CurrencyOrderDetail_OrderID != value)) {
					if (this._CurrencyOrder.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_OrderID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_OrderID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_ReferID", DbType="Int")]
		public System.Nullable<int> CurrencyOrderDetail_ReferID {
			get {
				return this._CurrencyOrderDetail_ReferID;
			}
			set {
				if ((this._CurrencyOrderDetail_ReferID != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_ReferID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_ReferID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_ProductID", DbType="Int")]
		public System.Nullable<int> CurrencyOrderDetail_ProductID {
			get {
				return this._CurrencyOrderDetail_ProductID;
			}
			set {
				if ((this._CurrencyOrderDetail_ProductID != value)) {
					if (this._Product.HasLoadedOrAssignedValue) {
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_ProductID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_ProductID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_StoreID", DbType="Int")]
		public System.Nullable<int> CurrencyOrderDetail_StoreID {
			get {
				return this._CurrencyOrderDetail_StoreID;
			}
			set {
				if ((this._CurrencyOrderDetail_StoreID != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_StoreID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_StoreID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_Count", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_Count {
			get {
				return this._CurrencyOrderDetail_Count;
			}
			set {
				if ((this._CurrencyOrderDetail_Count != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_Count = value;
					this.SendPropertyChanged("CurrencyOrderDetail_Count");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_DiscountPercent", DbType="Float")]
		public System.Nullable<double> CurrencyOrderDetail_DiscountPercent {
			get {
				return this._CurrencyOrderDetail_DiscountPercent;
			}
			set {
				if ((this._CurrencyOrderDetail_DiscountPercent != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_DiscountPercent = value;
					this.SendPropertyChanged("CurrencyOrderDetail_DiscountPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_DiscountAmount", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_DiscountAmount {
			get {
				return this._CurrencyOrderDetail_DiscountAmount;
			}
			set {
				if ((this._CurrencyOrderDetail_DiscountAmount != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_DiscountAmount = value;
					this.SendPropertyChanged("CurrencyOrderDetail_DiscountAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_ClearingDuration", DbType="Float")]
		public System.Nullable<double> CurrencyOrderDetail_ClearingDuration {
			get {
				return this._CurrencyOrderDetail_ClearingDuration;
			}
			set {
				if ((this._CurrencyOrderDetail_ClearingDuration != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_ClearingDuration = value;
					this.SendPropertyChanged("CurrencyOrderDetail_ClearingDuration");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_FeeAmount", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_FeeAmount {
			get {
				return this._CurrencyOrderDetail_FeeAmount;
			}
			set {
				if ((this._CurrencyOrderDetail_FeeAmount != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_FeeAmount = value;
					this.SendPropertyChanged("CurrencyOrderDetail_FeeAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_TotalAmount", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_TotalAmount {
			get {
				return this._CurrencyOrderDetail_TotalAmount;
			}
			set {
				if ((this._CurrencyOrderDetail_TotalAmount != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_TotalAmount = value;
					this.SendPropertyChanged("CurrencyOrderDetail_TotalAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_Description", DbType="NVarChar(MAX)")]
		public string CurrencyOrderDetail_Description {
			get {
				return this._CurrencyOrderDetail_Description;
			}
			set {
				if ((this._CurrencyOrderDetail_Description != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_Description = value;
					this.SendPropertyChanged("CurrencyOrderDetail_Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_CurrencyID", DbType="Int")]
		public System.Nullable<int> CurrencyOrderDetail_CurrencyID {
			get {
				return this._CurrencyOrderDetail_CurrencyID;
			}
			set {
				if ((this._CurrencyOrderDetail_CurrencyID != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_CurrencyID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_CurrencyID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_CurrencyPrice", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_CurrencyPrice {
			get {
				return this._CurrencyOrderDetail_CurrencyPrice;
			}
			set {
				if ((this._CurrencyOrderDetail_CurrencyPrice != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_CurrencyPrice = value;
					this.SendPropertyChanged("CurrencyOrderDetail_CurrencyPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_ExpireDate", DbType="Date")]
		public System.Nullable<System.DateTime> CurrencyOrderDetail_ExpireDate {
			get {
				return this._CurrencyOrderDetail_ExpireDate;
			}
			set {
				if ((this._CurrencyOrderDetail_ExpireDate != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_ExpireDate = value;
					this.SendPropertyChanged("CurrencyOrderDetail_ExpireDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_DiscountPercent12", DbType="Float")]
		public System.Nullable<double> CurrencyOrderDetail_DiscountPercent12 {
			get {
				return this._CurrencyOrderDetail_DiscountPercent12;
			}
			set {
				if ((this._CurrencyOrderDetail_DiscountPercent12 != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_DiscountPercent12 = value;
					this.SendPropertyChanged("CurrencyOrderDetail_DiscountPercent12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_DiscountAmount12", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_DiscountAmount12 {
			get {
				return this._CurrencyOrderDetail_DiscountAmount12;
			}
			set {
				if ((this._CurrencyOrderDetail_DiscountAmount12 != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_DiscountAmount12 = value;
					this.SendPropertyChanged("CurrencyOrderDetail_DiscountAmount12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_TaxPercent", DbType="Float")]
		public System.Nullable<double> CurrencyOrderDetail_TaxPercent {
			get {
				return this._CurrencyOrderDetail_TaxPercent;
			}
			set {
				if ((this._CurrencyOrderDetail_TaxPercent != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_TaxPercent = value;
					this.SendPropertyChanged("CurrencyOrderDetail_TaxPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_TaxAmount", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_TaxAmount {
			get {
				return this._CurrencyOrderDetail_TaxAmount;
			}
			set {
				if ((this._CurrencyOrderDetail_TaxAmount != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_TaxAmount = value;
					this.SendPropertyChanged("CurrencyOrderDetail_TaxAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_DuesPercent", DbType="Float")]
		public System.Nullable<double> CurrencyOrderDetail_DuesPercent {
			get {
				return this._CurrencyOrderDetail_DuesPercent;
			}
			set {
				if ((this._CurrencyOrderDetail_DuesPercent != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_DuesPercent = value;
					this.SendPropertyChanged("CurrencyOrderDetail_DuesPercent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_DuesAmount", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_DuesAmount {
			get {
				return this._CurrencyOrderDetail_DuesAmount;
			}
			set {
				if ((this._CurrencyOrderDetail_DuesAmount != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_DuesAmount = value;
					this.SendPropertyChanged("CurrencyOrderDetail_DuesAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_ProductUnit_ID", DbType="Int")]
		public System.Nullable<int> CurrencyOrderDetail_ProductUnit_ID {
			get {
				return this._CurrencyOrderDetail_ProductUnit_ID;
			}
			set {
				if ((this._CurrencyOrderDetail_ProductUnit_ID != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_ProductUnit_ID = value;
					this.SendPropertyChanged("CurrencyOrderDetail_ProductUnit_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_Displayfee", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_Displayfee {
			get {
				return this._CurrencyOrderDetail_Displayfee;
			}
			set {
				if ((this._CurrencyOrderDetail_Displayfee != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_Displayfee = value;
					this.SendPropertyChanged("CurrencyOrderDetail_Displayfee");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderDetail_DisplayCount", DbType="Money")]
		public System.Nullable<decimal> CurrencyOrderDetail_DisplayCount {
			get {
				return this._CurrencyOrderDetail_DisplayCount;
			}
			set {
				if ((this._CurrencyOrderDetail_DisplayCount != value)) {
					this.SendPropertyChanging();
					this._CurrencyOrderDetail_DisplayCount = value;
					this.SendPropertyChanged("CurrencyOrderDetail_DisplayCount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CurrencyOrderDetail_CostCurrency", Storage="_CostCurrencies", ThisKey="CurrencyOrderDetail_ID", OtherKey="CostCurrency_OrderDetailID")]
		public EntitySet<CostCurrency> CostCurrencies {
			get {
				return this._CostCurrencies;
			}
			set {
				this._CostCurrencies.Assign(value);
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CurrencyOrderDetail_CostCurrency1", Storage="_CostCurrencies1", ThisKey="CurrencyOrderDetail_ID", OtherKey="CostCurrency_OrderDetailID")]
		public EntitySet<CostCurrency> CostCurrencies1 {
			get {
				return this._CostCurrencies1;
			}
			set {
				this._CostCurrencies1.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CurrencyOrder_CurrencyOrderDetail", Storage="_CurrencyOrder", ThisKey="CurrencyOrderDetail_OrderID", OtherKey="CurrencyOrder_ID", IsForeignKey=true)]
		public CurrencyOrder CurrencyOrder {
			get {
				return this._CurrencyOrder.Entity;
			}
			set {
				CurrencyOrder previousValue = this._CurrencyOrder.Entity;
				if (((previousValue != value) 
							|| (this._CurrencyOrder.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._CurrencyOrder.Entity = null;
						previousValue.CurrencyOrderDetails.Remove(this);
					}
					this._CurrencyOrder.Entity = value;
					if ((value != null)) {
						value.CurrencyOrderDetails.Add(this);
						this._CurrencyOrderDetail_OrderID = value.CurrencyOrder_ID;
					}
					else {
						this._CurrencyOrderDetail_OrderID = default(Nullable<int>);
					}
					this.SendPropertyChanged("CurrencyOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Product_CurrencyOrderDetail", Storage="_Product", ThisKey="CurrencyOrderDetail_ProductID", OtherKey="Product_ID", IsForeignKey=true)]
		public Product Product {
			get {
				return this._Product.Entity;
			}
			set {
				Product previousValue = this._Product.Entity;
				if (((previousValue != value) 
							|| (this._Product.HasLoadedOrAssignedValue == false))) {
					this.SendPropertyChanging();
					if ((previousValue != null)) {
						this._Product.Entity = null;
						previousValue.CurrencyOrderDetails.Remove(this);
					}
					this._Product.Entity = value;
					if ((value != null)) {
						value.CurrencyOrderDetails.Add(this);
						this._CurrencyOrderDetail_ProductID = value.Product_ID;
					}
					else {
						this._CurrencyOrderDetail_ProductID = default(Nullable<int>);
					}
					this.SendPropertyChanged("Product");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_CostCurrencies(CostCurrency entity) {
			this.SendPropertyChanging();
			entity.CurrencyOrderDetail = this;
		}
		
		private void detach_CostCurrencies(CostCurrency entity) {
			this.SendPropertyChanging();
			entity.CurrencyOrderDetail = null;
		}

		private void attach_CostCurrencies1(CostCurrency entity) {
			this.SendPropertyChanging();
			entity.CurrencyOrderDetail1 = this;
		}
		
		private void detach_CostCurrencies1(CostCurrency entity) {
			this.SendPropertyChanging();
			entity.CurrencyOrderDetail1 = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CurrencySale")]
	public class CurrencySale : INotifyPropertyChanging, INotifyPropertyChanged {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _CurrencySeles_ID;
		
		private System.Nullable<int> _Currency_CustomerID;

		private System.Nullable<int> _Currency_RequestID;

		private string _CurrencySeles_BuyerName;
		
		private string _CurrencySeles_ProductName;
		
		private System.Nullable<long> _CurrencySales_ProductNumber;
		
		private System.Nullable<decimal> _Currencysales_FiAmount;
		
		public CurrencySale() {
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencySeles_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CurrencySeles_ID {
			get {
				return this._CurrencySeles_ID;
			}
			set {
				if ((this._CurrencySeles_ID != value)) {
					this.SendPropertyChanging();
					this._CurrencySeles_ID = value;
					this.SendPropertyChanged("CurrencySeles_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Currency_CustomerID", DbType="Int")]
		public System.Nullable<int> Currency_CustomerID {
			get {
				return this._Currency_CustomerID;
			}
			set {
				if ((this._Currency_CustomerID != value)) {
					this.SendPropertyChanging();
					this._Currency_CustomerID = value;
					this.SendPropertyChanged("Currency_CustomerID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Currency_RequestID", DbType="Int")]
		public System.Nullable<int> Currency_RequestID {
			get {
				return this._Currency_RequestID;
			}
			set {
				if ((this._Currency_RequestID != value)) {
					this.SendPropertyChanging();
					this._Currency_RequestID = value;
					this.SendPropertyChanged("Currency_RequestID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencySeles_BuyerName", DbType="NVarChar(MAX)")]
		public string CurrencySeles_BuyerName {
			get {
				return this._CurrencySeles_BuyerName;
			}
			set {
				if ((this._CurrencySeles_BuyerName != value)) {
					this.SendPropertyChanging();
					this._CurrencySeles_BuyerName = value;
					this.SendPropertyChanged("CurrencySeles_BuyerName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencySeles_ProductName", DbType="NVarChar(MAX)")]
		public string CurrencySeles_ProductName {
			get {
				return this._CurrencySeles_ProductName;
			}
			set {
				if ((this._CurrencySeles_ProductName != value)) {
					this.SendPropertyChanging();
					this._CurrencySeles_ProductName = value;
					this.SendPropertyChanged("CurrencySeles_ProductName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencySales_ProductNumber", DbType="BigInt")]
		public System.Nullable<long> CurrencySales_ProductNumber {
			get {
				return this._CurrencySales_ProductNumber;
			}
			set {
				if ((this._CurrencySales_ProductNumber != value)) {
					this.SendPropertyChanging();
					this._CurrencySales_ProductNumber = value;
					this.SendPropertyChanged("CurrencySales_ProductNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Currencysales_FiAmount", DbType="Money")]
		public System.Nullable<decimal> Currencysales_FiAmount {
			get {
				return this._Currencysales_FiAmount;
			}
			set {
				if ((this._Currencysales_FiAmount != value)) {
					this.SendPropertyChanging();
					this._Currencysales_FiAmount = value;
					this.SendPropertyChanged("Currencysales_FiAmount");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
