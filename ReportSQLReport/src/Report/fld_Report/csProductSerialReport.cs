/*
 * Collects serial numbers with product name and code for one factor ID and refer type. It first
 * joins Factors, FactorDetails and ProductSerials for a non-recycled factor of that ReferID. If
 * nothing comes back and the refer type is one of four listed values, it looks up the Havale
 * records tied to the same factor ID. The result is both stored in lstDetailSerial and returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using AccountingDataContext;

namespace Report.fld_Report
{
    public class csProductSerialReport
    {
        public string ShomareSerial { get; set; }
        /// <summary>
        /// Stays null when the parameterless constructor is used and GetProductSerialList is never
        /// called.
        /// </summary>
        public List<csProductSerialDocument> lstDetailSerial { get; set; }
        public csProductSerialReport(int? FactorID, int _Refer)
        {
            lstDetailSerial = GetProductSerialList(FactorID, _Refer);
        }
        public csProductSerialReport()
        {
           
        }
        /// <summary>
        /// Any exception is passed to SharedDLL.ClassExceptions.exeption and an empty list is
        /// returned instead, so callers get no exception.
        /// </summary>
        public List<csProductSerialDocument> GetProductSerialList(int? FactorID, int _Refer)
        {
            try
            {
                using (AccountingDataContextDataContext dbcontext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // A factor whose Recycle flag is false or null counts as active; one flagged
                    // true yields no rows.
                    lstDetailSerial = (from f in dbcontext.Factors
                                       join d in dbcontext.FactorDetails on f.Factor_ID equals d.FactorDetail_FactorID
                                       join s in dbcontext.ProductSerials on d.FactorDetail_ID equals s.ProductSerial_FactorDetailID
                                       where f.Factor_ID == FactorID && (f.Factor_Recycle == false || f.Factor_Recycle == null)
                                       && f.Factor_ReferID == _Refer
                                       select new csProductSerialDocument
                                      
                                       {
                                           ShomareSerial = s.ProductSerial_Serial,
                                           ProductName = d.Product.Product_Name,
                                           ProductCode = d.Product.Product_Code ?? 0
                                       }).ToList();
                    // The fallback runs only for an empty first result combined with one of these
                    // four ReferType values. Other refer types return the empty list as is.
                    if ((lstDetailSerial == null || lstDetailSerial.Count == 0) && (_Refer == (int)SharedDLL.Public.ReferType.حواله ||
                        _Refer == (int)SharedDLL.Public.ReferType.فاکتورفروش ||
                        _Refer == (int)SharedDLL.Public.ReferType.فاکتورفروش_ASM
                        || _Refer == (int)SharedDLL.Public.ReferType.فاکتورفروش_TEH))
                    {
                       var lstHav= dbcontext.Havales.Where(w => w.Havale_FactorID == FactorID);
                        // Havales flagged as recycled are skipped in the same way as factors.
                        var lstf = dbcontext.Havales.Where(w => w.Havale_FactorID == FactorID && (w.Havale_Recycle == false || w.Havale_Recycle == null));
                        // Serials are matched through StorageSerial_StorageDetailID to the Havale
                        // detail row, not through the factor detail key used above.
                        lstDetailSerial = (from f in lstf
                                           join d in dbcontext.HavaleDetails on f.Havale_ID equals d.HavaleDetail_HavaleID

                                           join s in dbcontext.ProductSerials on d.HavaleDetail_ID equals s.StorageSerial_StorageDetailID
                                            select new csProductSerialDocument
                                        {
                                            ShomareSerial = s.ProductSerial_Serial,
                                            ProductName = d.Product.Product_Name,
                                            ProductCode = d.Product.Product_Code ?? 0
                                        }).ToList();
                    }
                    // The property was assigned above, so the returned list is the same instance.
                    return lstDetailSerial;
                }
              

                
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return (new List<csProductSerialDocument>());
        }
    }
    /// <summary>
    /// One row per serial; a product with no code gets ProductCode 0.
    /// </summary>
    public class csProductSerialDocument
    {
        public string ShomareSerial { get; set; }
        public string ProductName { get; set; }
        public long ProductCode { get; set; }
    }
}
