/*
 * Writes and reads distribution settings and the links that tie a site visitor to customers, to
 * products and to an AsanVisitorID, all through LINQ to SQL. Each method opens its own data
 * context, so no state is shared between calls and they can come in any order. The write methods
 * submit once per call. Exceptions are logged through ClassExceptions.exeption and swallowed, so
 * on failure callers see 0, null or simply no effect.
 */
using AccountingDataContext;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Data.Linq;
using SharedDLL.DatabaseContext;
using System.Transactions;


namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class InsertEditDistribution
    {
        /// <summary>
        /// Stamps the given user ID on the row before the insert and returns the database-assigned
        /// DistributionID. A null distribution skips the database and returns 0.
        /// </summary>
        public int SaveDistribution(Distribution distribution, int _USID)
        {
            int distributionID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    if (distribution != null)
                    {
                        distribution.UserID = _USID;
                        dbCon.Distributions.InsertOnSubmit(distribution);
                        dbCon.SubmitChanges();
                        distributionID = distribution.DistributionID;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                distributionID = 0;
            }

            return distributionID;
        }

        public void SaveDistributionPishFactor(string latitude, string longitude, int PishID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // ReferID is always set to the fixed value 33 for rows inserted here. The void
                    // return gives callers no sign of a failed insert.
                    var item = new DistributionPishFactor() { Latitude = latitude, Longitude = longitude, PishFactorID = PishID, ReferID = 33 };
                    dbCon.DistributionPishFactors.InsertOnSubmit(item);
                    dbCon.SubmitChanges();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// Each call inserts a new link; nothing here checks for an existing row with the same
        /// visitor and customer.
        /// </summary>
        public long SaveSiteVisitorCustomers(long VisitorID, long CustomerID, int _USID)
        {
            long PishFactorCustomerID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var item = new DistributionVisitorCustomer() { CustomerID = CustomerID, VisitorID = VisitorID, UserID = _USID };
                    dbCon.DistributionVisitorCustomers.InsertOnSubmit(item);
                    dbCon.SubmitChanges();
                    // VisitorCustomerID is filled by the database on SubmitChanges, so it is read
                    // after the submit; on failure 0 is returned.
                    PishFactorCustomerID = item.VisitorCustomerID;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                PishFactorCustomerID = 0;
            }
            return PishFactorCustomerID;

        }

        public void DeleteVisitorCustomers(long VisitorID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Loads every customer link of the visitor and removes them all in one submit.
                    // A visitor with no links yields an empty list, and no rows change.
                    List<DistributionVisitorCustomer> _items = dbCon.DistributionVisitorCustomers.Where(y => (y.VisitorID == VisitorID)).ToList();
                    dbCon.DistributionVisitorCustomers.DeleteAllOnSubmit(_items);
                    dbCon.SubmitChanges();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        public void DeleteVisitorProducts(long VisitorID)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Same pattern as the customer links: all product rows for the visitor are
                    // removed together, and errors are only logged.
                    List<DistributionVisitorProduct> _items = dbCon.DistributionVisitorProducts.Where(y => (y.VisitorID == VisitorID)).ToList();
                    dbCon.DistributionVisitorProducts.DeleteAllOnSubmit(_items);
                    dbCon.SubmitChanges();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        public long SaveSiteVisitorProducts(long VisitorID, long ProductID, int _USID)
        {
            long PishFactorProductID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var item = new DistributionVisitorProduct() { ProductID = ProductID, VisitorID = VisitorID, UserID = _USID };
                    dbCon.DistributionVisitorProducts.InsertOnSubmit(item);
                    dbCon.SubmitChanges();
                    // Returns the new row's database-assigned VisitorProductID, or 0 when the
                    // insert fails.
                    PishFactorProductID = item.VisitorProductID;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                PishFactorProductID = 0;
            }
            return PishFactorProductID;

        }

        public int GetAsanVisitorID( long? SaiteVisitorID)
        {
            int AsanVisitorID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Takes the first mapping for the site visitor; when none exists, or the query
                    // fails, 0 is returned.
                    var item = dbCon.DistributionVisitorPishFactors
                        .FirstOrDefault(y => (y.SiteVisitorID == SaiteVisitorID));
                    if (item != null)
                    {
                        AsanVisitorID = item.AsanVisitorID;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
            return AsanVisitorID;
        }

        public long SavePishFactorVisitor(long SiteVisitorID, int AsanVisitorID , int _USID)
        {
            long DistributionVisitorID = 0;
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    var item = new DistributionVisitorPishFactor() { AsanVisitorID = AsanVisitorID, SiteVisitorID = SiteVisitorID , UserID = _USID };
                    // This replaces an existing mapping: the first row for this site visitor is
                    // marked for deletion and the new row for insert. Both go out in the single
                    // SubmitChanges below, which LINQ to SQL runs in one transaction.
                    if (dbCon.DistributionVisitorPishFactors.Any(y => (y.SiteVisitorID == SiteVisitorID)))
                    {
                        var _itemold = dbCon.DistributionVisitorPishFactors
                           .FirstOrDefault(y => (y.SiteVisitorID == SiteVisitorID));
                        dbCon.DistributionVisitorPishFactors.DeleteOnSubmit(_itemold);
                        dbCon.DistributionVisitorPishFactors.InsertOnSubmit(item);
                    }
                    else
                    {
                        dbCon.DistributionVisitorPishFactors.InsertOnSubmit(item);
                    }
                    dbCon.SubmitChanges();
                    // The returned ID belongs to the newly inserted row, not to the deleted one.
                    DistributionVisitorID = item.DistributionVisitorID;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                DistributionVisitorID = 0;
            }

            return DistributionVisitorID;

        }

        public void EditDistribution(long companyID, string userName, string password, string companyTitle)
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Updates only the first Distributions row. If the table is empty, the null
                    // result throws on the next line, the catch logs it and nothing is saved.
                    var distribution = dbCon.Distributions.FirstOrDefault();
                    distribution.CompanyID = companyID;
                    distribution.UserName = userName;
                    distribution.Password = password;
                    distribution.CompanyTitle = companyTitle;
                    dbCon.SubmitChanges();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        /// <summary>
        /// The returned entity belongs to a context that is disposed on return, so edits made to it
        /// are not tracked; EditDistribution loads its own copy to change values.
        /// </summary>
        public Distribution GetDistribution()
        {
            try
            {
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Any runs as a separate query first, so an empty table returns null. Null is
                    // also returned when either query fails.
                    if (dbCon.Distributions.Any())
                        return dbCon.Distributions.FirstOrDefault();
                    return null;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
                return null;
            }
        }

       

    }
}
