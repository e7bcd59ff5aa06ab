/*
 * Copies master data for a new period from the TempDB3 database into the database that
 * GetContaxta(1, "") opens, and hands the copied rows back in a csPublicDeleteOperationNewVersion.
 * KeepData works through a fixed sequence of tables. For each one it reads the whole source table
 * through the single long-lived context2, stores that list in the matching property of the result,
 * then queues the same list for insert on a fresh target context and submits it before moving to
 * the next table. The csKeepData flags decide which sections run, while sixteen tables are copied
 * on every successful call. The method also writes the shared strTemp field, which other parts of
 * this partial class can see.
 */
using System;
using System.Linq;
using AccountingDataContext;
namespace DataBase
{
    public partial class CreateDatabaseForCirculationInformation
    {
        /// <summary>
        /// Copies the chosen master data from the temporary database into the current one and
        /// returns the copied rows, grouped by table. Nothing is copied unless Refer is 1 and
        /// keepdataClass is set; in every other case, and after any exception, the result is null.
        /// Lists for sections whose flag is off are never assigned by this method.
        /// </summary>
        public csPublicDeleteOperationNewVersion KeepData(SharedDLL.fld_ControlClass.classes.csKeepData keepdataClass, int? Refer = null)
        {
            // Opening the source context and every table copy both sit inside this try. A failure
            // at any step ends in the catch below instead of reaching the caller. That includes an
            // as cast that gives null when GetContaxta returns another context type, which makes
            // the first table access throw.
            try
            {
                // The source is always the TempDB3 database on the configured server, reached with
                // Windows authentication. strTemp is a shared field, so it keeps this value after
                // the call returns.
                strTemp = string.Format("Server={0};Database=TempDB3;Trusted_Connection=True;", SharedDLL.SharedClassStatic.SqlServerAddress);
                // Any value other than 1, including null, skips all copying and falls through to
                // return null.
                if (Refer == 1)
                {
                    // context2 reads from the temporary database and stays open for the whole
                    // copy. Each write below uses its own context, opened with an empty connection
                    // string, as distinct from strTemp.
                    using (var context2 = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, strTemp) as AccountingDataContextDataContext)
                    {
                        // A null selection returns null, not an empty result.
                        if (keepdataClass != null)
                        {
                            var db1 = ClassDataBaseGartevel7.gartevel_dbGartevel7;
                            //------------------------public----------------------------------

                            var csPublicDeleteOperation = new csPublicDeleteOperationNewVersion();

                            //------------------اطلاعات های عمومی----------------------
                            if (keepdataClass.LegalStatusPublic)
                            {
                                // Each table gets its own short-lived target context, so tracked
                                // rows from one table never build up in another's context.
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // ToList reads the whole source table at once. The same list
                                    // is stored in the result and queued for insert, so the caller
                                    // gets exactly the rows sent.
                                    csPublicDeleteOperation.lstKeepLegalStatusPublic = context2.PayRollLegalStatusPublics.ToList();
                                    // The entities queued here are the same objects that context2
                                    // materialized through ToList. The values written to the
                                    // target are therefore the values read from TempDB3, and the
                                    // result list holds those same objects.
                                    context.PayRollLegalStatusPublics.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepLegalStatusPublic);
                                    // SubmitChanges runs once per table, so the blocks are written
                                    // in the order they appear. A later table is never sent before
                                    // an earlier one has been submitted, and a table that fails
                                    // leaves every earlier table already written.
                                    context.SubmitChanges();
                                }
                            }
                            // Only customer types depend on the customer flag.
                            if (keepdataClass.customer)
                            {
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // ToList has no filter, so every row of CustomerTypes is
                                    // taken. An empty source table gives an empty list, which is
                                    // stored in the result and submits nothing. A section whose
                                    // flag is off is different: its property stays null.
                                    csPublicDeleteOperation.lstKeepDataCustomerType = context2.CustomerTypes.ToList();
                                    context.CustomerTypes.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataCustomerType);
                                    context.SubmitChanges();
                                }
                            }

                            // Customer groups, customers and their addresses, banks and phone rows
                            // are copied whatever the customer flag says.
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // Worked example: with Refer 1, a non-null selection and every
                                // flag false, the copy still writes sixteen tables. These are the
                                // five customer tables from here to CustomerTells, float codes,
                                // float code refers, user option details, and the eight tables
                                // from user groups to primary float coding details.
                                csPublicDeleteOperation.lstKeepDataCustomerGroup = context2.CustomerGroups.ToList();
                                context.CustomerGroups.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataCustomerGroup);
                                context.SubmitChanges();
                            }

                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // Customers are written after customer groups, and after customer
                                // types when the customer flag is on. They come before addresses,
                                // banks and phone rows, which each follow in their own submit.
                                csPublicDeleteOperation.lstKeepDataCustomer = context2.Customers.ToList();
                                context.Customers.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataCustomer);
                                context.SubmitChanges();
                            }
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // Each customer sub-table is read as a whole table, not per
                                // customer. The rows copied are whatever the source holds,
                                // independent of which customers were read above.
                                csPublicDeleteOperation.lstKeepDataCustomerAddress = context2.CustomerAddresses.ToList();
                                context.CustomerAddresses.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataCustomerAddress);
                                context.SubmitChanges();
                            }
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                csPublicDeleteOperation.lstKeepDataCustomerBank = context2.CustomerBanks.ToList();
                                context.CustomerBanks.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataCustomerBank);
                                context.SubmitChanges();
                            }
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                csPublicDeleteOperation.lstKeepDataCustomerTell = context2.CustomerTells.ToList();
                                context.CustomerTells.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataCustomerTell);
                                context.SubmitChanges();
                            }


                            // The product flag covers the product table and every product-related
                            // table below it, from attributes through sizes.
                            if (keepdataClass.product)
                            {
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // Products are submitted first within this section, so the
                                    // nine product-related tables that follow are written only
                                    // after the product rows are already in the target.
                                    csPublicDeleteOperation.lstKeepDataProduct = context2.Products.ToList();
                                    context.Products.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProduct);
                                    context.SubmitChanges();
                                }
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    csPublicDeleteOperation.lstKeepDataProductAttribute = context2.ProductAttributes.ToList();
                                    context.ProductAttributes.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProductAttribute);
                                    context.SubmitChanges();
                                }
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    csPublicDeleteOperation.lstKeepDataProductCost = context2.ProductCosts.ToList();
                                    context.ProductCosts.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProductCost);
                                    context.SubmitChanges();
                                }
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    csPublicDeleteOperation.lstKeepDataProductCostCurrency = context2.ProductCostCurrencies.ToList();
                                    context.ProductCostCurrencies.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProductCostCurrency);
                                    context.SubmitChanges();
                                }
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    csPublicDeleteOperation.lstKeepDataProductDiscount = context2.ProductDiscounts.ToList();
                                    context.ProductDiscounts.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProductDiscount);
                                    context.SubmitChanges();
                                }
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // Product groups are written after the products themselves in
                                    // this section, not before them.
                                    csPublicDeleteOperation.lstKeepDataProductGroup = context2.ProductGroups.ToList();
                                    context.ProductGroups.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProductGroup);
                                    context.SubmitChanges();
                                }
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // Serials and the two serial tables after them are each read
                                    // whole. The product flag alone decides whether all three are
                                    // copied.
                                    csPublicDeleteOperation.lstKeepDataProductSerial = context2.ProductSerials.ToList();
                                    context.ProductSerials.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProductSerial);
                                    context.SubmitChanges();
                                }
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    csPublicDeleteOperation.lstKeepDataProductSerialAnbardari = context2.ProductSerialAnbardaris.ToList();
                                    context.ProductSerialAnbardaris.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProductSerialAnbardari);
                                    context.SubmitChanges();
                                }
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    csPublicDeleteOperation.lstKeepDataProductSerialCurr = context2.ProductSerialCurrs.ToList();
                                    context.ProductSerialCurrs.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProductSerialCurr);
                                    context.SubmitChanges();
                                }
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    csPublicDeleteOperation.lstKeepDataProductSize = context2.ProductSizes.ToList();
                                    context.ProductSizes.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProductSize);
                                    context.SubmitChanges();
                                }
                            }
                            if (keepdataClass.bank)
                            {
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // Banks are copied only here, under the bank flag. Customer
                                    // bank rows were already copied above without any flag.
                                    csPublicDeleteOperation.lstKeepDataBank = context2.Banks.ToList();
                                    context.Banks.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataBank);
                                    context.SubmitChanges();
                                }
                            }
                            // Produce headers and produce details are guarded by the same flag in
                            // two separate checks. Headers are queued before details, and that
                            // order is kept.
                            if (keepdataClass.Produce)
                            {
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // If the header submit throws, the detail block below is
                                    // skipped as well, because both sit inside the same try.
                                    csPublicDeleteOperation.lstKeepDataProduceHeader = context2.ProduceHeaders.ToList();
                                    context.ProduceHeaders.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProduceHeader);
                                    context.SubmitChanges();
                                }
                            }

                            if (keepdataClass.Produce)
                            {

                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // Details get their own context and submit. If this submit
                                    // fails, the headers above are already written and are not
                                    // undone.
                                    csPublicDeleteOperation.lstKeepDataProduceDetail = context2.ProduceDetails.ToList();
                                    context.ProduceDetails.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataProduceDetail);
                                    context.SubmitChanges();
                                }
                            }
                            if (keepdataClass.cash)
                            {
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // Cash rows depend only on the cash flag and are independent
                                    // of the bank section above.
                                    csPublicDeleteOperation.lstKeepDataCash = context2.Cashes.ToList();
                                    context.Cashes.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataCash);
                                    context.SubmitChanges();
                                }
                            }

                            if (keepdataClass.visitor)
                            {
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    csPublicDeleteOperation.lstKeepDataVisitor = context2.Visitors.ToList();
                                    context.Visitors.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataVisitor);
                                    context.SubmitChanges();
                                }
                            }

                            // Visitor groups have their own flag, separate from visitors.
                            if (keepdataClass.groupvisitor)
                            {

                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // Visitor groups are written after visitors because this block
                                    // comes later in the sequence. With groupvisitor on and
                                    // visitor off, groups are copied without any visitors.
                                    csPublicDeleteOperation.lstKeepVisitorGroup = context2.VisitorGroups.ToList();
                                    context.VisitorGroups.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepVisitorGroup);
                                    context.SubmitChanges();
                                }

                            }

                            if (keepdataClass.groupaccount)
                            {

                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // Account groups are written here, several tables before
                                    // account types, which follow the float code blocks further
                                    // down.
                                    csPublicDeleteOperation.lstKeepAccountGroup = context2.AccountGroups.ToList();
                                    context.AccountGroups.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepAccountGroup);
                                    context.SubmitChanges();
                                }

                            }

                            if (keepdataClass.storage)
                            {

                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // Storages are read as a whole table under their own flag, and
                                    // nothing here ties them to the product section.
                                    csPublicDeleteOperation.lstKeepStorage = context2.Storages.ToList();
                                    context.Storages.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepStorage);
                                    context.SubmitChanges();
                                }

                            }
                            // Float codes and their refer rows are copied regardless of any flag.
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // Float codes are submitted before the refer rows in the next
                                // block. Both run even when every flag is off.
                                csPublicDeleteOperation.lstKeepFloatCode = context2.floatCodes.ToList();
                                context.floatCodes.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepFloatCode);
                                context.SubmitChanges();
                            }
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // This fills lstKeepFloatCodeRefer from the CodingfloatRefers
                                // table.
                                csPublicDeleteOperation.lstKeepFloatCodeRefer = context2.CodingfloatRefers.ToList();
                                context.CodingfloatRefers.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepFloatCodeRefer);
                                context.SubmitChanges();
                            }
                            // Account types follow the typeaccount flag, which is separate from
                            // the groupaccount flag used for account groups.
                            if (keepdataClass.typeaccount)
                            {

                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // With typeaccount off this block is skipped and
                                    // lstKeepAccountType stays null, even when groupaccount copied
                                    // the account groups above.
                                    csPublicDeleteOperation.lstKeepAccountType = context2.AccountTypes.ToList();
                                    context.AccountTypes.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepAccountType);
                                    context.SubmitChanges();
                                }

                            }

                            // User option details are copied regardless of any flag.
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // User option details are written before user groups and users,
                                // which come later in the sequence.
                                csPublicDeleteOperation.lstKeepUserOptionDetail = context2.UserOptionDetails.ToList();
                                context.UserOptionDetails.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepUserOptionDetail);
                                context.SubmitChanges();
                            }

                            // The titlesale flag drives the copy of the TitlePriceLists table.
                            if (keepdataClass.titlesale)
                            {
                                using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                                {
                                    // TitlePriceLists rows are stored in lstKeepTitleSale, a
                                    // property whose name differs from the table it is read from.
                                    csPublicDeleteOperation.lstKeepTitleSale = context2.TitlePriceLists.ToList();
                                    context.TitlePriceLists.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepTitleSale);
                                    context.SubmitChanges();
                                }
                            }
                            // Everything from user groups down to primary float coding details is
                            // copied unconditionally. This covers codings, units, users, access
                            // rights, general settings and currencies.
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // User groups are written before users, and users before access
                                // rights, following the order of the blocks below.
                                csPublicDeleteOperation.lstKeepUserGroup = context2.UsersGroups.ToList();
                                context.UsersGroups.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepUserGroup);
                                context.SubmitChanges();
                            }

                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // Codings are read whole and submitted after the float code and
                                // refer blocks above.
                                csPublicDeleteOperation.lstKeepDataCoding = context2.Codings.ToList();
                                context.Codings.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataCoding);
                                context.SubmitChanges();
                            }

                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                csPublicDeleteOperation.lstKeepDataUnit = context2.Units.ToList();
                                context.Units.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataUnit);
                                context.SubmitChanges();
                            }
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // Users are submitted in their own context before AccessUsers.
                                // Access rows reach the target only after every user row is in.
                                csPublicDeleteOperation.lstKeepDataUser = context2.Users.ToList();
                                context.Users.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataUser);
                                context.SubmitChanges();
                            }
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                csPublicDeleteOperation.lstKeepDataAccessUsers = context2.AccessUsers.ToList();
                                context.AccessUsers.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataAccessUsers);
                                context.SubmitChanges();
                            }
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // General settings are copied whole, in the same way as every
                                // other table, with no flag to skip them.
                                csPublicDeleteOperation.lstKeepDataSettingGeneral = context2.SettingsGenerals.ToList();
                                context.SettingsGenerals.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataSettingGeneral);
                                context.SubmitChanges();
                            }

                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // Currency units come late in the sequence, after product costs in
                                // currency and general settings have already been written.
                                csPublicDeleteOperation.lstKeepDataCurrency = context2.CurrencyUnits.ToList();
                                context.CurrencyUnits.InsertAllOnSubmit(csPublicDeleteOperation.lstKeepDataCurrency);
                                context.SubmitChanges();
                            }

                            // This is the last table copied. Its context is submitted before the
                            // result is returned.
                            using (var context = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                            {
                                // Five lists of the holder are never assigned by this method:
                                // customer access users, customer account numbers, customer
                                // pictures, product pictures and private legal statuses. They are
                                // null in every result it returns.
                                csPublicDeleteOperation.lstPrimeryFloatCodingDetail = context2.PrimeryFloatCodingDetails.ToList();
                                context.PrimeryFloatCodingDetails.InsertAllOnSubmit(csPublicDeleteOperation.lstPrimeryFloatCodingDetail);
                                context.SubmitChanges();
                            }

                            // This is the only path that returns a non-null result.
                            return csPublicDeleteOperation;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through the shared exception handler and then swallowed. The
                // caller sees only a null result, and any tables submitted before the failure stay
                // written.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            // Reached when Refer is not 1, when keepdataClass is null, or after the catch has
            // handled an exception, and the caller cannot tell these cases apart from the return
            // value alone. strTemp has been set on the paths that copy nothing too, since it is
            // assigned before the Refer check.
            return null;
        }

    }
}
