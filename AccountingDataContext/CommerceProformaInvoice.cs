/*
 * Maps one row of the dbo.CommerceProformaInvoice table to an object with one property per column,
 * for use with LINQ to SQL. Each property keeps its value in a private backing field, and the
 * Column attribute's Storage names that field, so the mapping layer can read and write it directly
 * while application code goes through the setters. A setter acts only when the new value differs
 * from the stored one. It then calls a per-column Changing partial method, raises
 * PropertyChanging, stores the value, raises PropertyChanged with the property's name, and calls
 * the matching Changed partial method, in that order. The two events let a DataContext or a bound
 * UI see edits, and the key column is filled by the database on insert.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
namespace AccountingDataContext
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CommerceProformaInvoice")]
	public partial class CommerceProformaInvoice : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One static instance serves every PropertyChanging event of every object of this class,
		/// and its property name is String.Empty. A PropertyChanging handler therefore cannot tell
		/// from the arguments which column is about to change; only PropertyChanged, raised after
		/// the store, carries the name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Backing field for the identity key. It stays 0 on a new object until the database
		/// assigns a value during insert and that value is synced back, as set up in the attribute
		/// on the property.
		/// </summary>
		private int _CommerceProformaInvoice_ID;
		
		/// <summary>
		/// Nullable because the Int column allows NULL; null here is written as NULL, not as 0.
		/// </summary>
		private System.Nullable<int> _CommerceProformaInvoice_ImportProductID;
		
		/// <summary>
		/// Three states map to the Bit column: null, false and true. Null and false are distinct
		/// values both here and in the setter's comparison.
		/// </summary>
		private System.Nullable<bool> _CommerceProformaInvoice_Allowed;
		
		/// <summary>
		/// String backing fields start as null, not as empty strings, so an untouched column is
		/// written as NULL.
		/// </summary>
		private string _CommerceProformaInvoice_ByerPo;
		
		private string _CommerceProformaInvoice_AddressBuer;
		
		private string _CommerceProformaInvoice_TellBuyer;
		
		private string _CommerceProformaInvoice_FaxBuyer;
		
		/// <summary>
		/// Decimal backing fields are nullable; null and 0 are different values and compare as
		/// unequal in the setter.
		/// </summary>
		private System.Nullable<decimal> _CommerceProformaInvoice_CommerceNumber;
		
		private string _CommerceProformaInvoice_AddressHamlNaghl;
		
		private string _CommerceProformaInvoice_CountryZinaf;
		
		private string _CommerceProformaInvoice_CountryOrigin;
		
		private string _CommerceProformaInvoice_TermsDelivery;
		
		private string _CommerceProformaInvoice_CountryDestination;
		
		private string _CommerceProformaInvoice_Location;
		
		private string _CommerceProformaInvoice_TermsPyment;
		
		private string _CommerceProformaInvoice_TransactionCurrency;
		
		private string _CommerceProformaInvoice_PortAirPort;
		
		private string _CommerceProformaInvoice_FinalDelivery;
		
		private string _CommerceProformaInvoice_PortDischarge;
		
		private string _CommerceProformaInvoice_KindOfPackings;
		
		private string _CommerceProformaInvoice_Commodity;
		
		/// <summary>
		/// Same Decimal(18,4) column shape as the other amount fields except TotalAmountFOB.
		/// </summary>
		private System.Nullable<decimal> _CommerceProformaInvoice_TotalGross;
		
		private string _CommerceProformaInvoice_KindOfStandard;
		
		private string _CommerceProformaInvoice_BeneficiaryAddress;
		
		private string _CommerceProformaInvoice_BenesAddress;
		
		private string _CommerceProformaInvoice_BankDetails;
		
		private string _CommerceProformaInvoice_Fax;
		
		private string _CommerceProformaInvoice_Swift;
		
		private string _CommerceProformaInvoice_WireTransfer;
		
		private string _CommerceProformaInvoice_Cklbnbcredit;
		
		private string _CommerceProformaInvoice_BenesBank;
		
		/// <summary>
		/// Stored as a nullable decimal like the amount fields; the setter applies no range or sign
		/// check.
		/// </summary>
		private System.Nullable<decimal> _CommerceProformaInvoice_BenesCny;
		
		private string _CommerceProformaInvoice_NameOfSignatur;
		
		private System.Nullable<decimal> _CommerceProformaInvoice_FreightCharge;
		
		private System.Nullable<decimal> _CommerceProformaInvoice_TotalAmount;
		
		private string _CommerceProformaInvoice_SellerRefrnece;
		
		private string _CommerceProformaInvoice_PartHamlNaghl;
		
		private string _CommerceProformaInvoice_PlaceDelivery;
		
		private string _CommerceProformaInvoice_PorductHamlNaghl;
		
		private string _CommerceProformaInvoice_PortAirPortHamlNaghl;
		
		private string _CommerceProformaInvoice_TypeCurrncy;
		
		private System.Nullable<decimal> _CommerceProformaInvoice_Weight;
		
		private string _CommerceProformaInvoice_Address;
		
		private string _CommerceProformaInvoice_Beneficiary;
		
		/// <summary>
		/// Nullable DateTime backing field; null is kept as NULL rather than as DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _CommerceProformaInvoice_TarikhSodour;
		
		private System.Nullable<System.DateTime> _CommerceProformaInvoice_ProformaInvoiceDate;
		
		/// <summary>
		/// Backing field for the only Decimal(18,2) column in the class; the other decimal columns
		/// have scale 4.
		/// </summary>
		private System.Nullable<decimal> _CommerceProformaInvoice_TotalAmountFOB;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// Invoked once, from the constructor, after all fields already hold their default values.
		/// A partial method with no body anywhere compiles to nothing, and so do its calls.
		/// </summary>
		partial void OnCreated();
		/// <summary>
		/// Each Changing hook receives the proposed value while the backing field still holds the
		/// old one. Throwing from it stops the setter before any event is raised or the field is
		/// written.
		/// </summary>
		partial void OnCommerceProformaInvoice_IDChanging(int value);
		/// <summary>
		/// Each Changed hook takes no arguments; it runs after the field is written and after
		/// PropertyChanged, so it reads the new value through the property.
		/// </summary>
		partial void OnCommerceProformaInvoice_IDChanged();
		partial void OnCommerceProformaInvoice_ImportProductIDChanging(System.Nullable<int> value);
		partial void OnCommerceProformaInvoice_ImportProductIDChanged();
		/// <summary>
		/// Receives null as well as true or false, because the column is nullable.
		/// </summary>
		partial void OnCommerceProformaInvoice_AllowedChanging(System.Nullable<bool> value);
		partial void OnCommerceProformaInvoice_AllowedChanged();
		partial void OnCommerceProformaInvoice_ByerPoChanging(string value);
		partial void OnCommerceProformaInvoice_ByerPoChanged();
		partial void OnCommerceProformaInvoice_AddressBuerChanging(string value);
		partial void OnCommerceProformaInvoice_AddressBuerChanged();
		partial void OnCommerceProformaInvoice_TellBuyerChanging(string value);
		partial void OnCommerceProformaInvoice_TellBuyerChanged();
		partial void OnCommerceProformaInvoice_FaxBuyerChanging(string value);
		partial void OnCommerceProformaInvoice_FaxBuyerChanged();
		/// <summary>
		/// Receives the decimal exactly as the caller passed it, before any narrowing to the
		/// column's scale.
		/// </summary>
		partial void OnCommerceProformaInvoice_CommerceNumberChanging(System.Nullable<decimal> value);
		partial void OnCommerceProformaInvoice_CommerceNumberChanged();
		partial void OnCommerceProformaInvoice_AddressHamlNaghlChanging(string value);
		partial void OnCommerceProformaInvoice_AddressHamlNaghlChanged();
		partial void OnCommerceProformaInvoice_CountryZinafChanging(string value);
		partial void OnCommerceProformaInvoice_CountryZinafChanged();
		partial void OnCommerceProformaInvoice_CountryOriginChanging(string value);
		partial void OnCommerceProformaInvoice_CountryOriginChanged();
		partial void OnCommerceProformaInvoice_TermsDeliveryChanging(string value);
		partial void OnCommerceProformaInvoice_TermsDeliveryChanged();
		partial void OnCommerceProformaInvoice_CountryDestinationChanging(string value);
		partial void OnCommerceProformaInvoice_CountryDestinationChanged();
		partial void OnCommerceProformaInvoice_LocationChanging(string value);
		partial void OnCommerceProformaInvoice_LocationChanged();
		partial void OnCommerceProformaInvoice_TermsPymentChanging(string value);
		partial void OnCommerceProformaInvoice_TermsPymentChanged();
		partial void OnCommerceProformaInvoice_TransactionCurrencyChanging(string value);
		partial void OnCommerceProformaInvoice_TransactionCurrencyChanged();
		partial void OnCommerceProformaInvoice_PortAirPortChanging(string value);
		partial void OnCommerceProformaInvoice_PortAirPortChanged();
		partial void OnCommerceProformaInvoice_FinalDeliveryChanging(string value);
		partial void OnCommerceProformaInvoice_FinalDeliveryChanged();
		partial void OnCommerceProformaInvoice_PortDischargeChanging(string value);
		partial void OnCommerceProformaInvoice_PortDischargeChanged();
		partial void OnCommerceProformaInvoice_KindOfPackingsChanging(string value);
		partial void OnCommerceProformaInvoice_KindOfPackingsChanged();
		partial void OnCommerceProformaInvoice_CommodityChanging(string value);
		partial void OnCommerceProformaInvoice_CommodityChanged();
		partial void OnCommerceProformaInvoice_TotalGrossChanging(System.Nullable<decimal> value);
		partial void OnCommerceProformaInvoice_TotalGrossChanged();
		partial void OnCommerceProformaInvoice_KindOfStandardChanging(string value);
		partial void OnCommerceProformaInvoice_KindOfStandardChanged();
		partial void OnCommerceProformaInvoice_BeneficiaryAddressChanging(string value);
		partial void OnCommerceProformaInvoice_BeneficiaryAddressChanged();
		partial void OnCommerceProformaInvoice_BenesAddressChanging(string value);
		partial void OnCommerceProformaInvoice_BenesAddressChanged();
		partial void OnCommerceProformaInvoice_BankDetailsChanging(string value);
		partial void OnCommerceProformaInvoice_BankDetailsChanged();
		partial void OnCommerceProformaInvoice_FaxChanging(string value);
		partial void OnCommerceProformaInvoice_FaxChanged();
		partial void OnCommerceProformaInvoice_SwiftChanging(string value);
		partial void OnCommerceProformaInvoice_SwiftChanged();
		partial void OnCommerceProformaInvoice_WireTransferChanging(string value);
		partial void OnCommerceProformaInvoice_WireTransferChanged();
		partial void OnCommerceProformaInvoice_CklbnbcreditChanging(string value);
		partial void OnCommerceProformaInvoice_CklbnbcreditChanged();
		partial void OnCommerceProformaInvoice_BenesBankChanging(string value);
		partial void OnCommerceProformaInvoice_BenesBankChanged();
		partial void OnCommerceProformaInvoice_BenesCnyChanging(System.Nullable<decimal> value);
		partial void OnCommerceProformaInvoice_BenesCnyChanged();
		partial void OnCommerceProformaInvoice_NameOfSignaturChanging(string value);
		partial void OnCommerceProformaInvoice_NameOfSignaturChanged();
		partial void OnCommerceProformaInvoice_FreightChargeChanging(System.Nullable<decimal> value);
		partial void OnCommerceProformaInvoice_FreightChargeChanged();
		partial void OnCommerceProformaInvoice_TotalAmountChanging(System.Nullable<decimal> value);
		partial void OnCommerceProformaInvoice_TotalAmountChanged();
		partial void OnCommerceProformaInvoice_SellerRefrneceChanging(string value);
		partial void OnCommerceProformaInvoice_SellerRefrneceChanged();
		partial void OnCommerceProformaInvoice_PartHamlNaghlChanging(string value);
		partial void OnCommerceProformaInvoice_PartHamlNaghlChanged();
		partial void OnCommerceProformaInvoice_PlaceDeliveryChanging(string value);
		partial void OnCommerceProformaInvoice_PlaceDeliveryChanged();
		partial void OnCommerceProformaInvoice_PorductHamlNaghlChanging(string value);
		partial void OnCommerceProformaInvoice_PorductHamlNaghlChanged();
		partial void OnCommerceProformaInvoice_PortAirPortHamlNaghlChanging(string value);
		partial void OnCommerceProformaInvoice_PortAirPortHamlNaghlChanged();
		partial void OnCommerceProformaInvoice_TypeCurrncyChanging(string value);
		partial void OnCommerceProformaInvoice_TypeCurrncyChanged();
		partial void OnCommerceProformaInvoice_WeightChanging(System.Nullable<decimal> value);
		partial void OnCommerceProformaInvoice_WeightChanged();
		partial void OnCommerceProformaInvoice_AddressChanging(string value);
		partial void OnCommerceProformaInvoice_AddressChanged();
		partial void OnCommerceProformaInvoice_BeneficiaryChanging(string value);
		partial void OnCommerceProformaInvoice_BeneficiaryChanged();
		/// <summary>
		/// Receives the DateTime with whatever Kind and sub-millisecond ticks the caller supplied.
		/// </summary>
		partial void OnCommerceProformaInvoice_TarikhSodourChanging(System.Nullable<System.DateTime> value);
		partial void OnCommerceProformaInvoice_TarikhSodourChanged();
		partial void OnCommerceProformaInvoice_ProformaInvoiceDateChanging(System.Nullable<System.DateTime> value);
		partial void OnCommerceProformaInvoice_ProformaInvoiceDateChanged();
		/// <summary>
		/// Like the other decimal hooks, but for the column with scale 2.
		/// </summary>
		partial void OnCommerceProformaInvoice_TotalAmountFOBChanging(System.Nullable<decimal> value);
		partial void OnCommerceProformaInvoice_TotalAmountFOBChanged();
		#endregion
		
		/// <summary>
		/// No instance field has an initializer, so after construction the ID is 0, every nullable
		/// field is null and every string is null. OnCreated is the only place to set other
		/// starting values.
		/// </summary>
		public CommerceProformaInvoice()
		{
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated with IsPrimaryKey means the database supplies this value; LINQ to SQL
		/// leaves the column out of the INSERT. AutoSync.OnInsert makes it read the new identity
		/// back into _CommerceProformaInvoice_ID after the insert succeeds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int CommerceProformaInvoice_ID
		{
			get
			{
				return this._CommerceProformaInvoice_ID;
			}
			set
			{
				// Plain int comparison. For example, assigning 0 to a new object changes nothing
				// and raises no events, because the field already holds 0.
				if ((this._CommerceProformaInvoice_ID != value))
				{
					// The hook runs first so it can reject the value by throwing while the object
					// is still unchanged.
					this.OnCommerceProformaInvoice_IDChanging(value);
					// PropertyChanging must precede the write. A listener such as a DataContext
					// can then capture the original value while it is still in the field.
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_ID = value;
					// The string passed here must match the property name exactly, because
					// listeners match on it. Renaming the property without changing this literal
					// would leave bound controls showing stale data.
					this.SendPropertyChanged("CommerceProformaInvoice_ID");
					this.OnCommerceProformaInvoice_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_ImportProductID", DbType="Int")]
		public System.Nullable<int> CommerceProformaInvoice_ImportProductID
		{
			get
			{
				return this._CommerceProformaInvoice_ImportProductID;
			}
			set
			{
				// Lifted nullable comparison. For example, stored null and assigned null count as
				// equal, so nothing happens; stored null and assigned 5 differ, so the full change
				// sequence runs; stored 5 and assigned 5 do nothing.
				if ((this._CommerceProformaInvoice_ImportProductID != value))
				{
					this.OnCommerceProformaInvoice_ImportProductIDChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_ImportProductID = value;
					this.SendPropertyChanged("CommerceProformaInvoice_ImportProductID");
					this.OnCommerceProformaInvoice_ImportProductIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_Allowed", DbType="Bit")]
		public System.Nullable<bool> CommerceProformaInvoice_Allowed
		{
			get
			{
				return this._CommerceProformaInvoice_Allowed;
			}
			set
			{
				// Null versus false counts as a change here. Clearing an Allowed value of false to
				// null raises both events.
				if ((this._CommerceProformaInvoice_Allowed != value))
				{
					this.OnCommerceProformaInvoice_AllowedChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_Allowed = value;
					this.SendPropertyChanged("CommerceProformaInvoice_Allowed");
					this.OnCommerceProformaInvoice_AllowedChanged();
				}
			}
		}
		
		/// <summary>
		/// The setter does not enforce the NVarChar(50) limit. A longer string is accepted here and
		/// only meets the limit when the database receives it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_ByerPo", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_ByerPo
		{
			get
			{
				return this._CommerceProformaInvoice_ByerPo;
			}
			set
			{
				// String != compares content ordinally, not references. Assigning a new string
				// instance with the same characters is a no-op, while null versus "" counts as a
				// change and raises events.
				if ((this._CommerceProformaInvoice_ByerPo != value))
				{
					this.OnCommerceProformaInvoice_ByerPoChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_ByerPo = value;
					this.SendPropertyChanged("CommerceProformaInvoice_ByerPo");
					this.OnCommerceProformaInvoice_ByerPoChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) puts no practical length limit on this column, unlike the 50-character
		/// string columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_AddressBuer", DbType="NVarChar(MAX)")]
		public string CommerceProformaInvoice_AddressBuer
		{
			get
			{
				return this._CommerceProformaInvoice_AddressBuer;
			}
			set
			{
				if ((this._CommerceProformaInvoice_AddressBuer != value))
				{
					this.OnCommerceProformaInvoice_AddressBuerChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_AddressBuer = value;
					this.SendPropertyChanged("CommerceProformaInvoice_AddressBuer");
					this.OnCommerceProformaInvoice_AddressBuerChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as text, not as a number, so leading zeros and separators survive as entered.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_TellBuyer", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_TellBuyer
		{
			get
			{
				return this._CommerceProformaInvoice_TellBuyer;
			}
			set
			{
				if ((this._CommerceProformaInvoice_TellBuyer != value))
				{
					this.OnCommerceProformaInvoice_TellBuyerChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_TellBuyer = value;
					this.SendPropertyChanged("CommerceProformaInvoice_TellBuyer");
					this.OnCommerceProformaInvoice_TellBuyerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_FaxBuyer", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_FaxBuyer
		{
			get
			{
				return this._CommerceProformaInvoice_FaxBuyer;
			}
			set
			{
				if ((this._CommerceProformaInvoice_FaxBuyer != value))
				{
					this.OnCommerceProformaInvoice_FaxBuyerChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_FaxBuyer = value;
					this.SendPropertyChanged("CommerceProformaInvoice_FaxBuyer");
					this.OnCommerceProformaInvoice_FaxBuyerChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,4) allows at most 14 digits before the point and 4 after. The setter checks
		/// neither limit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_CommerceNumber", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> CommerceProformaInvoice_CommerceNumber
		{
			get
			{
				return this._CommerceProformaInvoice_CommerceNumber;
			}
			set
			{
				// Decimal equality ignores trailing zeros. If the field holds 2.5m and 2.50m is
				// assigned, the values compare equal, no event fires, and the field keeps 2.5m
				// with its original scale.
				if ((this._CommerceProformaInvoice_CommerceNumber != value))
				{
					this.OnCommerceProformaInvoice_CommerceNumberChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_CommerceNumber = value;
					this.SendPropertyChanged("CommerceProformaInvoice_CommerceNumber");
					this.OnCommerceProformaInvoice_CommerceNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Another NVarChar(MAX) column; length is not limited by this mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_AddressHamlNaghl", DbType="NVarChar(MAX)")]
		public string CommerceProformaInvoice_AddressHamlNaghl
		{
			get
			{
				return this._CommerceProformaInvoice_AddressHamlNaghl;
			}
			set
			{
				if ((this._CommerceProformaInvoice_AddressHamlNaghl != value))
				{
					this.OnCommerceProformaInvoice_AddressHamlNaghlChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_AddressHamlNaghl = value;
					this.SendPropertyChanged("CommerceProformaInvoice_AddressHamlNaghl");
					this.OnCommerceProformaInvoice_AddressHamlNaghlChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) column; a null value is stored as NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_CountryZinaf", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_CountryZinaf
		{
			get
			{
				return this._CommerceProformaInvoice_CountryZinaf;
			}
			set
			{
				// A change from null to any string, even an empty one, raises both events.
				if ((this._CommerceProformaInvoice_CountryZinaf != value))
				{
					this.OnCommerceProformaInvoice_CountryZinafChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_CountryZinaf = value;
					this.SendPropertyChanged("CommerceProformaInvoice_CountryZinaf");
					this.OnCommerceProformaInvoice_CountryZinafChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_CountryOrigin", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_CountryOrigin
		{
			get
			{
				return this._CommerceProformaInvoice_CountryOrigin;
			}
			set
			{
				if ((this._CommerceProformaInvoice_CountryOrigin != value))
				{
					this.OnCommerceProformaInvoice_CountryOriginChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_CountryOrigin = value;
					this.SendPropertyChanged("CommerceProformaInvoice_CountryOrigin");
					this.OnCommerceProformaInvoice_CountryOriginChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_TermsDelivery", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_TermsDelivery
		{
			get
			{
				return this._CommerceProformaInvoice_TermsDelivery;
			}
			set
			{
				if ((this._CommerceProformaInvoice_TermsDelivery != value))
				{
					this.OnCommerceProformaInvoice_TermsDeliveryChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_TermsDelivery = value;
					this.SendPropertyChanged("CommerceProformaInvoice_TermsDelivery");
					this.OnCommerceProformaInvoice_TermsDeliveryChanged();
				}
			}
		}
		
		/// <summary>
		/// Declared NVarChar(MAX) even though the neighbouring country columns are NVarChar(50). A
		/// value that fits here may be too long for those columns if copied across.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_CountryDestination", DbType="NVarChar(MAX)")]
		public string CommerceProformaInvoice_CountryDestination
		{
			get
			{
				return this._CommerceProformaInvoice_CountryDestination;
			}
			set
			{
				if ((this._CommerceProformaInvoice_CountryDestination != value))
				{
					this.OnCommerceProformaInvoice_CountryDestinationChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_CountryDestination = value;
					this.SendPropertyChanged("CommerceProformaInvoice_CountryDestination");
					this.OnCommerceProformaInvoice_CountryDestinationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_Location", DbType="NVarChar(MAX)")]
		public string CommerceProformaInvoice_Location
		{
			get
			{
				return this._CommerceProformaInvoice_Location;
			}
			set
			{
				if ((this._CommerceProformaInvoice_Location != value))
				{
					this.OnCommerceProformaInvoice_LocationChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_Location = value;
					this.SendPropertyChanged("CommerceProformaInvoice_Location");
					this.OnCommerceProformaInvoice_LocationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_TermsPyment", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_TermsPyment
		{
			get
			{
				return this._CommerceProformaInvoice_TermsPyment;
			}
			set
			{
				if ((this._CommerceProformaInvoice_TermsPyment != value))
				{
					this.OnCommerceProformaInvoice_TermsPymentChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_TermsPyment = value;
					this.SendPropertyChanged("CommerceProformaInvoice_TermsPyment");
					this.OnCommerceProformaInvoice_TermsPymentChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text, not an enumeration; nothing here limits which currency strings may be stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_TransactionCurrency", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_TransactionCurrency
		{
			get
			{
				return this._CommerceProformaInvoice_TransactionCurrency;
			}
			set
			{
				if ((this._CommerceProformaInvoice_TransactionCurrency != value))
				{
					this.OnCommerceProformaInvoice_TransactionCurrencyChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_TransactionCurrency = value;
					this.SendPropertyChanged("CommerceProformaInvoice_TransactionCurrency");
					this.OnCommerceProformaInvoice_TransactionCurrencyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_PortAirPort", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_PortAirPort
		{
			get
			{
				return this._CommerceProformaInvoice_PortAirPort;
			}
			set
			{
				if ((this._CommerceProformaInvoice_PortAirPort != value))
				{
					this.OnCommerceProformaInvoice_PortAirPortChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_PortAirPort = value;
					this.SendPropertyChanged("CommerceProformaInvoice_PortAirPort");
					this.OnCommerceProformaInvoice_PortAirPortChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) column, so it has no 50-character ceiling.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_FinalDelivery", DbType="NVarChar(MAX)")]
		public string CommerceProformaInvoice_FinalDelivery
		{
			get
			{
				return this._CommerceProformaInvoice_FinalDelivery;
			}
			set
			{
				if ((this._CommerceProformaInvoice_FinalDelivery != value))
				{
					this.OnCommerceProformaInvoice_FinalDeliveryChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_FinalDelivery = value;
					this.SendPropertyChanged("CommerceProformaInvoice_FinalDelivery");
					this.OnCommerceProformaInvoice_FinalDeliveryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_PortDischarge", DbType="NVarChar(MAX)")]
		public string CommerceProformaInvoice_PortDischarge
		{
			get
			{
				return this._CommerceProformaInvoice_PortDischarge;
			}
			set
			{
				if ((this._CommerceProformaInvoice_PortDischarge != value))
				{
					this.OnCommerceProformaInvoice_PortDischargeChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_PortDischarge = value;
					this.SendPropertyChanged("CommerceProformaInvoice_PortDischarge");
					this.OnCommerceProformaInvoice_PortDischargeChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_KindOfPackings", DbType="NVarChar(MAX)")]
		public string CommerceProformaInvoice_KindOfPackings
		{
			get
			{
				return this._CommerceProformaInvoice_KindOfPackings;
			}
			set
			{
				if ((this._CommerceProformaInvoice_KindOfPackings != value))
				{
					this.OnCommerceProformaInvoice_KindOfPackingsChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_KindOfPackings = value;
					this.SendPropertyChanged("CommerceProformaInvoice_KindOfPackings");
					this.OnCommerceProformaInvoice_KindOfPackingsChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) column; the limit is enforced only by the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_Commodity", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_Commodity
		{
			get
			{
				return this._CommerceProformaInvoice_Commodity;
			}
			set
			{
				if ((this._CommerceProformaInvoice_Commodity != value))
				{
					this.OnCommerceProformaInvoice_CommodityChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_Commodity = value;
					this.SendPropertyChanged("CommerceProformaInvoice_Commodity");
					this.OnCommerceProformaInvoice_CommodityChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,4) column. For example, 1234.5678 fits exactly, but 1234.56789 has a fifth
		/// fraction digit that the column does not keep.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_TotalGross", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> CommerceProformaInvoice_TotalGross
		{
			get
			{
				return this._CommerceProformaInvoice_TotalGross;
			}
			set
			{
				if ((this._CommerceProformaInvoice_TotalGross != value))
				{
					this.OnCommerceProformaInvoice_TotalGrossChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_TotalGross = value;
					this.SendPropertyChanged("CommerceProformaInvoice_TotalGross");
					this.OnCommerceProformaInvoice_TotalGrossChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_KindOfStandard", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_KindOfStandard
		{
			get
			{
				return this._CommerceProformaInvoice_KindOfStandard;
			}
			set
			{
				if ((this._CommerceProformaInvoice_KindOfStandard != value))
				{
					this.OnCommerceProformaInvoice_KindOfStandardChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_KindOfStandard = value;
					this.SendPropertyChanged("CommerceProformaInvoice_KindOfStandard");
					this.OnCommerceProformaInvoice_KindOfStandardChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX); suited to multi-line text since no length cap applies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_BeneficiaryAddress", DbType="NVarChar(MAX)")]
		public string CommerceProformaInvoice_BeneficiaryAddress
		{
			get
			{
				return this._CommerceProformaInvoice_BeneficiaryAddress;
			}
			set
			{
				if ((this._CommerceProformaInvoice_BeneficiaryAddress != value))
				{
					this.OnCommerceProformaInvoice_BeneficiaryAddressChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_BeneficiaryAddress = value;
					this.SendPropertyChanged("CommerceProformaInvoice_BeneficiaryAddress");
					this.OnCommerceProformaInvoice_BeneficiaryAddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_BenesAddress", DbType="NVarChar(MAX)")]
		public string CommerceProformaInvoice_BenesAddress
		{
			get
			{
				return this._CommerceProformaInvoice_BenesAddress;
			}
			set
			{
				if ((this._CommerceProformaInvoice_BenesAddress != value))
				{
					this.OnCommerceProformaInvoice_BenesAddressChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_BenesAddress = value;
					this.SendPropertyChanged("CommerceProformaInvoice_BenesAddress");
					this.OnCommerceProformaInvoice_BenesAddressChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) column, much shorter than the MAX address columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_BankDetails", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_BankDetails
		{
			get
			{
				return this._CommerceProformaInvoice_BankDetails;
			}
			set
			{
				if ((this._CommerceProformaInvoice_BankDetails != value))
				{
					this.OnCommerceProformaInvoice_BankDetailsChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_BankDetails = value;
					this.SendPropertyChanged("CommerceProformaInvoice_BankDetails");
					this.OnCommerceProformaInvoice_BankDetailsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_Fax", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_Fax
		{
			get
			{
				return this._CommerceProformaInvoice_Fax;
			}
			set
			{
				if ((this._CommerceProformaInvoice_Fax != value))
				{
					this.OnCommerceProformaInvoice_FaxChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_Fax = value;
					this.SendPropertyChanged("CommerceProformaInvoice_Fax");
					this.OnCommerceProformaInvoice_FaxChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) column; no format check is done on the value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_Swift", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_Swift
		{
			get
			{
				return this._CommerceProformaInvoice_Swift;
			}
			set
			{
				if ((this._CommerceProformaInvoice_Swift != value))
				{
					this.OnCommerceProformaInvoice_SwiftChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_Swift = value;
					this.SendPropertyChanged("CommerceProformaInvoice_Swift");
					this.OnCommerceProformaInvoice_SwiftChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_WireTransfer", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_WireTransfer
		{
			get
			{
				return this._CommerceProformaInvoice_WireTransfer;
			}
			set
			{
				if ((this._CommerceProformaInvoice_WireTransfer != value))
				{
					this.OnCommerceProformaInvoice_WireTransferChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_WireTransfer = value;
					this.SendPropertyChanged("CommerceProformaInvoice_WireTransfer");
					this.OnCommerceProformaInvoice_WireTransferChanged();
				}
			}
		}
		
		/// <summary>
		/// Mapped like the other short text columns; the setter applies no validation to its
		/// content.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_Cklbnbcredit", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_Cklbnbcredit
		{
			get
			{
				return this._CommerceProformaInvoice_Cklbnbcredit;
			}
			set
			{
				if ((this._CommerceProformaInvoice_Cklbnbcredit != value))
				{
					this.OnCommerceProformaInvoice_CklbnbcreditChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_Cklbnbcredit = value;
					this.SendPropertyChanged("CommerceProformaInvoice_Cklbnbcredit");
					this.OnCommerceProformaInvoice_CklbnbcreditChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_BenesBank", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_BenesBank
		{
			get
			{
				return this._CommerceProformaInvoice_BenesBank;
			}
			set
			{
				if ((this._CommerceProformaInvoice_BenesBank != value))
				{
					this.OnCommerceProformaInvoice_BenesBankChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_BenesBank = value;
					this.SendPropertyChanged("CommerceProformaInvoice_BenesBank");
					this.OnCommerceProformaInvoice_BenesBankChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,4) column mapped to a nullable decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_BenesCny", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> CommerceProformaInvoice_BenesCny
		{
			get
			{
				return this._CommerceProformaInvoice_BenesCny;
			}
			set
			{
				// A change from 0 to null, or from null to 0, counts as a change and raises both
				// events.
				if ((this._CommerceProformaInvoice_BenesCny != value))
				{
					this.OnCommerceProformaInvoice_BenesCnyChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_BenesCny = value;
					this.SendPropertyChanged("CommerceProformaInvoice_BenesCny");
					this.OnCommerceProformaInvoice_BenesCnyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_NameOfSignatur", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_NameOfSignatur
		{
			get
			{
				return this._CommerceProformaInvoice_NameOfSignatur;
			}
			set
			{
				if ((this._CommerceProformaInvoice_NameOfSignatur != value))
				{
					this.OnCommerceProformaInvoice_NameOfSignaturChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_NameOfSignatur = value;
					this.SendPropertyChanged("CommerceProformaInvoice_NameOfSignatur");
					this.OnCommerceProformaInvoice_NameOfSignaturChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,4) column. Nothing in this class combines it with the total columns; each
		/// amount is stored as set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_FreightCharge", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> CommerceProformaInvoice_FreightCharge
		{
			get
			{
				return this._CommerceProformaInvoice_FreightCharge;
			}
			set
			{
				if ((this._CommerceProformaInvoice_FreightCharge != value))
				{
					this.OnCommerceProformaInvoice_FreightChargeChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_FreightCharge = value;
					this.SendPropertyChanged("CommerceProformaInvoice_FreightCharge");
					this.OnCommerceProformaInvoice_FreightChargeChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,4) column. It is kept independently of TotalAmountFOB; no code here keeps the
		/// two consistent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_TotalAmount", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> CommerceProformaInvoice_TotalAmount
		{
			get
			{
				return this._CommerceProformaInvoice_TotalAmount;
			}
			set
			{
				// Same scale-insensitive decimal comparison as the other amount setters. For
				// example, 100m and 100.0000m are treated as the same value.
				if ((this._CommerceProformaInvoice_TotalAmount != value))
				{
					this.OnCommerceProformaInvoice_TotalAmountChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_TotalAmount = value;
					this.SendPropertyChanged("CommerceProformaInvoice_TotalAmount");
					this.OnCommerceProformaInvoice_TotalAmountChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_SellerRefrnece", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_SellerRefrnece
		{
			get
			{
				return this._CommerceProformaInvoice_SellerRefrnece;
			}
			set
			{
				if ((this._CommerceProformaInvoice_SellerRefrnece != value))
				{
					this.OnCommerceProformaInvoice_SellerRefrneceChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_SellerRefrnece = value;
					this.SendPropertyChanged("CommerceProformaInvoice_SellerRefrnece");
					this.OnCommerceProformaInvoice_SellerRefrneceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_PartHamlNaghl", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_PartHamlNaghl
		{
			get
			{
				return this._CommerceProformaInvoice_PartHamlNaghl;
			}
			set
			{
				if ((this._CommerceProformaInvoice_PartHamlNaghl != value))
				{
					this.OnCommerceProformaInvoice_PartHamlNaghlChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_PartHamlNaghl = value;
					this.SendPropertyChanged("CommerceProformaInvoice_PartHamlNaghl");
					this.OnCommerceProformaInvoice_PartHamlNaghlChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_PlaceDelivery", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_PlaceDelivery
		{
			get
			{
				return this._CommerceProformaInvoice_PlaceDelivery;
			}
			set
			{
				if ((this._CommerceProformaInvoice_PlaceDelivery != value))
				{
					this.OnCommerceProformaInvoice_PlaceDeliveryChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_PlaceDelivery = value;
					this.SendPropertyChanged("CommerceProformaInvoice_PlaceDelivery");
					this.OnCommerceProformaInvoice_PlaceDeliveryChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_PorductHamlNaghl", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_PorductHamlNaghl
		{
			get
			{
				return this._CommerceProformaInvoice_PorductHamlNaghl;
			}
			set
			{
				if ((this._CommerceProformaInvoice_PorductHamlNaghl != value))
				{
					this.OnCommerceProformaInvoice_PorductHamlNaghlChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_PorductHamlNaghl = value;
					this.SendPropertyChanged("CommerceProformaInvoice_PorductHamlNaghl");
					this.OnCommerceProformaInvoice_PorductHamlNaghlChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_PortAirPortHamlNaghl", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_PortAirPortHamlNaghl
		{
			get
			{
				return this._CommerceProformaInvoice_PortAirPortHamlNaghl;
			}
			set
			{
				if ((this._CommerceProformaInvoice_PortAirPortHamlNaghl != value))
				{
					this.OnCommerceProformaInvoice_PortAirPortHamlNaghlChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_PortAirPortHamlNaghl = value;
					this.SendPropertyChanged("CommerceProformaInvoice_PortAirPortHamlNaghl");
					this.OnCommerceProformaInvoice_PortAirPortHamlNaghlChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text like TransactionCurrency. The two columns are separate and are not kept in
		/// step here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_TypeCurrncy", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_TypeCurrncy
		{
			get
			{
				return this._CommerceProformaInvoice_TypeCurrncy;
			}
			set
			{
				if ((this._CommerceProformaInvoice_TypeCurrncy != value))
				{
					this.OnCommerceProformaInvoice_TypeCurrncyChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_TypeCurrncy = value;
					this.SendPropertyChanged("CommerceProformaInvoice_TypeCurrncy");
					this.OnCommerceProformaInvoice_TypeCurrncyChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,4) column; no unit is implied or converted by this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_Weight", DbType="Decimal(18,4)")]
		public System.Nullable<decimal> CommerceProformaInvoice_Weight
		{
			get
			{
				return this._CommerceProformaInvoice_Weight;
			}
			set
			{
				if ((this._CommerceProformaInvoice_Weight != value))
				{
					this.OnCommerceProformaInvoice_WeightChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_Weight = value;
					this.SendPropertyChanged("CommerceProformaInvoice_Weight");
					this.OnCommerceProformaInvoice_WeightChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_Address", DbType="NVarChar(MAX)")]
		public string CommerceProformaInvoice_Address
		{
			get
			{
				return this._CommerceProformaInvoice_Address;
			}
			set
			{
				if ((this._CommerceProformaInvoice_Address != value))
				{
					this.OnCommerceProformaInvoice_AddressChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_Address = value;
					this.SendPropertyChanged("CommerceProformaInvoice_Address");
					this.OnCommerceProformaInvoice_AddressChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_Beneficiary", DbType="NVarChar(50)")]
		public string CommerceProformaInvoice_Beneficiary
		{
			get
			{
				return this._CommerceProformaInvoice_Beneficiary;
			}
			set
			{
				if ((this._CommerceProformaInvoice_Beneficiary != value))
				{
					this.OnCommerceProformaInvoice_BeneficiaryChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_Beneficiary = value;
					this.SendPropertyChanged("CommerceProformaInvoice_Beneficiary");
					this.OnCommerceProformaInvoice_BeneficiaryChanged();
				}
			}
		}
		
		/// <summary>
		/// The SQL DateTime type covers a narrower range than System.DateTime and rounds to about a
		/// third of a millisecond. DateTime.MinValue cannot be stored, and a reloaded value may
		/// differ slightly from what was set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_TarikhSodour", DbType="DateTime")]
		public System.Nullable<System.DateTime> CommerceProformaInvoice_TarikhSodour
		{
			get
			{
				return this._CommerceProformaInvoice_TarikhSodour;
			}
			set
			{
				// DateTime equality compares ticks only and ignores Kind. Assigning a value with
				// the same ticks but a different Kind is a no-op, and the old Kind is kept.
				if ((this._CommerceProformaInvoice_TarikhSodour != value))
				{
					this.OnCommerceProformaInvoice_TarikhSodourChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_TarikhSodour = value;
					this.SendPropertyChanged("CommerceProformaInvoice_TarikhSodour");
					this.OnCommerceProformaInvoice_TarikhSodourChanged();
				}
			}
		}
		
		/// <summary>
		/// Separate from TarikhSodour; both map to nullable SQL DateTime columns with the same
		/// range and rounding limits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_ProformaInvoiceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> CommerceProformaInvoice_ProformaInvoiceDate
		{
			get
			{
				return this._CommerceProformaInvoice_ProformaInvoiceDate;
			}
			set
			{
				if ((this._CommerceProformaInvoice_ProformaInvoiceDate != value))
				{
					this.OnCommerceProformaInvoice_ProformaInvoiceDateChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_ProformaInvoiceDate = value;
					this.SendPropertyChanged("CommerceProformaInvoice_ProformaInvoiceDate");
					this.OnCommerceProformaInvoice_ProformaInvoiceDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) keeps only two digits after the point. For example, 1234.5678 fits the
		/// TotalAmount column exactly, but this column cannot hold its last two digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommerceProformaInvoice_TotalAmountFOB", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> CommerceProformaInvoice_TotalAmountFOB
		{
			get
			{
				return this._CommerceProformaInvoice_TotalAmountFOB;
			}
			set
			{
				if ((this._CommerceProformaInvoice_TotalAmountFOB != value))
				{
					this.OnCommerceProformaInvoice_TotalAmountFOBChanging(value);
					this.SendPropertyChanging();
					this._CommerceProformaInvoice_TotalAmountFOB = value;
					this.SendPropertyChanged("CommerceProformaInvoice_TotalAmountFOB");
					this.OnCommerceProformaInvoice_TotalAmountFOBChanged();
				}
			}
		}
		
		/// <summary>
		/// Raised with the shared empty-name argument before a backing field is overwritten.
		/// Subscribers can read the old value through the property at that moment.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after the write with the changed property's name, so subscribers reading the
		/// property see the new value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Protected and virtual, so a derived class can override how the event is raised. Every
		/// setter calls it once per real change, and only after its Changing hook has returned.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// With no subscribers nothing is raised. A change made before any listener attaches
			// leaves no trace in events.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called by each setter with the literal name of its own property, after the backing field
		/// already holds the new value.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new argument object is created per call because each carries a different
				// property name, unlike the single shared object used for PropertyChanging.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
