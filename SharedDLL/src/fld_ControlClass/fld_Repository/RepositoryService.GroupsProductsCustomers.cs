/*
 * Read-only lookups of accounting reference data, products, customers and settings. Each method
 * opens its own context from DatabaseContext.GetContaxt().GetContaxta(), casts it to
 * AccountingDataContextDataContext, and loads the rows with ToList, Count or FirstOrDefault before
 * the using block disposes the context. Many queries treat a Recycle flag of false or null as a
 * live row and drop the rest. The methods wrapped in try/catch hand the exception to
 * ClassExceptions.exeption and return a default. The others let the exception reach the caller.
 * Only GetProduct can run on a context the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using System.Data;

namespace SharedDLL.fld_ControlClass.fld_Repository
{
    using Product = AccountingDataContext.Product;
   public sealed partial class RepositoryService
    {
        /// <summary>
        /// Unfiltered lookup with no exception handling, so database errors reach the caller. The
        /// plain lookups below follow the same pattern.
        /// </summary>
        public List<AccountGroup> GetAccountGroup()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                // ToList runs the query while the context is still open. Returning the unexecuted
                // query would leave it to run against a disposed context.
                return dbCon.AccountGroups.ToList();
            }
        }

        public List<CustomerGroup> GetCustomerGroup()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                // CustomerGroup_Recycle is nullable, so the null check keeps groups that were
                // never flagged along with those explicitly set to false.
                return dbCon.CustomerGroups.Where(p => p.CustomerGroup_Recycle == false || p.CustomerGroup_Recycle == null).ToList();
            }
        }

        public List<CustomerType> GetCustomerType()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                return dbCon.CustomerTypes.ToList();
            }
        }

        public List<PostalRegion> GetPostalRegion()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                return dbCon.PostalRegions.ToList();
            }
        }

        public List<AccountType> GetAccountType()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                return dbCon.AccountTypes.ToList();
            }
        }

        public List<AccountStatus> GetAccountStatus()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                return dbCon.AccountStatus.ToList();
            }
        }

        public List<DocumentType> GetDocumentType()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                return dbCon.DocumentTypes.ToList();
            }
        }
      


        /// <summary>
        /// Per-user document types come from option rows with code 25 whose state is true. Each
        /// row's UserOptionDetail_IntValue is read as a DocumentType_ID, and a value of 0 grants
        /// every type.
        /// </summary>
        public List<DocumentType> GetDocumentType(int USID)
        {
            List<DocumentType> _recelist = new List<DocumentType>();
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                // Loads the permitted IDs for the user. An empty list means the user has no active
                // code 25 options.
                List<int?> y = dbCon.UserOptionDetails.Where(a => a.UserOptionDetail_Code == 25 && a.UserId == USID && a.UserOptionDetail_State == true).Select(a => a.UserOptionDetail_IntValue).ToList();
                List<DocumentType> result = dbCon.DocumentTypes.ToList();
                // For example, rows with values 0 and 3 return every document type, because 0
                // wins. Rows with values 3 and 5 fall through to the join and return only types 3
                // and 5.
                if (y.Contains(0))
                {
                    _recelist.AddRange(result);
                }
                else
                {
                    // The join repeats the user and option filters, so only this user's active
                    // code 25 rows match. With no rows the result is empty. Two rows carrying the
                    // same ID return that document type twice.
                    _recelist.AddRange(dbCon.DocumentTypes.Join(dbCon.UserOptionDetails, d => d.DocumentType_ID, u => u.UserOptionDetail_IntValue, (d, u) => new { d, u }).Where(h => h.u.UserOptionDetail_Code == 25 && h.u.UserId == USID && h.u.UserOptionDetail_State == true).Select(h => h.d).ToList());
                }

            }
            return _recelist;
        }

        public List<ProductGroup> GetProductGroup()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                return dbCon.ProductGroups.Where(w => w.ProductGroup_Recycle == false || w.ProductGroup_Recycle == null).ToList();
            }
        }

        public List<ProductModel> GetProductModel()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                return dbCon.ProductModels.ToList();
            }
        }

        public List<ProductDesign> GetProductDesign()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                return dbCon.ProductDesigns.ToList();
            }
        }

        public List<ProductProduce> GetProductProduce()
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                return dbCon.ProductProduces.ToList();
            }
        }

        public int GetProductCount()
        {
            int result = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
                {
                     // The count covers only products whose Product_Recycle is false or null.
                     result = dbCon.Products.Count(p=>p.Product_Recycle==false||p.Product_Recycle==null);
                }
            }
            catch (Exception ex)
            {
                // After a logged failure the method returns 0, which looks the same as an empty
                // table.
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// When db is supplied, the query runs on the caller's context and that context is left
        /// open. The returned entity then belongs to it. Otherwise a private context is opened and
        /// disposed.
        /// </summary>
        public Product GetProduct(int _ProductID, AccountingDataContextDataContext db=null)
        {
            Product Product = new AccountingDataContext.Product();
            try
            {
                if (db == null)
                {
                    using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
                    {
                        // FirstOrDefault yields null when no product has this ID.
                        Product = dbCon.Products.FirstOrDefault(y => y.Product_ID == _ProductID);
                    }
                }
                else
                {
                    Product = db.Products.FirstOrDefault(y => y.Product_ID == _ProductID);
                }
            }
            catch (Exception ex)
            {
                // On an exception the freshly constructed empty Product is returned instead, not
                // null.
                ClassExceptions.exeption(ex, "");
            }
            return Product;
        }



        /// <summary>
        /// Unlike GetProductCount, this list includes recycled products. On failure the empty list
        /// created above is returned.
        /// </summary>
        public List<Product> GetAllProduct()
        {
            List<Product> Product = new List<AccountingDataContext.Product>();
            try
            {
                using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
                {
                    Product = dbCon.Products.ToList();
                    return Product;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Product;
        }

        public List<Product> GetAllProduct_without_Parent()
        {
            List<Product> Product = new List<AccountingDataContext.Product>();
            try
            {
               using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
                {
                    // Keeps live products that no live product names as its parent, that is, leaf
                    // products. For example, A (code 10) and B (parent code 10) return only B. If
                    // B were recycled, A would be returned too.
                    Product=dbCon.Products.Where(p => (p.Product_Recycle==false||p.Product_Recycle==null) && dbCon.Products.Any(q => (q.Product_Recycle==false||q.Product_Recycle==null) && q.Product_ParentCode == p.Product_Code)==false).ToList();
                    return Product;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // Unlike the sibling methods, a failure here returns null rather than an empty
                // list.
                return null;
            }
         
        }

        public List<FactorGroup> GetNameCheque()
        {
            List<FactorGroup> Product = new List<FactorGroup>();
            try
            {
                using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
                {
                    // Selects live factor groups whose FactorGroup_ReferID is 21. Unlike
                    // GetFactorGroup, it does not check FactorGroup_isActive.
                    Product = dbCon.FactorGroups.Where(y => y.FactorGroup_ReferID == 21 && (y.FactorGroup_Recycle == false || y.FactorGroup_Recycle == null)).ToList();
                    return Product;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Product;
        }

        public List<FactorGroup> GetFactorGroup()
        {
            List<FactorGroup> Product = new List<FactorGroup>();
            try
            {
                using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
                {
                    // Keeps factor groups that are active, have FactorGroup_ReferID 2 and are not
                    // recycled. All three conditions must hold.
                    Product = dbCon.FactorGroups.Where(y => y.FactorGroup_isActive == true && y.FactorGroup_ReferID==2 && (y.FactorGroup_Recycle == false || y.FactorGroup_Recycle == null)).ToList();
                    return Product;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Product;
        }

        public Customer GetCustomer(int _CustomerID)
        {
            Customer Customer = new Customer();
            try
            {
                using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
                {
                    // The lookup does not filter on Customer_Recycle, so recycled customers are
                    // found. An unknown ID returns null.
                    Customer = dbCon.Customers.FirstOrDefault(y => y.Customer_ID == _CustomerID);
                    return Customer;
                }
            }
            catch (Exception ex)
            {
                // On an exception the empty Customer constructed above is returned instead of
                // null.
                ClassExceptions.exeption(ex, "");
            }
            return Customer;
        }


        public List<Customer> GetAllCustomer()
        {
            List<Customer> Customer = new List<AccountingDataContext.Customer>();
            try
            {
                using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
                {
                    // Only live customers are listed. After a failure the caller receives the
                    // empty list.
                    Customer = dbCon.Customers.Where(p => p.Customer_Recycle == false || p.Customer_Recycle == null).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Customer;
        }



        /// <summary>
        /// Resolves a setting by code, preferring the user's own row and falling back to the row
        /// stored with USID 0. There is no try/catch, so query errors propagate.
        /// </summary>
        public SettingsGeneral GetSettingsGeneral(int General_Code, int USID)
        {
            using (AccountingDataContextDataContext dbCon = (AccountingDataContextDataContext)(new DatabaseContext.GetContaxt().GetContaxta()))
            {
                // For example, code 5 with user 7 returns the (5, 7) row if it exists. Otherwise
                // the (5, 0) row is returned, or null when neither exists. With USID 0 the
                // fallback query repeats this one.
                var SettingsGeneral = dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == General_Code && w.SettingsGeneral_USID == USID).FirstOrDefault();
                if (SettingsGeneral != null)
                    return SettingsGeneral;
                else
                {
                    var SettingsGeneral2 = dbCon.SettingsGenerals.Where(w => w.SettingsGeneral_Code == General_Code && w.SettingsGeneral_USID == 0).FirstOrDefault();
                    if (SettingsGeneral2 != null)
                        return SettingsGeneral2;
                    else
                        return null;

                }
            }
        }
    }
}
