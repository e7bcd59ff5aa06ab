/*
 * Builds a flat list of product label rows from invoice detail lines, with one row per printed
 * copy. For each line it reads the product, its extra sale prices and its matching serials through
 * one accounting data context. It then picks a copy count from PrintLabelStatus and adds that many
 * identical rows. Any exception goes to ClassExceptions.exeption, and the rows built so far are
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.DatabaseContext;
using AccountingDataContext;
using SharedDLL.fld_ControlClass;
using ProductLabelPrint = SharedDLL.fld_ControlClass.Product.ProductLabelPrint;
namespace SharedDLL.DocumentEngine.OperationLoad
{
    public class csLablePrint
    {
        /// <summary>
        /// PrintLabelStatus chooses how many copies each line gets; a value outside 1 to 5 leaves
        /// the count at zero, so that line adds no rows.
        /// </summary>
        public List<ProductLabelPrint> GetlabalePrintCount(List<fld_ControlClass.fld_JournalClass.ClassFactorDetail> _lstfactorDetil, int PrintLabelStatus = 5)
        {
            List<ProductLabelPrint> _lst= new List<ProductLabelPrint>();
            try
            {
                // Every query below runs through this context, and it is disposed when the loop
                // ends or throws.
                using (AccountingDataContextDataContext DB1 = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    foreach (var item in _lstfactorDetil)
                    {
                        // This product row supplies the sale price, short name and unit ratios
                        // copied onto each label of the line.
                        var ex = DB1.Products.Where(w => w.Product_ID == item.FactorDetail_ProductID).FirstOrDefault();

                        var lstSalefi = DB1.SubSaleFiProducts.Where(w => w.SubSaleFiProduct_Product_ID == item.FactorDetail_ProductID).ToList();
                        // A serial must match the product, the referred detail and this detail's
                        // own ID to belong to this line.
                        List<ProductSerial> _lstSerail = DB1.ProductSerials.Where(a => a.ProductSerial_ProductID == item.FactorDetail_ProductID
                                                           && a.ProductSerial_ReferID == item.FactorDetail_ReferFactoDetailID &&
                                                           a.ProductSerial_FactorDetailID == item.FactorDetail_ID).ToList();

                        int i = 0;
                        switch (PrintLabelStatus)
                        {
                            case 5:
                                // The cast truncates, so a count of 3.6 prints 3 labels and a
                                // negative count prints none.
                                i = (int)item.FactorDetail_Count;
                                break;
                            case 4:
                                i = 1;
                                break;
                            // For a unit count, zero falls back to the line count, a fraction
                            // between 0 and 1 becomes one label, and anything else is truncated:
                            // 0.4 gives 1, 2.7 gives 2, and 0 with FactorDetail_Count 4 gives 4.
                            case 3:
                                i = (item.count_unit3 == 0) ? (int)item.FactorDetail_Count : (item.count_unit3 < 1 && item.count_unit3 > 0) ? 1 : (int)item.count_unit3;
                                break;
                            case 2:
                                i = (item.count_unit2 == 0) ? (int)item.FactorDetail_Count : (item.count_unit2 < 1 && item.count_unit2 > 0) ? 1 : (int)item.count_unit2;
                                break;
                            case 1:
                                i = (item.count_unit1 == 0) ? (int)item.FactorDetail_Count : (item.count_unit1 < 1 && item.count_unit1 > 0) ? 1 : (int)item.count_unit1;
                                break;
                        }
                        // All copies of a line carry the same field values; only the number of
                        // rows changes.
                        for (int j = 0; j < i; j++)
                        {
                            ProductLabelPrint dr = new ProductLabelPrint();
                            dr.NameKala = item.FactorDetail_ProductName;
                            dr.CodeKala = item.FactorDetail_ProductCode;

                            dr.GheymateKala = ex.Product_PrimeryFiSale ?? 0;
                            dr.TedadeKala = item.FactorDetail_Count;
                            dr.Barcode = item.SerialPrimery;
                            dr.Product_ShortName = ex.Product_ShortName;
                            // A missing ratio defaults to 1.
                            dr.TedadVahed2 = (ex.Product_RatioSecondTofirst == null) ? 1 : (double)ex.Product_RatioSecondTofirst;
                            dr.TedadVahed3 = (ex.Product_RatioThirdToSecond == null) ? 1 : (double)ex.Product_RatioThirdToSecond;
                            // This list is queried once per copy; its first three results, in
                            // query order, fill AdditionalSerial1 to 3, with empty strings when
                            // fewer exist.
                            var lst = DB1.SubProductSerials.Where(p => p.SubProductSerial_ProductID == item.FactorDetail_ProductID).ToList();
                            dr.AdditionalSerial1 = (lst.Count > 0) ? lst[0].SubProductSerial_Serial : "";
                            dr.AdditionalSerial2 = (lst.Count > 1) ? lst[1].SubProductSerial_Serial : "";
                            dr.AdditionalSerial3 = (lst.Count > 2) ? lst[2].SubProductSerial_Serial : "";
                            // Only the first four sale prices are used, in list order; a null
                            // price becomes 0, and price slots with no entry keep their defaults.
                            if (lstSalefi.Count > 0)
                                for (int count = 0; count < lstSalefi.Count; count++)
                                {
                                    if (count == 0)
                                        dr.GheymateKala1 = lstSalefi[count].SubSaleFiProduct_SaleFi ?? 0;

                                    if (count == 1)
                                        dr.GheymateKala2 = lstSalefi[count].SubSaleFiProduct_SaleFi ?? 0;

                                    if (count == 2)
                                        dr.GheymateKala3 = lstSalefi[count].SubSaleFiProduct_SaleFi ?? 0;

                                    if (count == 3)
                                        dr.GheymateKala4 = lstSalefi[count].SubSaleFiProduct_SaleFi ?? 0;
                                }
                            // Each serial overwrites the previous one, so the label keeps only the
                            // last; with no serials, Serialkala keeps its default.
                            foreach (ProductSerial item1 in _lstSerail)
                            {
                                dr.Serialkala = item1.ProductSerial_Serial;
                            }
                            _lst.Add(dr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller gets the rows added before the
                // failure, possibly none.
                ClassExceptions.exeption(ex);
            }
            return _lst;
        }
    }
}
