/*
 * Maps rows of dbo.SummaryImport for LINQ to SQL. Each row holds a date and a free-text note for
 * each of many named steps, plus single text fields and several integer references. Every column
 * is a property over a private field, and each setter ignores an equal value. Otherwise it calls
 * its partial OnXChanging hook, raises PropertyChanging, writes the field, raises PropertyChanged
 * and calls OnXChanged. The hooks have no bodies here, so their calls compile away unless another
 * part of the partial class implements them. SummaryImportID is the only required,
 * database-generated column; every other column accepts NULL.
 */
namespace AccountingDataContext
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SummaryImport")]
	public partial class SummaryImport : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static, so one empty-named args object serves every SummaryImport. A PropertyChanging
		/// handler here cannot tell which column is about to change and must treat the whole object
		/// as changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Holds 0 on a new object until an insert completes. Code cannot use it to tell records
		/// apart before SubmitChanges.
		/// </summary>
		private int _SummaryImportID;
		
		/// <summary>
		/// The integer columns in this class map to no association. They carry bare numbers, and
		/// nothing here checks that a matching row exists elsewhere.
		/// </summary>
		private System.Nullable<int> _CurrencyOrderID;
		
		private System.Nullable<int> _UserID;
		
		/// <summary>
		/// Each step's date field pairs with the string note field after it. The two are
		/// independent, so a date may be set with no note and the other way round.
		/// </summary>
		private System.Nullable<System.DateTime> _DateReceiveDate;
		
		private string _DateReceiveDescription;
		
		private System.Nullable<System.DateTime> _RegisterByInternetDate;
		
		private string _RegisterByInternetDescription;
		
		private System.Nullable<System.DateTime> _ApprovalMinistryCommerceDate;
		
		private string _ApprovalMinistryCommerceDescription;
		
		private System.Nullable<System.DateTime> _RequestForDollarDate;
		
		private string _RequestForDollarDescription;
		
		private System.Nullable<System.DateTime> _ApprovalForDollarDate;
		
		private string _ApprovalForDollarDescription;
		
		private System.Nullable<System.DateTime> _InsuranceDate;
		
		private string _InsuranceDescription;
		
		private System.Nullable<System.DateTime> _PrePaidAmountProformaDate;
		
		private string _PrePaidAmountProformaDescription;
		
		private System.Nullable<System.DateTime> _PresentPrePaidCurrencyFormsToBankDate;
		
		private string _PresentPrePaidCurrencyFormsToBankDesc;
		
		private System.Nullable<System.DateTime> _ReceivePrePaidSwiftDate;
		
		private string _ReceivePrePaidSwiftDesc;
		
		private System.Nullable<System.DateTime> _ClearingCurrencyProformaDate;
		
		private string _ClearingCurrencyProformaDesc;
		
		private System.Nullable<System.DateTime> _PresentClearCurrencyFormToBankDate;
		
		private string _PresentClearCurrencyFormToBankDesc;
		
		private System.Nullable<System.DateTime> _ReceiveClearSwiftDate;
		
		private string _ReceiveClearSwiftDesc;
		
		private System.Nullable<System.DateTime> _BankingCommitmentDate;
		
		private string _BankingCommitmentDesc;
		
		private System.Nullable<System.DateTime> _GetOriginalDocumentDate;
		
		private string _GetOriginalDocumentDesc;
		
		private System.Nullable<System.DateTime> _GetInspectionCertificateDate;
		
		private string _GetInspectionCertificateDesc;
		
		private System.Nullable<System.DateTime> _PresentInspectionCertificateToBankDate;
		
		private string _PresentInspectionCertificateToBankDesc;
		
		private System.Nullable<System.DateTime> _SendDocumentToBankDate;
		
		private string _SendDocumentToBankDesc;
		
		private System.Nullable<System.DateTime> _DateCheckInShippingDate;
		
		private string _DateCheckInShippingDesc;
		
		private System.Nullable<System.DateTime> _ClearanceShippingDate;
		
		private string _ClearanceShippingDesc;
		
		private System.Nullable<System.DateTime> _GiveDocumentToClearJobDate;
		
		private string _GiveDocumentToClearJobDesc;
		
		private System.Nullable<System.DateTime> _LoadingTimeDate;
		
		private string _LoadingTimeDesc;
		
		private System.Nullable<System.DateTime> _DischargeLoadDate;
		
		private string _DischargeLoadDesc;
		
		private System.Nullable<System.DateTime> _ContainerReturnDate;
		
		private string _ContainerReturnDesc;
		
		private System.Nullable<System.DateTime> _ReturnCheckShippingGuaranteeDate;
		
		private string _ReturnCheckShippingGuaranteeDesc;
		
		private System.Nullable<System.DateTime> _ReturnCashShippingGuaranteeDate;
		
		private string _ReturnCashShippingGuaranteeDesc;
		
		private System.Nullable<System.DateTime> _DeliveryGreenPageDate;
		
		private string _DeliveryGreenPageDesc;
		
		private System.Nullable<System.DateTime> _PresentGreemPageToBankDate;
		
		private string _PresentGreemPageToBankDesc;
		
		private System.Nullable<System.DateTime> _ReleaseBankCommitmentDate;
		
		private string _ReleaseBankCommitmentDesc;
		
		/// <summary>
		/// From here on, the string fields are single values rather than date/note pairs.
		/// </summary>
		private string _Part;
		
		private string _Shipping;
		
		private string _CodeRahgiriBank;
		
		private string _BusinessCartName;
		
		private string _BarnameNumber;
		
		private string _Consignee;
		
		private string _ProformaInvoiceNumber;
		
		/// <summary>
		/// Held as text, not DateTime, so no date parsing or range check applies. Any string,
		/// including an empty one, is stored as given.
		/// </summary>
		private string _ValidityDateOfPI;
		
		/// <summary>
		/// Unlike ValidityDateOfPI above, this date is a real DateTime column.
		/// </summary>
		private System.Nullable<System.DateTime> _ProformaInvoiceDate;
		
		private string _BuyersCommercialCard;
		
		private string _SellersReference;
		
		private string _Buyer;
		
		private string _FreightForwarder;
		
		private string _CountryOfOrigin;
		
		private string _PartialShipment;
		
		private string _CountryOfBeneficiary;
		
		private string _CountryOfDestination;
		
		private string _TermsOfDelivery;
		
		private string _RelevantLocation;
		
		private string _TransportMode;
		
		private string _PortOfLoading;
		
		private string _TermOfPayment;
		
		private string _TransactionCurrency;
		
		private string _FinalPlaceDelivery;
		
		private string _PortAirportDischarge;
		
		private string _ShippingDescription;
		
		private string _Commodity;
		
		/// <summary>
		/// Text, so the database cannot sum or compare these totals numerically.
		/// </summary>
		private string _TotalGross;
		
		/// <summary>
		/// A nullable int with no values defined in this class. Null and 0 are different stored
		/// values.
		/// </summary>
		private System.Nullable<int> _TransferType;
		
		private System.Nullable<int> _CommercialCardID;
		
		private string _Tariffs;
		
		private string _InputRights;
		
		private string _KutahNumber;
		
		private string _ContinerNumber;
		
		private string _TariffsDescription;
		
		private string _InputRightsDescription;
		
		private string _KutahNumberDescription;
		
		private string _ContinerNumberDescription;
		
		/// <summary>
		/// The four dates from here to _ContinerNumberDate complete the groups begun above.
		/// Tariffs, InputRights, KutahNumber and ContinerNumber each get a value field, a
		/// description field and a date field.
		/// </summary>
		private System.Nullable<System.DateTime> _TariffsDate;
		
		private System.Nullable<System.DateTime> _InputRightsDate;
		
		private System.Nullable<System.DateTime> _KutahNumberDate;
		
		private System.Nullable<System.DateTime> _ContinerNumberDate;
		
		private string _ExtraDescription;
		
		private System.Nullable<System.DateTime> _ExtraDescriptionDate;
		
		/// <summary>
		/// A separate column from CommercialCardID. Setting one never changes the other.
		/// </summary>
		private System.Nullable<int> _BussinesCardID;
		
    /// <summary>
    /// LINQ to SQL also uses this constructor when it materializes rows. OnCreated therefore runs
    /// for new objects and for loaded ones alike.
    /// </summary>
    public SummaryImport()
    {
      // Runs before any field is assigned, so an OnCreated body sees every column at its default:
      // 0 for the key and null for the rest.
      OnCreated();
    }
    
    #region Extensibility Method Definitions
    /// <summary>
    /// LINQ to SQL finds OnLoaded by name and calls it after a row's values are loaded. Loading
    /// writes the fields directly and skips the OnXChanging/OnXChanged hooks, so this is where code
    /// must react to loaded data.
    /// </summary>
    partial void OnLoaded();
    /// <summary>
    /// LINQ to SQL calls this during SubmitChanges with the pending insert, update or delete. An
    /// exception thrown from a body stops the submit.
    /// </summary>
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    /// <summary>
    /// Without a body, the call in the constructor compiles to nothing.
    /// </summary>
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the incoming value while the field still holds the old one. It
    /// runs before SendPropertyChanging, so an exception thrown from it leaves the field unwritten
    /// and no event raised.
    /// </summary>
    partial void OnSummaryImportIDChanging(int value);
    /// <summary>
    /// Each Changed hook runs after the write and after PropertyChanged, so it reads the new value
    /// through the property.
    /// </summary>
    partial void OnSummaryImportIDChanged();
    partial void OnCurrencyOrderIDChanging(System.Nullable<int> value);
    partial void OnCurrencyOrderIDChanged();
    partial void OnUserIDChanging(System.Nullable<int> value);
    partial void OnUserIDChanged();
    partial void OnDateReceiveDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDateReceiveDateChanged();
    partial void OnDateReceiveDescriptionChanging(string value);
    partial void OnDateReceiveDescriptionChanged();
    partial void OnRegisterByInternetDateChanging(System.Nullable<System.DateTime> value);
    partial void OnRegisterByInternetDateChanged();
    partial void OnRegisterByInternetDescriptionChanging(string value);
    partial void OnRegisterByInternetDescriptionChanged();
    partial void OnApprovalMinistryCommerceDateChanging(System.Nullable<System.DateTime> value);
    partial void OnApprovalMinistryCommerceDateChanged();
    partial void OnApprovalMinistryCommerceDescriptionChanging(string value);
    partial void OnApprovalMinistryCommerceDescriptionChanged();
    partial void OnRequestForDollarDateChanging(System.Nullable<System.DateTime> value);
    partial void OnRequestForDollarDateChanged();
    partial void OnRequestForDollarDescriptionChanging(string value);
    partial void OnRequestForDollarDescriptionChanged();
    partial void OnApprovalForDollarDateChanging(System.Nullable<System.DateTime> value);
    partial void OnApprovalForDollarDateChanged();
    partial void OnApprovalForDollarDescriptionChanging(string value);
    partial void OnApprovalForDollarDescriptionChanged();
    partial void OnInsuranceDateChanging(System.Nullable<System.DateTime> value);
    partial void OnInsuranceDateChanged();
    partial void OnInsuranceDescriptionChanging(string value);
    partial void OnInsuranceDescriptionChanged();
    partial void OnPrePaidAmountProformaDateChanging(System.Nullable<System.DateTime> value);
    partial void OnPrePaidAmountProformaDateChanged();
    partial void OnPrePaidAmountProformaDescriptionChanging(string value);
    partial void OnPrePaidAmountProformaDescriptionChanged();
    partial void OnPresentPrePaidCurrencyFormsToBankDateChanging(System.Nullable<System.DateTime> value);
    partial void OnPresentPrePaidCurrencyFormsToBankDateChanged();
    partial void OnPresentPrePaidCurrencyFormsToBankDescChanging(string value);
    partial void OnPresentPrePaidCurrencyFormsToBankDescChanged();
    partial void OnReceivePrePaidSwiftDateChanging(System.Nullable<System.DateTime> value);
    partial void OnReceivePrePaidSwiftDateChanged();
    partial void OnReceivePrePaidSwiftDescChanging(string value);
    partial void OnReceivePrePaidSwiftDescChanged();
    partial void OnClearingCurrencyProformaDateChanging(System.Nullable<System.DateTime> value);
    partial void OnClearingCurrencyProformaDateChanged();
    partial void OnClearingCurrencyProformaDescChanging(string value);
    partial void OnClearingCurrencyProformaDescChanged();
    partial void OnPresentClearCurrencyFormToBankDateChanging(System.Nullable<System.DateTime> value);
    partial void OnPresentClearCurrencyFormToBankDateChanged();
    partial void OnPresentClearCurrencyFormToBankDescChanging(string value);
    partial void OnPresentClearCurrencyFormToBankDescChanged();
    partial void OnReceiveClearSwiftDateChanging(System.Nullable<System.DateTime> value);
    partial void OnReceiveClearSwiftDateChanged();
    partial void OnReceiveClearSwiftDescChanging(string value);
    partial void OnReceiveClearSwiftDescChanged();
    partial void OnBankingCommitmentDateChanging(System.Nullable<System.DateTime> value);
    partial void OnBankingCommitmentDateChanged();
    partial void OnBankingCommitmentDescChanging(string value);
    partial void OnBankingCommitmentDescChanged();
    partial void OnGetOriginalDocumentDateChanging(System.Nullable<System.DateTime> value);
    partial void OnGetOriginalDocumentDateChanged();
    partial void OnGetOriginalDocumentDescChanging(string value);
    partial void OnGetOriginalDocumentDescChanged();
    partial void OnGetInspectionCertificateDateChanging(System.Nullable<System.DateTime> value);
    partial void OnGetInspectionCertificateDateChanged();
    partial void OnGetInspectionCertificateDescChanging(string value);
    partial void OnGetInspectionCertificateDescChanged();
    partial void OnPresentInspectionCertificateToBankDateChanging(System.Nullable<System.DateTime> value);
    partial void OnPresentInspectionCertificateToBankDateChanged();
    partial void OnPresentInspectionCertificateToBankDescChanging(string value);
    partial void OnPresentInspectionCertificateToBankDescChanged();
    partial void OnSendDocumentToBankDateChanging(System.Nullable<System.DateTime> value);
    partial void OnSendDocumentToBankDateChanged();
    partial void OnSendDocumentToBankDescChanging(string value);
    partial void OnSendDocumentToBankDescChanged();
    partial void OnDateCheckInShippingDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDateCheckInShippingDateChanged();
    partial void OnDateCheckInShippingDescChanging(string value);
    partial void OnDateCheckInShippingDescChanged();
    partial void OnClearanceShippingDateChanging(System.Nullable<System.DateTime> value);
    partial void OnClearanceShippingDateChanged();
    partial void OnClearanceShippingDescChanging(string value);
    partial void OnClearanceShippingDescChanged();
    partial void OnGiveDocumentToClearJobDateChanging(System.Nullable<System.DateTime> value);
    partial void OnGiveDocumentToClearJobDateChanged();
    partial void OnGiveDocumentToClearJobDescChanging(string value);
    partial void OnGiveDocumentToClearJobDescChanged();
    partial void OnLoadingTimeDateChanging(System.Nullable<System.DateTime> value);
    partial void OnLoadingTimeDateChanged();
    partial void OnLoadingTimeDescChanging(string value);
    partial void OnLoadingTimeDescChanged();
    partial void OnDischargeLoadDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDischargeLoadDateChanged();
    partial void OnDischargeLoadDescChanging(string value);
    partial void OnDischargeLoadDescChanged();
    partial void OnContainerReturnDateChanging(System.Nullable<System.DateTime> value);
    partial void OnContainerReturnDateChanged();
    partial void OnContainerReturnDescChanging(string value);
    partial void OnContainerReturnDescChanged();
    partial void OnReturnCheckShippingGuaranteeDateChanging(System.Nullable<System.DateTime> value);
    partial void OnReturnCheckShippingGuaranteeDateChanged();
    partial void OnReturnCheckShippingGuaranteeDescChanging(string value);
    partial void OnReturnCheckShippingGuaranteeDescChanged();
    partial void OnReturnCashShippingGuaranteeDateChanging(System.Nullable<System.DateTime> value);
    partial void OnReturnCashShippingGuaranteeDateChanged();
    partial void OnReturnCashShippingGuaranteeDescChanging(string value);
    partial void OnReturnCashShippingGuaranteeDescChanged();
    partial void OnDeliveryGreenPageDateChanging(System.Nullable<System.DateTime> value);
    partial void OnDeliveryGreenPageDateChanged();
    partial void OnDeliveryGreenPageDescChanging(string value);
    partial void OnDeliveryGreenPageDescChanged();
    partial void OnPresentGreemPageToBankDateChanging(System.Nullable<System.DateTime> value);
    partial void OnPresentGreemPageToBankDateChanged();
    partial void OnPresentGreemPageToBankDescChanging(string value);
    partial void OnPresentGreemPageToBankDescChanged();
    partial void OnReleaseBankCommitmentDateChanging(System.Nullable<System.DateTime> value);
    partial void OnReleaseBankCommitmentDateChanged();
    partial void OnReleaseBankCommitmentDescChanging(string value);
    partial void OnReleaseBankCommitmentDescChanged();
    partial void OnPartChanging(string value);
    partial void OnPartChanged();
    partial void OnShippingChanging(string value);
    partial void OnShippingChanged();
    partial void OnCodeRahgiriBankChanging(string value);
    partial void OnCodeRahgiriBankChanged();
    partial void OnBusinessCartNameChanging(string value);
    partial void OnBusinessCartNameChanged();
    partial void OnBarnameNumberChanging(string value);
    partial void OnBarnameNumberChanged();
    partial void OnConsigneeChanging(string value);
    partial void OnConsigneeChanged();
    partial void OnProformaInvoiceNumberChanging(string value);
    partial void OnProformaInvoiceNumberChanged();
    partial void OnValidityDateOfPIChanging(string value);
    partial void OnValidityDateOfPIChanged();
    /// <summary>
    /// Each hook's parameter matches its column's type. This one takes DateTime?, while
    /// ValidityDateOfPI's hook just above takes string.
    /// </summary>
    partial void OnProformaInvoiceDateChanging(System.Nullable<System.DateTime> value);
    partial void OnProformaInvoiceDateChanged();
    partial void OnBuyersCommercialCardChanging(string value);
    partial void OnBuyersCommercialCardChanged();
    partial void OnSellersReferenceChanging(string value);
    partial void OnSellersReferenceChanged();
    partial void OnBuyerChanging(string value);
    partial void OnBuyerChanged();
    partial void OnFreightForwarderChanging(string value);
    partial void OnFreightForwarderChanged();
    partial void OnCountryOfOriginChanging(string value);
    partial void OnCountryOfOriginChanged();
    partial void OnPartialShipmentChanging(string value);
    partial void OnPartialShipmentChanged();
    partial void OnCountryOfBeneficiaryChanging(string value);
    partial void OnCountryOfBeneficiaryChanged();
    partial void OnCountryOfDestinationChanging(string value);
    partial void OnCountryOfDestinationChanged();
    partial void OnTermsOfDeliveryChanging(string value);
    partial void OnTermsOfDeliveryChanged();
    partial void OnRelevantLocationChanging(string value);
    partial void OnRelevantLocationChanged();
    partial void OnTransportModeChanging(string value);
    partial void OnTransportModeChanged();
    partial void OnPortOfLoadingChanging(string value);
    partial void OnPortOfLoadingChanged();
    partial void OnTermOfPaymentChanging(string value);
    partial void OnTermOfPaymentChanged();
    partial void OnTransactionCurrencyChanging(string value);
    partial void OnTransactionCurrencyChanged();
    partial void OnFinalPlaceDeliveryChanging(string value);
    partial void OnFinalPlaceDeliveryChanged();
    partial void OnPortAirportDischargeChanging(string value);
    partial void OnPortAirportDischargeChanged();
    partial void OnShippingDescriptionChanging(string value);
    partial void OnShippingDescriptionChanged();
    partial void OnCommodityChanging(string value);
    partial void OnCommodityChanged();
    partial void OnTotalGrossChanging(string value);
    partial void OnTotalGrossChanged();
    /// <summary>
    /// The parameter is int?, so a Changing body for TransferType must handle null.
    /// </summary>
    partial void OnTransferTypeChanging(System.Nullable<int> value);
    partial void OnTransferTypeChanged();
    partial void OnCommercialCardIDChanging(System.Nullable<int> value);
    partial void OnCommercialCardIDChanged();
    partial void OnTariffsChanging(string value);
    partial void OnTariffsChanged();
    partial void OnInputRightsChanging(string value);
    partial void OnInputRightsChanged();
    partial void OnKutahNumberChanging(string value);
    partial void OnKutahNumberChanged();
    partial void OnContinerNumberChanging(string value);
    partial void OnContinerNumberChanged();
    partial void OnTariffsDescriptionChanging(string value);
    partial void OnTariffsDescriptionChanged();
    partial void OnInputRightsDescriptionChanging(string value);
    partial void OnInputRightsDescriptionChanged();
    partial void OnKutahNumberDescriptionChanging(string value);
    partial void OnKutahNumberDescriptionChanged();
    partial void OnContinerNumberDescriptionChanging(string value);
    partial void OnContinerNumberDescriptionChanged();
    partial void OnTariffsDateChanging(System.Nullable<System.DateTime> value);
    partial void OnTariffsDateChanged();
    partial void OnInputRightsDateChanging(System.Nullable<System.DateTime> value);
    partial void OnInputRightsDateChanged();
    partial void OnKutahNumberDateChanging(System.Nullable<System.DateTime> value);
    partial void OnKutahNumberDateChanged();
    partial void OnContinerNumberDateChanging(System.Nullable<System.DateTime> value);
    partial void OnContinerNumberDateChanged();
    partial void OnExtraDescriptionChanging(string value);
    partial void OnExtraDescriptionChanged();
    partial void OnExtraDescriptionDateChanging(System.Nullable<System.DateTime> value);
    partial void OnExtraDescriptionDateChanged();
    /// <summary>
    /// Hooks exist only per column, with no single hook for every change. Code that must see any
    /// column change subscribes to PropertyChanged instead.
    /// </summary>
    partial void OnBussinesCardIDChanging(System.Nullable<int> value);
    partial void OnBussinesCardIDChanged();
    #endregion
		
		/// <summary>
		/// LINQ to SQL leaves this identity key out of the INSERT. Because of AutoSync.OnInsert, it
		/// then writes the generated value into _SummaryImportID, going to the field and not
		/// through this setter or its hooks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SummaryImportID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int SummaryImportID
		{
			get
			{
				return this._SummaryImportID;
			}
			set
			{
				// Assigning the key by hand still raises the events. However, LINQ to SQL rejects
				// a change to the identity member of a tracked object when changes are submitted.
				if ((this._SummaryImportID != value))
				{
					// Order matters: the hook sees the old field value, the change tracker is told
					// next, and only then is the value written.
					this.OnSummaryImportIDChanging(value);
					this.SendPropertyChanging();
					this._SummaryImportID = value;
					this.SendPropertyChanged("SummaryImportID");
					this.OnSummaryImportIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Storage names the private field by string. If the field is renamed without updating
		/// Storage, LINQ to SQL fails when it builds the mapping model.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurrencyOrderID", DbType="Int")]
		public System.Nullable<int> CurrencyOrderID
		{
			get
			{
				return this._CurrencyOrderID;
			}
			set
			{
				// Assigning null when the field holds 0, or 0 when it holds null, is a change and
				// raises both events.
				if ((this._CurrencyOrderID != value))
				{
					this.OnCurrencyOrderIDChanging(value);
					this.SendPropertyChanging();
					this._CurrencyOrderID = value;
					this.SendPropertyChanged("CurrencyOrderID");
					this.OnCurrencyOrderIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Stores whatever number is assigned, and LINQ to SQL sends null as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserID", DbType="Int")]
		public System.Nullable<int> UserID
		{
			get
			{
				return this._UserID;
			}
			set
			{
				if ((this._UserID != value))
				{
					this.OnUserIDChanging(value);
					this.SendPropertyChanging();
					this._UserID = value;
					this.SendPropertyChanged("UserID");
					this.OnUserIDChanged();
				}
			}
		}
		
		/// <summary>
		/// DateTime maps to SQL Server datetime, which holds years 1753 to 9999 and rounds time to
		/// about 3 ms. DateTime.MinValue fails on submit, so an empty step date must be null, and a
		/// value read back can differ from the one written in its last milliseconds.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateReceiveDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateReceiveDate
		{
			get
			{
				return this._DateReceiveDate;
			}
			set
			{
				// DateTime comparison ignores Kind. The same ticks marked Utc and marked Local
				// count as equal and raise nothing.
				if ((this._DateReceiveDate != value))
				{
					this.OnDateReceiveDateChanging(value);
					this.SendPropertyChanging();
					this._DateReceiveDate = value;
					this.SendPropertyChanged("DateReceiveDate");
					this.OnDateReceiveDateChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) sets no practical length limit, unlike the NVarChar(50) columns further
		/// down.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateReceiveDescription", DbType="NVarChar(MAX)")]
		public string DateReceiveDescription
		{
			get
			{
				return this._DateReceiveDescription;
			}
			set
			{
				// The comparison is ordinal and case-sensitive. Null and "" differ, so clearing a
				// note to "" instead of null is still a write.
				if ((this._DateReceiveDescription != value))
				{
					this.OnDateReceiveDescriptionChanging(value);
					this.SendPropertyChanging();
					this._DateReceiveDescription = value;
					this.SendPropertyChanged("DateReceiveDescription");
					this.OnDateReceiveDescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// Nothing in the class orders these step dates. A later step's date may be earlier than an
		/// earlier step's, or may be set while earlier steps are null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisterByInternetDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RegisterByInternetDate
		{
			get
			{
				return this._RegisterByInternetDate;
			}
			set
			{
				if ((this._RegisterByInternetDate != value))
				{
					this.OnRegisterByInternetDateChanging(value);
					// If a PropertyChanging handler throws, the exception leaves the setter after
					// OnRegisterByInternetDateChanging has run but before the field is written.
					// The object keeps its old value.
					this.SendPropertyChanging();
					this._RegisterByInternetDate = value;
					// If a PropertyChanged handler throws, the field already holds the new value,
					// but OnRegisterByInternetDateChanged does not run.
					this.SendPropertyChanged("RegisterByInternetDate");
					this.OnRegisterByInternetDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisterByInternetDescription", DbType="NVarChar(MAX)")]
		public string RegisterByInternetDescription
		{
			get
			{
				return this._RegisterByInternetDescription;
			}
			set
			{
				if ((this._RegisterByInternetDescription != value))
				{
					this.OnRegisterByInternetDescriptionChanging(value);
					this.SendPropertyChanging();
					this._RegisterByInternetDescription = value;
					this.SendPropertyChanged("RegisterByInternetDescription");
					this.OnRegisterByInternetDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovalMinistryCommerceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ApprovalMinistryCommerceDate
		{
			get
			{
				return this._ApprovalMinistryCommerceDate;
			}
			set
			{
				if ((this._ApprovalMinistryCommerceDate != value))
				{
					this.OnApprovalMinistryCommerceDateChanging(value);
					this.SendPropertyChanging();
					this._ApprovalMinistryCommerceDate = value;
					this.SendPropertyChanged("ApprovalMinistryCommerceDate");
					this.OnApprovalMinistryCommerceDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovalMinistryCommerceDescription", DbType="NVarChar(MAX)")]
		public string ApprovalMinistryCommerceDescription
		{
			get
			{
				return this._ApprovalMinistryCommerceDescription;
			}
			set
			{
				if ((this._ApprovalMinistryCommerceDescription != value))
				{
					this.OnApprovalMinistryCommerceDescriptionChanging(value);
					this.SendPropertyChanging();
					this._ApprovalMinistryCommerceDescription = value;
					this.SendPropertyChanged("ApprovalMinistryCommerceDescription");
					this.OnApprovalMinistryCommerceDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestForDollarDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> RequestForDollarDate
		{
			get
			{
				return this._RequestForDollarDate;
			}
			set
			{
				// Trace: with the field null, assigning a date runs
				// OnRequestForDollarDateChanging(value), then PropertyChanging, then the write.
				// PropertyChanged with "RequestForDollarDate" follows, then
				// OnRequestForDollarDateChanged. Assigning the same date again runs none of these.
				if ((this._RequestForDollarDate != value))
				{
					this.OnRequestForDollarDateChanging(value);
					this.SendPropertyChanging();
					this._RequestForDollarDate = value;
					this.SendPropertyChanged("RequestForDollarDate");
					this.OnRequestForDollarDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequestForDollarDescription", DbType="NVarChar(MAX)")]
		public string RequestForDollarDescription
		{
			get
			{
				return this._RequestForDollarDescription;
			}
			set
			{
				if ((this._RequestForDollarDescription != value))
				{
					this.OnRequestForDollarDescriptionChanging(value);
					this.SendPropertyChanging();
					this._RequestForDollarDescription = value;
					this.SendPropertyChanged("RequestForDollarDescription");
					this.OnRequestForDollarDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovalForDollarDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ApprovalForDollarDate
		{
			get
			{
				return this._ApprovalForDollarDate;
			}
			set
			{
				if ((this._ApprovalForDollarDate != value))
				{
					this.OnApprovalForDollarDateChanging(value);
					this.SendPropertyChanging();
					this._ApprovalForDollarDate = value;
					this.SendPropertyChanged("ApprovalForDollarDate");
					this.OnApprovalForDollarDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovalForDollarDescription", DbType="NVarChar(MAX)")]
		public string ApprovalForDollarDescription
		{
			get
			{
				return this._ApprovalForDollarDescription;
			}
			set
			{
				if ((this._ApprovalForDollarDescription != value))
				{
					this.OnApprovalForDollarDescriptionChanging(value);
					this.SendPropertyChanging();
					this._ApprovalForDollarDescription = value;
					this.SendPropertyChanged("ApprovalForDollarDescription");
					this.OnApprovalForDollarDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InsuranceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InsuranceDate
		{
			get
			{
				return this._InsuranceDate;
			}
			set
			{
				if ((this._InsuranceDate != value))
				{
					this.OnInsuranceDateChanging(value);
					this.SendPropertyChanging();
					this._InsuranceDate = value;
					this.SendPropertyChanged("InsuranceDate");
					this.OnInsuranceDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InsuranceDescription", DbType="NVarChar(MAX)")]
		public string InsuranceDescription
		{
			get
			{
				return this._InsuranceDescription;
			}
			set
			{
				if ((this._InsuranceDescription != value))
				{
					this.OnInsuranceDescriptionChanging(value);
					this.SendPropertyChanging();
					this._InsuranceDescription = value;
					this.SendPropertyChanged("InsuranceDescription");
					this.OnInsuranceDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrePaidAmountProformaDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PrePaidAmountProformaDate
		{
			get
			{
				return this._PrePaidAmountProformaDate;
			}
			set
			{
				if ((this._PrePaidAmountProformaDate != value))
				{
					this.OnPrePaidAmountProformaDateChanging(value);
					this.SendPropertyChanging();
					this._PrePaidAmountProformaDate = value;
					this.SendPropertyChanged("PrePaidAmountProformaDate");
					this.OnPrePaidAmountProformaDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrePaidAmountProformaDescription", DbType="NVarChar(MAX)")]
		public string PrePaidAmountProformaDescription
		{
			get
			{
				return this._PrePaidAmountProformaDescription;
			}
			set
			{
				if ((this._PrePaidAmountProformaDescription != value))
				{
					this.OnPrePaidAmountProformaDescriptionChanging(value);
					this.SendPropertyChanging();
					this._PrePaidAmountProformaDescription = value;
					this.SendPropertyChanged("PrePaidAmountProformaDescription");
					this.OnPrePaidAmountProformaDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PresentPrePaidCurrencyFormsToBankDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PresentPrePaidCurrencyFormsToBankDate
		{
			get
			{
				return this._PresentPrePaidCurrencyFormsToBankDate;
			}
			set
			{
				if ((this._PresentPrePaidCurrencyFormsToBankDate != value))
				{
					this.OnPresentPrePaidCurrencyFormsToBankDateChanging(value);
					this.SendPropertyChanging();
					this._PresentPrePaidCurrencyFormsToBankDate = value;
					this.SendPropertyChanged("PresentPrePaidCurrencyFormsToBankDate");
					this.OnPresentPrePaidCurrencyFormsToBankDateChanged();
				}
			}
		}
		
		/// <summary>
		/// With no Name in the attribute, the column name is the property name. Columns ending in
		/// Desc and those ending in Description must match the table exactly, and renaming a
		/// property changes the column LINQ to SQL queries.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PresentPrePaidCurrencyFormsToBankDesc", DbType="NVarChar(MAX)")]
		public string PresentPrePaidCurrencyFormsToBankDesc
		{
			get
			{
				return this._PresentPrePaidCurrencyFormsToBankDesc;
			}
			set
			{
				if ((this._PresentPrePaidCurrencyFormsToBankDesc != value))
				{
					this.OnPresentPrePaidCurrencyFormsToBankDescChanging(value);
					this.SendPropertyChanging();
					this._PresentPrePaidCurrencyFormsToBankDesc = value;
					this.SendPropertyChanged("PresentPrePaidCurrencyFormsToBankDesc");
					this.OnPresentPrePaidCurrencyFormsToBankDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivePrePaidSwiftDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReceivePrePaidSwiftDate
		{
			get
			{
				return this._ReceivePrePaidSwiftDate;
			}
			set
			{
				if ((this._ReceivePrePaidSwiftDate != value))
				{
					this.OnReceivePrePaidSwiftDateChanging(value);
					this.SendPropertyChanging();
					this._ReceivePrePaidSwiftDate = value;
					this.SendPropertyChanged("ReceivePrePaidSwiftDate");
					this.OnReceivePrePaidSwiftDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceivePrePaidSwiftDesc", DbType="NVarChar(MAX)")]
		public string ReceivePrePaidSwiftDesc
		{
			get
			{
				return this._ReceivePrePaidSwiftDesc;
			}
			set
			{
				if ((this._ReceivePrePaidSwiftDesc != value))
				{
					this.OnReceivePrePaidSwiftDescChanging(value);
					this.SendPropertyChanging();
					this._ReceivePrePaidSwiftDesc = value;
					this.SendPropertyChanged("ReceivePrePaidSwiftDesc");
					this.OnReceivePrePaidSwiftDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClearingCurrencyProformaDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ClearingCurrencyProformaDate
		{
			get
			{
				return this._ClearingCurrencyProformaDate;
			}
			set
			{
				if ((this._ClearingCurrencyProformaDate != value))
				{
					this.OnClearingCurrencyProformaDateChanging(value);
					this.SendPropertyChanging();
					this._ClearingCurrencyProformaDate = value;
					this.SendPropertyChanged("ClearingCurrencyProformaDate");
					this.OnClearingCurrencyProformaDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClearingCurrencyProformaDesc", DbType="NVarChar(MAX)")]
		public string ClearingCurrencyProformaDesc
		{
			get
			{
				return this._ClearingCurrencyProformaDesc;
			}
			set
			{
				if ((this._ClearingCurrencyProformaDesc != value))
				{
					this.OnClearingCurrencyProformaDescChanging(value);
					this.SendPropertyChanging();
					this._ClearingCurrencyProformaDesc = value;
					this.SendPropertyChanged("ClearingCurrencyProformaDesc");
					this.OnClearingCurrencyProformaDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PresentClearCurrencyFormToBankDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PresentClearCurrencyFormToBankDate
		{
			get
			{
				return this._PresentClearCurrencyFormToBankDate;
			}
			set
			{
				if ((this._PresentClearCurrencyFormToBankDate != value))
				{
					this.OnPresentClearCurrencyFormToBankDateChanging(value);
					this.SendPropertyChanging();
					this._PresentClearCurrencyFormToBankDate = value;
					this.SendPropertyChanged("PresentClearCurrencyFormToBankDate");
					this.OnPresentClearCurrencyFormToBankDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PresentClearCurrencyFormToBankDesc", DbType="NVarChar(MAX)")]
		public string PresentClearCurrencyFormToBankDesc
		{
			get
			{
				return this._PresentClearCurrencyFormToBankDesc;
			}
			set
			{
				if ((this._PresentClearCurrencyFormToBankDesc != value))
				{
					this.OnPresentClearCurrencyFormToBankDescChanging(value);
					this.SendPropertyChanging();
					this._PresentClearCurrencyFormToBankDesc = value;
					this.SendPropertyChanged("PresentClearCurrencyFormToBankDesc");
					this.OnPresentClearCurrencyFormToBankDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiveClearSwiftDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReceiveClearSwiftDate
		{
			get
			{
				return this._ReceiveClearSwiftDate;
			}
			set
			{
				if ((this._ReceiveClearSwiftDate != value))
				{
					this.OnReceiveClearSwiftDateChanging(value);
					this.SendPropertyChanging();
					this._ReceiveClearSwiftDate = value;
					this.SendPropertyChanged("ReceiveClearSwiftDate");
					this.OnReceiveClearSwiftDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReceiveClearSwiftDesc", DbType="NVarChar(MAX)")]
		public string ReceiveClearSwiftDesc
		{
			get
			{
				return this._ReceiveClearSwiftDesc;
			}
			set
			{
				if ((this._ReceiveClearSwiftDesc != value))
				{
					this.OnReceiveClearSwiftDescChanging(value);
					this.SendPropertyChanging();
					this._ReceiveClearSwiftDesc = value;
					this.SendPropertyChanged("ReceiveClearSwiftDesc");
					this.OnReceiveClearSwiftDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankingCommitmentDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> BankingCommitmentDate
		{
			get
			{
				return this._BankingCommitmentDate;
			}
			set
			{
				if ((this._BankingCommitmentDate != value))
				{
					this.OnBankingCommitmentDateChanging(value);
					this.SendPropertyChanging();
					this._BankingCommitmentDate = value;
					this.SendPropertyChanged("BankingCommitmentDate");
					this.OnBankingCommitmentDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BankingCommitmentDesc", DbType="NVarChar(MAX)")]
		public string BankingCommitmentDesc
		{
			get
			{
				return this._BankingCommitmentDesc;
			}
			set
			{
				if ((this._BankingCommitmentDesc != value))
				{
					this.OnBankingCommitmentDescChanging(value);
					this.SendPropertyChanging();
					this._BankingCommitmentDesc = value;
					this.SendPropertyChanged("BankingCommitmentDesc");
					this.OnBankingCommitmentDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GetOriginalDocumentDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> GetOriginalDocumentDate
		{
			get
			{
				return this._GetOriginalDocumentDate;
			}
			set
			{
				if ((this._GetOriginalDocumentDate != value))
				{
					this.OnGetOriginalDocumentDateChanging(value);
					this.SendPropertyChanging();
					this._GetOriginalDocumentDate = value;
					this.SendPropertyChanged("GetOriginalDocumentDate");
					this.OnGetOriginalDocumentDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GetOriginalDocumentDesc", DbType="NVarChar(MAX)")]
		public string GetOriginalDocumentDesc
		{
			get
			{
				return this._GetOriginalDocumentDesc;
			}
			set
			{
				if ((this._GetOriginalDocumentDesc != value))
				{
					this.OnGetOriginalDocumentDescChanging(value);
					this.SendPropertyChanging();
					this._GetOriginalDocumentDesc = value;
					this.SendPropertyChanged("GetOriginalDocumentDesc");
					this.OnGetOriginalDocumentDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GetInspectionCertificateDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> GetInspectionCertificateDate
		{
			get
			{
				return this._GetInspectionCertificateDate;
			}
			set
			{
				if ((this._GetInspectionCertificateDate != value))
				{
					this.OnGetInspectionCertificateDateChanging(value);
					this.SendPropertyChanging();
					this._GetInspectionCertificateDate = value;
					this.SendPropertyChanged("GetInspectionCertificateDate");
					this.OnGetInspectionCertificateDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GetInspectionCertificateDesc", DbType="NVarChar(MAX)")]
		public string GetInspectionCertificateDesc
		{
			get
			{
				return this._GetInspectionCertificateDesc;
			}
			set
			{
				if ((this._GetInspectionCertificateDesc != value))
				{
					this.OnGetInspectionCertificateDescChanging(value);
					this.SendPropertyChanging();
					this._GetInspectionCertificateDesc = value;
					this.SendPropertyChanged("GetInspectionCertificateDesc");
					this.OnGetInspectionCertificateDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PresentInspectionCertificateToBankDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PresentInspectionCertificateToBankDate
		{
			get
			{
				return this._PresentInspectionCertificateToBankDate;
			}
			set
			{
				if ((this._PresentInspectionCertificateToBankDate != value))
				{
					this.OnPresentInspectionCertificateToBankDateChanging(value);
					this.SendPropertyChanging();
					this._PresentInspectionCertificateToBankDate = value;
					this.SendPropertyChanged("PresentInspectionCertificateToBankDate");
					this.OnPresentInspectionCertificateToBankDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PresentInspectionCertificateToBankDesc", DbType="NVarChar(MAX)")]
		public string PresentInspectionCertificateToBankDesc
		{
			get
			{
				return this._PresentInspectionCertificateToBankDesc;
			}
			set
			{
				if ((this._PresentInspectionCertificateToBankDesc != value))
				{
					this.OnPresentInspectionCertificateToBankDescChanging(value);
					this.SendPropertyChanging();
					this._PresentInspectionCertificateToBankDesc = value;
					this.SendPropertyChanged("PresentInspectionCertificateToBankDesc");
					this.OnPresentInspectionCertificateToBankDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendDocumentToBankDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> SendDocumentToBankDate
		{
			get
			{
				return this._SendDocumentToBankDate;
			}
			set
			{
				if ((this._SendDocumentToBankDate != value))
				{
					this.OnSendDocumentToBankDateChanging(value);
					this.SendPropertyChanging();
					this._SendDocumentToBankDate = value;
					this.SendPropertyChanged("SendDocumentToBankDate");
					this.OnSendDocumentToBankDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SendDocumentToBankDesc", DbType="NVarChar(MAX)")]
		public string SendDocumentToBankDesc
		{
			get
			{
				return this._SendDocumentToBankDesc;
			}
			set
			{
				if ((this._SendDocumentToBankDesc != value))
				{
					this.OnSendDocumentToBankDescChanging(value);
					this.SendPropertyChanging();
					this._SendDocumentToBankDesc = value;
					this.SendPropertyChanged("SendDocumentToBankDesc");
					this.OnSendDocumentToBankDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCheckInShippingDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DateCheckInShippingDate
		{
			get
			{
				return this._DateCheckInShippingDate;
			}
			set
			{
				if ((this._DateCheckInShippingDate != value))
				{
					this.OnDateCheckInShippingDateChanging(value);
					this.SendPropertyChanging();
					this._DateCheckInShippingDate = value;
					this.SendPropertyChanged("DateCheckInShippingDate");
					this.OnDateCheckInShippingDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateCheckInShippingDesc", DbType="NVarChar(MAX)")]
		public string DateCheckInShippingDesc
		{
			get
			{
				return this._DateCheckInShippingDesc;
			}
			set
			{
				if ((this._DateCheckInShippingDesc != value))
				{
					this.OnDateCheckInShippingDescChanging(value);
					this.SendPropertyChanging();
					this._DateCheckInShippingDesc = value;
					this.SendPropertyChanged("DateCheckInShippingDesc");
					this.OnDateCheckInShippingDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClearanceShippingDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ClearanceShippingDate
		{
			get
			{
				return this._ClearanceShippingDate;
			}
			set
			{
				if ((this._ClearanceShippingDate != value))
				{
					this.OnClearanceShippingDateChanging(value);
					this.SendPropertyChanging();
					this._ClearanceShippingDate = value;
					this.SendPropertyChanged("ClearanceShippingDate");
					this.OnClearanceShippingDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClearanceShippingDesc", DbType="NVarChar(MAX)")]
		public string ClearanceShippingDesc
		{
			get
			{
				return this._ClearanceShippingDesc;
			}
			set
			{
				if ((this._ClearanceShippingDesc != value))
				{
					this.OnClearanceShippingDescChanging(value);
					this.SendPropertyChanging();
					this._ClearanceShippingDesc = value;
					this.SendPropertyChanged("ClearanceShippingDesc");
					this.OnClearanceShippingDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiveDocumentToClearJobDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> GiveDocumentToClearJobDate
		{
			get
			{
				return this._GiveDocumentToClearJobDate;
			}
			set
			{
				if ((this._GiveDocumentToClearJobDate != value))
				{
					this.OnGiveDocumentToClearJobDateChanging(value);
					this.SendPropertyChanging();
					this._GiveDocumentToClearJobDate = value;
					this.SendPropertyChanged("GiveDocumentToClearJobDate");
					this.OnGiveDocumentToClearJobDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GiveDocumentToClearJobDesc", DbType="NVarChar(MAX)")]
		public string GiveDocumentToClearJobDesc
		{
			get
			{
				return this._GiveDocumentToClearJobDesc;
			}
			set
			{
				if ((this._GiveDocumentToClearJobDesc != value))
				{
					this.OnGiveDocumentToClearJobDescChanging(value);
					this.SendPropertyChanging();
					this._GiveDocumentToClearJobDesc = value;
					this.SendPropertyChanged("GiveDocumentToClearJobDesc");
					this.OnGiveDocumentToClearJobDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoadingTimeDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> LoadingTimeDate
		{
			get
			{
				return this._LoadingTimeDate;
			}
			set
			{
				if ((this._LoadingTimeDate != value))
				{
					this.OnLoadingTimeDateChanging(value);
					this.SendPropertyChanging();
					this._LoadingTimeDate = value;
					this.SendPropertyChanged("LoadingTimeDate");
					this.OnLoadingTimeDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoadingTimeDesc", DbType="NVarChar(MAX)")]
		public string LoadingTimeDesc
		{
			get
			{
				return this._LoadingTimeDesc;
			}
			set
			{
				if ((this._LoadingTimeDesc != value))
				{
					this.OnLoadingTimeDescChanging(value);
					this.SendPropertyChanging();
					this._LoadingTimeDesc = value;
					this.SendPropertyChanged("LoadingTimeDesc");
					this.OnLoadingTimeDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DischargeLoadDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DischargeLoadDate
		{
			get
			{
				return this._DischargeLoadDate;
			}
			set
			{
				if ((this._DischargeLoadDate != value))
				{
					this.OnDischargeLoadDateChanging(value);
					this.SendPropertyChanging();
					this._DischargeLoadDate = value;
					this.SendPropertyChanged("DischargeLoadDate");
					this.OnDischargeLoadDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DischargeLoadDesc", DbType="NVarChar(MAX)")]
		public string DischargeLoadDesc
		{
			get
			{
				return this._DischargeLoadDesc;
			}
			set
			{
				if ((this._DischargeLoadDesc != value))
				{
					this.OnDischargeLoadDescChanging(value);
					this.SendPropertyChanging();
					this._DischargeLoadDesc = value;
					this.SendPropertyChanged("DischargeLoadDesc");
					this.OnDischargeLoadDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContainerReturnDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ContainerReturnDate
		{
			get
			{
				return this._ContainerReturnDate;
			}
			set
			{
				if ((this._ContainerReturnDate != value))
				{
					this.OnContainerReturnDateChanging(value);
					this.SendPropertyChanging();
					this._ContainerReturnDate = value;
					this.SendPropertyChanged("ContainerReturnDate");
					this.OnContainerReturnDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContainerReturnDesc", DbType="NVarChar(MAX)")]
		public string ContainerReturnDesc
		{
			get
			{
				return this._ContainerReturnDesc;
			}
			set
			{
				if ((this._ContainerReturnDesc != value))
				{
					this.OnContainerReturnDescChanging(value);
					this.SendPropertyChanging();
					this._ContainerReturnDesc = value;
					this.SendPropertyChanged("ContainerReturnDesc");
					this.OnContainerReturnDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReturnCheckShippingGuaranteeDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReturnCheckShippingGuaranteeDate
		{
			get
			{
				return this._ReturnCheckShippingGuaranteeDate;
			}
			set
			{
				if ((this._ReturnCheckShippingGuaranteeDate != value))
				{
					this.OnReturnCheckShippingGuaranteeDateChanging(value);
					this.SendPropertyChanging();
					this._ReturnCheckShippingGuaranteeDate = value;
					this.SendPropertyChanged("ReturnCheckShippingGuaranteeDate");
					this.OnReturnCheckShippingGuaranteeDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReturnCheckShippingGuaranteeDesc", DbType="NVarChar(MAX)")]
		public string ReturnCheckShippingGuaranteeDesc
		{
			get
			{
				return this._ReturnCheckShippingGuaranteeDesc;
			}
			set
			{
				if ((this._ReturnCheckShippingGuaranteeDesc != value))
				{
					this.OnReturnCheckShippingGuaranteeDescChanging(value);
					this.SendPropertyChanging();
					this._ReturnCheckShippingGuaranteeDesc = value;
					this.SendPropertyChanged("ReturnCheckShippingGuaranteeDesc");
					this.OnReturnCheckShippingGuaranteeDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReturnCashShippingGuaranteeDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReturnCashShippingGuaranteeDate
		{
			get
			{
				return this._ReturnCashShippingGuaranteeDate;
			}
			set
			{
				if ((this._ReturnCashShippingGuaranteeDate != value))
				{
					this.OnReturnCashShippingGuaranteeDateChanging(value);
					this.SendPropertyChanging();
					this._ReturnCashShippingGuaranteeDate = value;
					this.SendPropertyChanged("ReturnCashShippingGuaranteeDate");
					this.OnReturnCashShippingGuaranteeDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReturnCashShippingGuaranteeDesc", DbType="NVarChar(MAX)")]
		public string ReturnCashShippingGuaranteeDesc
		{
			get
			{
				return this._ReturnCashShippingGuaranteeDesc;
			}
			set
			{
				if ((this._ReturnCashShippingGuaranteeDesc != value))
				{
					this.OnReturnCashShippingGuaranteeDescChanging(value);
					this.SendPropertyChanging();
					this._ReturnCashShippingGuaranteeDesc = value;
					this.SendPropertyChanged("ReturnCashShippingGuaranteeDesc");
					this.OnReturnCashShippingGuaranteeDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryGreenPageDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> DeliveryGreenPageDate
		{
			get
			{
				return this._DeliveryGreenPageDate;
			}
			set
			{
				if ((this._DeliveryGreenPageDate != value))
				{
					this.OnDeliveryGreenPageDateChanging(value);
					this.SendPropertyChanging();
					this._DeliveryGreenPageDate = value;
					this.SendPropertyChanged("DeliveryGreenPageDate");
					this.OnDeliveryGreenPageDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryGreenPageDesc", DbType="NVarChar(MAX)")]
		public string DeliveryGreenPageDesc
		{
			get
			{
				return this._DeliveryGreenPageDesc;
			}
			set
			{
				if ((this._DeliveryGreenPageDesc != value))
				{
					this.OnDeliveryGreenPageDescChanging(value);
					this.SendPropertyChanging();
					this._DeliveryGreenPageDesc = value;
					this.SendPropertyChanged("DeliveryGreenPageDesc");
					this.OnDeliveryGreenPageDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PresentGreemPageToBankDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PresentGreemPageToBankDate
		{
			get
			{
				return this._PresentGreemPageToBankDate;
			}
			set
			{
				if ((this._PresentGreemPageToBankDate != value))
				{
					this.OnPresentGreemPageToBankDateChanging(value);
					this.SendPropertyChanging();
					this._PresentGreemPageToBankDate = value;
					this.SendPropertyChanged("PresentGreemPageToBankDate");
					this.OnPresentGreemPageToBankDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PresentGreemPageToBankDesc", DbType="NVarChar(MAX)")]
		public string PresentGreemPageToBankDesc
		{
			get
			{
				return this._PresentGreemPageToBankDesc;
			}
			set
			{
				if ((this._PresentGreemPageToBankDesc != value))
				{
					this.OnPresentGreemPageToBankDescChanging(value);
					this.SendPropertyChanging();
					this._PresentGreemPageToBankDesc = value;
					this.SendPropertyChanged("PresentGreemPageToBankDesc");
					this.OnPresentGreemPageToBankDescChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReleaseBankCommitmentDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReleaseBankCommitmentDate
		{
			get
			{
				return this._ReleaseBankCommitmentDate;
			}
			set
			{
				if ((this._ReleaseBankCommitmentDate != value))
				{
					this.OnReleaseBankCommitmentDateChanging(value);
					this.SendPropertyChanging();
					this._ReleaseBankCommitmentDate = value;
					this.SendPropertyChanged("ReleaseBankCommitmentDate");
					this.OnReleaseBankCommitmentDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReleaseBankCommitmentDesc", DbType="NVarChar(MAX)")]
		public string ReleaseBankCommitmentDesc
		{
			get
			{
				return this._ReleaseBankCommitmentDesc;
			}
			set
			{
				if ((this._ReleaseBankCommitmentDesc != value))
				{
					this.OnReleaseBankCommitmentDescChanging(value);
					this.SendPropertyChanging();
					this._ReleaseBankCommitmentDesc = value;
					this.SendPropertyChanged("ReleaseBankCommitmentDesc");
					this.OnReleaseBankCommitmentDescChanged();
				}
			}
		}
		
		/// <summary>
		/// The single text columns take any string or null, and each maps to NVarChar(MAX) unless a
		/// length is given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Part", DbType="NVarChar(MAX)")]
		public string Part
		{
			get
			{
				return this._Part;
			}
			set
			{
				// Example: with _Part set to "A", assigning "A" returns at once. Assigning "a"
				// raises both events and stores "a".
				if ((this._Part != value))
				{
					this.OnPartChanging(value);
					this.SendPropertyChanging();
					this._Part = value;
					this.SendPropertyChanged("Part");
					this.OnPartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Shipping", DbType="NVarChar(MAX)")]
		public string Shipping
		{
			get
			{
				return this._Shipping;
			}
			set
			{
				// A value that differs only in trailing spaces counts as a change here, even
				// though SQL Server ignores trailing spaces when it compares NVarChar values.
				if ((this._Shipping != value))
				{
					this.OnShippingChanging(value);
					this.SendPropertyChanging();
					this._Shipping = value;
					this.SendPropertyChanged("Shipping");
					this.OnShippingChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as text, so leading zeros and separators in a code are kept exactly as typed.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CodeRahgiriBank", DbType="NVarChar(MAX)")]
		public string CodeRahgiriBank
		{
			get
			{
				return this._CodeRahgiriBank;
			}
			set
			{
				if ((this._CodeRahgiriBank != value))
				{
					this.OnCodeRahgiriBankChanging(value);
					this.SendPropertyChanging();
					this._CodeRahgiriBank = value;
					this.SendPropertyChanged("CodeRahgiriBank");
					this.OnCodeRahgiriBankChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BusinessCartName", DbType="NVarChar(MAX)")]
		public string BusinessCartName
		{
			get
			{
				return this._BusinessCartName;
			}
			set
			{
				if ((this._BusinessCartName != value))
				{
					this.OnBusinessCartNameChanging(value);
					this.SendPropertyChanging();
					this._BusinessCartName = value;
					this.SendPropertyChanged("BusinessCartName");
					this.OnBusinessCartNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Text despite the name. Values are compared as strings, so "012" and "12" are different
		/// and switching between them raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BarnameNumber", DbType="NVarChar(MAX)")]
		public string BarnameNumber
		{
			get
			{
				return this._BarnameNumber;
			}
			set
			{
				if ((this._BarnameNumber != value))
				{
					this.OnBarnameNumberChanging(value);
					this.SendPropertyChanging();
					this._BarnameNumber = value;
					this.SendPropertyChanged("BarnameNumber");
					this.OnBarnameNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Consignee", DbType="NVarChar(MAX)")]
		public string Consignee
		{
			get
			{
				return this._Consignee;
			}
			set
			{
				if ((this._Consignee != value))
				{
					this.OnConsigneeChanging(value);
					this.SendPropertyChanging();
					this._Consignee = value;
					this.SendPropertyChanged("Consignee");
					this.OnConsigneeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProformaInvoiceNumber", DbType="NVarChar(MAX)")]
		public string ProformaInvoiceNumber
		{
			get
			{
				return this._ProformaInvoiceNumber;
			}
			set
			{
				if ((this._ProformaInvoiceNumber != value))
				{
					this.OnProformaInvoiceNumberChanging(value);
					this.SendPropertyChanging();
					this._ProformaInvoiceNumber = value;
					this.SendPropertyChanged("ProformaInvoiceNumber");
					this.OnProformaInvoiceNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ValidityDateOfPI", DbType="NVarChar(MAX)")]
		public string ValidityDateOfPI
		{
			get
			{
				return this._ValidityDateOfPI;
			}
			set
			{
				// This is a string comparison, so two spellings of the same date count as a
				// change.
				if ((this._ValidityDateOfPI != value))
				{
					this.OnValidityDateOfPIChanging(value);
					this.SendPropertyChanging();
					this._ValidityDateOfPI = value;
					this.SendPropertyChanged("ValidityDateOfPI");
					this.OnValidityDateOfPIChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ProformaInvoiceDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ProformaInvoiceDate
		{
			get
			{
				return this._ProformaInvoiceDate;
			}
			set
			{
				if ((this._ProformaInvoiceDate != value))
				{
					this.OnProformaInvoiceDateChanging(value);
					this.SendPropertyChanging();
					this._ProformaInvoiceDate = value;
					this.SendPropertyChanged("ProformaInvoiceDate");
					this.OnProformaInvoiceDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Text, and separate from the integer CommercialCardID and BussinesCardID columns. Nothing
		/// in the class ties them together.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BuyersCommercialCard", DbType="NVarChar(MAX)")]
		public string BuyersCommercialCard
		{
			get
			{
				return this._BuyersCommercialCard;
			}
			set
			{
				if ((this._BuyersCommercialCard != value))
				{
					this.OnBuyersCommercialCardChanging(value);
					this.SendPropertyChanging();
					this._BuyersCommercialCard = value;
					this.SendPropertyChanged("BuyersCommercialCard");
					this.OnBuyersCommercialCardChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SellersReference", DbType="NVarChar(MAX)")]
		public string SellersReference
		{
			get
			{
				return this._SellersReference;
			}
			set
			{
				if ((this._SellersReference != value))
				{
					this.OnSellersReferenceChanging(value);
					this.SendPropertyChanging();
					this._SellersReference = value;
					this.SendPropertyChanged("SellersReference");
					this.OnSellersReferenceChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Buyer", DbType="NVarChar(MAX)")]
		public string Buyer
		{
			get
			{
				return this._Buyer;
			}
			set
			{
				if ((this._Buyer != value))
				{
					this.OnBuyerChanging(value);
					this.SendPropertyChanging();
					this._Buyer = value;
					this.SendPropertyChanged("Buyer");
					this.OnBuyerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FreightForwarder", DbType="NVarChar(MAX)")]
		public string FreightForwarder
		{
			get
			{
				return this._FreightForwarder;
			}
			set
			{
				if ((this._FreightForwarder != value))
				{
					this.OnFreightForwarderChanging(value);
					this.SendPropertyChanging();
					this._FreightForwarder = value;
					this.SendPropertyChanged("FreightForwarder");
					this.OnFreightForwarderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryOfOrigin", DbType="NVarChar(MAX)")]
		public string CountryOfOrigin
		{
			get
			{
				return this._CountryOfOrigin;
			}
			set
			{
				if ((this._CountryOfOrigin != value))
				{
					this.OnCountryOfOriginChanging(value);
					this.SendPropertyChanging();
					this._CountryOfOrigin = value;
					this.SendPropertyChanged("CountryOfOrigin");
					this.OnCountryOfOriginChanged();
				}
			}
		}
		
		/// <summary>
		/// Text, not a bool, so any wording is stored and nothing limits it to yes/no values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PartialShipment", DbType="NVarChar(MAX)")]
		public string PartialShipment
		{
			get
			{
				return this._PartialShipment;
			}
			set
			{
				if ((this._PartialShipment != value))
				{
					this.OnPartialShipmentChanging(value);
					this.SendPropertyChanging();
					this._PartialShipment = value;
					this.SendPropertyChanged("PartialShipment");
					this.OnPartialShipmentChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryOfBeneficiary", DbType="NVarChar(MAX)")]
		public string CountryOfBeneficiary
		{
			get
			{
				return this._CountryOfBeneficiary;
			}
			set
			{
				if ((this._CountryOfBeneficiary != value))
				{
					this.OnCountryOfBeneficiaryChanging(value);
					this.SendPropertyChanging();
					this._CountryOfBeneficiary = value;
					this.SendPropertyChanged("CountryOfBeneficiary");
					this.OnCountryOfBeneficiaryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CountryOfDestination", DbType="NVarChar(MAX)")]
		public string CountryOfDestination
		{
			get
			{
				return this._CountryOfDestination;
			}
			set
			{
				if ((this._CountryOfDestination != value))
				{
					this.OnCountryOfDestinationChanging(value);
					this.SendPropertyChanging();
					this._CountryOfDestination = value;
					this.SendPropertyChanged("CountryOfDestination");
					this.OnCountryOfDestinationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TermsOfDelivery", DbType="NVarChar(MAX)")]
		public string TermsOfDelivery
		{
			get
			{
				return this._TermsOfDelivery;
			}
			set
			{
				if ((this._TermsOfDelivery != value))
				{
					this.OnTermsOfDeliveryChanging(value);
					this.SendPropertyChanging();
					this._TermsOfDelivery = value;
					this.SendPropertyChanged("TermsOfDelivery");
					this.OnTermsOfDeliveryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RelevantLocation", DbType="NVarChar(MAX)")]
		public string RelevantLocation
		{
			get
			{
				return this._RelevantLocation;
			}
			set
			{
				if ((this._RelevantLocation != value))
				{
					this.OnRelevantLocationChanging(value);
					this.SendPropertyChanging();
					this._RelevantLocation = value;
					this.SendPropertyChanged("RelevantLocation");
					this.OnRelevantLocationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransportMode", DbType="NVarChar(MAX)")]
		public string TransportMode
		{
			get
			{
				return this._TransportMode;
			}
			set
			{
				if ((this._TransportMode != value))
				{
					this.OnTransportModeChanging(value);
					this.SendPropertyChanging();
					this._TransportMode = value;
					this.SendPropertyChanged("TransportMode");
					this.OnTransportModeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PortOfLoading", DbType="NVarChar(MAX)")]
		public string PortOfLoading
		{
			get
			{
				return this._PortOfLoading;
			}
			set
			{
				if ((this._PortOfLoading != value))
				{
					this.OnPortOfLoadingChanging(value);
					this.SendPropertyChanging();
					this._PortOfLoading = value;
					this.SendPropertyChanged("PortOfLoading");
					this.OnPortOfLoadingChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TermOfPayment", DbType="NVarChar(MAX)")]
		public string TermOfPayment
		{
			get
			{
				return this._TermOfPayment;
			}
			set
			{
				if ((this._TermOfPayment != value))
				{
					this.OnTermOfPaymentChanging(value);
					this.SendPropertyChanging();
					this._TermOfPayment = value;
					this.SendPropertyChanged("TermOfPayment");
					this.OnTermOfPaymentChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text with no currency-code check. The integer CurrencyOrderID is a separate column
		/// and is not linked to it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionCurrency", DbType="NVarChar(MAX)")]
		public string TransactionCurrency
		{
			get
			{
				return this._TransactionCurrency;
			}
			set
			{
				if ((this._TransactionCurrency != value))
				{
					this.OnTransactionCurrencyChanging(value);
					this.SendPropertyChanging();
					this._TransactionCurrency = value;
					this.SendPropertyChanged("TransactionCurrency");
					this.OnTransactionCurrencyChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FinalPlaceDelivery", DbType="NVarChar(MAX)")]
		public string FinalPlaceDelivery
		{
			get
			{
				return this._FinalPlaceDelivery;
			}
			set
			{
				if ((this._FinalPlaceDelivery != value))
				{
					this.OnFinalPlaceDeliveryChanging(value);
					this.SendPropertyChanging();
					this._FinalPlaceDelivery = value;
					this.SendPropertyChanged("FinalPlaceDelivery");
					this.OnFinalPlaceDeliveryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PortAirportDischarge", DbType="NVarChar(MAX)")]
		public string PortAirportDischarge
		{
			get
			{
				return this._PortAirportDischarge;
			}
			set
			{
				if ((this._PortAirportDischarge != value))
				{
					this.OnPortAirportDischargeChanging(value);
					this.SendPropertyChanging();
					this._PortAirportDischarge = value;
					this.SendPropertyChanged("PortAirportDischarge");
					this.OnPortAirportDischargeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ShippingDescription", DbType="NVarChar(MAX)")]
		public string ShippingDescription
		{
			get
			{
				return this._ShippingDescription;
			}
			set
			{
				if ((this._ShippingDescription != value))
				{
					this.OnShippingDescriptionChanging(value);
					this.SendPropertyChanging();
					this._ShippingDescription = value;
					this.SendPropertyChanged("ShippingDescription");
					this.OnShippingDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Commodity", DbType="NVarChar(MAX)")]
		public string Commodity
		{
			get
			{
				return this._Commodity;
			}
			set
			{
				if ((this._Commodity != value))
				{
					this.OnCommodityChanging(value);
					this.SendPropertyChanging();
					this._Commodity = value;
					this.SendPropertyChanged("Commodity");
					this.OnCommodityChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalGross", DbType="NVarChar(MAX)")]
		public string TotalGross
		{
			get
			{
				return this._TotalGross;
			}
			set
			{
				// String comparison, so "10" and "10.0" are different values, and assigning one
				// over the other raises both events.
				if ((this._TotalGross != value))
				{
					this.OnTotalGrossChanging(value);
					this.SendPropertyChanging();
					this._TotalGross = value;
					this.SendPropertyChanged("TotalGross");
					this.OnTotalGrossChanged();
				}
			}
		}
		
		/// <summary>
		/// The SQL Int column has the same range as C# int, so any assigned value stores without
		/// overflow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransferType", DbType="Int")]
		public System.Nullable<int> TransferType
		{
			get
			{
				return this._TransferType;
			}
			set
			{
				if ((this._TransferType != value))
				{
					this.OnTransferTypeChanging(value);
					this.SendPropertyChanging();
					this._TransferType = value;
					this.SendPropertyChanged("TransferType");
					this.OnTransferTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommercialCardID", DbType="Int")]
		public System.Nullable<int> CommercialCardID
		{
			get
			{
				return this._CommercialCardID;
			}
			set
			{
				if ((this._CommercialCardID != value))
				{
					this.OnCommercialCardIDChanging(value);
					this.SendPropertyChanging();
					this._CommercialCardID = value;
					this.SendPropertyChanged("CommercialCardID");
					this.OnCommercialCardIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The value and description columns for Tariffs and InputRights are NVarChar(MAX). Those
		/// for KutahNumber and ContinerNumber hold only 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Tariffs", DbType="NVarChar(MAX)")]
		public string Tariffs
		{
			get
			{
				return this._Tariffs;
			}
			set
			{
				if ((this._Tariffs != value))
				{
					this.OnTariffsChanging(value);
					this.SendPropertyChanging();
					this._Tariffs = value;
					this.SendPropertyChanged("Tariffs");
					this.OnTariffsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InputRights", DbType="NVarChar(MAX)")]
		public string InputRights
		{
			get
			{
				return this._InputRights;
			}
			set
			{
				if ((this._InputRights != value))
				{
					this.OnInputRightsChanging(value);
					this.SendPropertyChanging();
					this._InputRights = value;
					this.SendPropertyChanged("InputRights");
					this.OnInputRightsChanged();
				}
			}
		}
		
		/// <summary>
		/// NVarChar(50) holds at most 50 characters. SQL Server rejects a longer value when the
		/// change is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KutahNumber", DbType="NVarChar(50)")]
		public string KutahNumber
		{
			get
			{
				return this._KutahNumber;
			}
			set
			{
				// The setter does not check length. A 51-character string is stored in the field
				// and raises both events, and the error appears only when SubmitChanges writes it.
				if ((this._KutahNumber != value))
				{
					this.OnKutahNumberChanging(value);
					this.SendPropertyChanging();
					this._KutahNumber = value;
					this.SendPropertyChanged("KutahNumber");
					this.OnKutahNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContinerNumber", DbType="NVarChar(50)")]
		public string ContinerNumber
		{
			get
			{
				return this._ContinerNumber;
			}
			set
			{
				if ((this._ContinerNumber != value))
				{
					this.OnContinerNumberChanging(value);
					this.SendPropertyChanging();
					this._ContinerNumber = value;
					this.SendPropertyChanged("ContinerNumber");
					this.OnContinerNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TariffsDescription", DbType="NVarChar(MAX)")]
		public string TariffsDescription
		{
			get
			{
				return this._TariffsDescription;
			}
			set
			{
				if ((this._TariffsDescription != value))
				{
					this.OnTariffsDescriptionChanging(value);
					this.SendPropertyChanging();
					this._TariffsDescription = value;
					this.SendPropertyChanged("TariffsDescription");
					this.OnTariffsDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InputRightsDescription", DbType="NVarChar(MAX)")]
		public string InputRightsDescription
		{
			get
			{
				return this._InputRightsDescription;
			}
			set
			{
				if ((this._InputRightsDescription != value))
				{
					this.OnInputRightsDescriptionChanging(value);
					this.SendPropertyChanging();
					this._InputRightsDescription = value;
					this.SendPropertyChanged("InputRightsDescription");
					this.OnInputRightsDescriptionChanged();
				}
			}
		}
		
		/// <summary>
		/// A note short enough for TariffsDescription or InputRightsDescription can still be too
		/// long here, since this column stops at 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KutahNumberDescription", DbType="NVarChar(50)")]
		public string KutahNumberDescription
		{
			get
			{
				return this._KutahNumberDescription;
			}
			set
			{
				if ((this._KutahNumberDescription != value))
				{
					this.OnKutahNumberDescriptionChanging(value);
					this.SendPropertyChanging();
					this._KutahNumberDescription = value;
					this.SendPropertyChanged("KutahNumberDescription");
					this.OnKutahNumberDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContinerNumberDescription", DbType="NVarChar(50)")]
		public string ContinerNumberDescription
		{
			get
			{
				return this._ContinerNumberDescription;
			}
			set
			{
				if ((this._ContinerNumberDescription != value))
				{
					this.OnContinerNumberDescriptionChanging(value);
					this.SendPropertyChanging();
					this._ContinerNumberDescription = value;
					this.SendPropertyChanged("ContinerNumberDescription");
					this.OnContinerNumberDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TariffsDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> TariffsDate
		{
			get
			{
				return this._TariffsDate;
			}
			set
			{
				if ((this._TariffsDate != value))
				{
					this.OnTariffsDateChanging(value);
					this.SendPropertyChanging();
					this._TariffsDate = value;
					this.SendPropertyChanged("TariffsDate");
					this.OnTariffsDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InputRightsDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> InputRightsDate
		{
			get
			{
				return this._InputRightsDate;
			}
			set
			{
				if ((this._InputRightsDate != value))
				{
					this.OnInputRightsDateChanging(value);
					this.SendPropertyChanging();
					this._InputRightsDate = value;
					this.SendPropertyChanged("InputRightsDate");
					this.OnInputRightsDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KutahNumberDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> KutahNumberDate
		{
			get
			{
				return this._KutahNumberDate;
			}
			set
			{
				if ((this._KutahNumberDate != value))
				{
					this.OnKutahNumberDateChanging(value);
					this.SendPropertyChanging();
					this._KutahNumberDate = value;
					this.SendPropertyChanged("KutahNumberDate");
					this.OnKutahNumberDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ContinerNumberDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ContinerNumberDate
		{
			get
			{
				return this._ContinerNumberDate;
			}
			set
			{
				if ((this._ContinerNumberDate != value))
				{
					this.OnContinerNumberDateChanging(value);
					this.SendPropertyChanging();
					this._ContinerNumberDate = value;
					this.SendPropertyChanged("ContinerNumberDate");
					this.OnContinerNumberDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Paired with ExtraDescriptionDate below. As with the step pairs, each is set on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraDescription", DbType="NVarChar(MAX)")]
		public string ExtraDescription
		{
			get
			{
				return this._ExtraDescription;
			}
			set
			{
				if ((this._ExtraDescription != value))
				{
					this.OnExtraDescriptionChanging(value);
					this.SendPropertyChanging();
					this._ExtraDescription = value;
					this.SendPropertyChanged("ExtraDescription");
					this.OnExtraDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraDescriptionDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ExtraDescriptionDate
		{
			get
			{
				return this._ExtraDescriptionDate;
			}
			set
			{
				if ((this._ExtraDescriptionDate != value))
				{
					this.OnExtraDescriptionDateChanging(value);
					this.SendPropertyChanging();
					this._ExtraDescriptionDate = value;
					this.SendPropertyChanged("ExtraDescriptionDate");
					this.OnExtraDescriptionDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BussinesCardID", DbType="Int")]
		public System.Nullable<int> BussinesCardID
		{
			get
			{
				return this._BussinesCardID;
			}
			set
			{
				if ((this._BussinesCardID != value))
				{
					this.OnBussinesCardIDChanging(value);
					this.SendPropertyChanging();
					this._BussinesCardID = value;
					this.SendPropertyChanged("BussinesCardID");
					this.OnBussinesCardIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Handlers run synchronously on the thread that calls the setter. Once the object is
		/// tracked by a DataContext, LINQ to SQL's change tracker is among the subscribers.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each write with the property name, which data-bound controls use to refresh
		/// the one matching value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual, so a subclass can override it. An override that does not call this base method
		/// stops the change tracker from learning of edits, and SubmitChanges then misses them.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// The check skips the call when no handler is attached, for example on a new object
			// that is neither tracked nor data-bound.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// A new args object is built on each call and names the property, so setting Buyer
				// raises PropertyChanged with "Buyer".
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
