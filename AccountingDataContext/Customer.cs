/*
 * Maps a customer row for LINQ to SQL: its key and scalar columns, nine parent references each
 * backed by a foreign-key column, and fourteen child collections keyed on Customer_ID. The
 * reference setters and the attach and detach methods keep both ends of a link in step. Setting a
 * parent moves this customer between the parents' Customers sets and copies the parent's key into
 * the column. Adding a child to one of the sets runs an attach method that assigns the child's
 * Customer. The constructor must build the sets with those methods before any child is added.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// One row of dbo.Customer. The columns are the ones the program reads and writes;
	/// the key is an identity column the database fills in on insert.
	/// </summary>
	[Table(Name="dbo.Customer")]
	public partial class Customer
	{
		/// <summary>
		/// Parent references, one per foreign-key column. Each is read and written only through its
		/// property, whose setter also writes the matching column.
		/// </summary>
		private EntityRef<Visitor> _Visitor;
		private EntityRef<CustomerGroup> _CustomerGroup;
		private EntityRef<User> _User;
		private EntityRef<AccountGroup> _AccountGroup;
		private EntityRef<AccountType> _AccountType;
		private EntityRef<AccountStatus> _AccountStatus;
		private EntityRef<CustomerType> _CustomerType;
		private EntityRef<PostalRegion> _PostalRegion;
		private EntityRef<CurrencyUnit> _CurrencyUnit;
		/// <summary>
		/// Child collections, each matched on a child column equal to Customer_ID. They are created
		/// in the constructor, and the properties call Assign rather than replacing the instance.
		/// </summary>
		private EntitySet<CustomerTell> _CustomerTells;
		private EntitySet<Staff> _Staffs;
		private EntitySet<Installment> _Installments;
		private EntitySet<PishFactor> _PishFactors;
		private EntitySet<Havale> _Havales;
		private EntitySet<Factor> _Factors;
		private EntitySet<PishProduce> _PishProduces;
		private EntitySet<PrimeryFloatCodingDetail> _PrimeryFloatCodingDetails;
		private EntitySet<Reagent> _Reagents;
		private EntitySet<Sponsor> _Sponsors;
		private EntitySet<CustomerAddress> _CustomerAddresses;
		private EntitySet<CustomerBank> _CustomerBanks;
		private EntitySet<CustomerAccessUser> _CustomerAccessUsers;
		private EntitySet<CurrencyOrder> _CurrencyOrders;

		/// <summary>
		/// Every set is built with an attach and a detach method. Without them, adding a child to a
		/// set would leave the child's Customer reference unset.
		/// </summary>
		public Customer()
		{
			this._CustomerTells = new EntitySet<CustomerTell>(new Action<CustomerTell>(this.attach_CustomerTells), new Action<CustomerTell>(this.detach_CustomerTells));
			this._Staffs = new EntitySet<Staff>(new Action<Staff>(this.attach_Staffs), new Action<Staff>(this.detach_Staffs));
			this._Installments = new EntitySet<Installment>(new Action<Installment>(this.attach_Installments), new Action<Installment>(this.detach_Installments));
			this._PishFactors = new EntitySet<PishFactor>(new Action<PishFactor>(this.attach_PishFactors), new Action<PishFactor>(this.detach_PishFactors));
			this._Havales = new EntitySet<Havale>(new Action<Havale>(this.attach_Havales), new Action<Havale>(this.detach_Havales));
			this._Factors = new EntitySet<Factor>(new Action<Factor>(this.attach_Factors), new Action<Factor>(this.detach_Factors));
			this._PishProduces = new EntitySet<PishProduce>(new Action<PishProduce>(this.attach_PishProduces), new Action<PishProduce>(this.detach_PishProduces));
			this._PrimeryFloatCodingDetails = new EntitySet<PrimeryFloatCodingDetail>(new Action<PrimeryFloatCodingDetail>(this.attach_PrimeryFloatCodingDetails), new Action<PrimeryFloatCodingDetail>(this.detach_PrimeryFloatCodingDetails));
			this._Reagents = new EntitySet<Reagent>(new Action<Reagent>(this.attach_Reagents), new Action<Reagent>(this.detach_Reagents));
			this._Sponsors = new EntitySet<Sponsor>(new Action<Sponsor>(this.attach_Sponsors), new Action<Sponsor>(this.detach_Sponsors));
			this._CustomerAddresses = new EntitySet<CustomerAddress>(new Action<CustomerAddress>(this.attach_CustomerAddresses), new Action<CustomerAddress>(this.detach_CustomerAddresses));
			this._CustomerBanks = new EntitySet<CustomerBank>(new Action<CustomerBank>(this.attach_CustomerBanks), new Action<CustomerBank>(this.detach_CustomerBanks));
			this._CustomerAccessUsers = new EntitySet<CustomerAccessUser>(new Action<CustomerAccessUser>(this.attach_CustomerAccessUsers), new Action<CustomerAccessUser>(this.detach_CustomerAccessUsers));
			this._CurrencyOrders = new EntitySet<CurrencyOrder>(new Action<CurrencyOrder>(this.attach_CurrencyOrders), new Action<CurrencyOrder>(this.detach_CurrencyOrders));
		}

		/// <summary>
		/// Filled by the database on insert, so a customer not yet saved holds 0. The child sets
		/// are matched on this value through their OtherKey columns.
		/// </summary>
		[Column(IsPrimaryKey=true, IsDbGenerated=true)]
		public int Customer_ID { get; set; }

		/// <summary>
		/// Written by the Visitor setter from Visitor_Id; assigning this column directly leaves
		/// _Visitor as it is.
		/// </summary>
		[Column]
		public int? Customer_Visitor_Id { get; set; }

		[Column]
		public int? Customer_Group_ID { get; set; }

		/// <summary>
		/// Key behind the User reference, copied from Users_ID by its setter.
		/// </summary>
		[Column]
		public int? Customer_USID { get; set; }

		/// <summary>
		/// Key behind the AccountGroup reference, matched to AccountGroup_ID, while
		/// Customer_Group_ID above is the key behind CustomerGroup.
		/// </summary>
		[Column]
		public int? Customer_Group_AccountNum { get; set; }

		/// <summary>
		/// Key behind the AccountType reference, matched to AccountType_ID.
		/// </summary>
		[Column]
		public int? Customer_Acccount_Type { get; set; }

		[Column]
		public int? Customer_AccountStatus_ID { get; set; }

		[Column]
		public int? Customer_CustomerType_ID { get; set; }

		[Column]
		public int? Customer_PostalRegion_ID { get; set; }

		[Column]
		public string Customer_Access_Password { get; set; }

		[Column]
		public string Customer_Address { get; set; }

		[Column]
		public DateTime? Customer_BirthDate { get; set; }

		[Column]
		public bool? Customer_BongahMojodiMinus { get; set; }

		[Column]
		public long? Customer_CartNo { get; set; }

		[Column]
		public int? Customer_CityZoneID { get; set; }

		[Column]
		public double? Customer_Clearing_Duration { get; set; }

		[Column]
		public string Customer_Clearing_Mounth { get; set; }

		[Column]
		public string Customer_Clearing_Week { get; set; }

		[Column]
		public string Customer_Code { get; set; }

		[Column]
		public long? Customer_Coding { get; set; }

		[Column]
		public int? Customer_Company_ID { get; set; }

		[Column]
		public decimal? Customer_Credit_ByDocument { get; set; }

		[Column]
		public decimal? Customer_Credit_NoDocument { get; set; }

		/// <summary>
		/// Key behind the CurrencyUnit reference. The CurrencyUnit class maps its Customers set on
		/// this column, so both ends agree on it.
		/// </summary>
		[Column]
		public int? Customer_CurrencyUnit_ID { get; set; }

		[Column]
		public long? Customer_CustomerCode { get; set; }

		[Column]
		public DateTime? Customer_DateSet { get; set; }

		[Column]
		public string Customer_Delivery_Place { get; set; }

		[Column]
		public string Customer_Description { get; set; }

		[Column]
		public DateTime? Customer_Duration { get; set; }

		[Column]
		public string Customer_Duration_Title { get; set; }

		[Column]
		public string Customer_EconomicCode { get; set; }

		[Column]
		public string Customer_Email { get; set; }

		[Column]
		public bool? Customer_EnabledType { get; set; }

		[Column]
		public string Customer_Fax { get; set; }

		[Column]
		public string Customer_Gurantee_Document { get; set; }

		[Column]
		public bool? Customer_IsActive { get; set; }

		[Column]
		public bool? Customer_Marital { get; set; }

		[Column]
		public string Customer_Mobile { get; set; }

		[Column]
		public string Customer_MobileTwo { get; set; }

		[Column]
		public string Customer_Name { get; set; }

		[Column]
		public string Customer_NationalNumber { get; set; }

		[Column]
		public string Customer_National_Code { get; set; }

		[Column]
		public string Customer_Nickname { get; set; }

		[Column]
		public string Customer_OtherCustomer { get; set; }

		[Column]
		public long? Customer_ParentNum { get; set; }

		[Column]
		public decimal? Customer_PercentDiscount { get; set; }

		[Column]
		public decimal? Customer_PercentVisitor { get; set; }

		[Column]
		public string Customer_Postal_Code { get; set; }

		[Column]
		public int? Customer_PriceListID { get; set; }

		[Column]
		public bool? Customer_Recycle { get; set; }

		[Column]
		public int? Customer_RecycleUSID { get; set; }

		[Column]
		public string Customer_RegisterNumber { get; set; }

		[Column]
		public decimal? Customer_Remained { get; set; }

		[Column]
		public decimal? Customer_Remained_N { get; set; }

		[Column]
		public bool? Customer_ShowRemAcc_FacPrint { get; set; }

		[Column]
		public string Customer_SubscriptionCode { get; set; }

		[Column]
		public string Customer_Tell { get; set; }

		[Column]
		public string Customer_WebSite { get; set; }

		[Column]
		public string Customer_family { get; set; }

		[Column]
		public int? Customer_Number { get; set; }

		[Column]
		public long? Customer_OldCoding { get; set; }

		/// <summary>
		/// ThisKey names the column on this row and OtherKey the matching column on Visitor.
		/// IsForeignKey marks this side as the one holding the key.
		/// </summary>
		[Association(Name="Visitor_Customer", Storage="_Visitor", ThisKey="Customer_Visitor_Id", OtherKey="Visitor_Id", IsForeignKey=true)]
		public Visitor Visitor
		{
			get
			{
				return this._Visitor.Entity;
			}
			set
			{
				Visitor previousValue = this._Visitor.Entity;
				// Proceeds on a real change, or on the first assignment to a reference never
				// loaded or assigned. So assigning null to a new customer still runs and writes
				// null into Customer_Visitor_Id.
				if (previousValue != value || this._Visitor.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						// Cleared before the old visitor's set is told to drop this customer. Any
						// nested assignment of this property during that Remove then finds the
						// reference already empty.
						this._Visitor.Entity = null;
						previousValue.Customers.Remove(this);
					}
					// Stored before Add, so an assignment of this same visitor made back into this
					// setter during Add finds previousValue equal to value and stops.
					this._Visitor.Entity = value;
					if (value != null)
					{
						value.Customers.Add(this);
						// The column follows the reference only through this line. Code that sets
						// Customer_Visitor_Id alone does not move the customer between visitors'
						// sets.
						this.Customer_Visitor_Id = value.Visitor_Id;
					}
					else
					{
						// Clearing the reference also clears the key, so the column no longer
						// points at the old visitor.
						this.Customer_Visitor_Id = default(int?);
					}
				}
			}
		}

		/// <summary>
		/// Same two-sided update as Visitor, against CustomerGroup.Customers and Customer_Group_ID.
		/// </summary>
		[Association(Name="CustomerGroup_Customer", Storage="_CustomerGroup", ThisKey="Customer_Group_ID", OtherKey="CustomerGroup_ID", IsForeignKey=true)]
		public CustomerGroup CustomerGroup
		{
			get
			{
				return this._CustomerGroup.Entity;
			}
			set
			{
				CustomerGroup previousValue = this._CustomerGroup.Entity;
				if (previousValue != value || this._CustomerGroup.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._CustomerGroup.Entity = null;
						previousValue.Customers.Remove(this);
					}
					this._CustomerGroup.Entity = value;
					if (value != null)
					{
						value.Customers.Add(this);
						this.Customer_Group_ID = value.CustomerGroup_ID;
					}
					else
					{
						this.Customer_Group_ID = default(int?);
					}
				}
			}
		}

		/// <summary>
		/// User, which matches Customer_USID to Users_ID, follows the same steps. A user change
		/// moves this customer from one user's Customers set to the other's.
		/// </summary>
		[Association(Name="User_Customer", Storage="_User", ThisKey="Customer_USID", OtherKey="Users_ID", IsForeignKey=true)]
		public User User
		{
			get
			{
				return this._User.Entity;
			}
			set
			{
				User previousValue = this._User.Entity;
				if (previousValue != value || this._User.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._User.Entity = null;
						previousValue.Customers.Remove(this);
					}
					this._User.Entity = value;
					if (value != null)
					{
						value.Customers.Add(this);
						this.Customer_USID = value.Users_ID;
					}
					else
					{
						this.Customer_USID = default(int?);
					}
				}
			}
		}

		/// <summary>
		/// AccountGroup writes Customer_Group_AccountNum, not Customer_Group_ID. The two columns
		/// are independent, and setting one reference leaves the other untouched.
		/// </summary>
		[Association(Name="AccountGroup_Customer", Storage="_AccountGroup", ThisKey="Customer_Group_AccountNum", OtherKey="AccountGroup_ID", IsForeignKey=true)]
		public AccountGroup AccountGroup
		{
			get
			{
				return this._AccountGroup.Entity;
			}
			set
			{
				AccountGroup previousValue = this._AccountGroup.Entity;
				if (previousValue != value || this._AccountGroup.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._AccountGroup.Entity = null;
						previousValue.Customers.Remove(this);
					}
					this._AccountGroup.Entity = value;
					if (value != null)
					{
						value.Customers.Add(this);
						this.Customer_Group_AccountNum = value.AccountGroup_ID;
					}
					else
					{
						this.Customer_Group_AccountNum = default(int?);
					}
				}
			}
		}

		/// <summary>
		/// Switching AccountType from type A to type B removes this customer from A.Customers, adds
		/// it to B.Customers and sets Customer_Acccount_Type to B.AccountType_ID.
		/// </summary>
		[Association(Name="AccountType_Customer", Storage="_AccountType", ThisKey="Customer_Acccount_Type", OtherKey="AccountType_ID", IsForeignKey=true)]
		public AccountType AccountType
		{
			get
			{
				return this._AccountType.Entity;
			}
			set
			{
				AccountType previousValue = this._AccountType.Entity;
				if (previousValue != value || this._AccountType.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._AccountType.Entity = null;
						previousValue.Customers.Remove(this);
					}
					this._AccountType.Entity = value;
					if (value != null)
					{
						value.Customers.Add(this);
						this.Customer_Acccount_Type = value.AccountType_ID;
					}
					else
					{
						this.Customer_Acccount_Type = default(int?);
					}
				}
			}
		}

		/// <summary>
		/// AccountStatus follows the same steps with Customer_AccountStatus_ID.
		/// </summary>
		[Association(Name="AccountStatus_Customer", Storage="_AccountStatus", ThisKey="Customer_AccountStatus_ID", OtherKey="AccountStatus_ID", IsForeignKey=true)]
		public AccountStatus AccountStatus
		{
			get
			{
				return this._AccountStatus.Entity;
			}
			set
			{
				AccountStatus previousValue = this._AccountStatus.Entity;
				if (previousValue != value || this._AccountStatus.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._AccountStatus.Entity = null;
						previousValue.Customers.Remove(this);
					}
					this._AccountStatus.Entity = value;
					if (value != null)
					{
						value.Customers.Add(this);
						this.Customer_AccountStatus_ID = value.AccountStatus_ID;
					}
					else
					{
						this.Customer_AccountStatus_ID = default(int?);
					}
				}
			}
		}

		/// <summary>
		/// CustomerType and PostalRegion follow the same steps against their own Customers sets and
		/// key columns.
		/// </summary>
		[Association(Name="CustomerType_Customer", Storage="_CustomerType", ThisKey="Customer_CustomerType_ID", OtherKey="CustomerType_ID", IsForeignKey=true)]
		public CustomerType CustomerType
		{
			get
			{
				return this._CustomerType.Entity;
			}
			set
			{
				CustomerType previousValue = this._CustomerType.Entity;
				if (previousValue != value || this._CustomerType.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._CustomerType.Entity = null;
						previousValue.Customers.Remove(this);
					}
					this._CustomerType.Entity = value;
					if (value != null)
					{
						value.Customers.Add(this);
						this.Customer_CustomerType_ID = value.CustomerType_ID;
					}
					else
					{
						this.Customer_CustomerType_ID = default(int?);
					}
				}
			}
		}

		[Association(Name="PostalRegion_Customer", Storage="_PostalRegion", ThisKey="Customer_PostalRegion_ID", OtherKey="PostalRegion_ID", IsForeignKey=true)]
		public PostalRegion PostalRegion
		{
			get
			{
				return this._PostalRegion.Entity;
			}
			set
			{
				PostalRegion previousValue = this._PostalRegion.Entity;
				if (previousValue != value || this._PostalRegion.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						this._PostalRegion.Entity = null;
						previousValue.Customers.Remove(this);
					}
					this._PostalRegion.Entity = value;
					if (value != null)
					{
						value.Customers.Add(this);
						this.Customer_PostalRegion_ID = value.PostalRegion_ID;
					}
					else
					{
						this.Customer_PostalRegion_ID = default(int?);
					}
				}
			}
		}

		/// <summary>
		/// Both ends of this link are in view: CurrencyUnit.Customers is created with
		/// attach_Customers and detach_Customers, which assign this property.
		/// </summary>
		[Association(Name="CurrencyUnit_Customer", Storage="_CurrencyUnit", ThisKey="Customer_CurrencyUnit_ID", OtherKey="CurrencyUnit_ID", IsForeignKey=true)]
		public CurrencyUnit CurrencyUnit
		{
			get
			{
				return this._CurrencyUnit.Entity;
			}
			set
			{
				CurrencyUnit previousValue = this._CurrencyUnit.Entity;
				if (previousValue != value || this._CurrencyUnit.HasLoadedOrAssignedValue == false)
				{
					if (previousValue != null)
					{
						// Trace of a move from unit U to V: the stored entity is nulled, then
						// U.Customers.Remove runs detach_Customers, which assigns null here. That
						// nested call sees null equal to null on an assigned reference and
						// returns, and control goes on to store V.
						this._CurrencyUnit.Entity = null;
						previousValue.Customers.Remove(this);
					}
					this._CurrencyUnit.Entity = value;
					if (value != null)
					{
						// V.Customers.Add runs attach_Customers, which assigns V here. The nested
						// call sees V already stored and returns, after which the key becomes
						// V.CurrencyUnit_ID.
						value.Customers.Add(this);
						this.Customer_CurrencyUnit_ID = value.CurrencyUnit_ID;
					}
					else
					{
						// With no unit the key is cleared too, so Customer_CurrencyUnit_ID and the
						// reference do not disagree after this setter runs.
						this.Customer_CurrencyUnit_ID = default(int?);
					}
				}
			}
		}

		/// <summary>
		/// The getter returns the set built in the constructor. The setter calls Assign, which
		/// changes the contents rather than the instance, so the attach and detach methods stay
		/// attached.
		/// </summary>
		[Association(Name="Customer_CustomerTell", Storage="_CustomerTells", ThisKey="Customer_ID", OtherKey="CustomerTell_CustomerID")]
		public EntitySet<CustomerTell> CustomerTells
		{
			get
			{
				return this._CustomerTells;
			}
			set
			{
				this._CustomerTells.Assign(value);
			}
		}

		/// <summary>
		/// Each collection below has the same shape: the child column named in OtherKey is matched
		/// to Customer_ID.
		/// </summary>
		[Association(Name="Customer_Staff", Storage="_Staffs", ThisKey="Customer_ID", OtherKey="Staff_CustomerID")]
		public EntitySet<Staff> Staffs
		{
			get
			{
				return this._Staffs;
			}
			set
			{
				this._Staffs.Assign(value);
			}
		}

		[Association(Name="Customer_Installment", Storage="_Installments", ThisKey="Customer_ID", OtherKey="Installment_CustomerID")]
		public EntitySet<Installment> Installments
		{
			get
			{
				return this._Installments;
			}
			set
			{
				this._Installments.Assign(value);
			}
		}

		[Association(Name="Customer_PishFactor", Storage="_PishFactors", ThisKey="Customer_ID", OtherKey="PishFactor_CustomerID")]
		public EntitySet<PishFactor> PishFactors
		{
			get
			{
				return this._PishFactors;
			}
			set
			{
				this._PishFactors.Assign(value);
			}
		}

		[Association(Name="Customer_Havale", Storage="_Havales", ThisKey="Customer_ID", OtherKey="Havale_CustomerID")]
		public EntitySet<Havale> Havales
		{
			get
			{
				return this._Havales;
			}
			set
			{
				this._Havales.Assign(value);
			}
		}

		[Association(Name="Customer_Factor", Storage="_Factors", ThisKey="Customer_ID", OtherKey="Factor_CustomerID")]
		public EntitySet<Factor> Factors
		{
			get
			{
				return this._Factors;
			}
			set
			{
				this._Factors.Assign(value);
			}
		}

		[Association(Name="Customer_PishProduce", Storage="_PishProduces", ThisKey="Customer_ID", OtherKey="PishProduce_CustomerID")]
		public EntitySet<PishProduce> PishProduces
		{
			get
			{
				return this._PishProduces;
			}
			set
			{
				this._PishProduces.Assign(value);
			}
		}

		/// <summary>
		/// Matched on PrimeryFloatCodingDetail_Customer_ID, a column named differently from the
		/// other children's keys but joined the same way.
		/// </summary>
		[Association(Name="Customer_PrimeryFloatCodingDetail", Storage="_PrimeryFloatCodingDetails", ThisKey="Customer_ID", OtherKey="PrimeryFloatCodingDetail_Customer_ID")]
		public EntitySet<PrimeryFloatCodingDetail> PrimeryFloatCodingDetails
		{
			get
			{
				return this._PrimeryFloatCodingDetails;
			}
			set
			{
				this._PrimeryFloatCodingDetails.Assign(value);
			}
		}

		/// <summary>
		/// Reagents and Sponsors are separate sets of separate child types, so one customer can
		/// hold rows in both.
		/// </summary>
		[Association(Name="Customer_Reagent", Storage="_Reagents", ThisKey="Customer_ID", OtherKey="Reagent_CustomerID")]
		public EntitySet<Reagent> Reagents
		{
			get
			{
				return this._Reagents;
			}
			set
			{
				this._Reagents.Assign(value);
			}
		}

		[Association(Name="Customer_Sponsor", Storage="_Sponsors", ThisKey="Customer_ID", OtherKey="Sponsor_CustomerID")]
		public EntitySet<Sponsor> Sponsors
		{
			get
			{
				return this._Sponsors;
			}
			set
			{
				this._Sponsors.Assign(value);
			}
		}

		[Association(Name="Customer_CustomerAddress", Storage="_CustomerAddresses", ThisKey="Customer_ID", OtherKey="CustomerAddress_CustomerID")]
		public EntitySet<CustomerAddress> CustomerAddresses
		{
			get
			{
				return this._CustomerAddresses;
			}
			set
			{
				this._CustomerAddresses.Assign(value);
			}
		}

		/// <summary>
		/// CustomerBanks and CustomerAccessUsers match on CustomerBank_Customer_ID and
		/// CustomerAccessUser_Customer_ID. A renamed child member must be renamed in OtherKey too,
		/// since the join is resolved from that string.
		/// </summary>
		[Association(Name="Customer_CustomerBank", Storage="_CustomerBanks", ThisKey="Customer_ID", OtherKey="CustomerBank_Customer_ID")]
		public EntitySet<CustomerBank> CustomerBanks
		{
			get
			{
				return this._CustomerBanks;
			}
			set
			{
				this._CustomerBanks.Assign(value);
			}
		}

		[Association(Name="Customer_CustomerAccessUser", Storage="_CustomerAccessUsers", ThisKey="Customer_ID", OtherKey="CustomerAccessUser_Customer_ID")]
		public EntitySet<CustomerAccessUser> CustomerAccessUsers
		{
			get
			{
				return this._CustomerAccessUsers;
			}
			set
			{
				this._CustomerAccessUsers.Assign(value);
			}
		}

		/// <summary>
		/// The other end of CurrencyOrder.Customer. Adding an order here and setting that property
		/// reach the same state: the order is in this set and its CurrencyOrder_CustomerID equals
		/// Customer_ID.
		/// </summary>
		[Association(Name="Customer_CurrencyOrder", Storage="_CurrencyOrders", ThisKey="Customer_ID", OtherKey="CurrencyOrder_CustomerID")]
		public EntitySet<CurrencyOrder> CurrencyOrders
		{
			get
			{
				return this._CurrencyOrders;
			}
			set
			{
				this._CurrencyOrders.Assign(value);
			}
		}

		/// <summary>
		/// Called by the CustomerTells set when a tell is added, so the child's own Customer
		/// property records this customer.
		/// </summary>
		private void attach_CustomerTells(CustomerTell entity)
		{
			entity.Customer = this;
		}

		/// <summary>
		/// Called when a tell leaves the set, and clears the child's reference.
		/// </summary>
		private void detach_CustomerTells(CustomerTell entity)
		{
			entity.Customer = null;
		}

		/// <summary>
		/// The attach and detach methods that follow repeat this pair for each of the other sets;
		/// each assigns only the child's Customer property.
		/// </summary>
		private void attach_Staffs(Staff entity)
		{
			entity.Customer = this;
		}

		private void detach_Staffs(Staff entity)
		{
			entity.Customer = null;
		}

		private void attach_Installments(Installment entity)
		{
			entity.Customer = this;
		}

		private void detach_Installments(Installment entity)
		{
			entity.Customer = null;
		}

		private void attach_PishFactors(PishFactor entity)
		{
			entity.Customer = this;
		}

		private void detach_PishFactors(PishFactor entity)
		{
			entity.Customer = null;
		}

		private void attach_Havales(Havale entity)
		{
			entity.Customer = this;
		}

		private void detach_Havales(Havale entity)
		{
			entity.Customer = null;
		}

		private void attach_Factors(Factor entity)
		{
			entity.Customer = this;
		}

		private void detach_Factors(Factor entity)
		{
			entity.Customer = null;
		}

		private void attach_PishProduces(PishProduce entity)
		{
			entity.Customer = this;
		}

		private void detach_PishProduces(PishProduce entity)
		{
			entity.Customer = null;
		}

		private void attach_PrimeryFloatCodingDetails(PrimeryFloatCodingDetail entity)
		{
			entity.Customer = this;
		}

		private void detach_PrimeryFloatCodingDetails(PrimeryFloatCodingDetail entity)
		{
			entity.Customer = null;
		}

		private void attach_Reagents(Reagent entity)
		{
			entity.Customer = this;
		}

		private void detach_Reagents(Reagent entity)
		{
			entity.Customer = null;
		}

		private void attach_Sponsors(Sponsor entity)
		{
			entity.Customer = this;
		}

		private void detach_Sponsors(Sponsor entity)
		{
			entity.Customer = null;
		}

		private void attach_CustomerAddresses(CustomerAddress entity)
		{
			entity.Customer = this;
		}

		private void detach_CustomerAddresses(CustomerAddress entity)
		{
			entity.Customer = null;
		}

		private void attach_CustomerBanks(CustomerBank entity)
		{
			entity.Customer = this;
		}

		private void detach_CustomerBanks(CustomerBank entity)
		{
			entity.Customer = null;
		}

		private void attach_CustomerAccessUsers(CustomerAccessUser entity)
		{
			entity.Customer = this;
		}

		private void detach_CustomerAccessUsers(CustomerAccessUser entity)
		{
			entity.Customer = null;
		}

		/// <summary>
		/// Assigns the order's Customer, whose setter drops it from any previous customer's set and
		/// copies Customer_ID into CurrencyOrder_CustomerID. Its own Add back into this set happens
		/// while this set's Add is still running.
		/// </summary>
		private void attach_CurrencyOrders(CurrencyOrder entity)
		{
			entity.Customer = this;
		}

		/// <summary>
		/// Assigns null to the order's Customer, whose setter also sets CurrencyOrder_CustomerID to
		/// null. Its own Remove call back into this set is nested inside the one that triggered
		/// this method.
		/// </summary>
		private void detach_CurrencyOrders(CurrencyOrder entity)
		{
			entity.Customer = null;
		}
	}
}
