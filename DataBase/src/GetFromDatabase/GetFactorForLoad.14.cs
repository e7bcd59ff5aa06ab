/*
 * Builds ClassFactor and ClassFactorDetail objects for loading a sales invoice from the Factors,
 * FactorDetails and HavaleDetails tables. Every method opens its own new
 * AccountingDataContextDataContext, so calls share no state and can run in any order. The detail
 * builders follow one pattern: for each HavaleDetail row they take its count, subtract what
 * FactorDetail rows referencing it through ReferceToHavaleDetailID already hold, and write the
 * difference to FactorDetail_Count, DisplayCount and RemainCount, next to a per-storage stock list
 * for the product. GetFactorforLoad copies one Factor's header fields and fills its detail list by
 * calling GetFactorDetailforFactor. GetProductPouyaForFactorStand gathers HavaleDetail rows from
 * an order and its related orders, then narrows them by a dynamic attribute category and value.
 * GetDoctorFactorForFactorStand and DoesProductHaveHavale are standalone queries over
 * AccountingDocDetails and over Orders joined to HavaleHeaders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// گرفتن لیست فاکتور فروش خام
        /// </summary>
        /// <param name="fatorId">شماره فاکتور</param>
        /// <returns>لیست فاکتور فروش خام</returns>
        public List<ClassFactorDetail> GetFactorDetailforFactor(int fatorId)
        {
            var dbCon = new AccountingDataContextDataContext();
            // Loads this invoice's lines and groups them by the HavaleDetail row they reference,
            // so a HavaleDetail row referenced by several invoice lines gets a single group whose
            // counts are summed further down. ToList materialises the groups here, so the pairing
            // below works on memory.
            var fac = dbCon.FactorDetails.Where(w => w.FactorDetail_FactorID == fatorId).GroupBy(g => g.ReferceToHavaleDetailID).ToList();
            // The header ID comes from the invoice's Factor_ReferFactorID, read from its first line.
            // An invoice with no lines yields the default header ID.
            var referHeaderId = fac.SelectMany(g => g).Select(s => s.Factor.Factor_ReferFactorID).FirstOrDefault();
            // Every HavaleDetail row under that header is returned, whether or not this invoice
            // has a line for it; a row with no matching group keeps its full count.
            var q = dbCon.HavaleDetails.Where(w => w.HavaleDetail_HavaleHeaderID == referHeaderId).ToList();
            var lst = new List<ClassFactorDetail>();
            // Pairs each HavaleDetail row with its group of invoice lines, or null when none
            // references it; this runs in LINQ to Objects over the two loaded lists, while the
            // StroePr subquery still queries the database once per row. The three count fields
            // share one value, the HavaleDetail count minus the group's summed FactorDetail_Count,
            // with nulls taken as 0. Example: HavaleDetail_Count 10 and two invoice lines holding
            // 3 and 2 give 10 − 5 = 5; with no group the value stays 10.
            lst.AddRange(q.Select(hd => new { hd, fd = fac.Where(w => w.Key == hd.HavaleDetail_ID).FirstOrDefault() }).Select(a => new ClassFactorDetail
            {
                HavaleDetailID = a.hd.HavaleDetail_ID,
                FactorDetail_ProductID = a.hd.HavaleDetail_ProductID ?? 0,
                FactorDetail_ProductCode = a.hd.Product.Product_Code ?? 0,
                FactorDetail_ProductName = a.hd.Product.Product_Name,
                FactorDetail_StoreID = a.hd.HavaleDetail_StoreID,
                FactorDetail_StoreName = a.hd.Storage.Storage_Name,
                FactorDetail_ReferFactoDetailID = 41,
                FactorDetail_Count = (a.hd.HavaleDetail_Count ?? 0) - (a.fd == null ? 0 : a.fd.Sum(s => s.FactorDetail_Count) ?? 0),
                DisplayCount = (a.hd.HavaleDetail_Count ?? 0) - (a.fd == null ? 0 : a.fd.Sum(s => s.FactorDetail_Count) ?? 0),
                RemainCount = (a.hd.HavaleDetail_Count ?? 0) - (a.fd == null ? 0 : a.fd.Sum(s => s.FactorDetail_Count) ?? 0),
                StroePr = (from w in dbCon.Storages
                           where w.Storage_Receyle == false || w.Storage_Receyle == null
                           join sr in dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == a.hd.HavaleDetail_ProductID)
                           on w.Storage_ID equals sr.StoreProduct_StorageID into j from sr in j.DefaultIfEmpty()
                           select new ClassFactorDetail.StoreProduct
                           {
                               // The left join from non-recycled storages (Storage_Receyle false
                               // or null) keeps storages that have no StoreProduct row for the
                               // product, and those arrive with a null count that is shown as 0.
                               Count = sr.StoreProduct_Count == null ? 0 : Convert.ToDecimal(sr.StoreProduct_Count),
                               StoreID = w.Storage_ID,
                               StoreName = w.Storage_Name
                           }).ToList(),
                unit1 = a.hd.Product.Product_UnitFirst_ID ?? 0,
                unit2 = a.hd.Product.Product_UnitSecond ?? 0,
                unit3 = a.hd.Product.Product_UnitThird ?? 0,
                LastBuyProductFee = a.hd.Product.Product_LastFeeBuy ?? 0,
                AVGBuyProductFee = a.hd.Product.Product_AvgFeeBuy ?? 0,
                FactorDetail_VisitorPercent = a.hd.Product.Product_VisitorPercent ?? 0
              
            }));
            // One entry per HavaleDetail row of the header, including rows whose remaining count
            // has reached zero.
            return lst;
        }

        /// <summary>
        /// گرفتن لیست فاکتور فروش
        /// </summary>
        /// <param name="factorid">شماره فاکتور</param>
        /// <returns>لیست فاکتور فروش</returns>
        public List<ClassFactor> GetFactorforLoad(int factorid)
        {
            var dbCon = new AccountingDataContextDataContext();
            var lstFactor = new List<ClassFactor>();
            // An id with no Factor row leaves factor null, and the field reads below then throw.
            var factor = dbCon.Factors.FirstOrDefault(f => f.Factor_ID == factorid);
            var lstUnitq = new List<Unit> { new Unit { Unit_ID = 0, Unit_Name = "--" } };
            lstUnitq.AddRange(dbCon.Units);

            // The value is passed through ToString, Int64.Parse and Convert.ToInt32, for example
            // 42 → "42" → 42L → 42. Text that does not parse as an integer throws FormatException,
            // and a value outside the Int32 range throws OverflowException.
            var intnull = Convert.ToInt32(Int64.Parse(factor.Factor_StaticsID.ToString()));
            // Tax is reported as 0 when Satim_Payment equals 2 and is copied otherwise, while
            // TypeTaxation carries Satim_Payment itself with null mapped to 0. Most nullable
            // columns fall back to 0, but KindPersonID falls back to 1. TotalNoAmount reads the
            // same Factor_TotalAmount column as TotallAmount, with null turned into 0.
            // FactoreDetailStands is filled by GetFactorDetailforFactor, which opens a second data
            // context.
            var q = new ClassFactor
            {
                FactorDate = factor.Factor_Date,
                FactorID = factorid,
                FactorNo = factor.Factor_No,
                FactorTime = factor.Factor_Time,
                ReferFactor = factor.Factor_ReferFactorID,
                Serial = factor.Factor_Serial,
                StatisticsID = intnull,
                Title = factor.Factor_Title,
                TypeofFactor = factor.Factor_TupeofFactorID,
                TotallAmount = factor.Factor_TotalAmount,
                SumAmount = factor.Factor_SumAmount,
                Comment = factor.Factor_Comment,
                Discount = factor.Factor_Discount,
                Tax = (factor.Satim_Payment.HasValue && factor.Satim_Payment == 2) ? 0 : factor.Factor_Tax,
                ShipingCost = factor.Factor_ShipingCost,
                MaliyatAkhaz = factor.Factor_MaliyatAkhaz,
                TotalNet = factor.Factor_TotalNet,
                AmountShamol = factor.Factor_AmountShamol,
                PayType = factor.Factor_PayType,
                AmountWithOutTax = factor.Factor_AmountWithOutTax,
                MaliyatArzesh = factor.Factor_MaliyatArzesh,
                Takhfif = factor.Factor_Takhfif,
                SumPreFactor = factor.Factor_SumPreFactor,
                DocId = factor.Factor_DocID ?? 0,
                TypeTaxation = factor.Satim_Payment == null ? 0 : (int)factor.Satim_Payment,
                VoyagePrice = factor.Factor_VoyagePrice ?? 0,
                FactoreDetailStands = GetFactorDetailforFactor(factorid),
                TaxVoyagePrice = factor.Factor_TaxVoyagePrice ?? 0,
                WeightLoad = factor.Factor_weightLoad ?? 0,
                PriceWeight = factor.Factor_PriceWeight ?? 0,
                SumWeightpriceLoad = factor.Factor_SumWeightpriceLoad ?? 0,
                NameBackGround = factor.Factor_NameBackGround,
                KindPersonID = factor.Factor_KindPerson_ID ?? 1,
                TypePersonID = factor.Persson_Type ?? 0,
                VoyageNumber = factor.Factor_VoyageNumber,
                VisitorPercent = factor.Factor_VisitorPercent ?? 0,
                TakhfifItem = factor.Factor_TakhfifItem ?? 0,
                TakhfifNaqdi = factor.Factor_TakhfifNaqdi ?? 0,
                TotalNoAmount = factor.Factor_TotalAmount ?? 0,
                Vat = factor.Factor_Vat ?? 0,
                NewDiscounte = factor.Factor_NewDiscont ?? 0,
                OldVatItem = factor.Factor_OldVatItem ?? 0,
                OldAmountWithoutTax = factor.Factor_OldAmountWithoutTax ?? 0,
                ItemDiscount = factor.Factor_ItemDiscount ?? 0,
                OldMaliyatArzesh = factor.Factor_OldMaliyatArzesh ?? 0,
                OldMaliyatAkhaz = factor.Factor_OldMaliyatAkhaz ?? 0,
                OldShipingCost = factor.Factor_OldShipingCost ?? 0
                 
            };
            // The result always holds exactly one ClassFactor.
            lstFactor.Add(q);
            return lstFactor;
        }

        /// <summary>
        /// گرفتن کالا به صورت پویا برای فاکتور فروش خام
        /// </summary>
        /// <param name="FishID">شماره فیش انبار</param>
        /// <param name="ReferFactor">مرجع فاکتور</param>
        /// <param name="orderId">شماره سفارش</param>
        /// <returns>کالا به صورت پویا برای فاکتور فروش خام</returns>
        public List<ClassFactorDetail> GetProductDynamicForFactorStand(decimal? FishID, int? ReferFactor, int? orderId)
        {
            var dbCon = new AccountingDataContextDataContext();
            // FishID selects the HavaleDetail rows of one header, and this query stays unexecuted
            // until AddRange enumerates the projection below.
            var q = dbCon.HavaleDetails.Where(w => w.HavaleDetail_HavaleHeaderID == FishID);
            var lst = new List<ClassFactorDetail>();
            // Unlike GetFactorDetailforFactor, the subtraction here uses a single FactorDetail
            // row: the first line of factor ReferFactor that references this HavaleDetail row, not
            // the sum of all such lines. Example: HavaleDetail_Count 10, with a first referencing
            // line that holds 4, gives 6 in all three count fields; a second referencing line
            // holding 3 is not subtracted. When no line matches, the full count is kept.
            lst.AddRange(q.Select(hd =>
                                  new { hd, fd = dbCon.FactorDetails.Where(w => w.Factor_ID == ReferFactor && w.ReferceToHavaleDetailID == hd.HavaleDetail_ID).FirstOrDefault() }).Select(a => new ClassFactorDetail
                                  {
                                      HavaleDetailID = a.hd.HavaleDetail_ID,
                                      FactorDetail_ProductID = a.hd.HavaleDetail_ProductID ?? 0,
                                      FactorDetail_ProductCode = a.hd.Product.Product_Code ?? 0,
                                      FactorDetail_ProductName = a.hd.Product.Product_Name,
                                      FactorDetail_StoreID = a.hd.HavaleDetail_StoreID,
                                      FactorDetail_StoreName = a.hd.Storage.Storage_Name,
                                      FactorDetail_ReferFactoDetailID = 41,
                                      FactorDetail_Count = (a.hd.HavaleDetail_Count ?? 0) - (a.fd == null ? 0 : (a.fd.FactorDetail_Count ?? 0)),
                                      DisplayCount = (a.hd.HavaleDetail_Count ?? 0) - (a.fd == null ? 0 : (a.fd.FactorDetail_Count ?? 0)),
                                      RemainCount = (a.hd.HavaleDetail_Count ?? 0) - (a.fd == null ? 0 : (a.fd.FactorDetail_Count ?? 0)),
                                      StroePr = (from w in dbCon.Storages
                                                 where w.Storage_Receyle == false || w.Storage_Receyle == null
                                                 join sr in dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == a.hd.HavaleDetail_ProductID && w.StoreProduct_Count != 0)
                                                 on w.Storage_ID equals sr.StoreProduct_StorageID
                                                 into j from sr in j.DefaultIfEmpty()
                                                                 select new ClassFactorDetail.StoreProduct
                                                                 {
                                                                     // Because the join keeps only StoreProduct rows
                                                                     // whose count is nonzero, a storage whose row holds
                                                                     // 0 still appears through the left join, as sr ==
                                                                     // null, and shows Count 0.
                                                                     Count = sr == null ? 0 : Convert.ToDecimal(sr.StoreProduct_Count),
                                                                     StoreID = w.Storage_ID,
                                                                     StoreName = w.Storage_Name
                                                                 }).ToList(),
                                      unit1 = a.hd.Product.Product_UnitFirst_ID ?? 0,
                                      unit2 = a.hd.Product.Product_UnitSecond ?? 0,
                                      unit3 = a.hd.Product.Product_UnitThird ?? 0,
                                      LastBuyProductFee = a.hd.Product.Product_LastFeeBuy ?? 0,
                                      AVGBuyProductFee = a.hd.Product.Product_AvgFeeBuy ?? 0,
                                      FactorDetail_VisitorPercent = a.hd.Product.Product_VisitorPercent ?? 0

                                  }));
            return lst;
        }

        /// <summary>
        /// گرفتن پویای کالا برای فاکتور فروش خام
        /// </summary>
        /// <param name="id">شماره سفارش</param>
        /// <param name="lstMoreOrder">شماره سفارشات به صورت لیست</param>
        /// <param name="orderproductId">شماره کالا</param>
        /// <param name="attrib">شماره ویژگی کالا</param>
        /// <param name="storeid">شماره انبار</param>
        /// <returns>کالا به صورت پویا برای فاکتور فروش خام</returns>
        public List<ClassFactorDetail> GetProductPouyaForFactorStand(int id, List<int> lstMoreOrder, int orderproductId, SharedDLL.fld_ControlClass.fld_JournalClass.csDynamicAttributeProduct attrib, int storeid)
        {
            var dbCon = new AccountingDataContextDataContext();
            var lstHd = new List<int>();
            // Takes the HavaleID of each order in lstMoreOrder, oldest first by Order_Date and
            // then Order_Time.
            lstHd.AddRange(dbCon.Orders.Where(w => lstMoreOrder.Contains(w.Order_ID)).OrderBy(w => w.Order_Date).ThenBy(w => w.Order_Time).Select(s => s.Order_HavaleID));
            // The main order's HavaleID goes last. SingleOrDefault adds 0 when no order has this
            // id and throws if more than one does.
            lstHd.Add(dbCon.Orders.Where(w => w.Order_ID == id).Select(s => s.Order_HavaleID).SingleOrDefault());
            List<HavaleDetail> lstHavaleDetail;
            // ReferFactor is the Factor_ReferFactorID of the factor linked to the order through
            // Order_FactorFoisalID. If the order or its factor is missing, SingleOrDefault yields
            // null and reading the property throws.
            var ReferFactor = (from o in dbCon.Orders
                               join f in dbCon.Factors on o.Order_FactorFoisalID equals f.Factor_ID
                               where o.Order_ID == id
                               select new { f.Factor_ReferFactorID }).SingleOrDefault().Factor_ReferFactorID;
            // A ReferFactor of 0 takes the HavaleDetail rows straight from the collected headers;
            // any other value takes the HavaleDetail rows referenced by the lines of that factor.
            if (ReferFactor == 0)
            {
                var ordercrate = dbCon.Orders.FirstOrDefault(f => f.Order_ID == id).Order_Date.Date;
                // Keeps detail rows for orderproductId, either in store storeid or, when storeid
                // is -1, in any store with a positive id. Their header must be in lstHd, have
                // HavaleHeader_INOUT 1 (null counts as 0), be confirmed and have a confirmed
                // Havaei row. Counts must be non-negative or null. Results are sorted by header
                // date, then time. A header joined to several confirmed Havaei rows returns its
                // details once per such row.
                lstHavaleDetail = (from hd in dbCon.HavaleHeaders
                                   join hde in dbCon.HavaleDetails.Where(w => w.HavaleDetail_ProductID == orderproductId &&
                                                                             (storeid == -1 ? w.HavaleDetail_StoreID > 0 : w.HavaleDetail_StoreID == storeid)) on hd.HavaleHeader_ID equals hde.HavaleDetail_HavaleHeaderID
                                   join h in dbCon.Havaeis.Where(w => w.Havaei_Confirm == true) on hd.HavaleHeader_ID equals h.Havaei_HavaleHavaleHeaderID
                                   where lstHd.Contains(hd.HavaleHeader_ID) && (hd.HavaleHeader_INOUT ?? 0) == 1 && (hde.HavaleDetail_Count >= 0 || hde.HavaleDetail_Count == null) && hd.HavaleHeader_Confirm == true
                                   where (hd.HavaleHeader_Date <= ordercrate) || (hd.HavaleHeader_Date >= ordercrate)
                                   select hde).OrderBy(c => c.HavaleHeader.HavaleHeader_Date).ThenBy(c => c.HavaleHeader.HavaleHeader_Time).ToList();
            }
            else
            {
                // This branch filters by product only, not by store. A HavaleDetail row referenced
                // by two lines of the factor appears twice.
                lstHavaleDetail = (from q in dbCon.FactorDetails
                                   join e in dbCon.HavaleDetails on q.ReferceToHavaleDetailID equals e.HavaleDetail_ID
                                   join h in dbCon.HavaleHeaders on e.HavaleDetail_HavaleHeaderID equals h.HavaleHeader_ID
                                   where q.Factor_ID == ReferFactor && e.HavaleDetail_ProductID == orderproductId && (e.HavaleDetail_StoreID == e.HavaleDetail_StoreID)
                                   select e).ToList();
            }

            // With AttributeCatID 0, every row found above is returned without attribute
            // filtering.
            if (attrib.AttributeCatID != 0 && lstHavaleDetail != null)
            {
                // First pass drops rows that have no StoreProduct, or whose StoreProduct has no
                // value in the requested attribute category.
                lstHavaleDetail.RemoveAll(w => w.StoreProduct == null || w.StoreProduct.StoreProductDynamicAttributeVaules == null || w.StoreProduct.StoreProductDynamicAttributeVaules.Where(s => s.ProductDynamicAttribute.ProductDynamicAttribute_ProdoctAttributeID == attrib.AttributeCatID).Count() == 0);
                // q is captured by the lambdas below and reassigned on each test. Their != null
                // checks always pass, because ToList never returns null; they only let q be
                // assigned inside the expression.
                List<StoreProductDynamicAttributeVaule> q;
                if (attrib.AttributeVauleID != 0)
                {
                    // When a specific value is requested, rows whose StoreProduct lacks that
                    // AttributeVlue_ID are dropped as well.
                    lstHavaleDetail.RemoveAll(w => w.StoreProduct == null || w.StoreProduct.StoreProductDynamicAttributeVaules == null || w.StoreProduct.StoreProductDynamicAttributeVaules.Where(s => s.AttributeVlue_ID == attrib.AttributeVauleID).Count() == 0);
                }
                if (attrib.AttributeVauleID == 0)
                {
                    // With no value requested, drops rows that have no value in the category once
                    // the row's header must also be in lstHd. In the ReferFactor branch this
                    // removes rows from headers outside lstHd.
                    lstHavaleDetail.RemoveAll(w =>
                                              (q = w.StoreProduct.StoreProductDynamicAttributeVaules.Where(s => s.ProductDynamicAttribute.ProductDynamicAttribute_ProdoctAttributeID
                                                                                                                == attrib.AttributeCatID && lstHd.Contains(w.HavaleDetail_HavaleHeaderID)).ToList()) != null && !q.Any());
                    // Keeps only rows that have a category entry with AttributeVlue_ID 0.
                    lstHavaleDetail.RemoveAll(w => (q = w.StoreProduct.StoreProductDynamicAttributeVaules.Where(s => s.ProductDynamicAttribute.ProductDynamicAttribute_ProdoctAttributeID == attrib.AttributeCatID).ToList()) != null && !q.Where(w1 => w1.AttributeVlue_ID == 0).Any());
                    // Then drops any row whose value-0 entry has a Nums that is null or ≤ 0.
                    // Example: Nums 3 stays, while Nums 0 or null is removed.
                    lstHavaleDetail.RemoveAll(w => (q = w.StoreProduct.StoreProductDynamicAttributeVaules.Where(s => s.ProductDynamicAttribute.ProductDynamicAttribute_ProdoctAttributeID == attrib.AttributeCatID).ToList()) != null && q.FirstOrDefault(a => a.AttributeVlue_ID == 0 && (a.StoreProductDynamicAttributeVaule_Nums ?? 0) <= 0) != null);
                }
                else
                {
                    // With a specific value, drops a row when an entry for that value has a Nums
                    // that is null or ≤ 0. The test only applies to rows whose header is in lstHd;
                    // rows from other headers give an empty q and stay.
                    lstHavaleDetail.RemoveAll(w => (q = w.StoreProduct.StoreProductDynamicAttributeVaules.Where(s => s.AttributeVlue_ID == attrib.AttributeVauleID && lstHd.Contains(w.HavaleDetail_HavaleHeaderID)).ToList()) != null && q.FirstOrDefault(a => (a.StoreProductDynamicAttributeVaule_Nums ?? 0) <= 0) != null);

                }

            }
            var lstFactor = new List<ClassFactorDetail>();
            // Pairs each remaining row with the first FactorDetail that references it and whose
            // factor's Factor_ReferFactorID equals ReferFactor, querying once per row. When such a
            // line exists, the counts subtract the summed FactorDetail_Count of lines referencing
            // this row on one factor. That factor is the line's own factor if its
            // Factor_ReferFactorID is 44, and otherwise the factor named by Factor_ReferFactorID.
            // Example: count 12 with chosen-factor lines holding 5 and null gives 12 − 5 = 7. With
            // no paired line, the full count is kept.
            lstFactor.AddRange(lstHavaleDetail.Select(t =>
                                                      new { t, fd1 = dbCon.FactorDetails.Where(w => w.Factor.Factor_ReferFactorID == ReferFactor && w.ReferceToHavaleDetailID == t.HavaleDetail_ID).FirstOrDefault() }).Select(a => new ClassFactorDetail
                                                      {
                                                          HavaleDetailID = a.t.HavaleDetail_ID,
                                                          FactorDetail_ProductID = a.t.HavaleDetail_ProductID ?? 0,
                                                          FactorDetail_ProductCode = a.t.Product.Product_Code ?? 0,
                                                          FactorDetail_ProductName = a.t.Product.Product_Name,
                                                          FactorDetail_StoreID = a.t.HavaleDetail_StoreID,
                                                          FactorDetail_StoreName = a.t.Storage.Storage_Name,
                                                          FactorDetail_ReferFactoDetailID = 41,
                                                          FactorDetail_Count = ((a.t.HavaleDetail_Count ?? 0) - (a.fd1 == null ? 0 : dbCon.FactorDetails.Where(w => w.Factor_ID == (a.fd1.Factor.Factor_ReferFactorID == 44 ? a.fd1.Factor.Factor_ID : a.fd1.Factor.Factor_ReferFactorID) && w.ReferceToHavaleDetailID == a.t.HavaleDetail_ID).Sum(s => (s.FactorDetail_Count == null ? 0 : s.FactorDetail_Count.Value)))),
                                                          DisplayCount = ((a.t.HavaleDetail_Count ?? 0) - (a.fd1 == null ? 0 : dbCon.FactorDetails.Where(w => w.Factor_ID == (a.fd1.Factor.Factor_ReferFactorID == 44 ? a.fd1.Factor.Factor_ID : a.fd1.Factor.Factor_ReferFactorID) && w.ReferceToHavaleDetailID == a.t.HavaleDetail_ID).Sum(s => (s.FactorDetail_Count == null ? 0 : s.FactorDetail_Count.Value)))),
                                                          RemainCount = ((a.t.HavaleDetail_Count ?? 0) - (a.fd1 == null ? 0 : dbCon.FactorDetails.Where(w => w.Factor_ID == (a.fd1.Factor.Factor_ReferFactorID == 44 ? a.fd1.Factor.Factor_ID : a.fd1.Factor.Factor_ReferFactorID) && w.ReferceToHavaleDetailID == a.t.HavaleDetail_ID).Sum(s => (s.FactorDetail_Count == null ? 0 : s.FactorDetail_Count.Value)))),
                                                          StroePr = (from w in dbCon.Storages
                                                                     where w.Storage_Receyle == false || w.Storage_Receyle == null
                                                                     join sr in dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == a.t.HavaleDetail_ProductID)
                                                                     on w.Storage_ID equals sr.StoreProduct_StorageID into j from sr in j.DefaultIfEmpty()
                                                                     select new ClassFactorDetail.StoreProduct
                                                                     {
                                                                         // No zero-count filter applies in this join, so a
                                                                         // StoreProduct row holding 0 comes through as Count
                                                                         // 0 the same way a missing row does.
                                                                         Count = sr == null ? 0 : Convert.ToDecimal(sr.StoreProduct_Count),
                                                                         StoreID = w.Storage_ID,
                                                                         StoreName = w.Storage_Name
                                                                     }).ToList(),
                                                          unit1 = a.t.Product.Product_UnitFirst_ID ?? 0,
                                                          unit2 = a.t.Product.Product_UnitSecond ?? 0,
                                                          unit3 = a.t.Product.Product_UnitThird ?? 0,
                                                          DynamicAttributeP = a.t.StoreProduct != null ? (from q in a.t.StoreProduct.StoreProductDynamicAttributeVaules
                                                                                                          select new csDynamicAttributeProduct
                                                                                                          {
                                                                                                              // DynamicAttributeP lists every attribute value of
                                                                                                              // the row's StoreProduct, not only those in the
                                                                                                              // requested category, with Remain starting from the
                                                                                                              // stored Nums (null as 0). Rows without a
                                                                                                              // StoreProduct get null here.
                                                                                                              attrCatname = q.AttributeVaule.AttributeCatProduct.AttributeCatProduct_Title,
                                                                                                              Attrvaluename = q.AttributeVaule.AttributeVaule_Values,
                                                                                                              attrvaluenum = q.StoreProductDynamicAttributeVaule_Nums ?? 0,
                                                                                                              AttributeCatID = q.AttributeVaule.AttributeCatProductID,
                                                                                                              AttributeVauleID = q.AttributeVaule.AttributeVlue_ID,
                                                                                                              StoreProductDynamicAttributeVaule_ID = q.StoreProductDynamicAttributeVaule_ID,
                                                                                                              Remain = q.StoreProductDynamicAttributeVaule_Nums ?? 0
                                                                                                          }).ToList() : null,
                                                          LastBuyProductFee = a.t.Product.Product_LastFeeBuy ?? 0,
                                                          AVGBuyProductFee = a.t.Product.Product_AvgFeeBuy ?? 0,
                                                          FactorDetail_VisitorPercent = a.t.Product.Product_VisitorPercent ?? 0

                                                      }));
            // Rows keep the order of lstHavaleDetail, which the first branch sorts by header date
            // and time.
            return lstFactor;
        }

        /// <summary>
        /// گرفتن قیمت کالا در فاکتور تنظیم قیمت با توجه به پرفسنت زماتی
        /// </summary>
        /// <param name="productid">شماره کالا</param>
        /// <param name="personid">شماره مشتری</param>
        /// <param name="datetime">زمان</param>
        /// <param name="storeid">شماره انبار</param>
        /// <returns>قیمت کالا در فاکتور تنظیم قیمت با توجه به پرفسنت زماتی</returns>
        public List<CustDoctorDTO> GetDoctorFactorForFactorStand(int productid, int personid, DateTime? datetime, int storeid)
        {
            var dbCon = new AccountingDataContextDataContext();
            // Reads the customer's CustomerStatistic_PishFactorDoctorID. An unknown personid makes
            // FirstOrDefault return null, and this line throws.
            var DocMai = dbCon.CustomerStatistics.FirstOrDefault(w => w.CustomerStatistic_ID == personid).CustomerStatistic_PishFactorDoctorID;

            // Both branches take detail rows for productid whose customer id is neither null nor
            // 0, limited to customers that also appear on some detail of document DocMai. A given
            // datetime also requires AccountingDocDetail_Date <= datetime. Rows are sorted by
            // customer, then by newest document date first.
            var q = (datetime == null ? dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_ProdctID == productid
                                                                                && (w.AccountingDocDetail_Customer_ID != null && w.AccountingDocDetail_Customer_ID != 0)).Where(d => dbCon.AccountingDocDetails.Any(c => c.AccountingDoc_ID == DocMai && c.AccountingDocDetail_Customer_ID == d.AccountingDocDetail_Customer_ID)).OrderBy(o => o.AccountingDocDetail_Customer).ThenByDescending(a => a.AccountingDoc.AccountingDoc_Date)
                               :
                               dbCon.AccountingDocDetails.Where(w => w.AccountingDocDetail_Date <= datetime
                                                                                                        && w.AccountingDocDetail_ProdctID == productid && (w.AccountingDocDetail_Customer_ID != null && w.AccountingDocDetail_Customer_ID != 0))
                                                                                       .Where(d => dbCon.AccountingDocDetails.Any(c => c.AccountingDoc_ID == DocMai && c.AccountingDocDetail_Customer_ID == d.AccountingDocDetail_Customer_ID))
                                                                                       .OrderBy(o => o.AccountingDocDetail_Customer).ThenByDescending(a => a.AccountingDoc.AccountingDoc_Date)
                              );

            // The query runs at ToList, so no match gives an empty list.
            var lst = q.Select(a => new CustDoctorDTO
            {
                AccountingDoc_ID = a.AccountingDoc_ID,
                AccountingDocDetail_AccountinSCustomerID = a.AccountingDocDetail_AccountinSCustomerID,
                AccountingDocDetail_AccountinSProductStatisticsID = a.AccountingDocDetail_AccountinSProductStatisticsID,
                AccountingDocDetail_Customer = a.AccountingDocDetail_Customer,
                AccountingDocDetail_Customer_ID = a.AccountingDocDetail_Customer_ID,
                AccountingDocDetail_Customer_IsPerson = a.AccountingDocDetail_Customer_IsPerson,
                AccountingDocDetail_Customer_StateSave_ID = a.AccountingDocDetail_Customer_StateSave_ID,
                AccountingDocDetail_DocumnetSanadID = a.AccountingDocDetail_DocumnetSanadID,
                AccountingDocDetail_Handelinge = a.AccountingDocDetail_Handelinge,
                AccountingDocDetail_Visitor = a.AccountingDocDetail_Visitor,
                AccountingDocDetail_Visitor_ID = a.AccountingDocDetail_Visitor_ID,
                AccountingDocDetail_Visitor_IsPerson = a.AccountingDocDetail_Visitor_IsPerson,
                AccountingDocDetail_Visitor_StateSave_ID = a.AccountingDocDetail_Visitor_StateSave_ID,
                CustomerStatistic_ID = a.CustomerStatistic_ID,
                Doctor_Value = a.Doctor_Value,
                Doctor_ID = a.Doctor_ID,
                VisitorStatistic_ID = a.VisitorStatistic_ID
            }).ToList();
            return lst;
        }

        /// <summary>
        /// آیا کالا به کاردکس رسیده
        /// </summary>
        /// <param name="productid">شماره کالا</param>
        ///  <param name="customerId">شماره مشتری</param>
        ///  <param name="customerIsPearson">عنوان مشتری</param>
        /// <returns>آیا کالا به کاردکس رسیده</returns>
        public bool DoesProductHaveHavale(int productid, int customerId, bool customerIsPearson)
        {
            var dbCon = new AccountingDataContextDataContext();
            // q gets one Order_ID per HavaleDetail row of productid under a HavaleEjrayee header
            // with HavaleHeader_CheckConfrim true, joined through Order_HavaleID. An order
            // therefore appears as often as its header has lines for the product.
            var q = (from order in dbCon.Orders
                     join havale in dbCon.HavaleHeaders.Where(
                            w =>
                            w.HavaleHeader_INOUT == (int)TypeHavale.HavaleEjrayee &&
                            w.HavaleHeader_CheckConfrim == true) on order.Order_HavaleID equals havale.HavaleHeader_ID
                     join hd in dbCon.HavaleDetails on havale.HavaleHeader_ID equals hd.HavaleDetail_HavaleHeaderID
                     where hd.HavaleDetail_ProductID == productid
                     select order.Order_ID).ToList();

            // No such row at all means no order carries the product, so the answer is false.
            if (q.Count <= 0)
            {
                return false;
            }
            // h uses the same header filter but reaches the product through the order's factor
            // (Order_FactorFoisalID). It gets one Order_ID per FactorDetail line whose referenced
            // HavaleDetail is for productid.
            var h = (from order in dbCon.Orders
                     join havale in dbCon.HavaleHeaders.Where(
                            w =>
                            w.HavaleHeader_INOUT == (int)TypeHavale.HavaleEjrayee &&
                             w.HavaleHeader_CheckConfrim == true) on order.Order_HavaleID equals havale.HavaleHeader_ID
                     join factor in dbCon.Factors on order.Order_FactorFoisalID equals factor.Factor_ID
                     join factDetail in dbCon.FactorDetails on factor.Factor_ID equals factDetail.Factor_ID
                     join hd in dbCon.HavaleDetails on factDetail.ReferceToHavaleDetailID equals hd.HavaleDetail_ID
                     where hd.HavaleDetail_ProductID == productid
                     select order.Order_ID).ToList();
            // Compares the totals across all orders before any per-order matching. Example: three
            // entries in q and three in h give false.
            if (h.Count >= q.Count)
            {
                return false;
            }
            // Pairs each entry of q with how often its order appears in h; an order listed twice
            // in q yields two entries.
            var dValue = q.Select(selector: s => new
            {
                s,
                h = h.Count(w => w == s)
            })
                          .ToList();
            // For orders that appear fewer times in q than in h, each of their q entries is added
            // to h once more.
            h.AddRange(from a in dValue
                       where q.Count(w => w == a.s) < a.h
                       select a.s);
            // Removes one q entry per h entry. List.Remove drops the first match and ignores ids
            // that are not in q, so an order survives only while q lists it more often than h.
            // Example: order 7 twice in q and once in h leaves one 7.
            foreach (var e in h)
            {
                q.Remove(e);
            }
            // True when any entry of q is left after the removals.
            return q.Count > 0;
        }

        /// <summary>
        /// گرفتن لیست فاکتور جایگزین
        /// </summary>
        /// <param name="factorId">شماره فاکتور</param>
        /// <returns>لیست فاکتور جایگزین</returns>
        public List<ClassFactorDetail> GetFactorDetailForFactorJayegozon(int factorId)
        {
            var dbCon = new AccountingDataContextDataContext();
            // Loads this factor's lines into memory, so the projection below runs in LINQ to
            // Objects by following each line's HavaleDetail navigation.
            var fac = dbCon.FactorDetails.Where(w => w.FactorDetail_FactorID == factorId).ToList();
            var lst = new List<ClassFactorDetail>();
            // Unlike the other builders, these counts are the full HavaleDetail_Count with nothing
            // subtracted, FactorDetail_ReferFactoDetailID is 44 instead of 41, and a null StoreID
            // becomes 0. A line without a HavaleDetail leaves hd null, and the reads throw.
            lst.AddRange(from f in fac let hd = f.HavaleDetail select new ClassFactorDetail
            {
                HavaleDetailID = hd.HavaleDetail_ID,
                FactorDetail_ProductID = hd.HavaleDetail_ProductID ?? 0,
                FactorDetail_ProductCode = hd.Product.Product_Code ?? 0,
                FactorDetail_ProductName = hd.Product.Product_Name,
                FactorDetail_ReferFactoDetailID = 44,
                FactorDetail_StoreID = hd.HavaleDetail_StoreID ?? 0,
                FactorDetail_StoreName = hd.Storage.Storage_Name,
                FactorDetail_Count = (hd.HavaleDetail_Count ?? 0),
                DisplayCount = (hd.HavaleDetail_Count ?? 0),
                RemainCount = (hd.HavaleDetail_Count ?? 0),
                StroePr = (from w in dbCon.Storages
                           where w.Storage_Receyle == false || w.Storage_Receyle == null
                           join sr in dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == hd.HavaleDetail_ProductID)
                           on w.Storage_ID equals sr.StoreProduct_StorageID into j from sr in j.DefaultIfEmpty()
                           select new ClassFactorDetail.StoreProduct
                           {
                               // StroePr still queries the database once per line.
                               Count = sr == null ? 0 : Convert.ToDecimal(sr.StoreProduct_Count),
                               StoreID = w.Storage_ID,
                               StoreName = w.Storage_Name
                           }).ToList(),
                unit1 = hd.Product.Product_UnitFirst_ID ?? 0,
                unit2 = hd.Product.Product_UnitSecond ?? 0,
                unit3 = hd.Product.Product_UnitThird ?? 0,
                LastBuyProductFee = hd.Product.Product_LastFeeBuy ?? 0,
                AVGBuyProductFee = hd.Product.Product_AvgFeeBuy ?? 0,
                FactorDetail_VisitorPercent = hd.Product.Product_VisitorPercent ?? 0

            }

                );
            // One entry per factor line, in load order; two lines that reference the same
            // HavaleDetail give two entries.
            return lst;
        }
    }
}
