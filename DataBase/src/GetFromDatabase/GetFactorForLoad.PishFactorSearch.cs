/*
 * Read-only lookups on the accounting data context cover discount-range checks, havale detail
 * checks and remaining quantity, the highest factor detail ID, a serial-based guaranty lookup, a
 * paged PishFactor search, the next accounting document code, and lists of floatCodes, products
 * and storages. Every method opens its own context through GetContaxt().GetContaxta(1), runs its
 * queries and disposes the context before returning, so no state is shared and calls can come in
 * any order. Any exception is passed to SharedDLL.ClassExceptions.exeption, and the method then
 * returns its default: false, 0, the preset out values, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static DataBase.Class.DynamicQueryable;
using System.Windows;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using System.Data;
using AccountingDataContext;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// Returns true when at least one ProductDiscount of the given type has a range that
        /// contains the amount, with both ends inclusive. For example, a range of 1000 to 5000
        /// matches an amount of 5000 but not 5001. A failed query returns false.
        /// </summary>
        public bool GetProductDiscountsTypeAny(decimal Totalamountss, int ProductDiscount_Type)
        {
             bool result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1)as AccountingDataContext.AccountingDataContextDataContext)
                {
                    result = dbCon.ProductDiscounts.Where(w => w.ProductDiscount_Type == ProductDiscount_Type && w.ProductDiscount_ToAmount >= Totalamountss && w.ProductDiscount_FromAmount <= Totalamountss).Any();

                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp);
            }
            return result;
        } 
        public bool GetHavaleDetailsAny(int FactorDetail_ID)
        {
            bool result = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1)as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Only havale details whose parent Havale is not recycled count. A null
                    // Havale_Recycle is treated as not recycled, the same as false.
                    result = dbCon.HavaleDetails.Any(a => a.HavaleDetail_FactorDetailID == FactorDetail_ID && (a.Havale.Havale_Recycle == false || a.Havale.Havale_Recycle == null));

                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp);
            }
            return result;
        }
        /// <summary>
        /// Computes how much of a havale detail is still free to assign: HavaleDetail_Count minus
        /// the counts of all other live factor details linked to it.
        /// </summary>
        public decimal GetCheckHavaleFactor(int FactorDetail_ID,int HavaleDetailID)
        {
            decimal sumHD=0;
          
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {

                    // The detail with FactorDetail_ID is left out so that, while it is being
                    // edited, its own earlier quantity is not subtracted. Details whose Factor is
                    // recycled are ignored.
                    decimal? sum = dbCon.FactorDetails.Where(w => w.FactorDetail_HavaleDetailID == HavaleDetailID &&w.FactorDetail_ID!=FactorDetail_ID&& (w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null)).Sum(s => s.FactorDetail_Count);
                    decimal? qty = dbCon.HavaleDetails.Where(w => w.HavaleDetail_ID == HavaleDetailID).Select(s => s.HavaleDetail_Count).FirstOrDefault();
          
                    // Missing values become zero. For example, a havale count of 10 with other
                    // details of 4 and 3 gives 3. An unknown HavaleDetailID gives 0 minus the sum,
                    // which can be negative.
                    sumHD = (qty ?? 0) - (sum??0);
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp);
            }
            return sumHD;
        }
        public int GetFactorDetailsLastID()
        {
            int lastCode = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // With no rows, or on any failure, the catch leaves lastCode at 0.
                    lastCode = dbCon.FactorDetails.Max(w => w.FactorDetail_ID);
                }

            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp);
            }
            return lastCode;
        }

        /// <summary>
        /// Finds the first live serial in the given refer that matches _serial, ignoring case, and
        /// fills the out values from the customer of the serial's factor. If nothing matches, the
        /// method returns false and the out values keep the defaults set below.
        /// </summary>
        public bool GetLoadSerialGuarantyItem(string _serial, int referid, out int SerialID, out string CustomerName, out string CustomerCode, out Customer customer,out string ExpireDate, out string GuarantyPrice, out string RecivePrice,out DateTime? StartGuaranty)
        {
            bool result = false;
            CustomerName = "";
            CustomerCode = "";
            SerialID = 0;
            ExpireDate = "";
            GuarantyPrice = "";
            RecivePrice = "";
            customer = new Customer();
            DateTime expdate = default(DateTime);
            // StartGuaranty starts as a non-null default DateTime rather than null. After a match
            // it takes the raw expire date, which may be null.
            StartGuaranty = new DateTime?(expdate);
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                 
                    // An empty stored serial never matches, even when _serial is empty.
                    ProductSerial result2 = dbCon.ProductSerials.Where(w => w.ProductSerial_Serial != "" && w.ProductSerial_Serial.ToLower() == _serial.ToLower() && w.ProductSerial_ReferID == referid &&  (w.ProductSerial_Recycle == false || w.ProductSerial_Recycle == null)).FirstOrDefault();
                    if (result2 != null)
                    {
                        SerialID = result2.ProductSerial_ID;
                        customer = result2.FactorDetail.Factor.Customer;
                        CustomerCode = result2.FactorDetail.Factor.Customer.Customer_CustomerCode.ToString();

                        CustomerName = result2.FactorDetail.Factor.Customer.Customer_Name + " " + result2.FactorDetail.Factor.Customer.Customer_family;
                        DateTime? expiredate = result2.ProductSerial_ExpireDate;
                        // A missing expire date is shown as the current date in ExpireDate text
                        // only, while StartGuaranty below keeps the null.
                        expdate = expiredate ?? DateTime.Now;
                        ExpireDate = expdate.ToShortDateString();
                        // Both price outputs are always the zero amount formatted with "n0".
                        decimal pr = 0;
                        GuarantyPrice = pr.ToString("n0");
                        RecivePrice = pr.ToString("n0");
                        StartGuaranty = result2.ProductSerial_ExpireDate;
                        result = true;
                    } 
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp);
            }
            return result;
        }
        /// <summary>
        /// Returns one page of PishFactors for a refer as csFactor rows and sets TotalRowCount to
        /// the number of matches before paging. It returns null on failure.
        /// </summary>
        public List<csFactor> GetLoadPishFactorSerch(bool? _chkShowDeleted, int? Refer_ID, List<int> lstNoAccessCustomerID, bool ShowNoAccessOption, string query, int initialRow,int RowCount, DateTime _StartDate, DateTime _EndDate,out int TotalRowCount)
        {
            TotalRowCount = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<PishFactor> list = new List<PishFactor>();
                    // When deleted rows are shown, a recycled PishFactor is kept only if no other
                    // PishFactor names it in PishFactor_EditID, so a row replaced by an edit stays
                    // hidden.
                    if (_chkShowDeleted == true)

                        list = dbCon.PishFactors

                                     .Where(w => w.PishFactor_ReferID == Refer_ID && (w.PishFactor_Recycle == false || w.PishFactor_Recycle == null ||( w.PishFactor_Recycle == true&& !dbCon.PishFactors.Any(a=> a.PishFactor_EditID==w.PishFactor_ID)))).ToList();

                    else



                        list = dbCon.PishFactors.Where(w => w.PishFactor_ReferID == Refer_ID && (w.PishFactor_Recycle == false || w.PishFactor_Recycle == null )).ToList();





                    // Customers on the no-access list are dropped unless ShowNoAccessOption is
                    // true or the list is null. This filter runs in memory after the database
                    // query.
                    if (lstNoAccessCustomerID != null&&!ShowNoAccessOption)
                    {
                        list = list.Where(w => !lstNoAccessCustomerID.Contains(w.CustomerID)).ToList();

                    }


                    List<PishFactor> result2;
                    // A non-empty query is a dynamic Where string evaluated over the in-memory
                    // list, with _StartDate and _EndDate passed as its parameters. This branch
                    // applies no ordering, so pages follow list order.
                    if (query != "")
                    {
                        // The filter is applied twice, once to count and once to page. For
                        // example, 45 matches with initialRow 20 and RowCount 10 give rows 21 to
                        // 30 and a TotalRowCount of 45.
                        TotalRowCount = Queryable.Count(list.AsQueryable().Where(query, _StartDate, _EndDate));
                        result2 = Queryable.Take(Queryable.Skip(list.AsQueryable().Where(query, _StartDate, _EndDate), initialRow), RowCount).ToList();
                    }
                    else
                    {
                        TotalRowCount = Enumerable.Count(list);
                        // Without a query, rows are paged newest first by PishFactor_FactorDate.
                        result2 = Enumerable.Take(Enumerable.Skip(list.OrderByDescending((PishFactor y) => y.PishFactor_FactorDate), initialRow), RowCount).ToList();
                    }


                    // Each PishFactor becomes a csFactor row with the fields LoadFactorFromPishFactor
                    // fills. The list is built before the context is disposed.
                    List<csFactor> result = Enumerable.ToList(Enumerable.Select(result2, p => new csFactor
                    {
                        CustomerName = p.Customer != null ? p.Customer.Customer_Name + " " + p.Customer.Customer_family : "",
                        CustomerID = p.PishFactor_CustomerID ?? 0,
                        factorDate = p.PishFactor_FactorDate.GetValueOrDefault().Date,
                        factorID = p.PishFactor_ID,
                        ReferID = p.PishFactor_ReferID ?? 0,
                        factorNumber = p.PishFactor_FactorNum,
                        TotalAmount = p.PishFactor_TotalAmount,
                        Vaziyat = (p.PishFactor_Recycle == true) ? "حذف شده" : "",
                        DateSabt = p.PishFactor_DateSet,
                        StatusID = p.PishFactor_Status != null ? Convert.ToInt32(p.PishFactor_Status) : 0
                    }));
                    return result;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp);
            }
            // Reached only after an exception. TotalRowCount may already hold a count set before
            // the failure.
            return null;
        }
        #region AccountingDocument

        /// <summary>
        /// Returns the next accounting document code, which is the highest
        /// AccountingDocument_IDCode plus one.
        /// </summary>
        public decimal GetAccountingDocumentMax()
        {
            decimal result = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    decimal? max = dbCon.AccountingDocuments.Max(m => m.AccountingDocument_IDCode);
                    // An empty table gives a null max, so the first code is 1. A max of 57 gives
                    // 58. A failure returns 0, which no successful call can produce.
                    result = (max ?? 0) + 1;

                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp);
            }
            return result;
        }
        #endregion

        public List<AccountingDataContext.floatCode> GetLoadCostCenter()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Every floatCodes row is returned, with no recycle filter and no ordering.
                    List<AccountingDataContext.floatCode> list = dbCon.floatCodes.ToList();
                    return list;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp);
            }
            return null;
        }

        public List<Product> GetLoadSettingProduct()
        {

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Only products with Product_Type 42 that are not recycled (false or null) are
                    // returned.
                    List<AccountingDataContext.Product> list = dbCon.Products.Where(w => w.Product_Type == 42 && (w.Product_Recycle == false || w.Product_Recycle == null)).ToList();


                    return list;

                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp);
                // This method and the storage loader below return null directly from the catch.
                // Callers must handle null as well as an empty list.
                return null;
            }
        }
        public List<AccountingDataContext.Storage> GetLoadSettingStorage()
        {

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1) as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Storages are filtered on Storage_Receyle, and null counts as not recycled.
                    List<AccountingDataContext.Storage> list = dbCon.Storages.Where(w =>  (w.Storage_Receyle == false || w.Storage_Receyle == null)).ToList();


                    return list;

                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp);
                return null;
            }
        }

    }
}
