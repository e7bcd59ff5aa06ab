/*
 * Read-only lookups into the accounting database for banks, customers, custody items, visitors,
 * storages, checks, codings and other reference tables. Most methods cast a context from the
 * shared factory to the typed context and query one table. They materialize the rows with ToList
 * or FirstOrDefault inside a using block, so callers get detached objects after the context is
 * disposed. Many lists hide soft-deleted rows, treating a null recycle flag as not deleted. Banks
 * are further limited per user, cash by user comes from a stored procedure on a static context,
 * and the translate table is cached in a static field.
 */
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Amanat;
using System.Collections.Generic;
using System.Linq;

namespace SharedDLL.fld_ControlClass.fld_Repository
{
    public sealed partial class RepositoryService
    {
        #region Bank
        public List<Bank> GetBank()
        {
            // A fresh context is created per call and disposed at the end of the block; the
            // explicit cast throws InvalidCastException if the factory returns a context of
            // another type.
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                // Null priority counts as 0, so priorities 5, null and 2 come back in the order 5,
                // 2, null; the recycle test keeps rows whose flag is false or null.
                var items = db.Banks
                    .Where(p => p.Bank_Recycle == false || p.Bank_Recycle == null)
                    .OrderByDescending(p => p.Bank_Priority.GetValueOrDefault())
                    .ToList();
                // User 1 receives every non-recycled bank; any other user gets only the banks
                // granted through option entries.
                if (SharedClassStatic.USID != 1)
                {
                    // Option code 17 entries for the current user whose state is true are loaded
                    // once, and each one's IntValue is compared against Bank_ID.
                    var useroptiondetail = db.UserOptionDetails.Where(p => p.UserOptionDetail_Code == 17 && p.UserId == SharedClassStatic.USID && p.UserOptionDetail_State == true).ToList();
                    var res = new List<Bank>();
                    // Walking the already sorted list keeps the priority order. A bank is kept
                    // once even if several option rows point at it, and a user with no rows gets
                    // an empty list.
                    foreach (var item in items)
                    {
                        if (!useroptiondetail.Any(p => p.UserOptionDetail_IntValue == item.Bank_ID))
                            continue;
                        res.Add(item);
                    }
                    return res;
                }
                return items;
            }
        }
        #endregion

        /// <summary>
        /// Unlike the list overload, this ignores the recycle flag; it returns null when no bank
        /// has that id.
        /// </summary>
        public Bank GetBank(int id)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Banks.Where(p => p.Bank_ID == id).FirstOrDefault();
            }
        }

        #region AllBank
        /// <summary>
        /// No filtering or ordering is applied; every row of the table is returned.
        /// </summary>
        public List<AllBank> GetAllBank()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.AllBanks.ToList();
            }
        }
        #endregion
        #region have Amanat all info
        public List<csAmanat> GetAllAmanat()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                // Loading the rows first makes the projection below run in memory, which allows
                // the row counter and the per-row GetCustomer and GetProduct calls.
                var items = (db.AmanatKalas.Where(w => w.AmanatKala_Recycled == null || w.AmanatKala_Recycled == false)).ToList();
                // The counter is captured by the projection and increments as ToList enumerates,
                // so rows are numbered 1 to n in the order the database returned them, since no
                // ordering is requested.
                int row = 0;
                return (from item in items
                        select new csAmanat
                        {
                            // Pre-increment makes the first item 1, not 0.
                            Row = ++row,
                            InputTime = item.AmanatKala_DatetimeStart,
                            Status = item.AmanatKala_Status,
                            StartDate = item.AmanatKala_DatetimeStart,
                            CustomerName = GetCustomer(item.AmanatKala_CustomerId ?? 0).Customer_Name + " " + GetCustomer(item.AmanatKala_CustomerId ?? 0).Customer_family,
                            AmanatID = item.ID,
                            BillNumber = item.AmanatKala_BillNumber ?? 0,
                            CustomerID = item.AmanatKala_CustomerId ?? 0,
                            GuarantyCertificate = item.AmanatKala_GuarantyCertificate,
                            ProductID = item.AmanatKala_ProductId ?? 0,
                            ProductName = GetProduct(item.AmanatKala_ProductId ?? 0, null).Product_Name,
                        }).ToList();
            }
        }
        #endregion

        /// <summary>
        /// Customers with Coding -1 that are not recycled are selected and mapped into the
        /// csCustomer view model.
        /// </summary>
        public List<csCustomer> GetPrimaryFloatCustomer()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                var items = db.Customers
                    .Where(p =>
                        (p.Customer_Recycle == false || p.Customer_Recycle == null) &&
                        (p.Customer_Coding == -1)
                    ).ToList();
                return (from l in items
                        select new csCustomer()
                        {
                            // The projection runs inside the using block, so the CurrencyUnit
                            // navigation is read while the context is still open.
                            NameFamily = l.Customer_Name + " " + l.Customer_family,
                            Code = l.Customer_CustomerCode,
                            Customer_Coding = l.Customer_Coding,
                            Address = l.Customer_Address,
                            Currency = l.CurrencyUnit.CurrencyUnit_Title,
                            Parent = l.Customer_ParentNum,
                            Fax = l.Customer_Fax,
                            Mobile = l.Customer_Mobile,
                            SecondMobileNumber = l.Customer_MobileTwo

                        }).ToList();
            }
        }
        /// <summary>
        /// Returns the custody record regardless of its recycled flag, or null when the id is
        /// absent.
        /// </summary>
        public AmanatKala GetAmanat(int id)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.AmanatKalas.FirstOrDefault(y => y.ID == id);
            }
        }

        #region Visitor
        /// <summary>
        /// Only visitors whose recycle flag is null or false are returned; GetVisitorWithRecycle
        /// below returns all of them.
        /// </summary>
        public List<Visitor> GetVisitor()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Visitors
                    .Where(w => w.Visitor_Recycle == null || w.Visitor_Recycle == false).ToList();
            }
        }
        public List<Visitor> GetVisitorWithRecycle()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Visitors
                    .ToList();
            }
        }
        #endregion

        #region UserOptionDetail
        /// <summary>
        /// Entries are filtered by code and active state only, so rows for every user are returned;
        /// per-user filtering is left to the caller.
        /// </summary>
        public List<UserOptionDetail> GetUserOptionDetail(int UserOptionDetail_Code)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.UserOptionDetails
                    .Where(w => w.UserOptionDetail_Code == UserOptionDetail_Code && w.UserOptionDetail_State == true)
                    .ToList();
            }
        }
        #endregion

        #region province & City
        public List<AccountingDataContext.CityZone> GetProvinceInformation()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                // Rows with ParentCode 0 are the top level; their codes serve as parentcity values
                // for GetCity.
                return db.CityZones.Where(w => w.ParentCode == 0).ToList();
            }
        }
        /// <summary>
        /// Returns the children of one zone, for example the cities whose ParentCode equals a
        /// province code from GetProvinceInformation.
        /// </summary>
        public List<AccountingDataContext.CityZone> GetCity(decimal parentcity)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.CityZones.Where(w => w.ParentCode == parentcity).ToList();
            }
        }
        #endregion

        #region Cash
        public List<Cash> GetCash()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Cashes.Where(a => a.Cash_Recycle == null || a.Cash_Recycle == false).ToList();
            }
        }

        #endregion
        /// <summary>
        /// Cash boxes for a user come from a stored procedure on a static shared context rather
        /// than a per-call context, so nothing is disposed here.
        /// </summary>
        public List<Cash> GetCash(int usid)
        {

            // Each procedure row is copied into a new Cash entity with Cash_Recycle forced to
            // false; the returned objects are not attached to any context.
            var cash = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_CashList(usid).Select(p => new Cash
            {
                Cash_Amount = p.Cash_Amount,
                Cash_Coding = p.Cash_Coding,
                Cash_CurrencyUnit_ID = p.Cash_CurrencyUnit_ID,
                Cash_ID = p.Cash_ID,
                Cash_IsDefault = p.Cash_IsDefault,
                Cash_Name = p.Cash_Name,
                Cash_Recycle = false
            }).ToList();
            // The list may be empty when the procedure yields no rows for the user.
            return cash;
        }
        #region Unit
        public List<Unit> GetUnit()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                // Units with a null or false recycle flag are the active ones.
                return db.Units.Where(w => w.Unit_Recycle == false || w.Unit_Recycle == null).ToList();
            }
        }
        #endregion
        #region CurrnecyUnit
        public List<CurrencyUnit> GetCurrencyUnit()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.CurrencyUnits.ToList();
            }
        }
        #endregion

        #region FluctuationsCommodityPrice
        public List<FluctuationsCommodityPrice> GetFluctuationsCommodityPrice()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.FluctuationsCommodityPrices.ToList();
            }
        }
        #endregion
        #region User
        public List<User> GetUser()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Users.ToList();
            }
        }
        #endregion

        #region PishProducePriority
        public List<PishProducePriority> GetProducePriority()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                // Only priorities not marked recycled are listed.
                return db.PishProducePriorities.Where(w => w.PishProducePriority_Recycle == false || w.PishProducePriority_Recycle == null).ToList();
            }
        }
        #endregion
        #region Refer
        public List<Refer> GetRefer()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Refers.ToList();
            }
        }
        #endregion
        #region User Group
        public List<UsersGroup> GetUserGroup()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.UsersGroups.ToList();
            }
        }
        #endregion
        #region Visitor Group
        public List<VisitorGroup> GetVisitorGroup()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.VisitorGroups.ToList();
            }
        }
        #endregion
        #region storage
        public List<Storage> GetStorage()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                // The storage recycle column is spelled Storage_Receyle; null and false both mean
                // active.
                return db.Storages.Where(w => w.Storage_Receyle == false || w.Storage_Receyle == null).ToList();
            }
        }
        public List<Storage> GetStorageWithRecycle()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Storages.ToList();
            }
        }

        /// <summary>
        /// Returns null both when the id is unknown and when that storage is recycled.
        /// </summary>
        public Storage GetStorage(int StorageId)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Storages.Where(w => w.Storage_ID == StorageId && (w.Storage_Receyle == false || w.Storage_Receyle == null)).FirstOrDefault();
            }
        }

        public List<StoreProduct> GetStoreProductWithRecycle()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.StoreProducts.ToList();
            }
        }
        /// <summary>
        /// Returns the stock rows for one product, one per matching StoreProduct row, without a
        /// recycle filter.
        /// </summary>
        public List<StoreProduct> GetStoreProduct(int productID)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.StoreProducts.Where(p => p.StoreProduct_ProductID == productID).ToList();
            }
        }


        #endregion

        /// <summary>
        /// A recycled check is treated as missing and yields null.
        /// </summary>
        public Check Getcheck(int _checkID)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Checks.Where(w => w.Check_ID == _checkID && (w.Check_Recycle == null || w.Check_Recycle == false)).FirstOrDefault();
            }

        }
        /// <summary>
        /// A serial can match more than one non-recycled check, so a list is returned.
        /// </summary>
        public List<Check> Getcheck_bySerial(string _checkSerial)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Checks.Where(w => w.Check_SerialID == _checkSerial && (w.Check_Recycle == null || w.Check_Recycle == false)).ToList();
            }

        }

        #region Coding
        public List<Coding> GetCoding()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Codings.ToList();
            }
        }
        /// <summary>
        /// The first non-recycled coding with that number is returned, or null.
        /// </summary>
        public Coding GetCoding(long coding)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.Codings.FirstOrDefault(p => p.Coding_Coding == coding && (p.Coding_Recycle == false || p.Coding_Recycle == null));
            }
        }
        #endregion
        #region AccessUser
        public List<AccessUser> GetAccessUser(int UserId)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                // Only permissions with a null EventID are returned, together with the user id and
                // recycle filters.
                return db.AccessUsers.Where(w => w.AccessUsers_USID == UserId && w.AccessUsers_EventID == null && (w.AccessUsers_Recycle == null || w.AccessUsers_Recycle == false)).ToList();
            }
        }
        #endregion
        #region AttributeValue
        public List<AttributeValue> GetAttributeValue()
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.AttributeValues.ToList();
            }
        }
        #endregion
        #region TextValueTable
        
        /// <summary>
        /// Matching ignores surrounding spaces and letter case, so a key of " Title " finds a
        /// stored "title"; the first match wins if several exist.
        /// </summary>
        public TextValueTable GetTextValueTables(string TagKey)
        {
            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                return db.TextValueTables.Where(p => p.TextValue_TagKey.Trim().ToLower() == TagKey.Trim().ToLower()).FirstOrDefault();
            }
        }
        #endregion
        #region TranslateTable
        /// <summary>
        /// Static, so one cached list is shared by every RepositoryService instance for the life of
        /// the process.
        /// </summary>
        static List<TranslateTable> _translateList;

        public List<TranslateTable> GetTranslateTable()
        {
            // After the first load the same list instance is handed back without re-reading, so
            // rows added later are not seen and changes a caller makes to the list are visible to
            // other callers.
            if (_translateList != null) return _translateList;

            using (var db = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta())
            {
                // The cache is filled only on the first call, then kept.
                _translateList = db.TranslateTables.ToList();
            }
            return _translateList;
        }
        #endregion
    }
}
