/*
 * Fills a database with its starting rows in one long pass. InsertData first sets the
 * Persian_100_CI_AS collation on two databases. It then writes back any rows the caller kept in
 * AllKeepOperation, and adds fixed lookup and configuration rows through a LINQ to SQL accounting
 * context. Default user, cash, bank, storage and payroll rows go through the DataBaseAsan context.
 * Finally it bulk-loads text files from the CreateDBText folder over raw SqlConnection commands
 * and runs the sp.sql script through SMO. typeDelete and keepdataClass decide which defaults are
 * created. No surrounding transaction is opened, so each SubmitChanges commits on its own, and
 * QuoteSqlName and QuoteSqlPath escape the values spliced into the SQL.
 */
using Microsoft.SqlServer.Management.Smo;
using User = AccountingDataContext.User;
using DataBase.Class;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SharedDLL;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.classes;
using System.Data.SqlClient;
using Report;
using AutoMapper;
using System.IO;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DataBase
{
    public partial class CreateDatabaseForCirculationInformation
    {
        /// <summary>
        /// Runs the whole seeding sequence in one call, and can be called with no arguments for a
        /// full create. typeDelete equal to 1 selects the full path: only then are the default user
        /// group, currency unit and admin user, the customer types, the units, the report-file
        /// fetch and the Coding bulk load done. AllKeepOperation supplies rows to write back before
        /// any seeding, keepdataClass flags suppress single defaults, and ConnectionString feeds
        /// only the DataBaseAsanTemp context. Failures in the collation step and the sp.sql script
        /// are logged; any other exception reaches the caller.
        /// </summary>
        public void InsertData(int typeDelete=1, csPublicDeleteOperationNewVersion AllKeepOperation = null , SharedDLL.fld_ControlClass.classes.csKeepData keepdataClass=null,string ConnectionString=null)
        {
            // Everything in this try is setup: the three contexts and the two collation
            // statements. Wrapping them together means a failure in any one of them skips the rest
            // of the setup, but not the seeding that follows.
            try
            {
                // DataBaseAsanTemp is built from the ConnectionString argument, not from
                // SharedClassStatic, so the caller decides which server and database it reaches.
                // It is used only for the TempDB3 collation statement below.
                DataBaseAsanTemp = new Asan_dbAsan7(ConnectionString);
                // DataBaseAsan, NameDatabase and FileAttachDataBaseAsan are members of the partial
                // class, not locals, so the values set here outlive this call. DataBaseAsan
                // carries the default user, cash, bank, visitor group, company, storage, payroll
                // and server-setting rows written further down.
                DataBaseAsan = new Asan_dbAsan7(SharedClassStatic.AsanConnectionString);
                // NameDatabase comes from SharedClassStatic.AccountName and is the only variable
                // part of the first ALTER DATABASE statement; it is bracket-quoted by QuoteSqlName
                // before use.
                NameDatabase = SharedClassStatic.AccountName;
                FileAttachDataBaseAsan = new Asan_dbAttachmentDataContext(SharedClassStatic.BaseConnectionAttach);

                // For an account name of Acc]2 this builds ALTER DATABASE [Acc]]2] COLLATE
                // Persian_100_CI_AS. Persian_100_CI_AS is case-insensitive and accent-sensitive. A
                // database collation change sets the default for columns created afterwards;
                // columns that already exist keep the collation they were defined with.
                string queryIR = "ALTER DATABASE " + QuoteSqlName(NameDatabase) + " COLLATE Persian_100_CI_AS";
                // TempDB3 is a fixed literal, so no quoting is applied. The statement names its
                // target database directly, so it alters TempDB3 whatever database the
                // DataBaseAsanTemp connection opened on.
                string queryIR1 = "ALTER DATABASE TempDB3 COLLATE Persian_100_CI_AS";
                // The account database is altered first. If that statement throws, the TempDB3
                // statement is skipped because both sit in one try block. SQL Server needs
                // exclusive access to a database to change its collation, so other open sessions
                // on it can make this fail.
                DataBaseAsan.ExecuteCommand(queryIR);
                DataBaseAsanTemp.ExecuteCommand(queryIR1);
            }
            catch (Exception ex)
            {
                // A failure anywhere in the setup block is only reported through
                // ClassExceptions.exeption with the given message text and is not rethrown, so
                // seeding continues. If a constructor was the part that threw, DataBaseAsan and
                // the other members keep whatever values they held before this call.
                ClassExceptions.exeption(ex, "افزودن قانون ترکیبی فارسی");
            }
            // The accounting context is cast with as, so if GetContaxta returns some other type
            // the variable is null and the first member access below throws
            // NullReferenceException. The using block disposes this context after the payroll
            // job-list bulk insert; everything after the block works only through DataBaseAsan and
            // raw connections.
            using (AccountingDataContextDataContext DataBaseAsanAccounting = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
            {
                
                #region  List insert
                // Working lists for each table touched below. The keep branches replace several of
                // them with the caller's own lists before inserting. The seeding regions fill the
                // rest by hand and hand each one to InsertAllOnSubmit.
                List<Event> lstEvent = new List<Event>();
                List<DocumentType> lstDOCType = new List<DocumentType>();
                List<Refer> lstRefer = new List<Refer>();
                List<ReferDataGrid> lstReferDataGrid = new List<ReferDataGrid>();
                List<Option> lstOption = new List<Option>();
                List<Coding> lstCoding = new List<Coding>();
                List<CodeConfig> lstCodeConfig = new List<CodeConfig>();
                List<SettingsProductCustomer> lstSettingsProductCustomer = new List<SettingsProductCustomer>();
                List<CustomerType> lstCustomerType = new List<CustomerType>();
                List<AccountingDataContext.Unit> lstUnit = new List<AccountingDataContext.Unit>();
                List<AllBank> lstAllBank = new List<AllBank>();
                List<TextValueTable> lstTextValueTable = new List<TextValueTable>();
                List<UserOption> lstUserOption = new List<UserOption>();
                List<AllControl> lstAllControl = new List<AllControl>();
                List<SettingsGeneral> lstSettingsGeneral = new List<SettingsGeneral>();
                List<FinancialRatio> lstFinancialRatio = new List<FinancialRatio>();
                List<PayRollConfig> lstPayRollConfig = new List<PayRollConfig>();
                List<AccountGroup> lstAccountGroup = new List<AccountGroup>();
                List<AccountType> lstAccountType = new List<AccountType>();
                List<AccessUser> lstAccessUser = new List<AccessUser>();
                List<AccountingDataContext.Bank> lstBank = new List<AccountingDataContext.Bank>();
                List<AccountingDataContext.Cash> lstCash = new List<AccountingDataContext.Cash>();
                // The lists with a 2 suffix receive rows taken from AllKeepOperation. Their
                // unsuffixed twins, where they are filled at all, hold freshly built seed rows.
                // lstCustomerType, lstUnit and lstSettingsGeneral are the ones filled that way, so
                // kept and seeded rows for those tables are inserted as separate batches.
                List<Coding> lstCoding2 = new List<Coding>();
                List<AccountingDataContext.CurrencyUnit> lstCurrencyUnit = new List<AccountingDataContext.CurrencyUnit>();
                List<Customer> lstCustomer = new List<Customer>();
                List<CustomerAccessUser> lstCustomerAccessUser = new List<CustomerAccessUser>();
                List<CustomerAccountnum> lstCustomerAccountnum = new List<CustomerAccountnum>();
                List<CustomerAddress> lstCustomerAddress = new List<CustomerAddress>();
                List<CustomerBank> lstCustomerBank = new List<CustomerBank>();
                List<CustomerGroup> lstCustomerGroup = new List<CustomerGroup>();
                List<CustomerTell> lstCustomerTell = new List<CustomerTell>();
                List<CustomerType> lstCustomerType2 = new List<CustomerType>();
                List<ProduceDetail> lstProduceDetail = new List<ProduceDetail>();
                List<ProduceHeader> lstProduceHeader = new List<ProduceHeader>();
                List<Product> lstProduct = new List<Product>();
                List<ProductAttribute> lstProductAttribute = new List<ProductAttribute>();
                List<ProductCost> lstProductCost = new List<ProductCost>();
                List<ProductCostCurrency> lstProductCostCurrency = new List<ProductCostCurrency>();
                List<ProductDiscount> lstProductDiscount = new List<ProductDiscount>();
                List<ProductGroup> lstProductGroup = new List<ProductGroup>();
                List<ProductSerial> lstProductSerial = new List<ProductSerial>();
                List<ProductSerialAnbardari> lstProductSerialAnbardari = new List<ProductSerialAnbardari>();
                List<ProductSerialCurr> lstProductSerialCurr = new List<ProductSerialCurr>();
                List<ProductSize> lstProductSize = new List<ProductSize>();
                List<SettingsGeneral> lstSettingsGeneral2 = new List<SettingsGeneral>();
                List<AccountingDataContext.Unit> lstUnit2 = new List<AccountingDataContext.Unit>();
                List<AccountingDataContext.User> lstUser = new List<AccountingDataContext.User>();
                List<Visitor> lstVisitor = new List<Visitor>();
                List<floatCode> lstfloatCode = new List<floatCode>();
                List<PayRollLegalStatusPrivate> lstPayRollLegalStatusPrivate = new List<PayRollLegalStatusPrivate>();
                List<PayRollLegalStatusPublic> lstPayRollLegalStatusPublic = new List<PayRollLegalStatusPublic>();
                List<AccountingDataContext.Storage> lstStorage = new List<AccountingDataContext.Storage>();
                List<AccountingDataContext.UsersGroup> lstUsersGroup = new List<AccountingDataContext.UsersGroup>();
                List<UserOptionDetail> lstUserOptionDetail = new List<UserOptionDetail>();
                List<AccountingDataContext.VisitorGroup> lstVisitorGroup = new List<AccountingDataContext.VisitorGroup>();
                List<PrimeryFloatCodingDetail> lstPrimeryFloatCodingDetail = new List<PrimeryFloatCodingDetail>();
                #endregion
                // Each keep branch uses the same guard. With AllKeepOperation null, the ?. chain
                // yields null and ?? turns it into false, so the block is skipped. A null or empty
                // list also gives false. Only a list with at least one item writes anything, so a
                // full create with no kept data passes through all of these blocks untouched.
                if (AllKeepOperation?.lstKeepAccountGroup?.Any() ?? false)
                {
                    //==========this handle unique constraint.this perform when adding duplicate AccountGroup
                    lstAccountGroup = AllKeepOperation.lstKeepAccountGroup;
                    // The AutoMapper configuration is built on every call and holds a single map
                    // from AccountGroup to AccountGroup. The same-type map exists only so the list
                    // can be copied into fresh objects before insertion.
                    var config = new MapperConfiguration(cfg => 
                        {
                            cfg.CreateMap<AccountingDataContext.AccountGroup, AccountingDataContext.AccountGroup>();
                        }
                    );
                    var mapper = config.CreateMapper();
                    // Mapping one List<AccountGroup> onto a new List<AccountGroup> makes
                    // AutoMapper create a new AccountGroup for each source item and copy its
                    // mapped properties. The objects queued next are therefore not the instances
                    // held in lstKeepAccountGroup, whose list is left as it was.
                    var toDest = mapper.Map<List<AccountingDataContext.AccountGroup>, List<AccountingDataContext.AccountGroup>>(lstAccountGroup);
                    DataBaseAsanAccounting.AccountGroups.InsertAllOnSubmit(toDest);
                    // AccountGroup rows are the first kept rows written. Each kept table below
                    // gets its own SubmitChanges, so every table commits separately and a later
                    // failure does not undo this one.
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepAccountType?.Any() ?? false)
                {
                    // Unlike the AccountGroup branch, AccountType rows are inserted as the very
                    // instances stored in the keep object, with no copy made first.
                    lstAccountType = AllKeepOperation.lstKeepAccountType;
                    DataBaseAsanAccounting.AccountTypes.InsertAllOnSubmit(lstAccountType);
                    DataBaseAsanAccounting.SubmitChanges();
                }

                if (AllKeepOperation?.lstKeepDataAccessUsers?.Any() ?? false)
                {
                    // Each kept AccessUser goes through ClassCloner.Clone, and only the object it
                    // returns is queued. The originals in lstKeepDataAccessUsers are never handed
                    // to this context.
                    foreach (AccountingDataContext.AccessUser acc in AllKeepOperation.lstKeepDataAccessUsers)
                    {
                        var clonedItem = ClassCloner.Clone(acc);
                        DataBaseAsanAccounting.AccessUsers.InsertOnSubmit(clonedItem);
                    }
                // A single SubmitChanges covers every cloned AccessUser, so that batch commits or
                // fails as a whole. It sits inside the if braces, so nothing is submitted when the
                // kept list is empty.
                DataBaseAsanAccounting.SubmitChanges();
                }

                
                // The kept Bank objects are queued as-is. LINQ to SQL can refuse to insert an
                // entity that another DataContext is still tracking. Only the AccountGroup and
                // AccessUser branches make new instances first, so for these lists such a refusal
                // surfaces as an exception out of InsertData.
                if (AllKeepOperation?.lstKeepDataBank?.Any() ?? false)
                {
                    lstBank = AllKeepOperation.lstKeepDataBank;
                    DataBaseAsanAccounting.Banks.InsertAllOnSubmit(lstBank);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCash?.Any() ?? false)
                {
                    lstCash = AllKeepOperation.lstKeepDataCash;
                    DataBaseAsanAccounting.Cashes.InsertAllOnSubmit(lstCash);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCoding?.Any() ?? false)
                {

                    // Kept Coding rows are written here in every mode. The Coding text-file bulk
                    // load near the end runs only when typeDelete is 1, so in the other modes
                    // these kept rows are the only Coding content this method adds.
                    lstCoding2 = AllKeepOperation.lstKeepDataCoding;
                    DataBaseAsanAccounting.Codings.InsertAllOnSubmit(lstCoding2);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCurrency?.Any() ?? false)
                {
                    lstCurrencyUnit = AllKeepOperation.lstKeepDataCurrency;
                    DataBaseAsanAccounting.CurrencyUnits.InsertAllOnSubmit(lstCurrencyUnit);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCustomer?.Any() ?? false)
                {
                    // The kept blocks run strictly in source order, one commit each. An exception
                    // in any block, for example from a duplicate key, leaves every earlier table
                    // committed and skips all later ones, including the whole seeding part.
                    lstCustomer = AllKeepOperation.lstKeepDataCustomer;
                    DataBaseAsanAccounting.Customers.InsertAllOnSubmit(lstCustomer);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCustomerAccessUse?.Any() ?? false)
                {
                    lstCustomerAccessUser = AllKeepOperation.lstKeepDataCustomerAccessUse;
                    DataBaseAsanAccounting.CustomerAccessUsers.InsertAllOnSubmit(lstCustomerAccessUser);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCustomerAccountnum?.Any() ?? false)
                {
                    lstCustomerAccountnum = AllKeepOperation.lstKeepDataCustomerAccountnum;
                    DataBaseAsanAccounting.CustomerAccountnums.InsertAllOnSubmit(lstCustomerAccountnum);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCustomerAddress?.Any() ?? false)
                {
                    lstCustomerAddress = AllKeepOperation.lstKeepDataCustomerAddress;
                    DataBaseAsanAccounting.CustomerAddresses.InsertAllOnSubmit(lstCustomerAddress);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCustomerBank?.Any() ?? false)
                {
                    lstCustomerBank = AllKeepOperation.lstKeepDataCustomerBank;
                    DataBaseAsanAccounting.CustomerBanks.InsertAllOnSubmit(lstCustomerBank);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCustomerGroup?.Any() ?? false)
                {
                    lstCustomerGroup = AllKeepOperation.lstKeepDataCustomerGroup;
                    DataBaseAsanAccounting.CustomerGroups.InsertAllOnSubmit(lstCustomerGroup);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCustomerTell?.Any() ?? false)
                {
                    lstCustomerTell = AllKeepOperation.lstKeepDataCustomerTell;
                    DataBaseAsanAccounting.CustomerTells.InsertAllOnSubmit(lstCustomerTell);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataCustomerType?.Any() ?? false)
                {
                    lstCustomerType2 = AllKeepOperation.lstKeepDataCustomerType;
                    DataBaseAsanAccounting.CustomerTypes.InsertAllOnSubmit(lstCustomerType2);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProduceDetail?.Any() ?? false)
                {
                    // Source order is the order rows reach the database: ProduceDetail rows are
                    // written before ProduceHeader rows, and Product rows after both. Moving a
                    // block changes which table is written first, which matters wherever one
                    // table's rows refer to another's.
                    lstProduceDetail = AllKeepOperation.lstKeepDataProduceDetail;
                    DataBaseAsanAccounting.ProduceDetails.InsertAllOnSubmit(lstProduceDetail);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProduceHeader?.Any() ?? false)
                {
                    lstProduceHeader = AllKeepOperation.lstKeepDataProduceHeader;
                    DataBaseAsanAccounting.ProduceHeaders.InsertAllOnSubmit(lstProduceHeader);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProduct?.Any() ?? false)
                {
                    lstProduct = AllKeepOperation.lstKeepDataProduct;
                    DataBaseAsanAccounting.Products.InsertAllOnSubmit(lstProduct);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProductAttribute?.Any() ?? false)
                {
                    lstProductAttribute = AllKeepOperation.lstKeepDataProductAttribute;
                    DataBaseAsanAccounting.ProductAttributes.InsertAllOnSubmit(lstProductAttribute);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProductCost?.Any() ?? false)
                {
                    lstProductCost = AllKeepOperation.lstKeepDataProductCost;
                    DataBaseAsanAccounting.ProductCosts.InsertAllOnSubmit(lstProductCost);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProductCostCurrency?.Any() ?? false)
                {
                    lstProductCostCurrency = AllKeepOperation.lstKeepDataProductCostCurrency;
                    DataBaseAsanAccounting.ProductCostCurrencies.InsertAllOnSubmit(lstProductCostCurrency);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProductDiscount?.Any() ?? false)
                {
                    lstProductDiscount = AllKeepOperation.lstKeepDataProductDiscount;
                    DataBaseAsanAccounting.ProductDiscounts.InsertAllOnSubmit(lstProductDiscount);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProductGroup?.Any() ?? false)
                {
                    lstProductGroup = AllKeepOperation.lstKeepDataProductGroup;
                    DataBaseAsanAccounting.ProductGroups.InsertAllOnSubmit(lstProductGroup);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProductSerial?.Any() ?? false)
                {
                    lstProductSerial = AllKeepOperation.lstKeepDataProductSerial;
                    DataBaseAsanAccounting.ProductSerials.InsertAllOnSubmit(lstProductSerial);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProductSerialAnbardari?.Any() ?? false)
                {
                    lstProductSerialAnbardari = AllKeepOperation.lstKeepDataProductSerialAnbardari;
                    DataBaseAsanAccounting.ProductSerialAnbardaris.InsertAllOnSubmit(lstProductSerialAnbardari);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProductSerialCurr?.Any() ?? false)
                {
                    lstProductSerialCurr = AllKeepOperation.lstKeepDataProductSerialCurr;
                    DataBaseAsanAccounting.ProductSerialCurrs.InsertAllOnSubmit(lstProductSerialCurr);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataProductSize?.Any() ?? false)
                {
                    lstProductSize = AllKeepOperation.lstKeepDataProductSize;
                    DataBaseAsanAccounting.ProductSizes.InsertAllOnSubmit(lstProductSize);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataSettingGeneral?.Any() ?? false)
                {
                    // Kept SettingsGeneral rows go in here, and the SettingsGeneral region later
                    // still adds its own default rows. Nothing in between compares the two sets,
                    // so both end up in the table.
                    lstSettingsGeneral2 = AllKeepOperation.lstKeepDataSettingGeneral;
                    DataBaseAsanAccounting.SettingsGenerals.InsertAllOnSubmit(lstSettingsGeneral2);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataUnit?.Any() ?? false)
                {
                    // Kept units are written in every mode, while the four default units are added
                    // only when typeDelete is 1. Calling with typeDelete 1 and kept units
                    // therefore stores both sets.
                    lstUnit2 = AllKeepOperation.lstKeepDataUnit;
                    DataBaseAsanAccounting.Units.InsertAllOnSubmit(lstUnit2);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataUser?.Any() ?? false)
                {
                    // Kept users are written here. The default admin user is added separately
                    // through DataBaseAsan, and only when typeDelete is 1.
                    lstUser = AllKeepOperation.lstKeepDataUser;
                    DataBaseAsanAccounting.Users.InsertAllOnSubmit(lstUser);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepDataVisitor?.Any() ?? false)
                {
                    lstVisitor = AllKeepOperation.lstKeepDataVisitor;
                    DataBaseAsanAccounting.Visitors.InsertAllOnSubmit(lstVisitor);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepFloatCode?.Any() ?? false)
                {
                    lstfloatCode = AllKeepOperation.lstKeepFloatCode;
                    DataBaseAsanAccounting.floatCodes.InsertAllOnSubmit(lstfloatCode);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepLegalStatusPrivate?.Any() ?? false)
                {
                    lstPayRollLegalStatusPrivate = AllKeepOperation.lstKeepLegalStatusPrivate;
                    DataBaseAsanAccounting.PayRollLegalStatusPrivates.InsertAllOnSubmit(lstPayRollLegalStatusPrivate);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepLegalStatusPublic?.Any() ?? false)
                {
                    lstPayRollLegalStatusPublic = AllKeepOperation.lstKeepLegalStatusPublic;
                    DataBaseAsanAccounting.PayRollLegalStatusPublics.InsertAllOnSubmit(lstPayRollLegalStatusPublic);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepStorage?.Any() ?? false)
                {
                    // Kept storages are written regardless of keepdataClass. The default storage
                    // later is skipped only when keepdataClass.storage is true, so that flag is
                    // what keeps the default out of the table.
                    lstStorage = AllKeepOperation.lstKeepStorage;
                    DataBaseAsanAccounting.Storages.InsertAllOnSubmit(lstStorage);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepUserGroup?.Any() ?? false)
                {
                    // Kept user groups go in through the accounting context. The default user
                    // group in the full path is inserted through DataBaseAsan instead.
                    lstUsersGroup = AllKeepOperation.lstKeepUserGroup;
                    DataBaseAsanAccounting.UsersGroups.InsertAllOnSubmit(lstUsersGroup);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepUserOptionDetail?.Any() ?? false)
                {
                    lstUserOptionDetail = AllKeepOperation.lstKeepUserOptionDetail;
                    DataBaseAsanAccounting.UserOptionDetails.InsertAllOnSubmit(lstUserOptionDetail);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                if (AllKeepOperation?.lstKeepVisitorGroup?.Any() ?? false)
                {
                    lstVisitorGroup = AllKeepOperation.lstKeepVisitorGroup;
                    DataBaseAsanAccounting.VisitorGroups.InsertAllOnSubmit(lstVisitorGroup);
                    DataBaseAsanAccounting.SubmitChanges();
                }
                // This block runs only when lstPrimeryFloatCodingDetail has items. The list it
                // submits is lstPrimeryFloatCodingDetail.
                if (AllKeepOperation?.lstPrimeryFloatCodingDetail?.Any() ?? false)
                {
                    lstPrimeryFloatCodingDetail = AllKeepOperation.lstPrimeryFloatCodingDetail;
                    DataBaseAsanAccounting.PrimeryFloatCodingDetails.InsertAllOnSubmit(lstPrimeryFloatCodingDetail);
                    // This is the last kept-row batch. By this point every non-empty kept list has
                    // been committed, and all remaining inserts are fixed seed data.
                    DataBaseAsanAccounting.SubmitChanges();
                }


                #region Document Insert


                //نوع سند حسابداری//

                lstDOCType.Add(new DocumentType()
                {
                    DocumentType_Title = "غیر مالیاتی"
                });
                // The two document type rows (non-taxable first, taxable second) set only a title,
                // so their keys come from the database or mapping defaults. This pair is inserted
                // in every mode, with no typeDelete or keep check.
                lstDOCType.Add(new DocumentType()
                {
                    DocumentType_Title = "مالیاتی"
                });
                //===============================Table: DocumentType===========================================// 
                DataBaseAsanAccounting.DocumentTypes.InsertAllOnSubmit(lstDOCType);
                // Committing the document types on their own keeps them in the database even if a
                // later seeding step throws.
                DataBaseAsanAccounting.SubmitChanges();
                #endregion


                #region ReferGrids

                // The progress bar is optional, so each stage checks it for null before reporting.
                // Every stage passes the same numeric and flag arguments, and only the text
                // changes. The batch that follows queues grid reference rows with explicit IDs 1
                // to 6 and 31 to 82, which is 58 rows. IDs 7 to 30 are never created here.
                if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد عطف گرید ", false, 1);
                //ایجاد عطف گریدها//
                //===فاکتور خرید//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 1,
                    ReferDataGrid_Title = "فاکتور خرید",
                });
                //===فاکتور فروش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 2,
                    ReferDataGrid_Title = "فاکتور فروش",
                });
                //===ویرایش خرید//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 3,
                    ReferDataGrid_Title = "ویرایش خرید",
                });
                //===ویرایش فروش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 4,
                    ReferDataGrid_Title = "ویرایش فروش",
                });
                //===گزارش خرید//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 5,
                    ReferDataGrid_Title = "گزارش خرید",
                });
                //===گزارش فروش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 6,
                    ReferDataGrid_Title = "گزارش فروش",
                });
                //===برگشت از خرید//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 31,
                    ReferDataGrid_Title = "برگشت از خرید",
                });
                //===برگشت از فروش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 32,
                    ReferDataGrid_Title = "برگشت از فروش",
                });
                //===ویرایش برگشت از خرید//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 33,
                    ReferDataGrid_Title = "ویرایش برگشت از خرید",
                });
                //===ویرایش برگشت از فروش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 34,
                    ReferDataGrid_Title = "ویرایش برگشت از فروش",
                });
                //===پیش فاکتور//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 35,
                    ReferDataGrid_Title = "پیش فاکتور",
                });
                //===ویرایش پیش فاکتور//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 36,
                    ReferDataGrid_Title = "ویرایش پیش فاکتور",
                });
                //===تأیید پیش فاکتور//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 37,
                    ReferDataGrid_Title = "تأیید پیش فاکتور",
                });
                //===قطعی پیش فاکتور//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 38,
                    ReferDataGrid_Title = "قطعی پیش فاکتور",
                });
                //===مشاهده پیش فاکتور//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 39,
                    ReferDataGrid_Title = "مشاهده پیش فاکتور",
                });
                //===امورچک-همه چک ها//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 40,
                    ReferDataGrid_Title = "امورچک-همه چک ها",
                });
                //===امورچک-اسناد دریافتی//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 41,
                    ReferDataGrid_Title = "امورچک-اسناد دریافتی",
                });
                //===امورچک-اسناد پرداختی مشتری//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 42,
                    ReferDataGrid_Title = "امورچک-اسناد پرداختی مشتری",
                });
                //===امورچک-اسناد پرداختی خودمان//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 43,
                    ReferDataGrid_Title = "امورچک-اسناد پرداختی خودمان",
                });
                //===امورچک-اسناد در جریان وصول//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 44,
                    ReferDataGrid_Title = "امورچک-اسناد در جریان وصول",
                });
                //===امورچک-اسناد پاس شده خودمان//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 45,
                    ReferDataGrid_Title = "امورچک-اسناد پاس شده خودمان",
                });
                //===امورچک-اسناد وصولی مشتری//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 46,
                    ReferDataGrid_Title = "امورچک-اسناد وصولی مشتری",
                });
                //===آمار کالا//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 47,
                    ReferDataGrid_Title = "آمار کالا",
                });
                //===دفتر خرید 2//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 48,
                    ReferDataGrid_Title = "دفتر خرید 2",
                });
                //===دفتر فروش 2//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 49,
                    ReferDataGrid_Title = "دفتر فروش 2",
                });
                //===انبارداری-آمار کالا//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 50,
                    ReferDataGrid_Title = "انبارداری-آمار کالا",
                });
                //===دفتر روزنامه//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 51,
                    ReferDataGrid_Title = "دفتر روزنامه",
                });
                //===دفتر صندوق//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 52,
                    ReferDataGrid_Title = "دفتر صندوق",
                });
                //===دفتر روزنامه 1//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 53,
                    ReferDataGrid_Title = "دفتر روزنامه 1",
                });
                //===دفتر صندوق 1//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 54,
                    ReferDataGrid_Title = "دفتر صندوق 1",
                });
                //===دفتر مرجوعی -دفتر برگشت از خرید//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 55,
                    ReferDataGrid_Title = "دفتر مرجوعی -دفتر برگشت از خرید",
                });
                //===دفتر مرجوعی-دفتر برگشت از فروش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 56,
                    ReferDataGrid_Title = "دفتر مرجوعی-دفتر برگشت از فروش",
                });
                //===دفتر کل دریافتی//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 57,
                    ReferDataGrid_Title = "دفتر کل دریافتی",
                });
                //===دفتر کل پرداختی//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 58,
                    ReferDataGrid_Title = "دفتر کل پرداختی",
                });
                //===دفتر دریافتی صندوق//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 59,
                    ReferDataGrid_Title = "دفتر دریافتی صندوق",
                });
                //===دفتر پرداختی صندوق//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 60,
                    ReferDataGrid_Title = "دفتر پرداختی صندوق",
                });
                //===تخفیفات//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 61,
                    ReferDataGrid_Title = "تخفیفات",
                });
                //===تخفیفات دریافتی//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 62,
                    ReferDataGrid_Title = "تخفیفات دریافتی",
                });
                //===تخفیفات پرداختی//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 63,
                    ReferDataGrid_Title = "تخفیفات پرداختی",
                });
                //===دفتر اسناد//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 64,
                    ReferDataGrid_Title = "دفتر اسناد",
                });
                //===فروش اقساطی//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 65,
                    ReferDataGrid_Title = "فروش اقساطی",
                });
                //===ویرایش فروش اقساطی//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 66,
                    ReferDataGrid_Title = "ویرایش فروش اقساطی",
                });
                //===ثبت سفارش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 67,
                    ReferDataGrid_Title = "ثبت سفارش",
                });
                //===تأیید سفارش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 68,
                    ReferDataGrid_Title = "تأیید سفارش",
                });
                //===قطعی سفارش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 69,
                    ReferDataGrid_Title = "قطعی سفارش",
                });
                //===مشاهده سفارش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 70,
                    ReferDataGrid_Title = "مشاهده سفارش",
                });
                //===ویرایش سفارش//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 71,
                    ReferDataGrid_Title = "ویرایش سفارش",
                });
                //===سند حسابداری//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 72,
                    ReferDataGrid_Title = "سند حسابداری",
                });
                //===ویرایش سند حسابداری//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 73,
                    ReferDataGrid_Title = "ویرایش سند حسابداری",
                });
                //===مشاهده سند حسابداری//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 74,
                    ReferDataGrid_Title = "مشاهده سند حسابداری",
                });
                //===جستجوی کالا //
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 75,
                    ReferDataGrid_Title = "جستجوی کالا",
                });
                //===جستجوی اشخاص//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 76,
                    ReferDataGrid_Title = "جستجوی اشخاص",
                });
                //===وضعیت بانکها//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 77,
                    ReferDataGrid_Title = "وضعیت بانکها",
                });
                //===مانده اشخاص//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 78,
                    ReferDataGrid_Title = "مانده اشخاص",
                });
                //===سفارشات ارزی//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 79,
                    ReferDataGrid_Title = "سفارشات ارزی",
                });
                //===ویرایش سفارشات ارزی//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 80,
                    ReferDataGrid_Title = "ویرایش سفارشات ارزی",
                });
                //===حساب اشخاص//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 81,
                    ReferDataGrid_Title = "حساب اشخاص",
                });
                //===حداقل نقطه سفارش گروه انبار//
                lstReferDataGrid.Add(new ReferDataGrid()
                {
                    ReferDataGrid_ID = 82,
                    ReferDataGrid_Title = "حداقل نقطه سفارش گروه انبار",
                });
                //===Table: ReferGrids
                DataBaseAsanAccounting.ReferDataGrids.InsertAllOnSubmit(lstReferDataGrid);
                // All the grid reference rows commit in one batch. Because their IDs are set
                // explicitly, running this again on a table that already holds them fails on the
                // repeated keys.
                DataBaseAsanAccounting.SubmitChanges();
                #endregion


                #region FinancialRatio
                // Twelve financial ratio rows follow with IDs 1 to 12. TagName values repeat
                // across rows: DataBase.Receivables appears on IDs 4, 7, 9 and 11. Rows are
                // therefore told apart by ID and Coding, not by tag.
                if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد کدهای نسبت های مالی ", false, 1);
                //ایجاد کدهای نسبت های مالی//
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 1,
                    FinancialRatio_TagName = "General.Buy",
                    FinancialRatio_Title = "دارایی جاری",
                    FinancialRatio_Coding = 1,
                });
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 2,
                    FinancialRatio_TagName = "General.Sell",
                    FinancialRatio_Title = "دارایی غیر جاری",
                    FinancialRatio_Coding = 2,
                });
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 3,
                    FinancialRatio_TagName = "DataBase.DatabaseIn",
                    FinancialRatio_Title = "بدهی جاری",
                    FinancialRatio_Coding = 3,
                });
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 4,
                    FinancialRatio_TagName = "DataBase.Receivables",
                    FinancialRatio_Title = "بدهی بلند مدت",
                    FinancialRatio_Coding = 4,
                });
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 5,
                    FinancialRatio_TagName = "General.DisFac",
                    FinancialRatio_Title = "حقوق صاحبان سهام",
                    FinancialRatio_Coding = 5,
                });
                // From this row on the Coding values leave the 1 to 5 run of the first rows and
                // become longer numbers such as 602, 204 and 10404. They are stored exactly as
                // written, with no calculation.
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 6,
                    FinancialRatio_TagName = "DataBase.DatabaseIn",
                    FinancialRatio_Title = "کرایه و انبارداری",
                    FinancialRatio_Coding = 602,
                });
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 7,
                    FinancialRatio_TagName = "DataBase.Receivables",
                    FinancialRatio_Title = "(ک)سود سپرده",
                    FinancialRatio_Coding = 603,
                });
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 8,
                    FinancialRatio_TagName = "General.DisFac",
                    FinancialRatio_Title = "ضرب تولید",
                    FinancialRatio_Coding = 604,
                });
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 9,
                    FinancialRatio_TagName = "DataBase.Receivables",
                    FinancialRatio_Title = "دارایی های نا مشهود",
                    FinancialRatio_Coding = 204,
                });
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 10,
                    FinancialRatio_TagName = "General.DisFac",
                    FinancialRatio_Title = "دارایی های ثابت مشهود",
                    FinancialRatio_Coding = 205,
                });
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 11,
                    FinancialRatio_TagName = "DataBase.Receivables",
                    FinancialRatio_Title = "جاری اشخاص (حساب های دریافتنی)",
                    FinancialRatio_Coding = 10404,
                });
                lstFinancialRatio.Add(new FinancialRatio()
                {
                    FinancialRatio_ID = 12,
                    FinancialRatio_TagName = "General.DisFac",
                    FinancialRatio_Title = "اسناد و اوراق بهادار نزد صندوق",
                    FinancialRatio_Coding = 10104,
                });

                //===Table: FinancialRatio
                DataBaseAsanAccounting.FinancialRatios.InsertAllOnSubmit(lstFinancialRatio);
                // The financial ratios are inserted in every mode, in one batch.
                DataBaseAsanAccounting.SubmitChanges();
                #endregion


                #region PayRollConfigs
                // One payroll configuration row is created, with ID 1, a fixed numeric value and
                // the same text in both Name and Description.
                if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد تنظیمات حقوق و دستمزد ", false, 1);
                //ایجاد تنظیمات حقوق و دستمزد//
                lstPayRollConfig.Add(new PayRollConfig()
                {
                    PayRollConfig_ID = 1,
                    PayRollConfig_Name = "تاریخ سال شروع تعطیلات",
                    PayRollConfig_Value = 1397,
                    PayRollConfig_Description = "تاریخ سال شروع تعطیلات"
                });
                //===Table: PayRollConfigss
                DataBaseAsanAccounting.PayRollConfigs.InsertAllOnSubmit(lstPayRollConfig);
                // The payroll configuration row commits alone, in every mode.
                DataBaseAsanAccounting.SubmitChanges();
                #endregion


                #region CodeConfigs
                // Code configuration rows fall into two bands. IDs 2 to 45 set Order equal to the
                // ID and ProjectRefer 0. IDs 501 to 536 leave Order at its default and set
                // ProjectRefer 1. Several IDs are skipped in the first band, such as 1, 4, 6, 10
                // and 44, and nothing fills them.
                if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد کدهای اصلی ", false, 1);
                //ایجاد کدهای اصلی//
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 2,
                    CodeConfig_Order = 2,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "General.Buy",
                    CodeConfig_Title = "خرید",
                    CodeConfig_Coding = 7010100002,
                    CodeConfig_ProjectRefer=0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 3,
                    CodeConfig_Order = 3,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "General.Sell",
                    CodeConfig_Title = "فروش",
                    CodeConfig_Coding = 6010100001,
                    CodeConfig_ProjectRefer = 0
                });
                // ID 5 sets Coding to 0 explicitly, as do IDs 43 and 45 later. IDs 26, 27, 32 and
                // 33 omit Coding and so keep the property default, which is a different value from
                // 0 if the property is nullable.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 5,
                    CodeConfig_Order = 5,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.DatabaseInterfaceChequeCashNow",
                    CodeConfig_Title = "رابط بانک (چک نقد کن)",
                    CodeConfig_Coding = 0,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 7,
                    CodeConfig_Order = 7,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "DataBase.Receivables",
                    CodeConfig_Title = "اسناد دریافتنی",
                    CodeConfig_Coding = 1040200001,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 8,
                    CodeConfig_Order = 8,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.DisFac",
                    CodeConfig_Title = "تخفیف",
                    CodeConfig_Coding = 7010200002,
                    CodeConfig_ProjectRefer = 0
                });
                // ID 9 and ID 16 carry the same Coding value 30101, so a lookup from a coding
                // value back to a configuration row can match more than one row.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 9,
                    CodeConfig_Order = 9,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "DataBase.Payable",
                    CodeConfig_Title = "اسناد پرداختنی",
                    CodeConfig_Coding = 30101,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 11,
                    CodeConfig_Order = 11,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "General.DarJaryan",
                    CodeConfig_Title = "اسناد در جریان وصول",
                    CodeConfig_Coding = 1040100001,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 12,
                    CodeConfig_Order = 12,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.Cost",
                    CodeConfig_Title = "هزینه کارمزد بانک",
                    CodeConfig_Coding = 8020900015,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 13,
                    CodeConfig_Order = 13,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "General.BuysReturns",
                    CodeConfig_Title = "برگشت از خرید",
                    CodeConfig_Coding = 70302,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 14,
                    CodeConfig_Order = 14,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "General.SellsReturn",
                    CodeConfig_Title = "برگشت از فروش",
                    CodeConfig_Coding = 60102,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 15,
                    CodeConfig_Order = 15,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "General.ReturnDocCustomer",
                    CodeConfig_Title = "اسناد برگشتی مشتری",
                    CodeConfig_Coding = 1040300001,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 16,
                    CodeConfig_Order = 16,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "General.ReturnDocOur",
                    CodeConfig_Title = "اسناد برگشتی خودمان",
                    CodeConfig_Coding = 30101,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 17,
                    CodeConfig_Order = 17,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.DiscountShopping",
                    CodeConfig_Title = "تخفیف خرید",
                    CodeConfig_Coding = 70402,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 18,
                    CodeConfig_Order = 18,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.DiscountSales",
                    CodeConfig_Title = "تخفیف فروش",
                    CodeConfig_Coding = 60103,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 19,
                    CodeConfig_Order = 19,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.GetDiscounts",
                    CodeConfig_Title = "تخفیف دریافت",
                    CodeConfig_Coding = 8020200001,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 20,
                    CodeConfig_Order = 20,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.PaymentDiscounts",
                    CodeConfig_Title = "تخفیف پرداخت",
                    CodeConfig_Coding = 6030200001,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 21,
                    CodeConfig_Order = 21,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.VisitorSpending",
                    CodeConfig_Title = "هزینه های ویزیتور",
                    CodeConfig_Coding = 8021000001,
                    CodeConfig_ProjectRefer = 0
                });
                // Coding values like 30104000070001 and even 7010100002 exceed int.MaxValue
                // (2147483647). This initializer compiles only because CodeConfig_Coding accepts a
                // 64-bit value.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 22,
                    CodeConfig_Order = 22,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.TaxShahrBuy",
                    CodeConfig_Title = "عوارض شهرداری (خرید)",
                    CodeConfig_Coding = 30104000070001,
                    CodeConfig_ProjectRefer = 0
                });
                // 301040000300040001 is about 3.0e17, still below long.MaxValue (about 9.2e18).
                // Longer codings would overflow a long literal at compile time.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 23,
                    CodeConfig_Order = 23,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.VATBuy",
                    CodeConfig_Title = "مالیات بر ارزش افزوده (خرید)",
                    CodeConfig_Coding = 301040000300040001,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 24,
                    CodeConfig_Order = 24,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "DataBase.DifferenceInstallments",
                    CodeConfig_Title = "ما به تفاوت اقساط",
                    CodeConfig_Coding = 60301,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 25,
                    CodeConfig_Order = 25,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "DataBase.CashSales",
                    CodeConfig_Title = "فروش نقدی",
                    CodeConfig_Coding = 1010100001,
                    CodeConfig_ProjectRefer = 0
                });
                // Opening and Closing (IDs 26 and 27) set no Coding at all. Code that reads them
                // must cope with the property default rather than a real account code.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 26,
                    CodeConfig_Order = 26,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.Opening",
                    CodeConfig_Title = "افتتاحیه",
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 27,
                    CodeConfig_Order = 27,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.Closing",
                    CodeConfig_Title = "اختتامیه",
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 28,
                    CodeConfig_Order = 28,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "DataBase.Workshop",
                    CodeConfig_Title = "کارگاه تولید",
                    CodeConfig_Coding = 706,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 29,
                    CodeConfig_Order = 29,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "General.CurrencyOrders",
                    CodeConfig_Title = "سفارشات ارزی",
                    CodeConfig_Coding = 1060300001,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 30,
                    CodeConfig_Order = 30,
                    CodeConfig_IsDeny = true,
                    CodeConfig_TagName = "DataBase.BuyExchange",
                    CodeConfig_Title = "خرید ارزی",
                    CodeConfig_Coding = 70202,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 31,
                    CodeConfig_Order = 31,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.Bongah",
                    CodeConfig_Title = "انبارداری بنگاه",
                    CodeConfig_Coding = 6020100001,
                    CodeConfig_ProjectRefer = 0
                });
                // IDs 32 and 33 also have no Coding, matching the Opening and Closing pattern
                // above.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 32,
                    CodeConfig_Order = 32,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.RentUnit",
                    CodeConfig_Title = "اجاره واحد",
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 33,
                    CodeConfig_Order = 33,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.SalesPartnerships",
                    CodeConfig_Title = "مدیریت فروش مشارکتی",
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 34,
                    CodeConfig_Order = 34,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.SaleKhadamat",
                    CodeConfig_Title = "درآمد ارایه خدمات",
                    CodeConfig_Coding = 60201,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 35,
                    CodeConfig_Order = 35,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.ReturnSaleKhadamat",
                    CodeConfig_Title = "عودت درآمد ارایه خدمات",
                    CodeConfig_Coding = 60202,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 36,
                    CodeConfig_Order = 36,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.khadamatcostPrice",
                    CodeConfig_Title = "بها تمام شده درآمد ارایه خدمات",
                    CodeConfig_Coding = 705,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 37,
                    CodeConfig_Order = 37,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.TaxShahrSale",
                    CodeConfig_Title = "عوارض شهرداری (فروش)",
                    CodeConfig_Coding = 30104000070002,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 38,
                    CodeConfig_Order = 38,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.VATSale",
                    CodeConfig_Title = "مالیات بر ارزش افزوده (فروش)",
                    CodeConfig_Coding = 301040000300040002,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 39,
                    CodeConfig_Order = 39,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.BuyKhadamat",
                    CodeConfig_Title = "هزینه حق الزحمه خدمات",
                    CodeConfig_Coding = 8020900004,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 40,
                    CodeConfig_Order = 40,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.ReturnBuyKhadamat",
                    CodeConfig_Title = "عودت حق الزحمه خدمات",
                    CodeConfig_Coding = 8020900005,
                    CodeConfig_ProjectRefer = 0
                });
                // ID 41 reuses the TagName General.Cost already given to ID 12. The two rows
                // differ in ID, title and Coding, so TagName alone does not identify a row here.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 41,
                    CodeConfig_Order = 41,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.Cost",
                    CodeConfig_Title = "هزینه کارمزد وام",
                    CodeConfig_Coding = 80402,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 42,
                    CodeConfig_Order = 42,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.CostTransitProduct",
                    CodeConfig_Title = "هزینه حمل کالا",
                    CodeConfig_Coding = 7010100004,
                    CodeConfig_ProjectRefer = 0
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 43,
                    CodeConfig_Order = 43,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.GiftCard",
                    CodeConfig_Title = "حساب های کارت هدیه",
                    CodeConfig_Coding = 0,
                    CodeConfig_ProjectRefer = 0
                });
                // ID 44 is never created. The first band jumps from 43 to 45 and then ends.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 45,
                    CodeConfig_Order = 45,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.ProductCost",
                    CodeConfig_Title = "هزینه کالا ریالی",
                    CodeConfig_Coding = 0,
                    CodeConfig_ProjectRefer = 0
                });
                // The second band starts at 501. These rows never set CodeConfig_Order, and every
                // one of them has IsDeny false and ProjectRefer 1. Their codings mostly run in
                // step with the ID: 501 maps to 8010100001, 502 to 8010100002, and so on.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 501,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.PayBimehFile",
                    CodeConfig_Title = "بیمه حقوق",
                    CodeConfig_Coding = 8010100001,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 502,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.PayTaxFile",
                    CodeConfig_Title = "مالیات حقوق",
                    CodeConfig_Coding = 8010100002,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 503,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "Fixed.UnpaidLeave",
                    CodeConfig_Title = "مرخصی بدون حقوق",
                    CodeConfig_Coding = 8010100003,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 504,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "Fixed.SickLeave",
                    CodeConfig_Title = "مرخصی استعلاجی",
                    CodeConfig_Coding = 8010100004,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 505,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.FractionAbsence",
                    CodeConfig_Title = "کسر غیبت",
                    CodeConfig_Coding = 8010100005,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 506,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Reproach",
                    CodeConfig_Title = "توبیخی",
                    CodeConfig_Coding = 8010100006,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 507,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.BasicRights",
                    CodeConfig_Title = "حقوق پایه",
                    CodeConfig_Coding = 8010100007,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 508,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.Festival",
                    CodeConfig_Title = "عیدی",
                    CodeConfig_Coding = 8010100008,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 509,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Reward",
                    CodeConfig_Title = "پاداش",
                    CodeConfig_Coding = 8010100009,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 510,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Years",
                    CodeConfig_Title = "سنوات",
                    CodeConfig_Coding = 8010100010,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 511,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Housing",
                    CodeConfig_Title = "مسکن",
                    CodeConfig_Coding = 8010100011,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 512,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Grocery",
                    CodeConfig_Title = "خواروبار",
                    CodeConfig_Coding = 8010100012,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 513,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Ben",
                    CodeConfig_Title = "بن",
                    CodeConfig_Coding = 8010100013,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 514,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.TransportationTransportation",
                    CodeConfig_Title = "ایاب ذهاب",
                    CodeConfig_Coding = 8010100014,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 515,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Truth",
                    CodeConfig_Title = "حق جذب",
                    CodeConfig_Coding = 8010100015,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 516,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.CommissionWork",
                    CodeConfig_Title = "پورسانت کار",
                    CodeConfig_Coding = 8010100016,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 517,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.RightShift",
                    CodeConfig_Title = "حق شیفت",
                    CodeConfig_Coding = 8010100017,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 518,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.WelfareIncentive",
                    CodeConfig_Title = "رفاهی انگیزه ای",
                    CodeConfig_Coding = 8010100018,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 519,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.ChildAllowance",
                    CodeConfig_Title = "حق اولاد",
                    CodeConfig_Coding = 8010100019,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 520,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Lunch",
                    CodeConfig_Title = "ناهاری",
                    CodeConfig_Coding = 8010100020,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 521,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.RegularOvertime",
                    CodeConfig_Title = "اضافه کاری عادی",
                    CodeConfig_Coding = 8010100021,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 522,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.OvertimeHolidays",
                    CodeConfig_Title = "اضافه کاری تعطیلات",
                    CodeConfig_Coding = 8010100022,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 523,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.SubjectNightWork",
                    CodeConfig_Title = "مشمول شب کاری",
                    CodeConfig_Coding = 8010100023,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 524,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "General.Mission",
                    CodeConfig_Title = "ماموریت",
                    CodeConfig_Coding = 8010100024,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 525,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.FamilyFavorites",
                    CodeConfig_Title = "عائله مندی",
                    CodeConfig_Coding = 8010100025,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 526,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Hortatory",
                    CodeConfig_Title = "تشویقی",
                    CodeConfig_Coding = 8010100026,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 527,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.LeaveSettlement",
                    CodeConfig_Title = "تسویه مرخصی",
                    CodeConfig_Coding = 8010100027,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 528,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.OtherBenefits",
                    CodeConfig_Title = "سایر مزایا",
                    CodeConfig_Coding = 8010100028,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 529,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.RightManagement",
                    CodeConfig_Title = "حق مدیریت",
                    CodeConfig_Coding = 8010100029,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 530,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "DataBase.WorkingDistanceS",
                    CodeConfig_Title = "دور کاری",
                    CodeConfig_Coding = 8010100030,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 531,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.DaylyYearsAmount",
                    CodeConfig_Title = "حق سنوات روزانه",
                    CodeConfig_Coding = 8010100031,
                    CodeConfig_ProjectRefer = 1
                });
                // The step pattern breaks here. ID 531 uses 8010100031, but ID 532 uses 8010100033
                // and ID 533 uses 8010100034, so the value ending in 032 is not assigned to any
                // row.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 532,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Insurance",
                    CodeConfig_Title = "بیمه تکمیلی",
                    CodeConfig_Coding = 8010100033,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 533,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.FinancialAssistance",
                    CodeConfig_Title = "مساعده",
                    CodeConfig_Coding = 8010100034,
                    CodeConfig_ProjectRefer = 1
                });
                // ID 534 leaves the 80101 run entirely with the five-digit coding 10415, and IDs
                // 535 and 536 use 8010200001 and 30104000050001.
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 534,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Loan",
                    CodeConfig_Title = "سرگروه وام کارکنان",
                    CodeConfig_Coding = 10415,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 535,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Insurance23PercentCost",
                    CodeConfig_Title = "هزینه حق بیمه 23 درصد کارفرما",
                    CodeConfig_Coding = 8010200001,
                    CodeConfig_ProjectRefer = 1
                });
                lstCodeConfig.Add(new CodeConfig()
                {
                    CodeConfig_ID = 536,
                    CodeConfig_IsDeny = false,
                    CodeConfig_TagName = "PayRoll.Insurance23Percent",
                    CodeConfig_Title = "بستانکاری حق بیمه 23 درصد کارفرما",
                    CodeConfig_Coding = 30104000050001,
                    CodeConfig_ProjectRefer = 1
                });

                // Every code configuration row from both bands is queued together and committed in
                // one SubmitChanges, so they all succeed or fail as one batch.
                DataBaseAsanAccounting.CodeConfigs.InsertAllOnSubmit(lstCodeConfig);
                DataBaseAsanAccounting.SubmitChanges();
                #endregion


                #region Options
                // Option rows use codes from 401 to 512 with gaps (408, 425, 427 and others are
                // never created). Only some rows carry a Title: 401 to 404 and 483 onward.
                // Everything from 405 to 482 gets an empty title, so these rows can be found only
                // by Option_Code.
                if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد تنظیمات ", false, 1);
                //ایجاد تنظیمات//
                lstOption.Add(new Option()
                {
                    Option_Description = "در محاسبه تخفیف ستونی دوم ، آیا درصد تخفیف اول محاسبه گردد؟",
                    Option_Code = 401,
                    Option_Title = "CalcuteDiscount",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "برای کالاهای اشانتیون اولین انبار دارای موجودی به صورت اتوماتیک انتخاب شود؟",
                    Option_Code = 402,
                    Option_Title = "StoreAshantun",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "تخفیف حراجی با کدام کد در فاکتور درج گردد؟",
                    Option_Code = 403,
                    Option_Title = "HarajiCode",
                });
                // 404 is the last of the leading titled options. The titled rows use short
                // identifiers, while from 506 onward the titles turn into English phrases.
                lstOption.Add(new Option()
                {
                    Option_Description = "شماره فاکتورها بتواند به صورت دستی وارد گردد؟",
                    Option_Code = 404,
                    Option_Title = "ManualFactorNumber",
                });
                // From this row through code 482 Option_Title is empty. Any lookup by title for
                // these options cannot tell them apart.
                lstOption.Add(new Option()
                {
                    Option_Description = "هنگام زدن کلید جدید برای معرفی اشخاص صفحه معرفی سریع باز شود؟",
                    Option_Code = 405,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "قیمت فروش تا چند برابر قیمت خرید مجاز باشد؟",
                    Option_Code = 406,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در تنظیم بالا میانگین قیمت خرید در نظر گرفته شود؟",
                    Option_Code = 407,
                    Option_Title = "",
                });

                // Code 408 is skipped; the list goes from 407 straight to 409.
                lstOption.Add(new Option()
                {
                    Option_Description = "امکان ثبت فاکتور و سند تولید قبل از تاریخ روز یا چند روز قبل وجود ندارد" ,
                    Option_Code = 409,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "امکان ثبت فاکتور بدون مبلغ وجود نداشته باشد",
                    Option_Code = 410,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "نمایش آخرین قیمت فاکتور شده برای مشتری هنگام صدور فاکتور خرید و فروش",
                    Option_Code = 411,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "قرار داشتن شماره درخواست در فاکتور ",
                    Option_Code = 412,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "نمایش پیغام هنگام انتخاب کالایی که در ردیفهای قبلی وجود دارد",
                    Option_Code = 413,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "امکان فروش کالایی که موجودی ندارد وجود نداشته باشد(در صورت انتخاب صفت کالا، صفت نیز بررسی می شود)",
                    Option_Code = 414,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "هنگام ثبت فاکتور کدام انبار به عنوان انبار پیش فرض در نظر گرفته شود؟",
                    Option_Code = 415,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "عدم نمایش کالاهای بدون موجودی در فروش",
                    Option_Code = 416,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "اجازه ثبت قیمت خرید بالاتر از آخرین قیمت خرید داده نشود",
                    Option_Code = 417,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "آخرین مبلغ خرید در هنگام ثبت فاکتور خرید نمایش داده نشود و مبلغ خرید دستی وارد شود",
                    Option_Code = 418,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "تکرار درصد تخفیف ردیف قبلی در ردیف بعدی فاکتور",
                    Option_Code = 419,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "قیمت خرید در بخش های مختلف برنامه قابل مشاهده نباشد",
                    Option_Code = 420,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در هنگام ثبت پیش فاکتور شماره فاکتور فروش هم افزایش یابد",
                    Option_Code = 421,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "بعد از قطعی کردن پیش فاکتور شماره فاکتور پرسیده شود - این تنظیم در صورت دستی بودن شماره فاکتورها عمل میکند ",
                    Option_Code = 422,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "موجودی انبار در هنگام صدور فاکتور با توجه به پیش فاکتورهای تحویل نشده کنترل شود",
                    Option_Code = 423,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "امکان فروش کالا همراه با کالاهای پیش فاکتور شده بیشتر از موجودی داده نشود",
                    Option_Code = 424,
                    Option_Title = "",
                });
                // Code 425 is skipped here, and 427 is skipped two rows further on.
                lstOption.Add(new Option()
                {
                    Option_Description = "نمایش جمع کالاهای پیش فاکتور شده کنار موجودی کالا در فاکتور",
                    Option_Code = 426,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "اجازه قطعی کردن سفارش تولید قبل از تأیید داده نشود",
                    Option_Code = 428,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "نمایش عکس کالاها در چاپ فاکتور",
                    Option_Code = 429,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "نمایش عکس شرکت در چاپ فاکتور",
                    Option_Code = 430,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "امکان جابه جایی ستونهای فاکتور وجود داشته باشد",
                    Option_Code = 431,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "استفاده از بارکد خوان در فاکتور",
                    Option_Code = 435,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "مشتری پیش فرض در فاکتور ",
                    Option_Code = 436,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "کالاهای هم نام در در ردیف های فاکتور یک ردیف شوند ",
                    Option_Code = 437,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "ثبت اخرین فی خرید و فروش  در کالا ",
                    Option_Code = 438,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "امکان دریافت نقدی در فاکتور فروش وجود داشته باشد ",
                    Option_Code = 439,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "پنجره تعیین قیمت فروش در فاکتور خرید نمایش داده شود ",
                    Option_Code = 440,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در چاپ فاکتور ردیف کالاهای همنام در یک سطر باشد ",
                    Option_Code = 441,
                    Option_Title = "",
                });
                // Codes 442 to 450 are absent; the list resumes at 451.
                lstOption.Add(new Option()
                {
                    Option_Description = "انبارها بر اساس حروف الفبا مرتب شوند ",
                    Option_Code = 451,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در محاسبه تخفیف مبالغ مالیات و عوارض در نظر گرفته شوند ",
                    Option_Code = 453,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "اعلام آخرین فی خرید و میانگین فی خرید در زمان ثبت فاکتور ",
                    Option_Code = 456,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در صورت فروش زیر قیمت آخرین خرید پیغام دهد ",
                    Option_Code = 457,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "سرگروه در اشخاص و یا در کالا در صورت داشتن زیر گروه نتواند انتخاب شود ",
                    Option_Code = 459,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "قیمت فروش یا پیش فاکتور زیر قیمت آخرین خرید مجاز نباشد ",
                    Option_Code = 460,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "امکان فروش کالایی که موجودی ندارد در پیش فاکتور وجود نداشته باشد(در صورت انتخاب صفت کالا، صفت نیز بررسی می شود)",
                    Option_Code = 461,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در محاسبه موجودی انبار در فاکتور، جابه جایی کالا و امور تولید صفت کالا نیز در نظر گرفته شود ",
                    Option_Code = 462,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در انتخاب انبار به صورت پیش فرض انبار ردیف قبلی در نظر گرفته شود ",
                    Option_Code = 463,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "کاربر فقط بتواند عملیاتهای چند روز آخر ثبت شده در سیستم را اصلاح کند",
                    Option_Code = 464,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "کاربر بتواند در قسمت اصلاحات فروش لیست قیمت ها را ببیند",
                    Option_Code = 465,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "امکان فروش ، مصرف یا خروج سریال های کالایی که در انبار موجودی ندارد را ندهد",
                    Option_Code = 466,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "امکان قطعی کردن پیش فاکتورهای تایید نشده وجود نداشته باشد",
                    Option_Code = 467,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در تولید مبلغ فی و مبلغ بدهکار و بستانکار رند شود",
                    Option_Code = 468,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "سرگروه در کدینگ در صورت داشتن زیر گروه نتواند انتخاب شود ",
                    Option_Code = 469,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در هنگام جستجو در اشخاص، کالا یا کدینگ حالت گروه بندی از بین برود ",
                    Option_Code = 470,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در ثبت سند تولید از روی فرمول ، مبالغ به صورت اتوماتیک ، مبلغ میانگین شوند",
                    Option_Code = 471,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در صفحه نمایش قیمت های فروش، قیمت پیش فرض را نشان ندهد",
                    Option_Code = 472,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "پس از صدور جابجایی کالا  در انبارداری ، برگه جابجایی کالا مشابه آن در حسابداری نیز به طور اتوماتیک ثبت شود ",
                    Option_Code = 473,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "بعد از ثبت سند تولید , حواله ورود و خروج در انبارداری نیز زده شود ",
                    Option_Code = 474,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در پیش فاکتور امکان فروش کمتر از آخرین قیمت خرید وجود نداشته باشد ",
                    Option_Code = 475,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "کالاهایی که فرمول ساخت دارند ، در هنگام فروش در صورت منفی شدن تولید شوند ",
                    Option_Code = 476,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در بنگاه امکان ثبت شماره حواله تکراری وجود داشته باشد ",
                    Option_Code = 477,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در منوی انبار داری کل ورودی بارکد به عنوان سریال فنی نیز ذخیره شود",
                    Option_Code = 479,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در تعاریف سریال کالا به صورت تکراری قابل قبول نباشد",
                    Option_Code = 480,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در هنگام ثبت حواله انبارداری سریال کالا همراه با نمراتور وارد می شود",
                    Option_Code = 481,
                    Option_Title = "",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در امور تولید وارد کردن سریال فنی برای کالاهایی که در تعاریف ملزم به ثبت سریال فنی شده اند اجباری باشد",
                    Option_Code = 482,
                    Option_Title = "",
                });
                // Titles return from code 483 onward with short identifiers such as BarcodeReader
                // and SerialNumerator.
                lstOption.Add(new Option()
                {
                    Option_Description = "استفاده از دستگاه بارکد خوان در ماژول انبارداری",
                    Option_Code = 483,
                    Option_Title = "BarcodeReader",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "فقط سریالهایی اجازه ورود و خروج دارند که تنها توسط نمراتور تولید شده اند",
                    Option_Code = 484,
                    Option_Title = "SerialNumerator",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "قبل از هر بار ورود بارکد ، زبان برنامه لاتین شود",
                    Option_Code = 485,
                    Option_Title = "ChangeLangaugeBarcode",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "انبار در فاکتور قابلیت جستجو داشته باشد",
                    Option_Code = 486,
                    Option_Title = "SearchStorageInFactor",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در فاکتور ذخیره و بعدی ویزیتور ثابت نگه داشته شود",
                    Option_Code = 487,
                    Option_Title = "FixVisitorInFactor",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "این مرکز هزینه به عنوان پیش فرض انتخاب شود",
                    Option_Code = 488,
                    Option_Title = "CostCenter",
                });
                // Code 489 has the same Title, CostCenter, as code 488 above. Option_Code is what
                // distinguishes the two rows.
                lstOption.Add(new Option()
                {
                    Option_Description = "در صورتی که تاریخ فاکتور برای گذشته و یا آینده هست پیام دهد",
                    Option_Code = 489,
                    Option_Title = "CostCenter",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "نمایش پیغام عدم موجودی کالا بعد از انتخاب انبار در هنگام ثبت فاکتور",
                    Option_Code = 490,
                    Option_Title = "StoreCountProductFactor",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "امکان ثبت فاکتور بعد از تاریخ روز وجود ندارد",
                    Option_Code = 491,
                    Option_Title = "SaveFactorAfterDate",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در کالاهای چند واحدی تولید نمراتور بر اساس بزگترین واحد انجام شود",
                    Option_Code = 492,
                    Option_Title = "NumeratorBigUnit",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "نمایش موجودی برای 3 واحد کالا در فاکتور",
                    Option_Code = 493,
                    Option_Title = "ThreeUnitInSelectProduct",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "افزایش شماره فاکتور فروش حسابداری و اقساط با هم",
                    Option_Code = 494,
                    Option_Title = "IncreaseSaleAndInstallmentWithOther",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "کنترل نسبت تخفیف ردیفی به مبلغ کل فاکتور",
                    Option_Code = 495,
                    Option_Title = "DiscountRatioToAllAmount",
                });
                // Code 496 is skipped; the list goes from 495 to 497.
                lstOption.Add(new Option()
                {
                    Option_Description = "در صورتی که به شخص لیست قیمت اختصاص داده باشیم و قیمت کالا را مشخص نکرده باشیم ،اجازه فروش کالا را ندهد",
                    Option_Code = 497,
                    Option_Title = "PriceListCheck",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در ثبت حواله ورود/خروج در صورتی که نمراتور موجود نباشد امکان ذخیره نمراتور وجود داشته باشد؟",
                    Option_Code = 498,
                    Option_Title = "SaveNumeratorIntoDatabase",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در فاکتور خرید/ فروش/برگشت از خرید/برگشت از فروش، وارد کردن سریال فنی برای کالاهایی که در تعاریف ملزم به ثبت سریال فنی شده اند اجباری نباشد",
                    Option_Code = 499,
                    Option_Title = "SerialNotinFactor",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در حواله ورود و خروج وارد کردن سریال فنی برای کالاهایی که در تعاریف ملزم به ثبت سریال فنی شده اند اجباری باشد",
                    Option_Code = 500,
                    Option_Title = "SerialinHavale",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "زبان پیش فرض در صفحه انتخاب کالا لاتین باشد",
                    Option_Code = 501,
                    Option_Title = "LanguageForProductSelectIsLatin",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "زبان پیش فرض در صفحه انتخاب اشخاص لاتین باشد",
                    Option_Code = 502,
                    Option_Title = "LanguageForCustomerSelectIsLatin",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "عدم نمایش پنجره تایید در صدور فاکتور فروش",
                    Option_Code = 503,
                    Option_Title = "DontShowConfirmInSale",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "عدم نمایش پنجره اطلاعات شماره سند حسابداری ذخیره شده در صدور فاکتور ",
                    Option_Code = 504,
                    Option_Title = "DontShowInformationOfAccountingNumberInFactor",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "در چاپ فاکتور فروش و حواله های بنگاه، پیش نمایش چاپ نشان داده نشود و فاکتور مستقیماَ چاپ گرفته شود. ",
                    Option_Code = 505,
                    Option_Title = "DontShowPreview.SendFactortoPrinterDirectly",
                });
                // From code 506 the Title is a whole English phrase with spaces and punctuation,
                // not a compact identifier. Code reading these rows should go by Option_Code.
                lstOption.Add(new Option()
                {
                    Option_Description = "بعد از صدور فاکتور فروش ، حواله خروج در انبارداری به صورت اتوماتیک صادر شود. ",
                    Option_Code = 506,
                    Option_Title = "After generating sale factor  ,automaticly genarate warehousing factor",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "بعد از صدور فاکتور فروش ، پنجره دریافت سریع ،باز شود. ",
                    Option_Code = 507,
                    Option_Title = "After generating sale factor ,show Fast Receive Window",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "بعد از صدور فاکتور برگشت از فروش، حواله ورود در انبارداری به صورت اتوماتیک صادر شود. ",
                    Option_Code = 508,
                    Option_Title = "After generating return sale factor ,automaticly generate  warehousing factor." ,
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "عدم نمایش جمع عوارض و مالیات وتخفیف در فاکتور",
                    Option_Code = 509,
                    Option_Title = "Do not Show Discount,tax in Factor",
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "هنگام قطعی شدن پیش فاکتور/سفارش تاریخ فاکتور  مطابق با تاریخ سیستم باشد.",
                    Option_Code = 510,
                    Option_Title = "Date Of Factor is updated with System Date."
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "نمایش فاکتورفروش های تسویه نشده طی چند روز آینده در ابتدای برنامه.",
                    Option_Code = 511,
                    Option_Title = "Show Factor Sale Not Clearing."
                });
                lstOption.Add(new Option()
                {
                    Option_Description = "شماره حواله در انبارداری به صورت دستی وارد شود.",
                    Option_Code = 512,
                    Option_Title = "Set Havale Number Manualy."
                });




                //===Table: Option//

                DataBaseAsanAccounting.Options.InsertAllOnSubmit(lstOption);
                // All option rows commit in one batch, in every mode.
                DataBaseAsanAccounting.SubmitChanges();
                #endregion


                #region User Default

                // Default entities below go through DataBaseAsan, not the accounting context. Most
                // are only queued, and a single SubmitChanges further down writes them together;
                // the user group is the exception.
                if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد کاربر،صندوق،فروشگاه،بانک و... پیش فرض  ", false, 1);

                //ایجاد کاربر،صندوق،فروشگاه،بانک و... پیش فرض//
                int ss = 1;
                // ss is fixed at 1 here, so every ss==1 ternary in this region picks its first
                // text and the English alternatives are never stored. The group, currency and
                // admin user are created only when typeDelete is 1.
                if (typeDelete == 1)
                {
                    //گروه پیش فرض//
                    UsersGroup ug = new UsersGroup
                    {
                        UsersGroup_Name = ss==1 ? "حسابداری" : "Accounting",
                        UsersGroup_USID = 1,
                        UsersGroup_DateSet = DateTime.Now,
                    };
                    //واحد پول پیش فرض//
                    CurrencyUnit cu = new CurrencyUnit
                    {
                        CurrencyUnit_Receyle = false,
                        CurrencyUnit_Title = "ریال",
                        CurrencyUnit_CostCoding = 80301
                    };
                    //کاربر پیش فرض//
                    User u = new User
                    {
                        Users_Name = "مدیر",
                        Users_UserName = "admin",
                        Users_GroupID = 1,
                        Users_Password = "1",
                        Users_Recycle = false,
                    };
                    // The user group is submitted on its own before the admin user is queued. The
                    // user refers to group ID 1 by a literal value, which matches this group only
                    // if it is the first row the table assigns.
                    DataBaseAsan.UsersGroups.InsertOnSubmit(ug);
                    DataBaseAsan.SubmitChanges();
                    // The currency and the admin user are queued but not yet written. They commit
                    // with the cash, bank, visitor group, company and storage rows in the single
                    // SubmitChanges below.
                    DataBaseAsan.CurrencyUnits.InsertOnSubmit(cu);
                    DataBaseAsan.Users.InsertOnSubmit(u);
                }
                // Cash and bank are considered when typeDelete is 1 or a keepdataClass is given.
                // Worked cases: typeDelete 1 with no keepdataClass creates both. typeDelete 2 with
                // no keepdataClass creates neither. typeDelete 2 with cash true and bank false
                // creates only the bank.
                if (typeDelete == 1 || keepdataClass != null)
                {
                    //صندوق پیش فرض//
                    if (keepdataClass == null || !keepdataClass.cash)
                    {
                        // The default cash box uses coding 1010100001, the same value given to the
                        // DataBase.CashSales code configuration. It points at currency ID 1, which
                        // this method creates only when typeDelete is 1.
                        Cash ca = new Cash
                        {
                            Cash_Coding = 1010100001,
                            Cash_Name = ss==1 ? "صندوق" : "Cash",
                            Cash_CurrencyUnit_ID = 1,
                            Cash_Amount = 0,
                        };
                        DataBaseAsan.Cashes.InsertOnSubmit(ca);
                    }
                    //بانک پیش فرض//
                    if (keepdataClass == null || !keepdataClass.bank)
                    {
                        // The default bank uses coding 1020100001 and currency ID 1, and stores
                        // the text 0 as its address.
                        Bank ba = new Bank
                        {
                            Bank_Name = ss == 1 ? "ملت" : "Melat",
                            Bank_Branch = ss == 1 ? "خلیج فارس" : "Persian Gulf",
                            Bank_Coding = 1020100001,
                            Bank_CurrencyID = 1,
                            Bank_Address = "0",
                        };
                        DataBaseAsan.Banks.InsertOnSubmit(ba);
                    }
                }
                // The visitor group is controlled only by keepdataClass.groupvisitor, not by
                // typeDelete. With no keepdataClass, every mode creates it.
                if (keepdataClass == null || !keepdataClass.groupvisitor)
                {
                    //ویزیتور پیش فرض//
                    VisitorGroup vg = new VisitorGroup
                    {
                        VisitorGroup_Group = ss==1 ? "فروش" : "Sale",
                    };
                    DataBaseAsan.VisitorGroups.InsertOnSubmit(vg);
                }
                //تنظیمات شرکت//
                Company c = new Company
                {
                };
                // A Company row with no properties set is queued on every call, with no typeDelete
                // or keepdataClass check, so repeated calls against the same database add more
                // company rows.
                DataBaseAsan.Companies.InsertOnSubmit(c);
                // The default storage depends only on keepdataClass.storage. Like the visitor
                // group, it is created in every mode when no keepdataClass is passed.
                if (keepdataClass == null || !keepdataClass.storage)
                {
                    //فروشگاه
                    Storage s = new Storage
                    {
                        Storage_Name = ss == 1 ? "فروشگاه" : "Shop",
                        Storage_Receyle = false,
                    };
                    DataBaseAsan.Storages.InsertOnSubmit(s);
                }

                // The catch rethrows with a bare throw, which keeps the original stack trace. A
                // failure here therefore ends InsertData, after the using block disposes the
                // accounting context, and none of the later steps run.
                try
                {
                    // This one call writes everything queued on DataBaseAsan since the user group
                    // commit: currency, admin user, cash, bank, visitor group, company and
                    // storage, whichever of them were queued.
                    DataBaseAsan.SubmitChanges();

                }
                catch (Exception)
                {

                    throw;
                }
                #endregion


                #region SettingsProductCustomers
                // Grid settings for the product and customer edit screens follow.
                // SettingsProductCustomer_Refer separates the sets: 1 for product columns, 0 for
                // customer columns and 2 for the last two rows. Row gives the position within a
                // set, and Active gives the starting visibility.
                if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد تنظیمات گرید ویرایش شخص و کالا   ", false, 1);
                //تنظیمات گریدهای ویرایش شخص و کالا//
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "نام کالا",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 0
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "سریال کالا",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 1
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "نام لاتین",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 2
                });
                // A false Active value marks a column as off by default. In the product set, rows
                // 3, 7, 8, 9, 11 and 12 start inactive.
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = false,
                    SettingsProductCustomer_Description = "نام مختصر",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 3
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "عنوان مارک",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 4
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "گروه کالا",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 5
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "کد کالا",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 6
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = false,
                    SettingsProductCustomer_Description = "درصد عوارض",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 7
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = false,
                    SettingsProductCustomer_Description = "درصد مالیات",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 8
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = false,
                    SettingsProductCustomer_Description = "درصد ویزیتور",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 9
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "فی فروش اصلی",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 10
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = false,
                    SettingsProductCustomer_Description = "مدت گارانتی",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 11
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = false,
                    SettingsProductCustomer_Description = "عکس کالا",
                    SettingsProductCustomer_Refer = 1,
                    SettingsProductCustomer_Row = 12
                });
                // The customer set starts its Row numbering at -1, not 0, so its eight rows run
                // from -1 to 6. The product set runs from 0 to 12.
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "نام",
                    SettingsProductCustomer_Refer = 0,
                    SettingsProductCustomer_Row = -1
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "نام خانوادگی",
                    SettingsProductCustomer_Refer = 0,
                    SettingsProductCustomer_Row = 0
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "کد ملی",
                    SettingsProductCustomer_Refer = 0,
                    SettingsProductCustomer_Row = 1
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "تلفن",
                    SettingsProductCustomer_Refer = 0,
                    SettingsProductCustomer_Row = 2
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "تلفن همراه",
                    SettingsProductCustomer_Refer = 0,
                    SettingsProductCustomer_Row = 3
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "آدرس",
                    SettingsProductCustomer_Refer = 0,
                    SettingsProductCustomer_Row = 4
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = true,
                    SettingsProductCustomer_Description = "کد شخص",
                    SettingsProductCustomer_Refer = 0,
                    SettingsProductCustomer_Row = 5
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = false,
                    SettingsProductCustomer_Description = "عکس شخص",
                    SettingsProductCustomer_Refer = 0,
                    SettingsProductCustomer_Row = 6
                });
                // The two Refer 2 rows set no Row, so both keep the property default and share the
                // same position value.
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = false,
                    SettingsProductCustomer_Description = "بر اساس تلفنهای مشتری",
                    SettingsProductCustomer_Refer = 2,
                });
                lstSettingsProductCustomer.Add(new SettingsProductCustomer()
                {
                    SettingsProductCustomer_Active = false,
                    SettingsProductCustomer_Description = "براساس آدرسهای مشتری",
                    SettingsProductCustomer_Refer = 2,
                });


                //===Table: SettingsProductCustomer//

                DataBaseAsanAccounting.SettingsProductCustomers.InsertAllOnSubmit(lstSettingsProductCustomer);
                // All grid setting rows commit together, in every mode.
                DataBaseAsanAccounting.SubmitChanges();
                #endregion

                #region Customer Type
                // Customer types, like units, are seeded only when typeDelete is 1. In the other
                // modes this table gets only the rows written back from AllKeepOperation.
                if (typeDelete == 1)
                {
                    //ماهیت//
                    if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد ماهیت ", false, 1);
                    //Customer Type//
                    lstCustomerType.Add(
                        new CustomerType()
                        {
                            CustomerType_Title = "آقای",
                            CustomerType_TagName = "DataBase.Mr"
                        });
                    lstCustomerType.Add(
                        new CustomerType()
                        {
                            CustomerType_Title = "خانم",
                            CustomerType_TagName = "DataBase.Ms"
                        });
                    lstCustomerType.Add(
                        new CustomerType()
                        {
                            CustomerType_Title = "شرکت",
                            CustomerType_TagName = "General.Company"
                        });
                    lstCustomerType.Add(
                        new CustomerType()
                        {
                            CustomerType_Title = "فروشگاه",
                            CustomerType_TagName = "DataBase.Shop"
                        });
                    lstCustomerType.Add(
                        new CustomerType()
                        {
                            CustomerType_Title = "تعاونی",
                            CustomerType_TagName = "DataBase.Cooperative"
                        });
                    lstCustomerType.Add(
                        new CustomerType()
                        {
                            CustomerType_Title = "اداره",
                            CustomerType_TagName = "DataBase.Office"
                        });
                    lstCustomerType.Add(
                        new CustomerType()
                        {
                            CustomerType_Title = "کارگاه",
                            CustomerType_TagName = "DataBase.Workshop"
                        });
                    lstCustomerType.Add(
                        new CustomerType()
                        {
                            CustomerType_Title = "تولیدی",
                            CustomerType_TagName = "DataBase.Production"
                        });
                    // Each type pairs a Persian title with a TagName, and the tags are not all
                    // from one prefix: most use DataBase., one uses General. and this one uses
                    // Message.
                    lstCustomerType.Add(
                        new CustomerType()
                        {
                            CustomerType_Title = "حساب",
                            CustomerType_TagName = "Message.Account"
                        });
                    lstCustomerType.Add(
                        new CustomerType()
                        {
                            CustomerType_Title = "بنگاه",
                            CustomerType_TagName = "DataBase.Business"
                        });
                    //===Table: CustomerType
                    DataBaseAsanAccounting.CustomerTypes.InsertAllOnSubmit(lstCustomerType);
                    // The submit sits inside the typeDelete check, so when typeDelete is not 1
                    // nothing is queued or written for customer types here.
                    DataBaseAsanAccounting.SubmitChanges();
                }
                #endregion


                #region Unit

                // Four default units are created only in the full path, each with a Persian name
                // and a TagName.
                if (typeDelete == 1)
                {
                    if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد واحدهای کالا ", false, 1);
                    //Units//
                    lstUnit.Add(
                        new AccountingDataContext.Unit()
                        {
                            Unit_Unit = "عدد",
                            Unit_TagName = "General.Numb"
                        });
                    lstUnit.Add(
                        new AccountingDataContext.Unit()
                        {
                            Unit_Unit = "کارتن",
                            Unit_TagName = "DataBase.Carton"
                        });
                    lstUnit.Add(
                        new AccountingDataContext.Unit()
                        {
                            Unit_Unit = "متر",
                            Unit_TagName = "DataBase.Meter"
                        });
                    lstUnit.Add(
                        new AccountingDataContext.Unit()
                        {
                            Unit_Unit = "کیلو",
                            Unit_TagName = "DataBase.Kilo"
                        });

                    DataBaseAsanAccounting.Units.InsertAllOnSubmit(lstUnit);
                    // The units commit in their own batch, which is still inside the typeDelete
                    // check.
                    DataBaseAsanAccounting.SubmitChanges();
                }
                #endregion


                #region SettingsGeneral
                // Nine general settings follow, all owned by USID 1. Plain switches carry only a
                // bool value, while the font entries also set a Name and a string or integer
                // value. The bool stays false on those font entries.
                if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد تنظیمات کلی سیستم ", false, 1);
                // Codes in this set are not in one range: 1431, 432, 105, 101, 102, 106, 446, 1504
                // and 1505. Each setting is identified by its code.
                lstSettingsGeneral.Add(new SettingsGeneral()
                {
                    SettingsGeneral_Description = "نوع سند بعد از هر عملیات مالی پرسیده شود",
                    SettingsGeneral_Code = 1431,
                    SettingsGeneral_boolValue = false,
                    SettingsGeneral_USID = 1,
                });
                lstSettingsGeneral.Add(new SettingsGeneral()
                {
                    SettingsGeneral_Description = "برنامه در تمام صفحه مانیتور باز شود",
                    SettingsGeneral_Code = 432,
                    SettingsGeneral_boolValue = false,
                    SettingsGeneral_USID = 1,
                });
                lstSettingsGeneral.Add(new SettingsGeneral()
                {
                    SettingsGeneral_Description = "با انتخاب این گزینه فونت منوی نرم افزار در هنگام بالا آمدن تغییر می کند",
                    SettingsGeneral_Code = 105,
                    SettingsGeneral_boolValue = false,
                    SettingsGeneral_Name = "FontNameMenu",
                    SettingsGeneral_StringValue = "Asan7",
                    SettingsGeneral_USID = 1,
                });
                lstSettingsGeneral.Add(new SettingsGeneral()
                {
                    SettingsGeneral_Description = "با انتخاب این گزینه فونت نرم افزار در هنگام بالا آمدن تغییر می کند",
                    SettingsGeneral_Code = 101,
                    SettingsGeneral_boolValue = false,
                    SettingsGeneral_Name = "FontName",
                    SettingsGeneral_StringValue = "Asan7",
                    SettingsGeneral_USID = 1,
                });
                // The two font size settings store 13 in SettingsGeneral_intValue. The two font
                // name settings use SettingsGeneral_StringValue instead.
                lstSettingsGeneral.Add(new SettingsGeneral()
                {
                    SettingsGeneral_Description = "با انتخاب این گزینه سایز فونت نرم افزار در هنگام بالا آمدن تغییر می کند",
                    SettingsGeneral_Code = 102,
                    SettingsGeneral_boolValue = false,
                    SettingsGeneral_Name = "FontSize",
                    SettingsGeneral_intValue = 13,
                    SettingsGeneral_USID = 1,
                });
                lstSettingsGeneral.Add(new SettingsGeneral()
                {
                    SettingsGeneral_Description = "با انتخاب این گزینه سایز فونت منوی نرم افزار در هنگام بالا آمدن تغییر می کند",
                    SettingsGeneral_Code = 106,
                    SettingsGeneral_boolValue = false,
                    SettingsGeneral_Name = "FontSizeMenu",
                    SettingsGeneral_intValue = 13,
                    SettingsGeneral_USID = 1,
                });
                // Code 446 is the only general setting that starts with its bool value true; every
                // other one starts false.
                lstSettingsGeneral.Add(new SettingsGeneral()
                {
                    SettingsGeneral_Description = "آیا پشتیبان گیری اتوماتیک هنگام خروج از برنامه انجام شود؟",
                    SettingsGeneral_Code = 446,
                    SettingsGeneral_boolValue = true,
                    SettingsGeneral_USID = 1,
                });
                lstSettingsGeneral.Add(new SettingsGeneral()
                {
                    SettingsGeneral_Description = "در هنگام ثبت سند ،در صورت عدم تطابق ماهیت حساب به کاربر پیام هشدار عدم تطابق ماهیت داده شود",
                    SettingsGeneral_Code = 1504,
                    SettingsGeneral_boolValue = false,
                    SettingsGeneral_USID = 1,
                });
                lstSettingsGeneral.Add(new SettingsGeneral()
                {
                    SettingsGeneral_Description = "پیغام برنامه در فرمها برای کاربر به صورت بالن باشد",
                    SettingsGeneral_Code = 1505,
                    SettingsGeneral_boolValue = false,
                    SettingsGeneral_USID = 1,
                });
                //===Table: SettingsGeneral
                
                DataBaseAsanAccounting.SettingsGenerals.InsertAllOnSubmit(lstSettingsGeneral);
                // These defaults are inserted in every mode, on top of any SettingsGeneral rows
                // already written back from AllKeepOperation.
                DataBaseAsanAccounting.SubmitChanges();
                #endregion


                #region AllBank
                // Thirty bank name rows follow, each setting only AllBank_Name. Any key comes from
                // the database or mapping defaults.
                if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد بانکها ", false, 1);
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "صادرات"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "سپه"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "ملت"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "ملی"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "تجارت"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "مسکن"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "کشاورزی"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "رفاه"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "متفرقه"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "صندوق"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "صنایع"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "توسعه"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "پارسیان"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "سامان"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "پاسارگاد"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "قوامین"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "بنیاد مستضعفین"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "مولی الموحدین"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "انصار"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "کار آفرین"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "اقتصاد نوین"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "اعتباری مهر"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "سرمایه"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "سینا"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "تات"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "صنعت معدن"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "بانک دی"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "پست بانک"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "مهر ایران"
                });
                lstAllBank.Add(new AllBank()
                {
                    AllBank_Name = "بانک شهر"
                });
                //===Table: AllBank

                DataBaseAsanAccounting.AllBanks.InsertAllOnSubmit(lstAllBank);
                // The bank name list commits in one batch in every mode, so each call adds all
                // thirty names again.
                DataBaseAsanAccounting.SubmitChanges();
                #endregion


                #region Text Value Table


                // The braces make the progress message depend on typeDelete as well as on the
                // progress bar being present. In other modes this stage reports nothing.
                if (typeDelete == 1)
                {
                    if (ucprogressBar != null)
                        ucprogressBar.SetProgress(5, "ایجاد عطف فایلهای چاپ ", false, 1);
                }

                // Text of a GetSizeDataBase procedure that calls sp_spaceused and uses WITH RESULT
                // SETS to give its two result sets fixed column names and nvarchar types. The
                // first set has three columns and the second has four.
                string MajedColumeInformationsFunction = @"create procedure [dbo].[GetSizeDataBase]
as
begin 
 EXEC sp_spaceused 
WITH RESULT SETS
( 
   (
   DatabaseNAme nvarchar(100),
   DatabaseSize nvarchar(1000),
   UnollactedSpace nvarchar(100)
   ),
   (
   Reserved nvarchar(100),
   Data nvarchar(1000),
   IndexSize nvarchar(100),
   Unused nvarchar(100)
   )
 
);
end";
                // The same procedure text as the one above, under the name GetSizeDataBaseAttach.
                // The body and result-set shapes are identical.
                string MajedColumeAttachInformationsFunction = @"create procedure [dbo].[GetSizeDataBaseAttach]
as
begin 
 EXEC sp_spaceused 
WITH RESULT SETS
( 
   (
   DatabaseNAme nvarchar(100),
   DatabaseSize nvarchar(1000),
   UnollactedSpace nvarchar(100)
   ),
   (
   Reserved nvarchar(100),
   Data nvarchar(1000),
   IndexSize nvarchar(100),
   Unused nvarchar(100)
   )
 
);
end";


                #region file print variabl
                // The report file list is declared without a value and is assigned only inside the
                // typeDelete branch below.
                List<SharedDLL.fld_ControlClass.fld_ClassAttachmentFile.csFileReport> getReportFiles;

                #endregion
                #region Attach
                if (typeDelete == 1)
                {
                    if (ucprogressBar != null) ucprogressBar.SetProgress(5, "افزودن فایلهای چاپ ", false, 1);
                    // A new Report.Reporting instance fetches the report files, and this call
                    // happens only in the full path.
                    getReportFiles = new Report.Reporting().GetReportFile();
                }
                #endregion

                #endregion

                #region User Option
                // User option rows follow. Each holds a numeric code and a Persian description,
                // and the codes run from 1 to 23 with none missing.
                if (ucprogressBar != null) ucprogressBar.SetProgress(5, "ایجاد تنظیمات کاربران", false, 1);
                #region Reason

                //Set User Option Title//
                #region MyRegion
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 1,
                    UserOption_Description = "نمایش مانده کالا در فاکتور برای کاربر",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 2,
                    UserOption_Description = "کاربر مجاز به فروش از انبارهای انتخابی باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 3,
                    UserOption_Description = "کاربر بتواند بیش از اعتبار تعیین شده برای اشخاص فاکتور فروش ثبت کند",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 4,
                    UserOption_Description = "کاربر فقط بتواند به ویزیتور های انتخابی فروش بزند",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 5,
                    UserOption_Description = "کاربر مجاز به انتخاب سری قیمت های انتخابی باشد",
                });
                // Rows are queued in display order, not code order: code 13 comes right after 5,
                // and code 14 comes after 10. Anything that reads these rows in insertion or
                // identity order sees that sequence, not 1 to 23.
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 13,
                    UserOption_Description = "در صورت نداشتن قیمت کاربر بتواند قیمت را دستی وارد نماید",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 6,
                    UserOption_Description = "کاربر مجاز به دریافت و پرداخت از یک یا چند صندوق خاص باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 7,
                    UserOption_Description = "کاربر حد اکثر امکان  اصلاح فاکتور آخرین تاریخ کارکرد را داشته باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 8,
                    UserOption_Description = "کاربر برای چاپ فاکتور تایید چاپ بگیرد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 9,
                    UserOption_Description = "امکان ثبت تخفیف دستی در ثبت فاکتور خرید و فروش برای این کاربر بسته باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 10,
                    UserOption_Description = "امکان ثبت تخفیف سیستمی در ثبت فاکتور خرید و فروش برای این کاربر بسته باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 14,
                    UserOption_Description = "کاربر اجازه ویرایش فاکتورهایی که تخفیف دارند را داشته باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 11,
                    UserOption_Description = "کاربر بتواند فاکتورهای ثبت شده توسط دیگر کاربران را مشاهده کند",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 12,
                    UserOption_Description = "این کاربر به موجودی بانکها در برنامه دسترسی داشته باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 15,
                    UserOption_Description = "کاربر اجازه منفی کردن موجودی انبار یک شخص را در بنگاه داشته باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 16,
                    UserOption_Description = "نمایش مبالغ در پایش کالا",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 17,
                    UserOption_Description = "کاربر مجاز به عملکرد با بانک های انتخابی باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 18,
                    UserOption_Description = " دسترسی کاربر به منوهای داخل فاکتور",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 19,
                    UserOption_Description = "کاربر اجازه ثبت تخفیف در دریافت را داشته باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 20,
                    UserOption_Description = "کاربر اجازه مشاهده موجودی انبار در فاکتور را داشته باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 21,
                    UserOption_Description = "کاربر اجازه مشاهده مانده حساب در لیست اشخاص را داشته باشد",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 22,
                    UserOption_Description = "نمایش مبالغ فی خرید و فروش کالا برای کاربر",
                });
                lstUserOption.Add(new UserOption()
                {
                    UserOption_Code = 23,
                    UserOption_Description = "کاربر اجازه ثبت قیمت دستی در فاکتور فروش را داشته باشد",
                });
                #endregion
                //Table: UserOption//

                DataBaseAsanAccounting.UserOptions.InsertAllOnSubmit(lstUserOption);
                // All user options commit in one batch, in every mode.
                DataBaseAsanAccounting.SubmitChanges();
                #endregion
                #endregion


                #region Tool



                // Payroll tool defaults go through DataBaseAsan. This single row holds backup and
                // recovery timing, four display colours, a dictionary name, a background picture
                // name and the creating user.
                PayRollTool pt = new PayRollTool();
                pt.Tools_BackUp_DateM = ""; ////نام فایل پشتیبان گیری اتوماتیک
                pt.Tools_BackUp_DateS = "";////نام فایل پشتیبان گیری اتوماتیک
                // new DateTime() is DateTime.MinValue. The last backup day and the other DateTime
                // fields set this way stay at that value until other code writes a real time.
                pt.Tools_BackUp_Day = new DateTime();//////آخرین روز پشتیبان گیری اتوماتیک ،////برای اغاز پشتیبان گیری اتوماتیک هنگام خروج از برنامه
                pt.Tools_BackUp_PerDay = 0;//////آخرین پشتیبان گیری اتوماتیک تا چند روز بعد صورت گیرد در صورت فعال بودن آن در تنظیمات
                pt.Tools_BackUp_TimeBackUp = new DateTime();/////آخرین زمان پشتیبان گیری اتوماتیک برای هدف 24 ساعته
                pt.Tools_BackUp_TimeSet = new DateTime();/////////زمان تعیین شده برای شروع پشتیبان گیری /////برای هدف 24 ساعته
                // The colours are ARGB hex strings: the first byte after # is alpha, FF meaning
                // fully opaque, followed by red, green and blue.
                pt.Tools_ColorAbsent = "#FFDD638D";///رنگ پیش فرض تاخیر در فرمها
                pt.Tools_ColorLeave = "#FFFFFF00";//////رنگ تعطیلات
                pt.Tools_ColorMission = "#FFE6E6FA";////رنگ پیش فرض ماموریت در فرمها
                pt.Tools_ColorPersent = "#FF9AD681";/////رنگ پیش فرض حضور
                pt.Tools_Dictionary = "Blue";
                pt.Tools_Picture = "Background.jpg";///////تصویر پیش فرض برنامه حقوق و دستمزد
                pt.Tools_Recovery_TimeRec = new DateTime();/////زمان بازیابی اتوماتیک
                pt.Tools_Recovery_TimeSet = new DateTime();//////زمانی که تعیین شده است برای بازیابی اتوماتیک
                // USID is a string property here, so the creator ID is stored as the text 1,
                // unlike the integer USID used in the general settings.
                pt.USID = "1";//////شماره کاربر ثبت کننده
                pt.Tools_DATESET = DateTime.Now;
                //Table: PayRollTool//
                DataBaseAsan.PayRollTools.InsertOnSubmit(pt);
                // The tool row commits immediately and on its own, before the shift schedule is
                // built.
                DataBaseAsan.SubmitChanges();

                #endregion
                #region PayRollSetShiftPublic

                // One default shift schedule is built with two in and out pairs per weekday: IN…1
                // with OUT…1, and IN…2 with OUT…2. TimeSpan values are times of day, so
                // TimeSpan(9, 0, 0) means 09:00.
                PayRollSetShiftPublic ps = new PayRollSetShiftPublic();
                // Saturday through Wednesday use the same pattern: first shift 09:00 to 17:00,
                // which is 8 hours, and second shift 18:00 to 23:00, which is 5 hours.
                ps.SETSHIFTPUBLIC_INSAT1 = new TimeSpan(9, 0, 0);
                ps.SETSHIFTPUBLIC_INSAT2 = new TimeSpan(18, 0, 0);////////زمان ورود شنبه2
                ps.SETSHIFTPUBLIC_OUTSAT1 = new TimeSpan(17, 0, 00);//////زمان خروج شنبه1
                ps.SETSHIFTPUBLIC_OUTSAT2 = new TimeSpan(23, 0, 0);/////زمان خروج شنبه2
                ps.SETSHIFTPUBLIC_INSUN1 = new TimeSpan(9, 0, 0);////////زمان ورود یکشنبه1
                ps.SETSHIFTPUBLIC_INSUN2 = new TimeSpan(18, 0, 0);
                ps.SETSHIFTPUBLIC_OUTSUN1 = new TimeSpan(17, 0, 0);
                ps.SETSHIFTPUBLIC_OUTSUN2 = new TimeSpan(23, 0, 0);

                ps.SETSHIFTPUBLIC_INMON1 = new TimeSpan(9, 0, 0);
                ps.SETSHIFTPUBLIC_INMON2 = new TimeSpan(18, 0, 0);
                ps.SETSHIFTPUBLIC_OUTMON1 = new TimeSpan(17, 0, 0);
                ps.SETSHIFTPUBLIC_OUTMON2 = new TimeSpan(23, 0, 0);
                ps.SETSHIFTPUBLIC_INTUE1 = new TimeSpan(9, 0, 0);
                ps.SETSHIFTPUBLIC_INTUE2 = new TimeSpan(18, 0, 0);
                ps.SETSHIFTPUBLIC_OUTTUE1 = new TimeSpan(17, 0, 0);
                ps.SETSHIFTPUBLIC_OUTTUE2 = new TimeSpan(23, 0, 0);
                ps.SETSHIFTPUBLIC_INTHUR1 = new TimeSpan(9, 0, 0);
                // Thursday differs from the weekday pattern: first shift 09:00 in and 14:00 out,
                // second shift 12:00 in and 16:00 out.
                ps.SETSHIFTPUBLIC_INTHUR2 = new TimeSpan(12, 0, 0);
                ps.SETSHIFTPUBLIC_OUTTHUR1 = new TimeSpan(14, 0, 0);
                ps.SETSHIFTPUBLIC_OUTTHUR2 = new TimeSpan(16, 0, 0);
                ps.SETSHIFTPUBLIC_INWEN1 = new TimeSpan(9, 0, 0);
                ps.SETSHIFTPUBLIC_INWEN2 = new TimeSpan(18, 0, 0);
                ps.SETSHIFTPUBLIC_OUTWEN1 = new TimeSpan(17, 0, 0);
                ps.SETSHIFTPUBLIC_OUTWEN2 = new TimeSpan(23, 0, 0);
                // Friday mirrors Thursday except the second shift ends at 17:00.
                ps.SETSHIFTPUBLIC_INFRI1 = new TimeSpan(9, 0, 0);
                ps.SETSHIFTPUBLIC_INFRI2 = new TimeSpan(12, 0, 0);
                ps.SETSHIFTPUBLIC_OUTFRI1 = new TimeSpan(14, 0, 0);
                ps.SETSHIFTPUBLIC_OUTFRI2 = new TimeSpan(17, 0, 0);
                ps.SETSHIFTPUBLIC_DATESET = DateTime.Now;

                ps.USID = "1";
                // SETSHIFTPUBLIC_DATESET is assigned a second time here, and this later
                // DateTime.Now is the value that gets submitted.
                ps.SETSHIFTPUBLIC_DATESET = DateTime.Now; /////تاریخ ایجاد

                DataBaseAsan.PayRollSetShiftPublics.InsertOnSubmit(ps);
                // The shift schedule commits on its own, in every mode.
                DataBaseAsan.SubmitChanges();
                #endregion


                #region PAYROLLJOB

                // From here the job list is loaded with raw ADO.NET on
                // ClassDataBaseAsan7.ConnectionString, not through either DataContext. The BULK
                // INSERT target database is taken from that connection's Database property after
                // it opens.
                SqlConnection myconn = new SqlConnection(ClassDataBaseAsan7.ConnectionString);



                // Close on a connection that has never been opened does nothing, so the Open that
                // follows is the call that matters.
                myconn.Close();
                myconn.Open();
                // File.Exists checks the path on this machine, but BULK INSERT makes SQL Server
                // read the file from its own side. The load therefore works only when the server
                // can reach the same path, for example when it runs on this machine.
                if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\Bimelistjob.txt"))
                {
                    // With database Acc and directory C:\App the command reads BULK INSERT
                    // [Acc].[dbo].[PayRollJobList] FROM 'C:\App\CreateDBText\Bimelistjob.txt' WITH
                    // (CODEPAGE = 'ACP',FIELDTERMINATOR =','). ACP decodes text with the ANSI code
                    // page, fields split on commas, and rows use the default row terminator.
                    SqlCommand cmdBime = new SqlCommand("BULK INSERT " + QuoteSqlName(myconn.Database) + @".[dbo].[PayRollJobList] FROM '" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\Bimelistjob.txt'" + "  WITH  " + @" (CODEPAGE = 'ACP',FIELDTERMINATOR =','" + ")", myconn);
                    cmdBime.ExecuteNonQuery();
                }
                // If the bulk insert throws, control leaves before this Close, and the using block
                // still disposes the accounting context.
                myconn.Close();
                #endregion
            }


            // The remaining loads run after the accounting context is disposed. They reuse one
            // SqlConnection that is opened and closed around each file.
            var myConn = new SqlConnection(ClassDataBaseAsan7.ConnectionString);

            myConn.Close();



            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ایجاد فایل ترجمه", false, 1);

            // Each stage reopens the same connection object, so myConn.Database is read afresh
            // from the connection string each time.
            myConn.Open();

            // A missing text file skips its load quietly, with no error or message, and the stage
            // moves on.
            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\setTextValueTables.txt"))
            {
                // This load uses FORMATFILE instead of inline terminators, so the column layout of
                // the TextValueTable file is described by TextvalueTable.fmt in the same folder.
                // Both paths are escaped by QuoteSqlPath.
                SqlCommand cmd11 = new SqlCommand("BULK INSERT " + QuoteSqlName(myConn.Database) + @".[dbo].[TextValueTable] FROM '" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\setTextValueTables.txt'" + "  WITH  " + @" (FORMATFILE='" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\TextvalueTable.fmt'" + ")", myConn);
                cmd11.ExecuteNonQuery();
            }
            myConn.Close();
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ثبت رویدادها", false, 1);
            myConn.Open();

            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\EventText.txt"))
            {
                // Event rows load the same way as the text values, with event.fmt describing the
                // file layout.
                SqlCommand cmd7 = new SqlCommand("BULK INSERT " + QuoteSqlName(myConn.Database) + @".[dbo].[Event] FROM '" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\EventText.txt'" + "  WITH  " + @" (FORMATFILE='" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\event.fmt'" + ")", myConn);
                cmd7.ExecuteNonQuery();
            }
            myConn.Close();
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ثبت عطف ها", false, 1);
            myConn.Open();

            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\setlstRefertxt.txt"))
            {
                // Refer rows come from setlstRefertxt.txt with Refer.fmt as the layout. This load
                // runs in every mode.
                SqlCommand cmd6 = new SqlCommand("BULK INSERT " + QuoteSqlName(myConn.Database) + @".[dbo].[Refer] FROM '" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\setlstRefertxt.txt'" + "  WITH  " + @" (FORMATFILE='" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\Refer.fmt'" + ")", myConn);
                cmd6.ExecuteNonQuery();
            }
            myConn.Close();
            // Only the full path loads the Coding file. In other modes Coding holds only the rows
            // written back from the keep lists.
            if (typeDelete == 1)
            {
                myConn.Open();

                if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\coding.txt"))
                {
                    // Coding rows load from coding.txt with Coding.fmt as the layout, into the
                    // database named by the open connection.
                    SqlCommand cmd9 = new SqlCommand("BULK INSERT " + QuoteSqlName(myConn.Database) + @".[dbo].[Coding] FROM '" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\coding.txt'" + "  WITH  " + @" (FORMATFILE='" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\Coding.fmt'" + ")", myConn);
                    cmd9.ExecuteNonQuery();
                }
                myConn.Close();
            }

            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ثبت فرمها", false, 1);
            myConn.Open();

            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\setlstAllControltxt.txt"))
            {
                // KEEPIDENTITY makes SQL Server store the identity values found in
                // setlstAllControltxt.txt instead of generating new ones, so AllControl keys match
                // the file exactly.
                SqlCommand cmd5 = new SqlCommand("BULK INSERT " + QuoteSqlName(myConn.Database) + @".[dbo].[AllControl] FROM '" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\setlstAllControltxt.txt'" + "  WITH  " + @" (FORMATFILE='" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\AllControl.fmt', KEEPIDENTITY" + ")", myConn);
                cmd5.ExecuteNonQuery();
            }
            myConn.Close();


            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "اضافه کردن استور پروسیجرها", false, 1);
            myConn.Open();
            // sp.sql is run only if present, and unlike the bulk loads its failures are caught and
            // logged, so the province and city load still runs after a broken script.
            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\sp.sql"))
            {
                try
                {
                    FileInfo file = new FileInfo(Environment.CurrentDirectory + @"\CreateDBText\sp.sql");
                    // The whole script is read into one string, so the script file's size bounds
                    // the memory used here.
                    string script = file.OpenText().ReadToEnd();
                    SqlConnection myConn2 = new SqlConnection();
                    myConn2 = myConn;
                    // SMO opens its own connection through Microsoft.Data.SqlClient with the same
                    // connection string, separate from the System.Data.SqlClient myConn held open
                    // around it.
                    Server server = new Server(new Microsoft.SqlServer.Management.Common.ServerConnection(new Microsoft.Data.SqlClient.SqlConnection(ClassDataBaseAsan7.ConnectionString)));
                    // SMO's ServerConnection.ExecuteNonQuery splits the script on GO separators
                    // and runs each batch in turn, which lets sp.sql create several procedures in
                    // one file.
                    server.ConnectionContext.ExecuteNonQuery(script);

                }
                catch (Exception ex)
                {
                    // Script errors go to ClassExceptions.exeption and are not rethrown. Some
                    // batches may already have run by the time the error occurs.
                    ClassExceptions.exeption(ex, "خطا در ذخیره SP");
                }
            }
            myConn.Close();
            if (ucprogressBar != null)
                ucprogressBar.SetProgress(5, "ثبت لیست استانها و شهرها", false, 1);

            myConn.Open();
            if (File.Exists(Environment.CurrentDirectory + @"\CreateDBText\Zone.txt"))
            {
                // Province and city rows load into CityZone with the same ANSI code page and
                // comma-separated format as the payroll job list.
                SqlCommand cmd8 = new SqlCommand("BULK INSERT " + QuoteSqlName(myConn.Database) + @".[dbo].[CityZone] FROM '" + QuoteSqlPath(Environment.CurrentDirectory) + @"\CreateDBText\Zone.txt'" + "  WITH  " + @" (CODEPAGE = 'ACP',FIELDTERMINATOR =','" + ")", myConn);
                cmd8.ExecuteNonQuery();
            }

            myConn.Close();
            // A single ServerSetting row is created with UserID 1, the fixed address text and a
            // connection string with no content.
            ServerSetting serverSetting = new ServerSetting();
            serverSetting.ServerAddress = "http://ServerAddress:Port";
            serverSetting.UserID = 1;
            serverSetting.ConnectionString = "";
            DataBaseAsan.ServerSettings.InsertOnSubmit(serverSetting);
            // This final submit writes the server setting through DataBaseAsan. It runs only if
            // every earlier uncaught step succeeded.
            DataBaseAsan.SubmitChanges();
        }

        /// <summary>
        /// Wraps a SQL Server identifier in brackets and doubles any closing bracket inside it, so
        /// the name stays one identifier when spliced into a statement. A null name is treated as
        /// empty.
        /// </summary>
        private static string QuoteSqlName(string name)
        {
            // Worked example: TempDB becomes [TempDB], and Acc]2 becomes [Acc]]2], which SQL
            // Server reads back as the name Acc]2.
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Escapes a path for use inside a single-quoted SQL string literal by doubling every
        /// apostrophe. It adds no surrounding quotes; the callers supply those around the full
        /// path.
        /// </summary>
        private static string QuoteSqlPath(string path)
        {
            // Worked example: C:\a'b becomes C:\a''b, which inside '…' is read back by SQL Server
            // as C:\a'b. A null path is treated as empty.
            return (path ?? "").Replace("'", "''");
        }
    }
}
