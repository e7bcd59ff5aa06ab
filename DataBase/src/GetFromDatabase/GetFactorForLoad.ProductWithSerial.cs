/*
 * Finds the live product for a scanned code by joining SubProductSerials to Products on the
 * product id. It copies the product's identity, group and unit fields into a fresh csProduct, with
 * the scanned code as its primary serial. A blank code, no match or an error all leave the empty
 * instance.
 */
using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// The product a scanned serial or barcode belongs to (SubProductSerial_Serial), not
        /// recycled. A code that matches nothing gives an empty csProduct (Product_ID 0), which the
        /// scanning screens read as "not found".
        /// </summary>
        public SharedDLL.fld_ControlClass.csProduct GetProductWithSerial(string _Serial)
        {
            // Created first so that every exit returns an instance and never null.
            SharedDLL.fld_ControlClass.csProduct result = new SharedDLL.fld_ControlClass.csProduct();
            try
            {
                // Trimming makes " A1 " match "A1". A null code is treated as blank.
                string serial = (_Serial ?? "").Trim();
                if (serial == "")
                    return result;
                using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // If the same serial appears on more than one row, the first row the database
                    // returns decides the product.
                    Product p = (from s in dbCon.SubProductSerials
                                 join pr in dbCon.Products on s.SubProductSerial_ProductID equals pr.Product_ID
                                 where s.SubProductSerial_Serial == serial && (pr.Product_Recycle == null || pr.Product_Recycle == false)
                                 select pr).FirstOrDefault();
                    if (p == null)
                        return result;
                    result.Product_ID = p.Product_ID;
                    result.Product_Code = p.Product_Code;
                    result.Product_Name = p.Product_Name;
                    result.Product_ShortName = p.Product_ShortName;
                    result.Product_LatinName = p.Product_LatinName;
                    result.Product_GroupID = p.Product_GroupID;
                    result.Product_DefaultUnitShow = p.Product_DefaultUnitShow;
                    result.Product_UnitFirst_ID = p.Product_UnitFirst_ID;
                    result.Product_UnitSecond = p.Product_UnitSecond;
                    result.Product_UnitThird = p.Product_UnitThird;
                    result.Product_RatioSecondTofirst = p.Product_RatioSecondTofirst;
                    result.Product_RatioThirdToSecond = p.Product_RatioThirdToSecond;
                    // This holds the trimmed code that was scanned, not a value read from the
                    // product row.
                    result.Product_PrimerySerial = serial;
                }
            }
            catch (Exception ex)
            {
                // The error is reported and the instance is returned as filled so far.
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
