/*
 * Builds the data that edit screens need: text descriptions for payment lines, cheque and document
 * status checks, and full detail sets for a customer, a product or a user. Each public loader
 * fills its out parameters with empty objects or lists first, then opens its own data context in a
 * using block and overwrites them with query results. Any exception is handed to
 * SharedDLL.ClassExceptions.exeption and swallowed, so callers get whatever was filled before the
 * failure plus the defaults for the rest. CheckDocumentStatus differs: it queries through a
 * context the caller supplies and does not dispose it.
 */
using System;
using System.Linq;
using System.Data.Linq.SqlClient;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {
        /// <summary>
        /// Turns a reference kind and an ID into a display label, looking the row up in the bank
        /// and cash lists the caller has already loaded rather than querying the database. A null
        /// Refer, or any value other than 5, 6, 7, 8 or 11, matches no case and returns an empty
        /// string. AllBankMem is not read here.
        /// </summary>
        private String CreateDesc(int? Refer, int? ID, System.Collections.Generic.List<AccountingDataContext.Bank> BankMem,
            System.Collections.Generic.List<AccountingDataContext.AllBank> AllBankMem, System.Collections.Generic.List<AccountingDataContext.Cash> CashMem)
        {
            string Description = "";
            try
            {
                // Cases 5 and 11 build the same text. Case 8 uses the same language key as those
                // two but a different fallback text, so the fallback shows only when the key has
                // no translation.
                switch (Refer)
                {
                    case 5:
                        // If no bank has this ID, FirstOrDefault yields null and reading Bank_Name
                        // throws. The catch logs it and Description is returned still empty,
                        // because the assignment never ran.
                        AccountingDataContext.Bank BankRow = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();
                        Description = Lang.ChangLanguage("Message.DepositsInBanks", "واریز به بانک") + " " + BankRow.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه")
                                        + " " + BankRow.Bank_Branch;
                        break;
                    case 11:
                        AccountingDataContext.Bank BankRow1 = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();
                        Description = Lang.ChangLanguage("Message.DepositsInBanks", "واریز به بانک") + " " + BankRow1.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه")
                                        + " " + BankRow1.Bank_Branch;
                        break;
                    case 8:
                        AccountingDataContext.Bank BankRow2 = BankMem.Where(w => w.Bank_ID == ID).FirstOrDefault();
                        Description = Lang.ChangLanguage("Message.DepositsInBanks", "پرداخت از بانک") + " " + BankRow2.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه")
                                        + " " + BankRow2.Bank_Branch;
                        break;
                    case 6:
                        // Cash rows are matched on Cash_ID. A missing cash row ends the same way
                        // as a missing bank: logged, with an empty string returned.
                        AccountingDataContext.Cash CashRow = CashMem.Where(w => w.Cash_ID == ID).FirstOrDefault();
                        Description = Lang.ChangLanguage("Message.GetCashTo", "دریافت نقدی به") + " " + CashRow.Cash_Name;
                        break;
                    case 7:
                        // A discount label needs no row, so ID and the lists are ignored for this
                        // case.
                        Description = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown, so a failed lookup looks the same to the caller
                // as an unknown Refer.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return Description;
        }

        /// <summary>
        /// Reports whether a cheque has a later step than the given order: a row for the same
        /// cheque whose order ID is strictly greater and which is not recycled. For example, with
        /// rows at orders 1, 2 and 3 and _orderId 2, the row at order 3 makes the result true,
        /// while _orderId 3 gives false. A recycle flag of null counts as not recycled.
        /// </summary>
        public bool GetChecqPerformance(int _idChequ, int _orderId)
        {
            bool Output = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Dt =
                    new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.DatabaseContext.DbConection.AccountingDataContextDataContext, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (Dt.CheckPerformances.Any(a => a.CheckPerformance_CheckID == _idChequ && a.CheckPerformance_OrderID > _orderId && (a.CheckPerformance_Recycle == false || a.CheckPerformance_Recycle == null)))
                    {
                        Output = true;
                        // Returning from inside the using block still disposes the context.
                        return Output;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            // Reached when no later step exists or the query failed; both cases give false.
            return Output;
        }
        /// <summary>
        /// Finds the accounting document by its number and reference kind and reports its status
        /// along with its ID code. With no matching document the result is Temporary and
        /// DocumentIDCode is 0. For example, a Permenent document whose IDCode is null gives
        /// Permenent and 0. The caller owns dbCon, which must still be open.
        /// </summary>
        public ClassSettings.DocumentStatus CheckDocumentStatus(int OperationID, int Refer, out decimal DocumentIDCode, AccountingDataContext.AccountingDataContextDataContext dbCon)
        {
            ClassSettings.DocumentStatus DocumentStatus = ClassSettings.DocumentStatus.Temporary;
            // An out parameter must be assigned before any return, including the path that ends in
            // the catch.
            DocumentIDCode = 0;

            try
            {
                AccountingDataContext.AccountingDocument ad = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_Number == OperationID && w.AccountingDocument_ReferID == Refer).FirstOrDefault();

                if (ad != null && ad.AccountingDocument_DefinateStatus == (int)ClassSettings.DocumentStatus.Definite)
                {
                    DocumentStatus = ClassSettings.DocumentStatus.Definite;
                    DocumentIDCode = ad.AccountingDocument_IDCode == null ? 0 : ad.AccountingDocument_IDCode.Value;
                }
                else if (ad != null && ad.AccountingDocument_DefinateStatus == (int)ClassSettings.DocumentStatus.Permenent)
                {
                    DocumentStatus = ClassSettings.DocumentStatus.Permenent;
                    DocumentIDCode = ad.AccountingDocument_IDCode == null ? 0 : ad.AccountingDocument_IDCode.Value;
                }
                else if (ad != null)
                {
                    DocumentStatus = ClassSettings.DocumentStatus.Temporary;
                    DocumentIDCode = ad.AccountingDocument_IDCode == null ? 0 : ad.AccountingDocument_IDCode.Value;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return DocumentStatus;
        }
        /// <summary>
        /// Gathers everything an edit form shows for one customer. Each out value starts as an
        /// empty object or list, so a caller never gets an unassigned value, though some can come
        /// back null. The returned bool is not changed from false on any path; the data arrives
        /// only through the out parameters.
        /// </summary>
        public bool GetCustomerDetailForEdit(int _CustomerID, out AccountingDataContext.Customer Customer, out System.Collections.Generic.List<AccountingDataContext.CustomerBank> Bank, out System.Collections.Generic.List<AccountingDataContext.Reagent> Reagent, out System.Collections.Generic.List<AccountingDataContext.Sponsor> Sponsor, out System.Collections.Generic.List<AccountingDataContext.CustomerAddress> Address, out System.Collections.Generic.List<AccountingDataContext.CustomerTell> Tell, out System.Collections.Generic.List<AccountingDataContext.Staff> Staff, out System.Collections.Generic.List<AccountingDataContext.CustomerAccessUser> AccessUser, out AccountingDataContext.Customer Parent, out AccountingDataContext.Coding Coding, out AccountingDataContext.CustomerPicture Customerpicture, out AccountingDataContext.Coding Coding1, out System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail> lstFloat)
        {
            bool Output = false;
            Parent = new AccountingDataContext.Customer();
            Coding = new AccountingDataContext.Coding();
            Coding1 = new AccountingDataContext.Coding();
            Customer = new AccountingDataContext.Customer();
            Customerpicture = new AccountingDataContext.CustomerPicture();
            Bank = new System.Collections.Generic.List<AccountingDataContext.CustomerBank>();
            Reagent = new System.Collections.Generic.List<AccountingDataContext.Reagent>();
            Sponsor = new System.Collections.Generic.List<AccountingDataContext.Sponsor>();
            Address = new System.Collections.Generic.List<AccountingDataContext.CustomerAddress>();
            Tell = new System.Collections.Generic.List<AccountingDataContext.CustomerTell>();
            Staff = new System.Collections.Generic.List<AccountingDataContext.Staff>();
            AccessUser = new System.Collections.Generic.List<AccountingDataContext.CustomerAccessUser>();
            lstFloat = new System.Collections.Generic.List<SharedDLL.fld_ControlClass.fld_AccountDocument.csPrimeryFloatCodingDetail>();

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Db =
                     new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.DatabaseContext.DbConection.AccountingDataContextDataContext, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Customer is replaced by the query result, which is null when the ID is
                    // unknown. The next line then throws, the catch logs it, and every list stays
                    // empty.
                    AccountingDataContext.Customer Customer1 = Db.Customers.Where(w => w.Customer_ID == _CustomerID).FirstOrDefault();
                    Customer = Customer1;
                    // A customer with no coding (null or 0) gets neither Coding nor lstFloat
                    // filled. With a positive coding, a matching non-recycled Coding row fills
                    // Coding and its parent row fills Coding1, which may be null. When no such row
                    // exists, the float coding details are loaded instead.
                    if ((Customer1.Customer_Coding ?? 0) > 0)
                    {
                        AccountingDataContext.Coding Coding2 = Db.Codings.Where(w => w.Coding_Coding == Customer1.Customer_Coding && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                        if (Coding2 != null)
                        {
                            Coding = Coding2;
                            Coding1 = Db.Codings.Where(w => w.Coding_Coding == Coding2.Coding_Parent && (w.Coding_Recycle == false || w.Coding_Recycle == null)).FirstOrDefault();
                        }
                        else
                        {
                            lstFloat = new SharedDLL.GetFromSharedDLL.GetContentToFillCommon().GetPrimeryFloatCoding(_CustomerID).ToList();
                        }
                    }

                    // These association properties are loaded from the database on first access,
                    // so they must be read while Db is still open. Moving them below the using
                    // block would make them fail once the context is disposed.
                    Bank = Customer.CustomerBanks.ToList();
                    Reagent = Customer.Reagents.ToList();
                    Sponsor = Customer.Sponsors.ToList();
                    Address = Customer.CustomerAddresses.ToList();
                    Tell = Customer.CustomerTells.ToList();
                    Staff = Customer.Staffs.ToList();
                    AccessUser = Customer.CustomerAccessUsers.ToList();
                    // The parent is the non-recycled customer whose customer code equals this
                    // customer's parent number. It becomes null when none matches, replacing the
                    // empty placeholder.
                    Parent = Db.Customers.Where(w => w.Customer_CustomerCode == Customer1.Customer_ParentNum && (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
                }

                // The picture comes through a separate helper after the context is closed. It is
                // fetched only if that helper reports a picture exists, so otherwise
                // Customerpicture stays an empty object.
                if (Customer != null)
                    if (new SharedDLL.GetFromSharedDLL.GetPicture().ExistCustomerPicture(Customer.Customer_ID))
                        Customerpicture = new SharedDLL.GetFromSharedDLL.GetPicture().GetCustomerPicture(Customer.Customer_ID);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return Output;
        }

        /// <summary>
        /// Collects a product's related rows for editing. Recycled products are not returned, so
        /// such an ID leaves Product null; the association reads that follow then throw, the catch
        /// logs it, and the lists stay empty. Like the customer loader, it returns false and
        /// delivers its data through the out parameters.
        /// </summary>
        public bool GetProductDetailForEdit(int _ProductID, out AccountingDataContext.Product Product, out AccountingDataContext.Product Parent, out System.Collections.Generic.List<AccountingDataContext.FactorDetail> Factor, out System.Collections.Generic.List<AccountingDataContext.SubSaleFiProduct> SaleFiProduct, out System.Collections.Generic.List<AccountingDataContext.SubProductSerial> ProductSerial, out System.Collections.Generic.List<AccountingDataContext.ProductDiscount> productDis, out System.Collections.Generic.List<AccountingDataContext.ProductPicture> lstProductPic, out System.Collections.Generic.List<AccountingDataContext.ProductAttribute> productAtt, out System.Collections.Generic.List<AccountingDataContext.Combination> ProductCombination, out System.Collections.Generic.List<AccountingDataContext.ProductDescription> ProductDescription)
        {
            bool Output = false;
            Product = new AccountingDataContext.Product();
            Parent = new AccountingDataContext.Product();
            Factor = new System.Collections.Generic.List<AccountingDataContext.FactorDetail>();
            SaleFiProduct = new System.Collections.Generic.List<AccountingDataContext.SubSaleFiProduct>();
            ProductSerial = new System.Collections.Generic.List<AccountingDataContext.SubProductSerial>();
            productDis = new System.Collections.Generic.List<AccountingDataContext.ProductDiscount>();
            lstProductPic = new System.Collections.Generic.List<AccountingDataContext.ProductPicture>();
            productAtt = new System.Collections.Generic.List<AccountingDataContext.ProductAttribute>();
            ProductCombination = new System.Collections.Generic.List<AccountingDataContext.Combination>();
            ProductDescription = new System.Collections.Generic.List<AccountingDataContext.ProductDescription>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Db =
                     new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.DatabaseContext.DbConection.AccountingDataContextDataContext, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.Product Product1 = Db.Products.Where(w => w.Product_ID == _ProductID && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                    Product = Product1;
                    // The parent product is matched by code against this product's parent code,
                    // skipping recycled rows, and may be null.
                    Parent = Db.Products.Where(w => w.Product_Code == Product1.Product_ParentCode && (w.Product_Recycle == false || w.Product_Recycle == null)).FirstOrDefault();
                    // These association lists are read inside the using block while Db is open,
                    // just like the customer's related rows.
                    Factor = Product.FactorDetails.ToList();
                    SaleFiProduct = Product.SubSaleFiProducts.ToList();
                    ProductSerial = Product.SubProductSerials.ToList();
                    productDis = Product.ProductDiscounts.ToList();
                    // Pictures live in a separate attachment database, so a second context is
                    // opened and closed around just this query.
                    using (SharedDLL.SharedAttachmentDataBaseDataContext Db1 =
                       new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.DatabaseContext.DbConection.SharedAttachmentDataBaseDataContext, "") as SharedDLL.SharedAttachmentDataBaseDataContext)
                    {

                        lstProductPic = Db1.ProductPictures.Where(w => w.ProductPicture_Product_ID == Product1.Product_ID).ToList();
                    }
                    // Attributes, combinations and descriptions are filtered only by product ID,
                    // with no recycle check, unlike the product and parent lookups.
                    productAtt = Db.ProductAttributes.Where(w => w.ProductAttribute_Product_ID == _ProductID).ToList();
                    ProductCombination = Db.Combinations.Where(w => w.Combination_ProductID == _ProductID).ToList();
                    ProductDescription = Db.ProductDescriptions.Where(a => a.ProductDescription_ProductID == _ProductID).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return Output;
        }

        /// <summary>
        /// Loads the lookup tables a user settings form needs. Only User_Option_Detail_Edit depends
        /// on _UserID; every other list covers all users, with recycled storages, visitors, cashes
        /// and banks left out and only active price lists kept. The steps run in order, so a
        /// failure part way through leaves the earlier outputs filled and the later ones at their
        /// defaults. For example, an error at the Max query leaves lstBanks and lstProject empty.
        /// </summary>
        public bool GetUserDetailForEdit(int _UserID, out System.Collections.Generic.List<AccountingDataContext.UserOption> User_Option, out System.Collections.Generic.List<AccountingDataContext.Storage> Storages, out System.Collections.Generic.List<AccountingDataContext.Visitor> Visitors, out System.Collections.Generic.List<AccountingDataContext.UserOptionDetail> User_Option_Detail, out System.Collections.Generic.List<AccountingDataContext.UserOptionDetail> User_Option_Detail_Edit, out System.Collections.Generic.List<AccountingDataContext.Cash> Cashs, out int? Sub_Sale_Fi_Product, out System.Collections.Generic.List<AccountingDataContext.TitlePriceList> lstPriceList, out System.Collections.Generic.List<AccountingDataContext.Bank> lstBanks, out System.Collections.Generic.List<AccountingDataContext.DocumentType> lstProject)
        {
            bool Output = false;
            User_Option = new System.Collections.Generic.List<AccountingDataContext.UserOption>();
            Storages = new System.Collections.Generic.List<AccountingDataContext.Storage>();
            Visitors = new System.Collections.Generic.List<AccountingDataContext.Visitor>();
            User_Option_Detail = new System.Collections.Generic.List<AccountingDataContext.UserOptionDetail>();
            User_Option_Detail_Edit = new System.Collections.Generic.List<AccountingDataContext.UserOptionDetail>();
            Cashs = new System.Collections.Generic.List<AccountingDataContext.Cash>();
            lstBanks = new System.Collections.Generic.List<AccountingDataContext.Bank>();
            Sub_Sale_Fi_Product = 0;
            lstPriceList = new System.Collections.Generic.List<AccountingDataContext.TitlePriceList>();
            lstProject = new System.Collections.Generic.List<AccountingDataContext.DocumentType>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.DatabaseContext.DbConection.AccountingDataContextDataContext, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    User_Option = Db.UserOptions.ToList();
                    Storages = Db.Storages.Where(w => w.Storage_Receyle == null || w.Storage_Receyle == false).ToList();
                    Visitors = Db.Visitors.Where(w => w.Visitor_Recycle == null || w.Visitor_Recycle == false).ToList();
                    User_Option_Detail = Db.UserOptionDetails.ToList();
                    // The full detail list and this user's own rows are both returned, so the form
                    // can show all options and mark the ones this user already has.
                    User_Option_Detail_Edit = Db.UserOptionDetails.Where(w => w.UserId == _UserID).ToList();
                    Cashs = Db.Cashes.Where(a => a.Cash_Recycle == false || a.Cash_Recycle == null).ToList();
                    lstPriceList = Db.TitlePriceLists.Where(w => w.TitlePriceList_IsActiv == true).ToList();
                    // This is the highest fee order number across every sale row, not only rows
                    // linked to this user.
                    Sub_Sale_Fi_Product = Db.SubSaleFiProducts.Max(w => w.SubSaleFiProduct_FeeOrderNumber);
                    lstBanks = Db.Banks.Where(a => a.Bank_Recycle == false || a.Bank_Recycle == null).ToList();
                    lstProject = Db.DocumentTypes.ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return Output;
        }

        /// <summary>
        /// Loads one user's record and access restrictions. _Users is null when the ID is unknown.
        /// The two access lists come from the same table: one holds non-null customer codes and the
        /// other holds non-null codings, so a single row can add to both.
        /// </summary>
        public bool GetLimitedUserDetailForEdit(int _UserID, out AccountingDataContext.User _Users, out System.Collections.Generic.List<long> Customer_AccessUsers, out System.Collections.Generic.List<long> Coding_AccessUsers, out bool? Settings_General, out bool? Un_Use_Code)
        {
            bool Output = false;
            _Users = new AccountingDataContext.User();
            Customer_AccessUsers = new System.Collections.Generic.List<long>();
            Coding_AccessUsers = new System.Collections.Generic.List<long>();
            Settings_General = false;
            Un_Use_Code = false;

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(SharedDLL.DatabaseContext.DbConection.AccountingDataContextDataContext, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    _Users = Db.Users.Where(w => w.Users_ID == _UserID).FirstOrDefault();
                    Customer_AccessUsers = Db.CustomerAccessUsers.Where(w => w.CustomerAccessUser_USID == _UserID && w.CustomerAccessUser_CustomerCode != null).Select(s => s.CustomerAccessUser_CustomerCode.Value).ToList();
                    Coding_AccessUsers = Db.CustomerAccessUsers.Where(w => w.CustomerAccessUser_USID == _UserID && w.CustomerAccessUser_Coding != null).Select(s => s.CustomerAccessUser_Coding.Value).ToList();
                    // Reads the boolean of this user's setting with code 3001. When no such row
                    // exists FirstOrDefault yields null, so Settings_General can end up null
                    // rather than the false it started with.
                    Settings_General = Db.SettingsGenerals.Where(w => w.SettingsGeneral_USID == _UserID && w.SettingsGeneral_Code == 3001).Select(s => s.SettingsGeneral_boolValue).FirstOrDefault();

                    // Un_Use_Code becomes true only when the user has access rows and the first
                    // one returned has Access equal to false. A null Access leaves it false. The
                    // query has no ordering, so which row counts as first is up to the database.
                    if (Db.CustomerAccessUsers.Where(w => w.CustomerAccessUser_USID == _UserID).Any())
                        if (Db.CustomerAccessUsers.Where(w => w.CustomerAccessUser_USID == _UserID).First().CustomerAccessUser_Access == false)
                        {
                            Un_Use_Code = true;
                        }
                }
            }
            catch (Exception ex)
            {
                // As in the other loaders, the error is logged and the outputs keep whatever had
                // been assigned before it.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return Output;
        }
    }
}
