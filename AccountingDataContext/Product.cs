/*
 * Maps a dbo.Product row for LINQ to SQL: auto-properties carry the columns, two EntityRef
 * associations point to the product's Unit and User, and twelve EntitySet associations hold rows
 * of other tables whose product key equals Product_ID. The constructor builds every set with an
 * attach and a detach callback, so adding a child sets the child's Product to this product and
 * removing it sets it to null. The Unit and User setters work from the other side: they move the
 * product between the old and new parent's Products sets and copy the parent's key into the
 * matching foreign-key column.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.Product. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.Product")]
	public partial class Product
	{
		/// <summary>
		/// Holds the Unit reached through Product_UnitFirst_ID; it is a struct, so it starts empty
		/// with no constructor call.
		/// </summary>
		private EntityRef<Unit> _Unit;
		/// <summary>
		/// Holds the User reached through Product_USID.
		/// </summary>
		private EntityRef<User> _User;
		/// <summary>
		/// Each EntitySet is created in the constructor, so the association getters never return
		/// null.
		/// </summary>
		private EntitySet<ProductDescription> _ProductDescriptions;
		private EntitySet<PishFactorDeatail> _PishFactorDeatails;
		private EntitySet<StoreProductAnbardari> _StoreProductAnbardaris;
		private EntitySet<SubProductSerial> _SubProductSerials;
		private EntitySet<SubSaleFiProduct> _SubSaleFiProducts;
		private EntitySet<BodyNumber> _BodyNumbers;
		private EntitySet<PishProduceDetail> _PishProduceDetails;
		private EntitySet<CurrencyOrderDetail> _CurrencyOrderDetails;
		private EntitySet<ProductDiscount> _ProductDiscounts;
		private EntitySet<HavaleDetail> _HavaleDetails;
		private EntitySet<StoreProduct> _StoreProducts;
		private EntitySet<FactorDetail> _FactorDetails;

		/// <summary>
		/// The order of the sets here does not matter; each one only gets its own pair of
		/// callbacks, and none of them touches the database.
		/// </summary>
		public Product()
		{
			// The first action runs when an entity joins the set and the second when it leaves,
			// keeping the child's Product reference in step with the set.
			this._ProductDescriptions = new EntitySet<ProductDescription>(new Action<ProductDescription>(this.attach_ProductDescriptions), new Action<ProductDescription>(this.detach_ProductDescriptions));
			this._PishFactorDeatails = new EntitySet<PishFactorDeatail>(new Action<PishFactorDeatail>(this.attach_PishFactorDeatails), new Action<PishFactorDeatail>(this.detach_PishFactorDeatails));
			this._StoreProductAnbardaris = new EntitySet<StoreProductAnbardari>(new Action<StoreProductAnbardari>(this.attach_StoreProductAnbardaris), new Action<StoreProductAnbardari>(this.detach_StoreProductAnbardaris));
			this._SubProductSerials = new EntitySet<SubProductSerial>(new Action<SubProductSerial>(this.attach_SubProductSerials), new Action<SubProductSerial>(this.detach_SubProductSerials));
			this._SubSaleFiProducts = new EntitySet<SubSaleFiProduct>(new Action<SubSaleFiProduct>(this.attach_SubSaleFiProducts), new Action<SubSaleFiProduct>(this.detach_SubSaleFiProducts));
			this._BodyNumbers = new EntitySet<BodyNumber>(new Action<BodyNumber>(this.attach_BodyNumbers), new Action<BodyNumber>(this.detach_BodyNumbers));
			this._PishProduceDetails = new EntitySet<PishProduceDetail>(new Action<PishProduceDetail>(this.attach_PishProduceDetails), new Action<PishProduceDetail>(this.detach_PishProduceDetails));
			this._CurrencyOrderDetails = new EntitySet<CurrencyOrderDetail>(new Action<CurrencyOrderDetail>(this.attach_CurrencyOrderDetails), new Action<CurrencyOrderDetail>(this.detach_CurrencyOrderDetails));
			this._ProductDiscounts = new EntitySet<ProductDiscount>(new Action<ProductDiscount>(this.attach_ProductDiscounts), new Action<ProductDiscount>(this.detach_ProductDiscounts));
			this._HavaleDetails = new EntitySet<HavaleDetail>(new Action<HavaleDetail>(this.attach_HavaleDetails), new Action<HavaleDetail>(this.detach_HavaleDetails));
			this._StoreProducts = new EntitySet<StoreProduct>(new Action<StoreProduct>(this.attach_StoreProducts), new Action<StoreProduct>(this.detach_StoreProducts));
			this._FactorDetails = new EntitySet<FactorDetail>(new Action<FactorDetail>(this.attach_FactorDetails), new Action<FactorDetail>(this.detach_FactorDetails));
		}

		/// <summary>
		/// Holds 0 on a new object; LINQ to SQL reads the database-generated value back into it
		/// after the insert is submitted.
		/// </summary>
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int Product_ID { get; set; }

		/// <summary>
		/// Key of both the Unit and Unit1 associations, and written by the Unit setter whenever a
		/// unit is assigned.
		/// </summary>
		[Column]
		public int? Product_UnitFirst_ID { get; set; }

		/// <summary>
		/// Key of the User association; the User setter overwrites it with the user's Users_ID, or
		/// null when the user is cleared.
		/// </summary>
		[Column]
		public int? Product_USID { get; set; }

		[Column]
		public int? ProductUnitType { get; set; }

		[Column]
		public decimal? Product_AvgFeeBuy { get; set; }

		[Column]
		public long? Product_Code { get; set; }

		[Column]
		public int? Product_Company_ID { get; set; }

		[Column]
		public DateTime? Product_DateSet { get; set; }

		[Column]
		public int? Product_DefaultUnitShow { get; set; }

		[Column]
		public string Product_Description { get; set; }

		[Column]
		public int? Product_DesignID { get; set; }

		[Column]
		public double? Product_DuesPercent { get; set; }

		[Column]
		public int? Product_EditID { get; set; }

		[Column]
		public bool? Product_EnabledType { get; set; }

		[Column]
		public int? Product_GroupID { get; set; }

		[Column]
		public int? Product_GuaranteeDuration { get; set; }

		[Column]
		public string Product_KeepDescription { get; set; }

		[Column]
		public DateTime? Product_LastEditDate { get; set; }

		[Column]
		public decimal? Product_LastFeeBuy { get; set; }

		[Column]
		public decimal? Product_LastFeeBuyCurrency { get; set; }

		[Column]
		public int? Product_LastUSIDEdit { get; set; }

		[Column]
		public string Product_LatinName { get; set; }

		[Column]
		public string Product_MarkTitle { get; set; }

		[Column]
		public string Product_Max { get; set; }

		[Column]
		public double? Product_MaxDegree { get; set; }

		[Column]
		public double? Product_MaxOrderPoint { get; set; }

		[Column]
		public decimal? Product_MaxWeight { get; set; }

		[Column]
		public double? Product_MinDegree { get; set; }

		[Column]
		public double? Product_MinOrderPoint { get; set; }

		[Column]
		public decimal? Product_MinimumValue { get; set; }

		[Column]
		public int? Product_ModelID { get; set; }

		[Column]
		public string Product_Name { get; set; }

		[Column]
		public int? Product_Order { get; set; }

		[Column]
		public bool? Product_Packing { get; set; }

		[Column]
		public bool? Product_PackingThreeUnits { get; set; }

		[Column]
		public string Product_PackingUnitOne { get; set; }

		[Column]
		public string Product_PackingUnitTwo { get; set; }

		[Column]
		public long? Product_ParentCode { get; set; }

		[Column]
		public decimal? Product_Price { get; set; }

		[Column]
		public decimal? Product_PrimeryFiSale { get; set; }

		[Column]
		public string Product_PrimerySerial { get; set; }

		[Column]
		public int? Product_ProduceID { get; set; }

		[Column]
		public decimal? Product_Profit { get; set; }

		[Column]
		public double? Product_RatioSecondTofirst { get; set; }

		[Column]
		public double? Product_RatioThirdToSecond { get; set; }

		[Column]
		public bool? Product_Recycle { get; set; }

		[Column]
		public double? Product_Remained { get; set; }

		[Column]
		public int? Product_SafeLevel { get; set; }

		[Column]
		public string Product_SampleYes { get; set; }

		[Column]
		public string Product_ShortName { get; set; }

		[Column]
		public double? Product_Size { get; set; }

		[Column]
		public int? Product_SizeFirstID { get; set; }

		[Column]
		public int? Product_SizeSecondID { get; set; }

		[Column]
		public int? Product_SizeThirdID { get; set; }

		[Column]
		public decimal? Product_StockPrice { get; set; }

		[Column]
		public double? Product_TaxPercent { get; set; }

		[Column]
		public string Product_Title { get; set; }

		[Column]
		public int? Product_Type { get; set; }

		[Column]
		public int? Product_TypeComputing_ID { get; set; }

		/// <summary>
		/// Key column of the Unit2 association declared with the other unit associations.
		/// </summary>
		[Column]
		public int? Product_UnitSecond { get; set; }

		/// <summary>
		/// Key column of the Unit3 association declared with the other unit associations.
		/// </summary>
		[Column]
		public int? Product_UnitThird { get; set; }

		[Column]
		public bool? Product_UseSerialAll { get; set; }

		[Column]
		public int? Product_Visit { get; set; }

		[Column]
		public double? Product_VisitorPercent { get; set; }

		[Column]
		public int? Storage_ID { get; set; }

		/// <summary>
		/// Unlike the other fee and price columns, this one is an int rather than a decimal.
		/// </summary>
		[Column]
		public int? Product_FeeBuy { get; set; }

		[Column]
		public bool? Product_IsSerial { get; set; }

		[Column]
		public string Product_Serial { get; set; }

		/// <summary>
		/// Shares Product_UnitFirst_ID with Unit1, whose setter does none of the bookkeeping done
		/// here.
		/// </summary>
		[Association(Name="Unit_Product", Storage="_Unit", ThisKey="Product_UnitFirst_ID", OtherKey="Unit_ID", IsForeignKey=true)]
		public Unit Unit
		{
			get
			{
				return this._Unit.Entity;
			}
			set
			{
				// The previous unit is needed to take this product out of its Products set.
				Unit previousValue = this._Unit.Entity;
				// The second test makes the first assignment run even when both values are null or
				// the same, because the reference has not yet been loaded or set.
				if (previousValue != value || this._Unit.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						// The reference is cleared before Remove, so any call back into this
						// setter during Remove finds previous and new both null with a value
						// already assigned, and returns without doing anything.
						this._Unit.Entity = null;
						previousValue.Products.Remove(this);
					}
					// Assigning marks the reference as loaded, so later equal assignments skip the
					// block above.
					this._Unit.Entity = value;
					if (value != null)
					{
						// Adds the product to the new unit's set so both sides of the link agree
						// in memory.
						value.Products.Add(this);
						// Copies the key, e.g. a unit whose Unit_ID is 7 leaves
						// Product_UnitFirst_ID at 7, so the key saved on submit matches the
						// object.
						this.Product_UnitFirst_ID = value.Unit_ID;
					}
					else
					{
						// Clearing the unit also clears the key, so the product is saved with no
						// first unit.
						this.Product_UnitFirst_ID = default(int?);
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as Unit, keyed on Product_USID against the user's Users_ID.
		/// </summary>
		[Association(Name="User_Product", Storage="_User", ThisKey="Product_USID", OtherKey="Users_ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				// Runs on a real change, or on the first assignment while nothing has been loaded
				// or assigned.
				if (previousValue != value || this._User.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						// Cleared before Remove for the same reason as in the Unit setter.
						this._User.Entity = null;
						previousValue.Products.Remove(this);
					}
					this._User.Entity = value;
					if (value != null)
					{
						value.Products.Add(this);
						// E.g. a user with Users_ID 12 leaves Product_USID at 12.
						this.Product_USID = value.Users_ID;
					}
					else
					{
						// Removing the user leaves Product_USID null.
						this.Product_USID = default(int?);
					}
				}
			}
		}

		/// <summary>
		/// Children here are the ProductDescription rows whose ProductDescription_ProductID equals
		/// this Product_ID.
		/// </summary>
		[Association(Name="Product_ProductDescription", Storage="_ProductDescriptions", ThisKey="Product_ID", OtherKey="ProductDescription_ProductID")]
		public EntitySet<ProductDescription> ProductDescriptions
		{
			get
			{
				return this._ProductDescriptions;
			}
			set
			{
				// Assign keeps the same set object and swaps its contents, so the attach and
				// detach callbacks still run for every entity added or removed.
				this._ProductDescriptions.Assign(value);
			}
		}

		/// <summary>
		/// Matched on PishFactorDetail_ProductID, whose spelling differs from the type name
		/// PishFactorDeatail.
		/// </summary>
		[Association(Name="Product_PishFactorDeatail", Storage="_PishFactorDeatails", ThisKey="Product_ID", OtherKey="PishFactorDetail_ProductID")]
		public EntitySet<PishFactorDeatail> PishFactorDeatails
		{
			get
			{
				return this._PishFactorDeatails;
			}
			set
			{
				this._PishFactorDeatails.Assign(value);
			}
		}

		/// <summary>
		/// StoreProductAnbardaris and StoreProducts both match on a column named
		/// StoreProduct_ProductID, each in its own child table.
		/// </summary>
		[Association(Name="Product_StoreProductAnbardari", Storage="_StoreProductAnbardaris", ThisKey="Product_ID", OtherKey="StoreProduct_ProductID")]
		public EntitySet<StoreProductAnbardari> StoreProductAnbardaris
		{
			get
			{
				return this._StoreProductAnbardaris;
			}
			set
			{
				this._StoreProductAnbardaris.Assign(value);
			}
		}

		[Association(Name="Product_SubProductSerial", Storage="_SubProductSerials", ThisKey="Product_ID", OtherKey="SubProductSerial_ProductID")]
		public EntitySet<SubProductSerial> SubProductSerials
		{
			get
			{
				return this._SubProductSerials;
			}
			set
			{
				this._SubProductSerials.Assign(value);
			}
		}

		/// <summary>
		/// Matched on SubSaleFiProduct_Product_ID, with an extra underscore compared with the other
		/// child keys.
		/// </summary>
		[Association(Name="Product_SubSaleFiProduct", Storage="_SubSaleFiProducts", ThisKey="Product_ID", OtherKey="SubSaleFiProduct_Product_ID")]
		public EntitySet<SubSaleFiProduct> SubSaleFiProducts
		{
			get
			{
				return this._SubSaleFiProducts;
			}
			set
			{
				this._SubSaleFiProducts.Assign(value);
			}
		}

		[Association(Name="Product_BodyNumber", Storage="_BodyNumbers", ThisKey="Product_ID", OtherKey="BodyNumber_ProductID")]
		public EntitySet<BodyNumber> BodyNumbers
		{
			get
			{
				return this._BodyNumbers;
			}
			set
			{
				this._BodyNumbers.Assign(value);
			}
		}

		[Association(Name="Product_PishProduceDetail", Storage="_PishProduceDetails", ThisKey="Product_ID", OtherKey="PishProduceDetail_ProductID")]
		public EntitySet<PishProduceDetail> PishProduceDetails
		{
			get
			{
				return this._PishProduceDetails;
			}
			set
			{
				this._PishProduceDetails.Assign(value);
			}
		}

		[Association(Name="Product_CurrencyOrderDetail", Storage="_CurrencyOrderDetails", ThisKey="Product_ID", OtherKey="CurrencyOrderDetail_ProductID")]
		public EntitySet<CurrencyOrderDetail> CurrencyOrderDetails
		{
			get
			{
				return this._CurrencyOrderDetails;
			}
			set
			{
				this._CurrencyOrderDetails.Assign(value);
			}
		}

		[Association(Name="Product_ProductDiscount", Storage="_ProductDiscounts", ThisKey="Product_ID", OtherKey="ProductDiscount_ProductID")]
		public EntitySet<ProductDiscount> ProductDiscounts
		{
			get
			{
				return this._ProductDiscounts;
			}
			set
			{
				this._ProductDiscounts.Assign(value);
			}
		}

		[Association(Name="Product_HavaleDetail", Storage="_HavaleDetails", ThisKey="Product_ID", OtherKey="HavaleDetail_ProductID")]
		public EntitySet<HavaleDetail> HavaleDetails
		{
			get
			{
				return this._HavaleDetails;
			}
			set
			{
				this._HavaleDetails.Assign(value);
			}
		}

		[Association(Name="Product_StoreProduct", Storage="_StoreProducts", ThisKey="Product_ID", OtherKey="StoreProduct_ProductID")]
		public EntitySet<StoreProduct> StoreProducts
		{
			get
			{
				return this._StoreProducts;
			}
			set
			{
				this._StoreProducts.Assign(value);
			}
		}

		/// <summary>
		/// Children are the FactorDetail rows whose FactorDetail_ProductID equals this Product_ID.
		/// </summary>
		[Association(Name="Product_FactorDetail", Storage="_FactorDetails", ThisKey="Product_ID", OtherKey="FactorDetail_ProductID")]
		public EntitySet<FactorDetail> FactorDetails
		{
			get
			{
				return this._FactorDetails;
			}
			set
			{
				this._FactorDetails.Assign(value);
			}
		}

		/// <summary>
		/// Attach callback of ProductDescriptions: points the newly added description back at this
		/// product.
		/// </summary>
		private void attach_ProductDescriptions(ProductDescription entity)
		{
			entity.Product = this;
		}

		/// <summary>
		/// Detach callback of ProductDescriptions: clears the removed description's reference to
		/// this product.
		/// </summary>
		private void detach_ProductDescriptions(ProductDescription entity)
		{
			entity.Product = null;
		}

		/// <summary>
		/// Each attach callback below sets the child's Product to this product; each detach
		/// callback sets it to null.
		/// </summary>
		private void attach_PishFactorDeatails(PishFactorDeatail entity)
		{
			entity.Product = this;
		}

		private void detach_PishFactorDeatails(PishFactorDeatail entity)
		{
			entity.Product = null;
		}

		private void attach_StoreProductAnbardaris(StoreProductAnbardari entity)
		{
			entity.Product = this;
		}

		private void detach_StoreProductAnbardaris(StoreProductAnbardari entity)
		{
			entity.Product = null;
		}

		private void attach_SubProductSerials(SubProductSerial entity)
		{
			entity.Product = this;
		}

		private void detach_SubProductSerials(SubProductSerial entity)
		{
			entity.Product = null;
		}

		private void attach_SubSaleFiProducts(SubSaleFiProduct entity)
		{
			entity.Product = this;
		}

		private void detach_SubSaleFiProducts(SubSaleFiProduct entity)
		{
			entity.Product = null;
		}

		private void attach_BodyNumbers(BodyNumber entity)
		{
			entity.Product = this;
		}

		private void detach_BodyNumbers(BodyNumber entity)
		{
			entity.Product = null;
		}

		private void attach_PishProduceDetails(PishProduceDetail entity)
		{
			entity.Product = this;
		}

		private void detach_PishProduceDetails(PishProduceDetail entity)
		{
			entity.Product = null;
		}

		private void attach_CurrencyOrderDetails(CurrencyOrderDetail entity)
		{
			entity.Product = this;
		}

		private void detach_CurrencyOrderDetails(CurrencyOrderDetail entity)
		{
			entity.Product = null;
		}

		private void attach_ProductDiscounts(ProductDiscount entity)
		{
			entity.Product = this;
		}

		private void detach_ProductDiscounts(ProductDiscount entity)
		{
			entity.Product = null;
		}

		private void attach_HavaleDetails(HavaleDetail entity)
		{
			entity.Product = this;
		}

		private void detach_HavaleDetails(HavaleDetail entity)
		{
			entity.Product = null;
		}

		/// <summary>
		/// Attach callback of StoreProducts.
		/// </summary>
		private void attach_StoreProducts(StoreProduct entity)
		{
			entity.Product = this;
		}

		private void detach_StoreProducts(StoreProduct entity)
		{
			entity.Product = null;
		}

		/// <summary>
		/// Attach callback of FactorDetails, the last of the twelve sets given callbacks in the
		/// constructor.
		/// </summary>
		private void attach_FactorDetails(FactorDetail entity)
		{
			entity.Product = this;
		}

		/// <summary>
		/// Detach callback of FactorDetails.
		/// </summary>
		private void detach_FactorDetails(FactorDetail entity)
		{
			entity.Product = null;
		}
	}
}
