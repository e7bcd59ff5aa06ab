/*
 * Checks serial counts on production rows, fills in last known unit fees, and loads pre-production
 * (PishProduce) headers, details and next numbers from the accounting database. Each method opens
 * its own data context through GetContaxt().GetContaxta(1, "") inside a using block, so no
 * connection or state is shared between calls. Errors go to ClassExceptions.exeption and are not
 * rethrown, so callers get the method's default result instead of an exception: false, 1, an empty
 * list, or the input list as far as it was updated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data;
using Microsoft.Win32;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using System.Data.Linq;
using System.Transactions;
using Kiccc.Ing.PcPos;
using System.Security.Cryptography;
using System.ComponentModel.DataAnnotations;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class csGetProduceOperation
    {
        /// <summary>
        /// Looks only at rows whose ProduceDetail_ProductAndCustomerType is 1 or 3 and whose
        /// product is marked serial. Such a row must carry exactly as many serials as its count.
        /// The first row that does not match shows a warning naming the product and its code, and
        /// the method returns false at once, so later rows are not checked.
        /// </summary>
        public bool CheckSerialProduct(List<csProduceDetail> detial)
        {
            bool Res = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    foreach (csProduceDetail item in detial.Where(w => w.ProduceDetail_ProductAndCustomerType == 1 || w.ProduceDetail_ProductAndCustomerType == 3).ToList())
                    {
                        if (item.Product_IsSerial == true)
                        {
                            // A null lstSerial counts as zero serials. A serial row with count 2
                            // and no list fails, while a row with count 0 and no list passes.
                            if (item.ProduceDetail_Count != (item.lstSerial != null ? item.lstSerial.Count : 0))
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("Message.Product", "کالای") + " " + item.ProduceDetail_ProductAndCustomerName + Lang.ChangLanguage("Message.AccessUser", "با کد") + " " + item.ProduceDetail_ProductAndCustomerCode + " " + Lang.ChangLanguage("Message.Product", "می بایست به تعداد کالا ، سریال فنی داشته باشد"), Lang.ChangLanguage("Header.Message", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                                return false;
                            }
                        }
                    }
                    // Reached when no row failed, which includes an empty or fully non-serial
                    // list.
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // Only reached after an exception, so the result is then false.
            return Res;
        }

        /// <summary>
        /// For each row, finds the most recent fee dated before the given day from two sources,
        /// production documents and invoices, and writes it into ProduceDetail_Fee. A row with no
        /// earlier history in either source keeps the fee it already had. The list is changed in
        /// place and returned.
        /// </summary>
        public List<csProduceDetail> GetLastFeeFactor(List<csProduceDetail> lstFactor, DateTime dtpdate, int _ReferID)
        {
            // Cutting the time part makes the strict "<" filters below leave out every document
            // dated on the given day itself.
            dtpdate = dtpdate.Date;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    foreach (var item in lstFactor)
                    {
                        // Takes detail lines of production documents that are not recycled (false
                        // or null) for this product, dated before the day, newest first. The
                        // content type is 3 when _ReferID is 1 and 1 for any other value.
                        var varProduceDoc = (from f in dbCon.ProduceDocHeaders
                                             join d in dbCon.ProduceDocDetails on f.ProduceDocHeader_ID equals d.ProduceDocDetail_DocHeaderId
                                             where d.ProduceDocDetail_ProductOrCustomerID == item.ProduceDetail_ProductAndCustomerID
                                                && f.ProduceDocHeader_Date < dtpdate
                                                && (f.ProduceDocHeader_Recycle == false || f.ProduceDocHeader_Recycle == null)
                                                  && d.ProduceDocDetail_TypeContent == (_ReferID == 1 ? 3 : 1)
                                             orderby f.ProduceDocHeader_Date descending
                                             select new
                                             {
                                                 // The unit fee is amount divided by quantity, with a
                                                 // null amount read as 0 and a null quantity as 1.
                                                 // For example, amount 500 and quantity 4 give 125.
                                                 feeAmount = ((d.ProduceDocDetail_Amount ?? 0) / (d.ProduceDocDetail_QTY ?? 1)),
                                                 datefactor = f.ProduceDocHeader_Date,
                                             }).FirstOrDefault();

                        // Takes invoice lines for the same product that are not recycled and are
                        // dated before the day, newest first. Here the refer ID must equal
                        // _ReferID exactly, and the stored fee is used as is.
                        var varFactorDoc = (from f in dbCon.Factors
                                            join d in dbCon.FactorDetails on f.Factor_ID equals d.FactorDetail_FactorID
                                            where d.FactorDetail_ProductID == item.ProduceDetail_ProductAndCustomerID
                                               && (f.Factor_Recycle == false || f.Factor_Recycle == null)
                                               && f.Factor_FactorDate < dtpdate && f.Factor_ReferID == _ReferID
                                            orderby f.Factor_FactorDate descending
                                            select new
                                            {
                                                feeAmount = (d.FactorDetail_FeeAmount ?? 0),
                                                datefactor = f.Factor_FactorDate,
                                            }).FirstOrDefault();



                        if (varFactorDoc != null && varProduceDoc != null)
                        {
                            // The production fee wins only when its date is strictly later. On
                            // equal dates the invoice fee is kept: a production document on the
                            // 10th at 125 and an invoice on the 10th at 130 give 130.
                            item.ProduceDetail_Fee = varProduceDoc.datefactor > varFactorDoc.datefactor ? varProduceDoc.feeAmount : varFactorDoc.feeAmount;
                        }
                        else
                            if (varFactorDoc != null)
                        {
                            item.ProduceDetail_Fee = varFactorDoc.feeAmount;
                        }
                        else
                                if (varProduceDoc != null)
                        {
                            item.ProduceDetail_Fee = varProduceDoc.feeAmount;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // An exception stops the loop. Rows already handled keep their new fees, later
                // rows keep their old ones, and the list is still returned.
                ClassExceptions.exeption(ex, "");
            }
            return lstFactor;
        }

        /// <summary>
        /// The next pre-production number is the highest PishProduce_FactorNum among records whose
        /// recycle flag is false or null, plus one. A highest number of 41 gives 42, and no records
        /// gives 1. An error also returns 1.
        /// </summary>
        public decimal GetPishProduce()
        {
            decimal Res = 1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    decimal? varr = dbCon.PishProduces.Where(w => w.PishProduce_Recycle == false || w.PishProduce_Recycle == null).Max(s => s.PishProduce_FactorNum);
                    decimal vr = varr == null ? 0 : (decimal)varr;
                    Res = vr + 1;
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Res;
        }

        /// <summary>
        /// The next product cost number is the highest ProductCostHeader_Number plus one, or 1 when
        /// there are no headers or an error occurs. Unlike GetPishProduce, the filter compares the
        /// recycle flag to false only, with no null alternative.
        /// </summary>
        public decimal GetProductCost_NewNumber()
        {
            decimal Res = 1;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    long? varr = dbCon.ProductCostHeaders.Where(p => p.ProductCostHeader_Recycle == false).Max(s => s.ProductCostHeader_Number);
                    long vr = varr == null ? 0 : (long)varr;
                    Res = vr + 1;
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Res;
        }

        /// <summary>
        /// Resets both ref lists, then loads headers either by number (when pishProduceId is null)
        /// or by ID. Returns true only when loading finished without an exception.
        /// </summary>
        public bool GetPishProduce(decimal? ProduceNum, int? ReferProduce, int? pishProduceId, ref List<PishProduce> _pishproduce, ref List<PishProduceDetail> _pishfactorproduce)
        {
            _pishproduce = new List<PishProduce>();
            _pishfactorproduce = new List<PishProduceDetail>();
            bool Res = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    if (pishProduceId == null)
                    {
                        _pishproduce = dbCon.PishProduces.Where(w => w.PishProduce_FactorNum == ProduceNum
                             && w.PishProduce_Recycle != true).ToList();
                        // When searching by number, the detail lines come from the first matching
                        // header. If nothing matches, the details list is set to null rather than
                        // to an empty list.
                        _pishfactorproduce = _pishproduce.Count > 0 ? _pishproduce.FirstOrDefault().PishProduceDetails.ToList() : null;
                    }
                    else
                    {
                        _pishproduce = dbCon.PishProduces.Where(w => w.PishProduce_ID == pishProduceId).ToList();
                        // An unknown ID makes FirstOrDefault return null, so reading
                        // PishProduceDetails throws. The handler then logs the error and the
                        // method returns false, with the header list empty.
                        _pishfactorproduce = _pishproduce.FirstOrDefault().PishProduceDetails.ToList();
                    }
                    // Set only after both lists have been assigned.
                    Res = true;
                }
            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return Res;
        }


        /// <summary>
        /// Turns the detail lines of one pre-production record into ClassFactorDetail rows and adds
        /// store and sub-product data to each line.
        /// </summary>
        public List<ClassFactorDetail> GetLoadPishProduce(int PishProduceId, List<Unit> lstUnitq)
        {
            List<ClassFactorDetail> Res = new List<ClassFactorDetail>();

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // ToList loads the detail lines first, so the join with Storages and the
                    // projection run in memory. DefaultIfEmpty makes it a left join: a line whose
                    // store is not found is kept, and kk is null for it.
                    Res = (from d in dbCon.PishProduceDetails.Where(w => w.PishProduceDetail_PishProduceID == PishProduceId).ToList()
                           join s in dbCon.Storages on d.PishProduceDetail_StoreID equals s.Storage_ID into joinSo
                           from kk in joinSo.DefaultIfEmpty()
                           select new ClassFactorDetail
                           {
                               // AmountForoosh and MablaghMashmool are price times CountProduct;
                               // price 200 and count 3 give 600. Mablagh and MablaghMashmool fall
                               // back to 0 when the price is null. A missing store gives null code
                               // and title and ID 0. A missing sub-product gives empty code and
                               // name and a null ID. For the unit title, type 1 reads the
                               // sub-product's own unit, and types 2 to 4 read Product.Unit1 to
                               // Unit3; an unmatched type gives an empty string.
                               factorDetail_FeeAmount = d.PishProduceDetail_Fee,
                               factorDetail_AmountForoosh = d.PishProduceDetailPrice * d.PishProduceDetail_CountProduct,
                               factorDetail_Description = d.PishProduceDetail_Description,
                               factorDetail_Discount = d.PishProduceDetail_Discount,
                               factorDetail_Mablagh = d.PishProduceDetailPrice != null ? d.PishProduceDetailPrice : 0,
                               factorDetail_MablaghMashmool = d.PishProduceDetailPrice != null ? d.PishProduceDetailPrice * d.PishProduceDetail_CountProduct : 0,
                               factorDetail_MontazNotAdd = d.PishProduceDetail_MontazNotAdd,
                               factorDetail_Mosavab = d.PishProduceDetail_Mosavab,
                               factorDetail_Ordinal = d.PishProduceDetail_RowOrder,
                               factorDetail_ProductID = d.PishProduceDetail_ProductAndCustomerID,
                               factorDetail_ProductName = d.PishProduceDetail_Name,
                               factorDetail_TradeCode = d.PishProduceDetail_TradeCode,
                               factorDetail_Tyype = d.PishProduceDetail_Tyype,
                               factorDetail_UnitCount = d.PishProduceDetail_Count,
                               factorDetail_UnitOrginalCount = d.PishProduceDetail_Count,
                               factorDetail_UnitType = d.PishProduceDetail_UnitType,
                               factorDetail_TedadFari = d.PishProduceDetail_CountProduct,
                               factorDetail_Visorat = d.PishProduceDetail_Visorat,
                               factorDetail_DiscountApply = d.PishProduceDetail_DiscountApply,
                               factorDetail_AccDiscountMain = d.PishProduceDetail_AccDiscountMain,
                               factorDetail_DiscountAmount = d.PishProduceDetail_DiscountAmount,
                               factorDetail_AccDiscountMainTitle = d.PishProduceDetail_AccDiscountMainTitle,
                               factorDetail_Mablagh_Main = d.PishProduceDetailPrice,
                               factorDetail_SerialNo = d.PishProduceDetail_SerialNo,
                               factorDetail_UnitCount2 = d.PishProduceDetail_UnitCount2,
                               factorDetail_UnitCount3 = d.PishProduceDetail_UnitCount3,
                               Store_Code = kk != null ? kk.Storage_Code : null,
                               Store_Name = kk != null ? kk.Storage_Title : null,
                               Store_ID = kk != null ? kk.Storage_ID : 0,
                               Product_Code = d.SubProductAndCustomer != null ? d.SubProductAndCustomer.SubProductAndCustomer_Code : "",
                               Product_Name = d.SubProductAndCustomer != null ? d.SubProductAndCustomer.SubProductAndCustomerTitle : "",
                               Product_ID = d.SubProductAndCustomer != null ? d.SubProductAndCustomer.SubProductAndCustomer_Id : (int?)null,
                               Product_TaxAmount = d.PishProduceDetail_TaxAmount,
                               Product_TaxValuePercentValue = d.PishProduceDetail_TaxValuePercent,
                               factorDetail_UnitTitle = d.PishProduceDetail_UnitType == 1 ? (d.SubProductAndCustomer != null && d.SubProductAndCustomer.unit != null ? d.SubProductAndCustomer.unit.Unit_Title : null) :
                                              (d.PishProduceDetail_UnitType == 2 && d.SubProductAndCustomer != null && d.SubProductAndCustomer.Product.Unit1 != null ? d.SubProductAndCustomer.Product.Unit1.Unit_Title :
                                              (d.PishProduceDetail_UnitType == 3 && d.SubProductAndCustomer != null && d.SubProductAndCustomer.Product.Unit2 != null ? d.SubProductAndCustomer.Product.Unit2.Unit_Title :
                                              (d.PishProduceDetail_UnitType == 4 && d.SubProductAndCustomer != null && d.SubProductAndCustomer.Product.Unit3 != null ? d.SubProductAndCustomer.Product.Unit3.Unit_Title : "")))

                           }).ToList();
                }

            }
            catch (Exception ex)
            {
                // Res is only replaced after the query finishes, so an error returns an empty
                // list.
                ClassExceptions.exeption(ex, "");
            }
            return Res;
        }
    }
}
