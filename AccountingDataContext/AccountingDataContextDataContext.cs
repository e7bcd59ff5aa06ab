/*
 * Maps the accounting database for LINQ to SQL: the class derives from DataContext, and every
 * constructor hands a connection and a mapping source to the base, which builds the SQL, tracks
 * loaded rows and writes changes back through SubmitChanges. The properties, here and in the other
 * parts of the partial class, each return GetTable<T> for one entity type and hold no state of
 * their own, because the base context keeps the table objects, the identity cache and the pending
 * changes. Callers create a context, query or change rows through these properties, and call
 * SubmitChanges to persist the changes. Objects read through one context are tracked by that
 * context only.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace AccountingDataContext
{
	/// <summary>
	/// The LINQ to SQL model of the accounting database: one Table property per mapped table, so the
	/// attribute mapping (and CreateDatabase) sees every table. The parameterless constructor reads
	/// the connection string from the application settings.
	/// </summary>
	[Database(Name="Asan7Asli")]
	public partial class AccountingDataContextDataContext : DataContext
	{
		/// <summary>
		/// Built once per application domain and handed to the base by the three constructors that
		/// take no mapping source, so the attribute metadata is reflected from the entity classes
		/// once and reused by every such context. AttributeMappingSource reads the Table and Column
		/// attributes on each entity class, so reading a property whose entity type has no Table
		/// attribute makes GetTable throw InvalidOperationException.
		/// </summary>
		private static MappingSource mappingSource = new AttributeMappingSource();

		/// <summary>
		/// The connection string is read from the application settings each time a context is
		/// built, so a changed setting reaches only contexts created afterwards; the context opens
		/// its own connection when a query or SubmitChanges needs it and closes it again
		/// afterwards.
		/// </summary>
		public AccountingDataContextDataContext() :
				base(global::AccountingDataContext.Properties.Settings.Default.Asan7AsliConnectionString, mappingSource)
		{
		}

		/// <summary>
		/// The string goes to DataContext as given; the base accepts a full connection string, a
		/// server name or a database file path, and pairs it with the shared static mapping source.
		/// </summary>
		public AccountingDataContextDataContext(string connection) :
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Works over a connection the caller already holds instead of creating one: a connection
		/// that is open when passed stays open after each query, while a closed one is opened for
		/// each operation and closed again by the context.
		/// </summary>
		public AccountingDataContextDataContext(IDbConnection connection) :
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Inside this constructor the parameter named mappingSource hides the static field of the
		/// same name, so the caller's mapping source, for example an XmlMappingSource, reaches the
		/// base and the shared attribute mapping is not used.
		/// </summary>
		public AccountingDataContextDataContext(string connection, MappingSource mappingSource) :
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// As with the string overload above, the parameter and not the static field is what the
		/// base receives, so a null argument is passed on as null rather than falling back to the
		/// static attribute mapping.
		/// </summary>
		public AccountingDataContextDataContext(IDbConnection connection, MappingSource mappingSource) :
				base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Every read of this property, like every property below, calls GetTable, which gives back
		/// the same Table object for the life of this context, so keeping the result in a variable
		/// and reading the property again are equivalent; there is no setter and no backing field.
		/// </summary>
		public Table<AccessUser> AccessUsers
		{
			get
			{
				return this.GetTable<AccessUser>();
			}
		}

		/// <summary>
		/// A query composed on this table, such as a Where over AccountGroups, sends no SQL until
		/// it is enumerated or reduced with Count, First or ToList, and enumerating the same query
		/// twice runs its SQL twice.
		/// </summary>
		public Table<AccountGroup> AccountGroups
		{
			get
			{
				return this.GetTable<AccountGroup>();
			}
		}

		/// <summary>
		/// The property carries the same name as its entity type; inside this class the name
		/// AccountStatus used as a value means this property, while C#'s rule for a member named
		/// like its type still lets the same name reach the type's static members and serve as a
		/// type name.
		/// </summary>
		public Table<AccountStatus> AccountStatus
		{
			get
			{
				return this.GetTable<AccountStatus>();
			}
		}

		/// <summary>
		/// For entities mapped with a primary key, rows pass through the context's identity cache:
		/// reading the same key twice yields the same AccountType object, and if that object was
		/// changed in memory, a second query returns it with the in-memory values rather than the
		/// ones now in the database.
		/// </summary>
		public Table<AccountType> AccountTypes
		{
			get
			{
				return this.GetTable<AccountType>();
			}
		}

		/// <summary>
		/// New rows are queued with InsertOnSubmit on this table and written only by SubmitChanges,
		/// which sends all queued inserts, updates and deletes of the context in one transaction
		/// when no other transaction is active, so one failing statement rolls back the whole
		/// batch.
		/// </summary>
		public Table<AccountingDocDetail> AccountingDocDetails
		{
			get
			{
				return this.GetTable<AccountingDocDetail>();
			}
		}

		/// <summary>
		/// AccountingDocument here and AccountingDoc in the other part of this partial class are
		/// separate entity types with separate Table objects, so a row loaded through one is never
		/// the tracked object of the other.
		/// </summary>
		public Table<AccountingDocument> AccountingDocuments
		{
			get
			{
				return this.GetTable<AccountingDocument>();
			}
		}

		/// <summary>
		/// First on a query over this table throws InvalidOperationException when no row matches,
		/// while FirstOrDefault returns null; Single also throws when more than one row matches.
		/// </summary>
		public Table<AccountingPeriod> AccountingPeriods
		{
			get
			{
				return this.GetTable<AccountingPeriod>();
			}
		}

		public Table<Agency> Agencies
		{
			get
			{
				return this.GetTable<Agency>();
			}
		}

		public Table<AllBank> AllBanks
		{
			get
			{
				return this.GetTable<AllBank>();
			}
		}

		public Table<AllControl> AllControls
		{
			get
			{
				return this.GetTable<AllControl>();
			}
		}

		public Table<AmanatKala> AmanatKalas
		{
			get
			{
				return this.GetTable<AmanatKala>();
			}
		}

		public Table<AmanatKalaRange> AmanatKalaRanges
		{
			get
			{
				return this.GetTable<AmanatKalaRange>();
			}
		}

		public Table<AttachmentFile> AttachmentFiles
		{
			get
			{
				return this.GetTable<AttachmentFile>();
			}
		}

		/// <summary>
		/// Attribute here is the entity type of this namespace: C# searches the enclosing namespace
		/// before the namespaces imported by using directives, and this file imports no System
		/// namespace, so the name does not mean System.Attribute.
		/// </summary>
		public Table<Attribute> Attributes
		{
			get
			{
				return this.GetTable<Attribute>();
			}
		}

		/// <summary>
		/// AttributeValue and the AttributeVaule type of the other part are two different entity
		/// types whose names differ only in spelling; each property returns its own table.
		/// </summary>
		public Table<AttributeValue> AttributeValues
		{
			get
			{
				return this.GetTable<AttributeValue>();
			}
		}

		/// <summary>
		/// Banks and AllBanks read through different entity types, Bank and AllBank, so their
		/// objects are tracked apart and cannot stand in for each other in queries or assignments.
		/// </summary>
		public Table<Bank> Banks
		{
			get
			{
				return this.GetTable<Bank>();
			}
		}

		public Table<BankOperation> BankOperations
		{
			get
			{
				return this.GetTable<BankOperation>();
			}
		}

		public Table<BankOperationDetail> BankOperationDetails
		{
			get
			{
				return this.GetTable<BankOperationDetail>();
			}
		}

		public Table<BodyNumber> BodyNumbers
		{
			get
			{
				return this.GetTable<BodyNumber>();
			}
		}

		public Table<BorrowCheque> BorrowCheques
		{
			get
			{
				return this.GetTable<BorrowCheque>();
			}
		}

		public Table<BorrowChequePerformance> BorrowChequePerformances
		{
			get
			{
				return this.GetTable<BorrowChequePerformance>();
			}
		}

		public Table<BuyClearingDuration> BuyClearingDurations
		{
			get
			{
				return this.GetTable<BuyClearingDuration>();
			}
		}

		public Table<CRMcontact> CRMcontacts
		{
			get
			{
				return this.GetTable<CRMcontact>();
			}
		}

		public Table<Cash> Cashes
		{
			get
			{
				return this.GetTable<Cash>();
			}
		}

		public Table<ChatHistory> ChatHistories
		{
			get
			{
				return this.GetTable<ChatHistory>();
			}
		}

		public Table<Check> Checks
		{
			get
			{
				return this.GetTable<Check>();
			}
		}

		public Table<CheckPerformance> CheckPerformances
		{
			get
			{
				return this.GetTable<CheckPerformance>();
			}
		}

		public Table<CheckState> CheckStates
		{
			get
			{
				return this.GetTable<CheckState>();
			}
		}

		public Table<ChequeBeginingDocument> ChequeBeginingDocuments
		{
			get
			{
				return this.GetTable<ChequeBeginingDocument>();
			}
		}

		public Table<CityZone> CityZones
		{
			get
			{
				return this.GetTable<CityZone>();
			}
		}

		public Table<CodeConfig> CodeConfigs
		{
			get
			{
				return this.GetTable<CodeConfig>();
			}
		}

		public Table<Coding> Codings
		{
			get
			{
				return this.GetTable<Coding>();
			}
		}

		public Table<CodingfloatRefer> CodingfloatRefers
		{
			get
			{
				return this.GetTable<CodingfloatRefer>();
			}
		}

		public Table<Combination> Combinations
		{
			get
			{
				return this.GetTable<Combination>();
			}
		}

		public Table<CommercImportProduct> CommercImportProducts
		{
			get
			{
				return this.GetTable<CommercImportProduct>();
			}
		}

		public Table<CommercImportProductDetail> CommercImportProductDetails
		{
			get
			{
				return this.GetTable<CommercImportProductDetail>();
			}
		}

		/// <summary>
		/// Named like its entity type, as AccountStatus is, so the same name rule applies inside
		/// this class.
		/// </summary>
		public Table<CommercImportProductStatus> CommercImportProductStatus
		{
			get
			{
				return this.GetTable<CommercImportProductStatus>();
			}
		}

		public Table<Commerce> Commerces
		{
			get
			{
				return this.GetTable<Commerce>();
			}
		}

		public Table<CommerceContainer> CommerceContainers
		{
			get
			{
				return this.GetTable<CommerceContainer>();
			}
		}

		public Table<CommerceDrainageFraction> CommerceDrainageFractions
		{
			get
			{
				return this.GetTable<CommerceDrainageFraction>();
			}
		}

		public Table<CommerceImportProductStatusDetail> CommerceImportProductStatusDetails
		{
			get
			{
				return this.GetTable<CommerceImportProductStatusDetail>();
			}
		}

		public Table<CommerceProductCalendar> CommerceProductCalendars
		{
			get
			{
				return this.GetTable<CommerceProductCalendar>();
			}
		}

		public Table<CommerceProformaInvoice> CommerceProformaInvoices
		{
			get
			{
				return this.GetTable<CommerceProformaInvoice>();
			}
		}

		public Table<CommercialCard> CommercialCards
		{
			get
			{
				return this.GetTable<CommercialCard>();
			}
		}

		/// <summary>
		/// Reads meant only for display can skip change tracking by setting ObjectTrackingEnabled
		/// to false on the context before its first query; setting it after a query has run throws,
		/// and SubmitChanges on such a context throws too.
		/// </summary>
		public Table<Company> Companies
		{
			get
			{
				return this.GetTable<Company>();
			}
		}

		public Table<ConfigMosharekati> ConfigMosharekatis
		{
			get
			{
				return this.GetTable<ConfigMosharekati>();
			}
		}

		public Table<ContactMessage> ContactMessages
		{
			get
			{
				return this.GetTable<ContactMessage>();
			}
		}

		public Table<CostCurrency> CostCurrencies
		{
			get
			{
				return this.GetTable<CostCurrency>();
			}
		}

		public Table<CurrencyBuy> CurrencyBuys
		{
			get
			{
				return this.GetTable<CurrencyBuy>();
			}
		}

		public Table<CurrencyNotifySell> CurrencyNotifySells
		{
			get
			{
				return this.GetTable<CurrencyNotifySell>();
			}
		}

		public Table<CurrencyOrder> CurrencyOrders
		{
			get
			{
				return this.GetTable<CurrencyOrder>();
			}
		}

		public Table<CurrencyOrderDetail> CurrencyOrderDetails
		{
			get
			{
				return this.GetTable<CurrencyOrderDetail>();
			}
		}

		public Table<CurrencySale> CurrencySales
		{
			get
			{
				return this.GetTable<CurrencySale>();
			}
		}

		public Table<CurrencyUnit> CurrencyUnits
		{
			get
			{
				return this.GetTable<CurrencyUnit>();
			}
		}

		/// <summary>
		/// If the entity has mapped associations, they are filled lazily, one query each the first
		/// time they are read, so looping over many customers and touching a related set issues one
		/// query per customer; LoadOptions can fetch them with the main query but must be set
		/// before the context runs any query.
		/// </summary>
		public Table<Customer> Customers
		{
			get
			{
				return this.GetTable<Customer>();
			}
		}

		public Table<CustomerAccessUser> CustomerAccessUsers
		{
			get
			{
				return this.GetTable<CustomerAccessUser>();
			}
		}

		public Table<CustomerAccountnum> CustomerAccountnums
		{
			get
			{
				return this.GetTable<CustomerAccountnum>();
			}
		}

		public Table<CustomerAddress> CustomerAddresses
		{
			get
			{
				return this.GetTable<CustomerAddress>();
			}
		}

		public Table<CustomerBank> CustomerBanks
		{
			get
			{
				return this.GetTable<CustomerBank>();
			}
		}

		public Table<CustomerClubRule> CustomerClubRules
		{
			get
			{
				return this.GetTable<CustomerClubRule>();
			}
		}

		public Table<CustomerException> CustomerExceptions
		{
			get
			{
				return this.GetTable<CustomerException>();
			}
		}

		public Table<CustomerGroup> CustomerGroups
		{
			get
			{
				return this.GetTable<CustomerGroup>();
			}
		}

		public Table<CustomerPicture> CustomerPictures
		{
			get
			{
				return this.GetTable<CustomerPicture>();
			}
		}

		public Table<CustomerStatistic> CustomerStatistics
		{
			get
			{
				return this.GetTable<CustomerStatistic>();
			}
		}

		public Table<CustomerTell> CustomerTells
		{
			get
			{
				return this.GetTable<CustomerTell>();
			}
		}

		public Table<CustomerType> CustomerTypes
		{
			get
			{
				return this.GetTable<CustomerType>();
			}
		}

		public Table<DashBoardConfig> DashBoardConfigs
		{
			get
			{
				return this.GetTable<DashBoardConfig>();
			}
		}

		public Table<DashBoardCourier> DashBoardCouriers
		{
			get
			{
				return this.GetTable<DashBoardCourier>();
			}
		}

		public Table<DashBoardCourierDetail> DashBoardCourierDetails
		{
			get
			{
				return this.GetTable<DashBoardCourierDetail>();
			}
		}

		public Table<DashboardRequesHelp> DashboardRequesHelps
		{
			get
			{
				return this.GetTable<DashboardRequesHelp>();
			}
		}

		public Table<DefinitionBeginingDocument> DefinitionBeginingDocuments
		{
			get
			{
				return this.GetTable<DefinitionBeginingDocument>();
			}
		}

		public Table<DeliverCurrencyOrder> DeliverCurrencyOrders
		{
			get
			{
				return this.GetTable<DeliverCurrencyOrder>();
			}
		}

		public Table<DeliverDetail> DeliverDetails
		{
			get
			{
				return this.GetTable<DeliverDetail>();
			}
		}

		public Table<DictioneryText> DictioneryTexts
		{
			get
			{
				return this.GetTable<DictioneryText>();
			}
		}

		public Table<DiscountCard> DiscountCards
		{
			get
			{
				return this.GetTable<DiscountCard>();
			}
		}

		public Table<DiscountCardUsed> DiscountCardUseds
		{
			get
			{
				return this.GetTable<DiscountCardUsed>();
			}
		}

		public Table<Distribution> Distributions
		{
			get
			{
				return this.GetTable<Distribution>();
			}
		}

		public Table<DistributionPishFactor> DistributionPishFactors
		{
			get
			{
				return this.GetTable<DistributionPishFactor>();
			}
		}

		public Table<DistributionVisitorCustomer> DistributionVisitorCustomers
		{
			get
			{
				return this.GetTable<DistributionVisitorCustomer>();
			}
		}

		public Table<DistributionVisitorPishFactor> DistributionVisitorPishFactors
		{
			get
			{
				return this.GetTable<DistributionVisitorPishFactor>();
			}
		}

		public Table<DistributionVisitorProduct> DistributionVisitorProducts
		{
			get
			{
				return this.GetTable<DistributionVisitorProduct>();
			}
		}

		/// <summary>
		/// A query on this table may use only expressions LINQ to SQL can turn into SQL; an
		/// ordinary C# method call inside Where compiles but throws NotSupportedException when the
		/// query runs, so such filtering has to come after AsEnumerable or ToList.
		/// </summary>
		public Table<DocumentType> DocumentTypes
		{
			get
			{
				return this.GetTable<DocumentType>();
			}
		}

		public Table<EmailAttachment> EmailAttachments
		{
			get
			{
				return this.GetTable<EmailAttachment>();
			}
		}

		public Table<EmailContent> EmailContents
		{
			get
			{
				return this.GetTable<EmailContent>();
			}
		}

		public Table<EmailRecivePerson> EmailRecivePersons
		{
			get
			{
				return this.GetTable<EmailRecivePerson>();
			}
		}

		public Table<EmailSend> EmailSends
		{
			get
			{
				return this.GetTable<EmailSend>();
			}
		}

		public Table<EmailUser> EmailUsers
		{
			get
			{
				return this.GetTable<EmailUser>();
			}
		}

		/// <summary>
		/// Count and Any on a query over this table run as COUNT and EXISTS on the server and
		/// return a number or a flag without loading the rows.
		/// </summary>
		public Table<Entry> Entries
		{
			get
			{
				return this.GetTable<Entry>();
			}
		}

		public Table<EstelamGuaranty> EstelamGuaranties
		{
			get
			{
				return this.GetTable<EstelamGuaranty>();
			}
		}

		public Table<Event> Events
		{
			get
			{
				return this.GetTable<Event>();
			}
		}

		public Table<EventLog> EventLogs
		{
			get
			{
				return this.GetTable<EventLog>();
			}
		}

		/// <summary>
		/// DeleteOnSubmit on this table only marks a loaded Factor; the row stays in the database
		/// until SubmitChanges runs, and deleting an object this context never loaded or attached
		/// throws.
		/// </summary>
		public Table<Factor> Factors
		{
			get
			{
				return this.GetTable<Factor>();
			}
		}

		/// <summary>
		/// When SubmitChanges updates a row here whose checked columns changed in the database
		/// since it was read, the UPDATE matches no row and SubmitChanges throws
		/// ChangeConflictException; which columns are checked follows each column's UpdateCheck in
		/// the entity mapping.
		/// </summary>
		public Table<FactorDetail> FactorDetails
		{
			get
			{
				return this.GetTable<FactorDetail>();
			}
		}

		public Table<FactorDetailAttribute> FactorDetailAttributes
		{
			get
			{
				return this.GetTable<FactorDetailAttribute>();
			}
		}

		public Table<FactorExchange> FactorExchanges
		{
			get
			{
				return this.GetTable<FactorExchange>();
			}
		}

		public Table<FactorGroup> FactorGroups
		{
			get
			{
				return this.GetTable<FactorGroup>();
			}
		}

		public Table<FactorRecive> FactorRecives
		{
			get
			{
				return this.GetTable<FactorRecive>();
			}
		}

		public Table<FastAccessKey> FastAccessKeys
		{
			get
			{
				return this.GetTable<FastAccessKey>();
			}
		}

		public Table<FastAccessKeyGroup> FastAccessKeyGroups
		{
			get
			{
				return this.GetTable<FastAccessKeyGroup>();
			}
		}

		public Table<Fax> Faxes
		{
			get
			{
				return this.GetTable<Fax>();
			}
		}

		public Table<FaxBook> FaxBooks
		{
			get
			{
				return this.GetTable<FaxBook>();
			}
		}

		public Table<FileTitle> FileTitles
		{
			get
			{
				return this.GetTable<FileTitle>();
			}
		}

		public Table<FinancialRatio> FinancialRatios
		{
			get
			{
				return this.GetTable<FinancialRatio>();
			}
		}

		public Table<FluctuationsCommodityPrice> FluctuationsCommodityPrices
		{
			get
			{
				return this.GetTable<FluctuationsCommodityPrice>();
			}
		}

		public Table<Formul> Formuls
		{
			get
			{
				return this.GetTable<Formul>();
			}
		}

		public Table<GiftCard> GiftCards
		{
			get
			{
				return this.GetTable<GiftCard>();
			}
		}

		public Table<GiftCardHistory> GiftCardHistories
		{
			get
			{
				return this.GetTable<GiftCardHistory>();
			}
		}

		public Table<GridSetting> GridSettings
		{
			get
			{
				return this.GetTable<GridSetting>();
			}
		}

		public Table<GroupPhoneBookMessage> GroupPhoneBookMessages
		{
			get
			{
				return this.GetTable<GroupPhoneBookMessage>();
			}
		}

		public Table<Guaranty> Guaranties
		{
			get
			{
				return this.GetTable<Guaranty>();
			}
		}

		public Table<Hamel> Hamels
		{
			get
			{
				return this.GetTable<Hamel>();
			}
		}

		public Table<Havaei> Havaeis
		{
			get
			{
				return this.GetTable<Havaei>();
			}
		}

		public Table<Havale> Havales
		{
			get
			{
				return this.GetTable<Havale>();
			}
		}

		public Table<HavaleDetail> HavaleDetails
		{
			get
			{
				return this.GetTable<HavaleDetail>();
			}
		}

		public Table<HavaleFactorProduce> HavaleFactorProduces
		{
			get
			{
				return this.GetTable<HavaleFactorProduce>();
			}
		}

		public Table<HavaleHeader> HavaleHeaders
		{
			get
			{
				return this.GetTable<HavaleHeader>();
			}
		}

		/// <summary>
		/// An Installment that this context did not load has to be attached with Attach before
		/// changes to it can be submitted through this context.
		/// </summary>
		public Table<Installment> Installments
		{
			get
			{
				return this.GetTable<Installment>();
			}
		}

		public Table<InstallmentDetail> InstallmentDetails
		{
			get
			{
				return this.GetTable<InstallmentDetail>();
			}
		}

		public Table<Insurance> Insurances
		{
			get
			{
				return this.GetTable<Insurance>();
			}
		}

		public Table<JournalDocDetail> JournalDocDetails
		{
			get
			{
				return this.GetTable<JournalDocDetail>();
			}
		}

		/// <summary>
		/// SubmitChanges starts its own transaction only when none is present; with an ambient
		/// TransactionScope, or a transaction set on the context's Transaction property, it enlists
		/// in that one, so several SubmitChanges calls can commit or roll back together.
		/// </summary>
		public Table<JournalDocument> JournalDocuments
		{
			get
			{
				return this.GetTable<JournalDocument>();
			}
		}

		public Table<Language> Languages
		{
			get
			{
				return this.GetTable<Language>();
			}
		}

		public Table<LineProduce> LineProduces
		{
			get
			{
				return this.GetTable<LineProduce>();
			}
		}

		public Table<LineProduceUse> LineProduceUses
		{
			get
			{
				return this.GetTable<LineProduceUse>();
			}
		}

		public Table<LockTable> LockTables
		{
			get
			{
				return this.GetTable<LockTable>();
			}
		}

		public Table<LogCheque> LogCheques
		{
			get
			{
				return this.GetTable<LogCheque>();
			}
		}

		public Table<MainPageSetting> MainPageSettings
		{
			get
			{
				return this.GetTable<MainPageSetting>();
			}
		}

		public Table<Mark> Marks
		{
			get
			{
				return this.GetTable<Mark>();
			}
		}

		public Table<MarkDetail> MarkDetails
		{
			get
			{
				return this.GetTable<MarkDetail>();
			}
		}

		public Table<MessageFrame> MessageFrames
		{
			get
			{
				return this.GetTable<MessageFrame>();
			}
		}

		public Table<MobileBook> MobileBooks
		{
			get
			{
				return this.GetTable<MobileBook>();
			}
		}

		public Table<MultiProduceDetail> MultiProduceDetails
		{
			get
			{
				return this.GetTable<MultiProduceDetail>();
			}
		}

		public Table<MultiProduceHeader> MultiProduceHeaders
		{
			get
			{
				return this.GetTable<MultiProduceHeader>();
			}
		}

		public Table<MultiProduceNavigation> MultiProduceNavigations
		{
			get
			{
				return this.GetTable<MultiProduceNavigation>();
			}
		}

		public Table<Note> Notes
		{
			get
			{
				return this.GetTable<Note>();
			}
		}

		public Table<Numerator> Numerators
		{
			get
			{
				return this.GetTable<Numerator>();
			}
		}

		public Table<NumeratorPrint> NumeratorPrints
		{
			get
			{
				return this.GetTable<NumeratorPrint>();
			}
		}

		public Table<OldDB> OldDBs
		{
			get
			{
				return this.GetTable<OldDB>();
			}
		}

		/// <summary>
		/// Setting the context's Log to a TextWriter prints the SQL sent for queries on this table
		/// and every other one, which shows what a LINQ expression turned into.
		/// </summary>
		public Table<Option> Options
		{
			get
			{
				return this.GetTable<Option>();
			}
		}

		public Table<Order> Orders
		{
			get
			{
				return this.GetTable<Order>();
			}
		}

		public Table<OrderPoint> OrderPoints
		{
			get
			{
				return this.GetTable<OrderPoint>();
			}
		}

		public Table<OtherCustomer> OtherCustomers
		{
			get
			{
				return this.GetTable<OtherCustomer>();
			}
		}

		public Table<PF_DetailCalculated> PF_DetailCalculateds
		{
			get
			{
				return this.GetTable<PF_DetailCalculated>();
			}
		}

		public Table<PackingDetail> PackingDetails
		{
			get
			{
				return this.GetTable<PackingDetail>();
			}
		}

		public Table<PayRollAbsent> PayRollAbsents
		{
			get
			{
				return this.GetTable<PayRollAbsent>();
			}
		}

		public Table<PayRollAdvanced> PayRollAdvanceds
		{
			get
			{
				return this.GetTable<PayRollAdvanced>();
			}
		}

		public Table<PayRollAllUser> PayRollAllUsers
		{
			get
			{
				return this.GetTable<PayRollAllUser>();
			}
		}

		/// <summary>
		/// PayRollAllUser, PayRollAllUser1, PayRollAllUser2 and PayRollAllUser3 are four separate
		/// entity types with one Table property each; the numbered names stand as written and pick
		/// different mapped types.
		/// </summary>
		public Table<PayRollAllUser1> PayRollAllUser1s
		{
			get
			{
				return this.GetTable<PayRollAllUser1>();
			}
		}

		public Table<PayRollAllUser2> PayRollAllUser2s
		{
			get
			{
				return this.GetTable<PayRollAllUser2>();
			}
		}

		public Table<PayRollAllUser3> PayRollAllUser3s
		{
			get
			{
				return this.GetTable<PayRollAllUser3>();
			}
		}

		public Table<PayRollBIMEHPRIVATE> PayRollBIMEHPRIVATEs
		{
			get
			{
				return this.GetTable<PayRollBIMEHPRIVATE>();
			}
		}

		public Table<PayRollBIMEHPUBLIC> PayRollBIMEHPUBLICs
		{
			get
			{
				return this.GetTable<PayRollBIMEHPUBLIC>();
			}
		}

		public Table<PayRollBill> PayRollBills
		{
			get
			{
				return this.GetTable<PayRollBill>();
			}
		}

		public Table<PayRollBimehList> PayRollBimehLists
		{
			get
			{
				return this.GetTable<PayRollBimehList>();
			}
		}

		public Table<PayRollClearCycle> PayRollClearCycles
		{
			get
			{
				return this.GetTable<PayRollClearCycle>();
			}
		}

		public Table<PayRollClearing> PayRollClearings
		{
			get
			{
				return this.GetTable<PayRollClearing>();
			}
		}

		public Table<PayRollCompany> PayRollCompanies
		{
			get
			{
				return this.GetTable<PayRollCompany>();
			}
		}

		public Table<PayRollConfig> PayRollConfigs
		{
			get
			{
				return this.GetTable<PayRollConfig>();
			}
		}

		public Table<PayRollDependence> PayRollDependences
		{
			get
			{
				return this.GetTable<PayRollDependence>();
			}
		}

		public Table<PayRollDeviceEOC> PayRollDeviceEOCs
		{
			get
			{
				return this.GetTable<PayRollDeviceEOC>();
			}
		}

		public Table<PayRollEmployerGroup> PayRollEmployerGroups
		{
			get
			{
				return this.GetTable<PayRollEmployerGroup>();
			}
		}

		public Table<PayRollEmployment> PayRollEmployments
		{
			get
			{
				return this.GetTable<PayRollEmployment>();
			}
		}

		public Table<PayRollEncourageAndRebuke> PayRollEncourageAndRebukes
		{
			get
			{
				return this.GetTable<PayRollEncourageAndRebuke>();
			}
		}

		public Table<PayRollFax> PayRollFaxes
		{
			get
			{
				return this.GetTable<PayRollFax>();
			}
		}

		public Table<PayRollFee> PayRollFees
		{
			get
			{
				return this.GetTable<PayRollFee>();
			}
		}

		public Table<PayRollFirstDocument> PayRollFirstDocuments
		{
			get
			{
				return this.GetTable<PayRollFirstDocument>();
			}
		}

		public Table<PayRollHelp> PayRollHelps
		{
			get
			{
				return this.GetTable<PayRollHelp>();
			}
		}

		public Table<PayRollInOutCycle> PayRollInOutCycles
		{
			get
			{
				return this.GetTable<PayRollInOutCycle>();
			}
		}

		public Table<PayRollIpAddress> PayRollIpAddresses
		{
			get
			{
				return this.GetTable<PayRollIpAddress>();
			}
		}

		public Table<PayRollJobList> PayRollJobLists
		{
			get
			{
				return this.GetTable<PayRollJobList>();
			}
		}

		public Table<PayRollKeyAccess> PayRollKeyAccesses
		{
			get
			{
				return this.GetTable<PayRollKeyAccess>();
			}
		}

		public Table<PayRollLeave> PayRollLeaves
		{
			get
			{
				return this.GetTable<PayRollLeave>();
			}
		}

		public Table<PayRollLegalStatusPrivate> PayRollLegalStatusPrivates
		{
			get
			{
				return this.GetTable<PayRollLegalStatusPrivate>();
			}
		}

		public Table<PayRollLegalStatusPublic> PayRollLegalStatusPublics
		{
			get
			{
				return this.GetTable<PayRollLegalStatusPublic>();
			}
		}

		public Table<PayRollLoan> PayRollLoans
		{
			get
			{
				return this.GetTable<PayRollLoan>();
			}
		}

		public Table<PayRollLoanName> PayRollLoanNames
		{
			get
			{
				return this.GetTable<PayRollLoanName>();
			}
		}

		public Table<PayRollMission> PayRollMissions
		{
			get
			{
				return this.GetTable<PayRollMission>();
			}
		}

		public Table<PayRollMobile> PayRollMobiles
		{
			get
			{
				return this.GetTable<PayRollMobile>();
			}
		}

		public Table<PayRollNightShiftTime> PayRollNightShiftTimes
		{
			get
			{
				return this.GetTable<PayRollNightShiftTime>();
			}
		}

		public Table<PayRollNobatKari> PayRollNobatKaris
		{
			get
			{
				return this.GetTable<PayRollNobatKari>();
			}
		}

		public Table<PayRollOverTimepermission> PayRollOverTimepermissions
		{
			get
			{
				return this.GetTable<PayRollOverTimepermission>();
			}
		}

		public Table<PayRollPayLoan> PayRollPayLoans
		{
			get
			{
				return this.GetTable<PayRollPayLoan>();
			}
		}

		/// <summary>
		/// PayRollPerson here and PayRollPersonal below are separate entity types whose property
		/// names differ only by their ending, so each caller must use the one whose type it
		/// expects.
		/// </summary>
		public Table<PayRollPerson> PayRollPersons
		{
			get
			{
				return this.GetTable<PayRollPerson>();
			}
		}

		public Table<PayRollPersonal> PayRollPersonals
		{
			get
			{
				return this.GetTable<PayRollPersonal>();
			}
		}

		public Table<PayRollPicture> PayRollPictures
		{
			get
			{
				return this.GetTable<PayRollPicture>();
			}
		}

		public Table<PayRollPraesidium> PayRollPraesidiums
		{
			get
			{
				return this.GetTable<PayRollPraesidium>();
			}
		}

		public Table<PayRollReagentAndTheSponsor> PayRollReagentAndTheSponsors
		{
			get
			{
				return this.GetTable<PayRollReagentAndTheSponsor>();
			}
		}

		public Table<PayRollSetShiftCyclic> PayRollSetShiftCyclics
		{
			get
			{
				return this.GetTable<PayRollSetShiftCyclic>();
			}
		}

		public Table<PayRollSetShiftPrivate> PayRollSetShiftPrivates
		{
			get
			{
				return this.GetTable<PayRollSetShiftPrivate>();
			}
		}

		public Table<PayRollSetShiftPublic> PayRollSetShiftPublics
		{
			get
			{
				return this.GetTable<PayRollSetShiftPublic>();
			}
		}

		public Table<PayRollSettingManager> PayRollSettingManagers
		{
			get
			{
				return this.GetTable<PayRollSettingManager>();
			}
		}

		public Table<PayRollSettingSystem> PayRollSettingSystems
		{
			get
			{
				return this.GetTable<PayRollSettingSystem>();
			}
		}

		public Table<PayRollState> PayRollStates
		{
			get
			{
				return this.GetTable<PayRollState>();
			}
		}

		/// <summary>
		/// The property name PayRollTAXCOMPANies stays as written; the mapping reads the entity
		/// type, not the property name, so renaming a property here breaks only its callers, not
		/// the table it reads.
		/// </summary>
		public Table<PayRollTAXCOMPANY> PayRollTAXCOMPANies
		{
			get
			{
				return this.GetTable<PayRollTAXCOMPANY>();
			}
		}

		public Table<PayRollTax> PayRollTaxes
		{
			get
			{
				return this.GetTable<PayRollTax>();
			}
		}

		public Table<PayRollTaxPrivate> PayRollTaxPrivates
		{
			get
			{
				return this.GetTable<PayRollTaxPrivate>();
			}
		}

		public Table<PayRollTell> PayRollTells
		{
			get
			{
				return this.GetTable<PayRollTell>();
			}
		}

		public Table<PayRollTellCompany> PayRollTellCompanies
		{
			get
			{
				return this.GetTable<PayRollTellCompany>();
			}
		}

		public Table<PayRollTimeEntryAndExit> PayRollTimeEntryAndExits
		{
			get
			{
				return this.GetTable<PayRollTimeEntryAndExit>();
			}
		}

		public Table<PayRollTimingPrivate> PayRollTimingPrivates
		{
			get
			{
				return this.GetTable<PayRollTimingPrivate>();
			}
		}

		public Table<PayRollTimingPublic> PayRollTimingPublics
		{
			get
			{
				return this.GetTable<PayRollTimingPublic>();
			}
		}

		public Table<PayRollTool> PayRollTools
		{
			get
			{
				return this.GetTable<PayRollTool>();
			}
		}

		public Table<PayRollTool1> PayRollTool1s
		{
			get
			{
				return this.GetTable<PayRollTool1>();
			}
		}

		public Table<PayRollTool2> PayRollTool2s
		{
			get
			{
				return this.GetTable<PayRollTool2>();
			}
		}

		public Table<PayRollTool3> PayRollTool3s
		{
			get
			{
				return this.GetTable<PayRollTool3>();
			}
		}

		public Table<PayRollVacationsPrivate> PayRollVacationsPrivates
		{
			get
			{
				return this.GetTable<PayRollVacationsPrivate>();
			}
		}

		public Table<PayRollVacationsPublic> PayRollVacationsPublics
		{
			get
			{
				return this.GetTable<PayRollVacationsPublic>();
			}
		}

		public Table<PayRoll_TalabMorkhasi_In_Min> PayRoll_TalabMorkhasi_In_Mins
		{
			get
			{
				return this.GetTable<PayRoll_TalabMorkhasi_In_Min>();
			}
		}

		public Table<PayRollovertimeManual> PayRollovertimeManuals
		{
			get
			{
				return this.GetTable<PayRollovertimeManual>();
			}
		}

		public Table<PayRollovertimedescript> PayRollovertimedescripts
		{
			get
			{
				return this.GetTable<PayRollovertimedescript>();
			}
		}

		public Table<PishFactor> PishFactors
		{
			get
			{
				return this.GetTable<PishFactor>();
			}
		}

		public Table<PishFactorDeatail> PishFactorDeatails
		{
			get
			{
				return this.GetTable<PishFactorDeatail>();
			}
		}

		public Table<PishFactorDetailAttribute> PishFactorDetailAttributes
		{
			get
			{
				return this.GetTable<PishFactorDetailAttribute>();
			}
		}

		public Table<PishProduce> PishProduces
		{
			get
			{
				return this.GetTable<PishProduce>();
			}
		}

		public Table<PishProduceDetail> PishProduceDetails
		{
			get
			{
				return this.GetTable<PishProduceDetail>();
			}
		}

		/// <summary>
		/// ViewMixProduceGetPriorityProdyce filters this table by title: its Where becomes a SQL
		/// WHERE that runs when the foreach starts, and the equality is judged by the database
		/// collation, so under a case-insensitive collation titles that differ only in case still
		/// match. The DataTable it fills keeps its own copies of the ID and title values, so later
		/// edits to the tracked PishProducePriority objects do not change a table already returned.
		/// </summary>
		public Table<PishProducePriority> PishProducePriorities
		{
			get
			{
				return this.GetTable<PishProducePriority>();
			}
		}

		public Table<PollMessage> PollMessages
		{
			get
			{
				return this.GetTable<PollMessage>();
			}
		}

		public Table<PostalRegion> PostalRegions
		{
			get
			{
				return this.GetTable<PostalRegion>();
			}
		}

		public Table<PrimaryFloatCodingDefaultValue> PrimaryFloatCodingDefaultValues
		{
			get
			{
				return this.GetTable<PrimaryFloatCodingDefaultValue>();
			}
		}

		public Table<PrimeryFloatCodingDetail> PrimeryFloatCodingDetails
		{
			get
			{
				return this.GetTable<PrimeryFloatCodingDetail>();
			}
		}

		public Table<PrintAdditionalInfo> PrintAdditionalInfos
		{
			get
			{
				return this.GetTable<PrintAdditionalInfo>();
			}
		}

		public Table<PrintFishID> PrintFishIDs
		{
			get
			{
				return this.GetTable<PrintFishID>();
			}
		}

		public Table<PrintSetting> PrintSettings
		{
			get
			{
				return this.GetTable<PrintSetting>();
			}
		}

		public Table<ProduceDetail> ProduceDetails
		{
			get
			{
				return this.GetTable<ProduceDetail>();
			}
		}

		public Table<ProduceDetailAttribute> ProduceDetailAttributes
		{
			get
			{
				return this.GetTable<ProduceDetailAttribute>();
			}
		}

		public Table<ProduceDocDetail> ProduceDocDetails
		{
			get
			{
				return this.GetTable<ProduceDocDetail>();
			}
		}

		public Table<ProduceDocDetailAttribute> ProduceDocDetailAttributes
		{
			get
			{
				return this.GetTable<ProduceDocDetailAttribute>();
			}
		}

		public Table<ProduceDocHeader> ProduceDocHeaders
		{
			get
			{
				return this.GetTable<ProduceDocHeader>();
			}
		}

		public Table<ProduceHeader> ProduceHeaders
		{
			get
			{
				return this.GetTable<ProduceHeader>();
			}
		}

		public Table<ProduceQty> ProduceQties
		{
			get
			{
				return this.GetTable<ProduceQty>();
			}
		}

		/// <summary>
		/// While a query over this table is being enumerated, its data reader stays open; starting
		/// another query inside that loop needs MultipleActiveResultSets on the connection, and
		/// materialising the outer results with ToList first avoids the open-reader error.
		/// </summary>
		public Table<Product> Products
		{
			get
			{
				return this.GetTable<Product>();
			}
		}

		public Table<ProductAttribute> ProductAttributes
		{
			get
			{
				return this.GetTable<ProductAttribute>();
			}
		}

		/// <summary>
		/// Sum over a query here that matches no rows comes back from SQL as NULL; for a
		/// non-nullable result type this throws InvalidOperationException, while casting the summed
		/// value to a nullable type lets an empty set yield null.
		/// </summary>
		public Table<ProductCost> ProductCosts
		{
			get
			{
				return this.GetTable<ProductCost>();
			}
		}

		public Table<ProductCostCurrency> ProductCostCurrencies
		{
			get
			{
				return this.GetTable<ProductCostCurrency>();
			}
		}

		public Table<ProductCostDetail> ProductCostDetails
		{
			get
			{
				return this.GetTable<ProductCostDetail>();
			}
		}

		public Table<ProductCostHeader> ProductCostHeaders
		{
			get
			{
				return this.GetTable<ProductCostHeader>();
			}
		}

		public Table<ProductDescription> ProductDescriptions
		{
			get
			{
				return this.GetTable<ProductDescription>();
			}
		}

		public Table<ProductDesign> ProductDesigns
		{
			get
			{
				return this.GetTable<ProductDesign>();
			}
		}

		public Table<ProductDiscount> ProductDiscounts
		{
			get
			{
				return this.GetTable<ProductDiscount>();
			}
		}

		public Table<ProductFeeBuyDetial> ProductFeeBuyDetials
		{
			get
			{
				return this.GetTable<ProductFeeBuyDetial>();
			}
		}

		public Table<ProductFeeBuyHeader> ProductFeeBuyHeaders
		{
			get
			{
				return this.GetTable<ProductFeeBuyHeader>();
			}
		}

		public Table<ProductGroup> ProductGroups
		{
			get
			{
				return this.GetTable<ProductGroup>();
			}
		}

		public Table<ProductModel> ProductModels
		{
			get
			{
				return this.GetTable<ProductModel>();
			}
		}

		public Table<ProductPicture> ProductPictures
		{
			get
			{
				return this.GetTable<ProductPicture>();
			}
		}

		public Table<ProductProduce> ProductProduces
		{
			get
			{
				return this.GetTable<ProductProduce>();
			}
		}

		public Table<ProductSerial> ProductSerials
		{
			get
			{
				return this.GetTable<ProductSerial>();
			}
		}

		public Table<ProductSerialAnbardari> ProductSerialAnbardaris
		{
			get
			{
				return this.GetTable<ProductSerialAnbardari>();
			}
		}

		public Table<ProductSerialCurr> ProductSerialCurrs
		{
			get
			{
				return this.GetTable<ProductSerialCurr>();
			}
		}

		public Table<ProductSize> ProductSizes
		{
			get
			{
				return this.GetTable<ProductSize>();
			}
		}

		public Table<RasChequ> RasChequs
		{
			get
			{
				return this.GetTable<RasChequ>();
			}
		}

		public Table<RasChequDetail> RasChequDetails
		{
			get
			{
				return this.GetTable<RasChequDetail>();
			}
		}

		public Table<Reagent> Reagents
		{
			get
			{
				return this.GetTable<Reagent>();
			}
		}

		public Table<RecipiantProductCost> RecipiantProductCosts
		{
			get
			{
				return this.GetTable<RecipiantProductCost>();
			}
		}

		public Table<ReciveMessage> ReciveMessages
		{
			get
			{
				return this.GetTable<ReciveMessage>();
			}
		}

		public Table<RecivePayment> RecivePayments
		{
			get
			{
				return this.GetTable<RecivePayment>();
			}
		}

		public Table<RecivePaymentDetail> RecivePaymentDetails
		{
			get
			{
				return this.GetTable<RecivePaymentDetail>();
			}
		}

		public Table<Refer> Refers
		{
			get
			{
				return this.GetTable<Refer>();
			}
		}

		public Table<ReferDataGrid> ReferDataGrids
		{
			get
			{
				return this.GetTable<ReferDataGrid>();
			}
		}

		public Table<Refer_Report> Refer_Reports
		{
			get
			{
				return this.GetTable<Refer_Report>();
			}
		}

		public Table<RegTellBook> RegTellBooks
		{
			get
			{
				return this.GetTable<RegTellBook>();
			}
		}

		public Table<RegionMessage> RegionMessages
		{
			get
			{
				return this.GetTable<RegionMessage>();
			}
		}

		public Table<ReminderDate> ReminderDates
		{
			get
			{
				return this.GetTable<ReminderDate>();
			}
		}

		public Table<ReminderDetail> ReminderDetails
		{
			get
			{
				return this.GetTable<ReminderDetail>();
			}
		}

		public Table<ReminderHeader> ReminderHeaders
		{
			get
			{
				return this.GetTable<ReminderHeader>();
			}
		}

		public Table<ReportFile> ReportFiles
		{
			get
			{
				return this.GetTable<ReportFile>();
			}
		}

		public Table<ReportPrint> ReportPrints
		{
			get
			{
				return this.GetTable<ReportPrint>();
			}
		}

		public Table<RequestDetail> RequestDetails
		{
			get
			{
				return this.GetTable<RequestDetail>();
			}
		}

		public Table<SMSCustomerGroup> SMSCustomerGroups
		{
			get
			{
				return this.GetTable<SMSCustomerGroup>();
			}
		}

		public Table<SMSCustomerGroupDetail> SMSCustomerGroupDetails
		{
			get
			{
				return this.GetTable<SMSCustomerGroupDetail>();
			}
		}

		public Table<SalesClearingDuration> SalesClearingDurations
		{
			get
			{
				return this.GetTable<SalesClearingDuration>();
			}
		}

		public Table<SalesDiscount> SalesDiscounts
		{
			get
			{
				return this.GetTable<SalesDiscount>();
			}
		}

		public Table<SecretaryAdminMessage> SecretaryAdminMessages
		{
			get
			{
				return this.GetTable<SecretaryAdminMessage>();
			}
		}

		public Table<SecretaryMessage> SecretaryMessages
		{
			get
			{
				return this.GetTable<SecretaryMessage>();
			}
		}

		public Table<SendMessage> SendMessages
		{
			get
			{
				return this.GetTable<SendMessage>();
			}
		}

		public Table<ServerSetting> ServerSettings
		{
			get
			{
				return this.GetTable<ServerSetting>();
			}
		}

		public Table<SettingsGeneral> SettingsGenerals
		{
			get
			{
				return this.GetTable<SettingsGeneral>();
			}
		}

		public Table<SettingsProductCustomer> SettingsProductCustomers
		{
			get
			{
				return this.GetTable<SettingsProductCustomer>();
			}
		}

		public Table<ShortCutKey> ShortCutKeys
		{
			get
			{
				return this.GetTable<ShortCutKey>();
			}
		}

		public Table<Size> Sizes
		{
			get
			{
				return this.GetTable<Size>();
			}
		}

		public Table<SizeTitle> SizeTitles
		{
			get
			{
				return this.GetTable<SizeTitle>();
			}
		}

		public Table<Sponsor> Sponsors
		{
			get
			{
				return this.GetTable<Sponsor>();
			}
		}

		public Table<Staff> Staffs
		{
			get
			{
				return this.GetTable<Staff>();
			}
		}

		public Table<StaticVariable_Unit> StaticVariable_Units
		{
			get
			{
				return this.GetTable<StaticVariable_Unit>();
			}
		}

		/// <summary>
		/// Take(n) on a query over this table becomes TOP n in the SQL, and Skip with Take is sent
		/// as a paged query, so only the requested rows leave the server.
		/// </summary>
		public Table<Storage> Storages
		{
			get
			{
				return this.GetTable<Storage>();
			}
		}

		public Table<StorageSalon> StorageSalons
		{
			get
			{
				return this.GetTable<StorageSalon>();
			}
		}

		public Table<StorageSalonRent> StorageSalonRents
		{
			get
			{
				return this.GetTable<StorageSalonRent>();
			}
		}

		public Table<StoreProduct> StoreProducts
		{
			get
			{
				return this.GetTable<StoreProduct>();
			}
		}

		public Table<StoreProductAnbardari> StoreProductAnbardaris
		{
			get
			{
				return this.GetTable<StoreProductAnbardari>();
			}
		}

		public Table<StoreProductAttribute> StoreProductAttributes
		{
			get
			{
				return this.GetTable<StoreProductAttribute>();
			}
		}

		/// <summary>
		/// InsertAllOnSubmit queues a whole collection of objects at once, yet SubmitChanges still
		/// sends one INSERT per object rather than a bulk insert.
		/// </summary>
		public Table<SubProductSerial> SubProductSerials
		{
			get
			{
				return this.GetTable<SubProductSerial>();
			}
		}

		public Table<SubSaleFiProduct> SubSaleFiProducts
		{
			get
			{
				return this.GetTable<SubSaleFiProduct>();
			}
		}

		public Table<SubSerialBegining> SubSerialBeginings
		{
			get
			{
				return this.GetTable<SubSerialBegining>();
			}
		}

		public Table<SummaryImport> SummaryImports
		{
			get
			{
				return this.GetTable<SummaryImport>();
			}
		}

		public Table<Tag> Tags
		{
			get
			{
				return this.GetTable<Tag>();
			}
		}

		public Table<TagMap> TagMaps
		{
			get
			{
				return this.GetTable<TagMap>();
			}
		}

		public Table<TargetSale> TargetSales
		{
			get
			{
				return this.GetTable<TargetSale>();
			}
		}

		public Table<TaxCurrency> TaxCurrencies
		{
			get
			{
				return this.GetTable<TaxCurrency>();
			}
		}

		public Table<Tell> Tells
		{
			get
			{
				return this.GetTable<Tell>();
			}
		}

		public Table<TellBook> TellBooks
		{
			get
			{
				return this.GetTable<TellBook>();
			}
		}

		/// <summary>
		/// TempProduceQTY is its own entity type, separate from the ProduceQty behind ProduceQties,
		/// so a query over one never returns rows as the other's objects.
		/// </summary>
		public Table<TempProduceQTY> TempProduceQTies
		{
			get
			{
				return this.GetTable<TempProduceQTY>();
			}
		}

		public Table<TextValueTable> TextValueTables
		{
			get
			{
				return this.GetTable<TextValueTable>();
			}
		}

		public Table<TitlePriceList> TitlePriceLists
		{
			get
			{
				return this.GetTable<TitlePriceList>();
			}
		}

		public Table<Tool> Tools
		{
			get
			{
				return this.GetTable<Tool>();
			}
		}

		public Table<TranslateTable> TranslateTables
		{
			get
			{
				return this.GetTable<TranslateTable>();
			}
		}

		public Table<Unit> Units
		{
			get
			{
				return this.GetTable<Unit>();
			}
		}

		/// <summary>
		/// GetChangeSet on the context lists the inserts, updates and deletes pending on this table
		/// and every other one, which shows exactly what the next SubmitChanges will write.
		/// </summary>
		public Table<User> Users
		{
			get
			{
				return this.GetTable<User>();
			}
		}

		public Table<UserOption> UserOptions
		{
			get
			{
				return this.GetTable<UserOption>();
			}
		}

		public Table<UserOptionDetail> UserOptionDetails
		{
			get
			{
				return this.GetTable<UserOptionDetail>();
			}
		}

		public Table<UsersGroup> UsersGroups
		{
			get
			{
				return this.GetTable<UsersGroup>();
			}
		}

		public Table<Visitor> Visitors
		{
			get
			{
				return this.GetTable<Visitor>();
			}
		}

		public Table<VisitorGroup> VisitorGroups
		{
			get
			{
				return this.GetTable<VisitorGroup>();
			}
		}

		public Table<VisitorProductPercent> VisitorProductPercents
		{
			get
			{
				return this.GetTable<VisitorProductPercent>();
			}
		}

		public Table<VoipCall> VoipCalls
		{
			get
			{
				return this.GetTable<VoipCall>();
			}
		}

		/// <summary>
		/// Refresh with RefreshMode.OverwriteCurrentValues reloads a tracked object from the
		/// database; without it, objects already loaded through this or any other table keep the
		/// values the context first saw.
		/// </summary>
		public Table<floatCode> floatCodes
		{
			get
			{
				return this.GetTable<floatCode>();
			}
		}
	}
}
