/*
 * Loads factor-related data for callers. GetLoadPishFactor turns PishFactorDeatails rows into
 * ClassFactorDetail objects with their units, visitor, store and attribute titles. The other
 * methods answer single lookups or yes/no checks about factors, havales and product serials. Every
 * method opens its own data context through GetContaxt().GetContaxta(1, ""), disposes it before
 * returning, and shares no state with the others. Rows whose Recycle flag is false or null are
 * treated as live throughout, and each method hands any exception to ClassExceptions.exeption and
 * returns the default it set before the try.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Data.Linq.Mapping;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {

        /// <summary>
        /// Builds the detail rows of one PishFactor. The detail rows are read with ToList first, so
        /// the joins, the SetUnitList and GetStroeProductContent calls and the null checks all run
        /// in memory, one row at a time. Visitor and storage are left joins: a row with no live
        /// visitor gets SelectVisitor null, and one with no storage gets an empty StoreName. The
        /// result is empty when the factor has no details or the query throws before the list is
        /// built.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> GetLoadPishFactor(int PishFactorId, List<AccountingDataContext.Unit> lstUnitq)
        {
            List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lst = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Loaded once so the title loop below looks values up in memory instead of
                    // querying per attribute. Only values of type 0 attributes that are not
                    // recycled are kept, so values of other attributes add nothing to
                    // AttributesTitle.
                    List<AccountingDataContext.AttributeValue> lstAttributeValues = dbCon.AttributeValues.Where(w => w.Attribute.Attribute_Type == 0 && (w.Attribute.Attribute_Recycle == null || w.Attribute.Attribute_Recycle == false)).ToList();
                    // The unit list comes from SetUnitList only when the product exists. The
                    // selected unit is the one whose idUnit equals the stored ProductUnit,
                    // otherwise the last in the list. For example, a stored unit id that is not
                    // among the product's units falls back to the last unit. With no product the
                    // list is empty, so both selectUnit and FactorDetail_Unit end up null.
                    lst = (from d in dbCon.PishFactorDeatails.Where(w => w.PishFactorDetail_FactorID == PishFactorId).ToList()
                           join vis in dbCon.Visitors.Where(w => w.Visitor_Recycle == false || w.Visitor_Recycle == null) on d.PishFactorDetail_VisitorID equals vis.Visitor_Id into newvis
                           from vis in newvis.DefaultIfEmpty()
                           join k in dbCon.Storages on d.PishFactorDetail_StoreID equals k.Storage_ID into kk
                           from k in kk.DefaultIfEmpty()
                           let units = d.Product != null ? SetUnitList(d.Product, lstUnitq) : new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit>()
                           let unit = units.FirstOrDefault(u => u.idUnit == d.PishFactorDetail_ProductUnit) ?? units.LastOrDefault()
                           // The fee is the per-smallest-unit fee the save stores; the screen's
                           // CalcuteCount and CalcuteFeeAmount scale count and fee to the chosen unit.
                           select new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
                           {
                               // Nullable amounts and percents are flattened to 0 in this block.
                               // DisplayCount falls back to the stored Count and then to 0.
                               // CurrencyPrice is cast to int, so any fraction is dropped: 1250.75
                               // becomes 1250. Both unit ratios default to 1 when the product or
                               // the ratio is missing.
                               FactorDetail_FactorID = d.PishFactorDetail_FactorID,
                               FactorDetail_ID = d.PishFactorDetail_ID,
                               FactorDetail_ProductID = d.PishFactorDetail_ProductID,
                               FactorDetail_ProductCode = d.Product?.Product_Code,
                               FactorDetail_ProductName = d.Product?.Product_Name,
                               FactorDetail_ReferFactoDetailID = d.PishFactorDetail_ReferFactoDetailID,
                               FactorDetail_Fee = d.PishFactorDetail_FeeAmount ?? 0,
                               FactorDetail_StoreID = d.PishFactorDetail_StoreID,
                               FactorDetail_StoreName = k != null ? k.Storage_Name : "",
                               StroePr = d.Product != null ? GetStroeProductContent(d.Product.Product_ID) : null,
                               FactorDetail_VisitorAmount = d.PishFactorDetail_VisitorAmount ?? 0,
                               FactorDetail_VisitorPercent = d.PishFactorDetail_VisitorPercent ?? 0,
                               FactorDetail_Count = d.PishFactorDetail_Count ?? 0,
                               DisplayCount = d.PishFactorDetail_DisplayCount ?? d.PishFactorDetail_Count ?? 0,
                               FactorDetail_Count2 = d.PishFactorDetail_Count2,
                               FactorDetail_TotalCurrencyAmount = d.PishFactorDetail_TotalCurrencyAmount ?? 0,
                               FactorDetail_DiscountPercent = d.PishFactorDetail_DiscountPercent1 ?? 0,
                               FactorDetail_DiscountAmount = d.PishFactorDetail_DiscountAmount1 ?? 0,
                               FactorDetail_DiscountPercent2 = d.PishFactorDetail_DiscountPercent12 ?? 0,
                               FactorDetail_DiscountAmount2 = d.PishFactorDetail_DiscountAmount12 ?? 0,
                               FactorDetail_ClearingDuration = d.PishFactorDetail_ClearingDuration ?? 0,
                               FactorDetail_TotalAmount = d.PishFactorDetail_TotalAmount ?? 0,
                               FactorDetail_Description = d.PishFactorDetail_Description,
                               FactorDetail_RowStore = d.PishFactorDetail_RowStore,
                               FactorDetail_HavaleStore = d.PishFactorDetail_HavaleStore,
                               FactorDetail_TaxAmount = d.PishFactorDetail_TaxAmount ?? 0,
                               FactorDetail_TaxPercent = d.PishFactorDetail_TaxPercent ?? 0,
                               FactorDetail_DuesAmount = d.PishFactorDetail_DuesAmount ?? 0,
                               FactorDetail_DuesPercent = d.PishFactorDetail_DuesPercent ?? 0,
                               FactorDetail_ProductUnit = d.PishFactorDetail_ProductUnit,
                               ExpireDate = d.PishFactorDetail_ExpireDate,
                               CurrencyId = d.PishFactorDetail_CurrencyID ?? 0,
                               CurrencyPrice = (int)(d.PishFactorDetail_CurrencyPrice ?? 0),
                               visible = System.Windows.Visibility.Collapsed,
                               unit1 = d.Product != null ? d.Product.Product_UnitFirst_ID ?? 0 : 0,
                               unit2 = d.Product != null ? d.Product.Product_UnitSecond ?? 0 : 0,
                               unit3 = d.Product != null ? d.Product.Product_UnitThird ?? 0 : 0,
                               RatioSecondTofirst = d.Product?.Product_RatioSecondTofirst ?? 1,
                               RatioThirdToSecond = d.Product?.Product_RatioThirdToSecond ?? 1,
                               lstUnit = units,
                               selectUnit = unit,
                               FactorDetail_Unit = unit?.unitTitle,
                               SelectVisitor = vis == null ? null : new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csVisitor() { VisitorName = vis.Visitor_Name + " " + vis.Visitor_Family, VisitorID = vis.Visitor_Id },
                               lstAttributeDynamic = d.PishFactorDetailAttributes.Select(s => new SharedDLL.fld_ControlClass.fld_JournalClass.csDynamicAttributeProduct { AttributeVauleID = s.PishFactorDetailAttribute_AttributeValueID, FactorDetailID = d.PishFactorDetail_ID }).ToList()
                           }).ToList();
                    // Builds AttributesTitle by appending each matched value followed by a comma,
                    // so values Red and Large give "Red,Large,". A null starting title
                    // concatenates as empty. Ids not found in lstAttributeValues are skipped.
                    foreach (SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail item in lst)
                    {
                        foreach (SharedDLL.fld_ControlClass.fld_JournalClass.csDynamicAttributeProduct attrib in item.lstAttributeDynamic)
                        {
                            AccountingDataContext.AttributeValue attributeValue = lstAttributeValues.Where(w => w.AttributeVlue_ID == attrib.AttributeVauleID).FirstOrDefault();
                            item.AttributesTitle = item.AttributesTitle + (attributeValue != null ? attributeValue.AttributeVlue_StringValue + "," : "");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // If the failure happens in the title loop, lst already holds the projected rows
                // and is returned with titles only partly built.
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
            return lst;
        }
        /// <summary>
        /// Returns the AccountingDocument with the given id, or null when none matches. The caller
        /// gets the blank instance created first only when the query throws.
        /// </summary>
        public AccountingDataContext.AccountingDocument GetAccountingDocument(int _AccountingDocID)
        {
            AccountingDataContext.AccountingDocument accountingDocument = new AccountingDataContext.AccountingDocument();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    accountingDocument = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == _AccountingDocID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return accountingDocument;
        }
        /// <summary>
        /// Looks up the FactorDetails row by id, then loads the Factor it belongs to, using two
        /// queries on the same context. Any exception leaves the blank Factor made at the start as
        /// the result. A factor id that matches no Factor gives null.
        /// </summary>
        public AccountingDataContext.Factor GetGurantyFactor(int _FactorDetailID)
        {
            AccountingDataContext.Factor factor = new AccountingDataContext.Factor();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    int? factorId = dbCon.FactorDetails.Where(w => w.FactorDetail_ID == _FactorDetailID).FirstOrDefault().FactorDetail_FactorID;
                    factor = dbCon.Factors.Where(w => w.Factor_ID == factorId).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return factor;
        }
        /// <summary>
        /// True when at least one detail row of the factor has a live guaranty. A factor with no
        /// details, one whose guaranties are all recycled, or a failed query gives false.
        /// </summary>
        public bool GetFactorIsFroGuranty(int FactorId)
        {
            bool anyGuranty = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    anyGuranty = dbCon.FactorDetails.Any(a => a.FactorDetail_FactorID == FactorId && a.Guaranties.Any(aa => aa.Guaranty_Recycle == false || aa.Guaranty_Recycle == null));
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return anyGuranty;
        }
        /// <summary>
        /// True when the factor has any live installment; otherwise false, including when the query
        /// fails.
        /// </summary>
        public bool GetFactorInstallment(int FactorId)
        {
            bool installment = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    installment = dbCon.Installments.Any(a => a.Installment_FactorID == FactorId && (a.Installment_Recycle == false || a.Installment_Recycle == null));
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return installment;
        }
        /// <summary>
        /// The same check against Havales: true when any live havale points at the factor.
        /// </summary>
        public bool GetFactorHavaleAny(int FactorId)
        {
            bool havaleAny = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    havaleAny = dbCon.Havales.Any(a => a.Havale_FactorID == FactorId && (a.Havale_Recycle == false || a.Havale_Recycle == null));
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return havaleAny;
        }
        /// <summary>
        /// Returns Havale_FishID of the first live havale of the factor, or 0 when none exists or
        /// its FishID is null. No ordering is applied, so when several live havales exist the value
        /// comes from whichever row the database returns first.
        /// </summary>
        public decimal GetFactorHavaleNumber(int FactorId)
        {
            decimal fishNumber = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    fishNumber = dbCon.Havales.Where(a => a.Havale_FactorID == FactorId && (a.Havale_Recycle == false || a.Havale_Recycle == null)).FirstOrDefault()?.Havale_FishID ?? 0;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return fishNumber;
        }
        /// <summary>
        /// Returns null when no havale has the id; the new instance survives only when the query
        /// throws.
        /// </summary>
        public AccountingDataContext.Havale GetHavale(int havaleId)
        {
            AccountingDataContext.Havale havale = new AccountingDataContext.Havale();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    havale = dbCon.Havales.Where(a => a.Havale_ID == havaleId).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return havale;
        }
        /// <summary>
        /// Sums HavaleDetail_Count over the details tied to this factor detail whose parent havale
        /// is live. A sum of a nullable column over no rows is null, which ?? turns into 0. For
        /// example, two live details of 3 and 2 give 5, and a detail under a recycled havale adds
        /// nothing.
        /// </summary>
        public decimal GetSumCountHavale(int FactorDetail_ID)
        {
            decimal Coun = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    Coun = dbCon.HavaleDetails.Where(w => w.HavaleDetail_FactorDetailID == FactorDetail_ID && (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null)).Sum(s => s.HavaleDetail_Count) ?? 0;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return Coun;
        }
        /// <summary>
        /// Counts a serial's live records for the product in the two refer-id groups and compares
        /// the counts. The rule applied depends on which group _refer belongs to.
        /// </summary>
        public bool GetSerialState(string SerialKala, int _refer, int _productId)
        {
            bool flag = false;
            List<int> EnterRefer = new List<int>() { 1, 34, 32, 48 };
            List<int> ExitRefer = new List<int>() { 2, 35, 31, 49 };
            List<AccountingDataContext.ProductSerial> lstProductSerial = new List<AccountingDataContext.ProductSerial>();
            int enter = 0, exit = 0;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Only the argument is trimmed; stored serials are compared as they are. A
                    // record counts when the product matches through its factor detail, havale
                    // detail or produce doc detail, the last only when its TypeContent is not 2.
                    lstProductSerial = dbCon.ProductSerials.Where(w => w.ProductSerial_Serial == SerialKala.Trim()
                    && (w.FactorDetail.FactorDetail_ProductID == _productId
                    || w.HavaleDetail.HavaleDetail_ProductID == _productId
                    || w.ProduceDocDetail.ProduceDocDetail_ProductOrCustomerID == _productId && w.ProduceDocDetail.ProduceDocDetail_TypeContent != 2)
                    && (w.ProductSerial_Recycle == false || w.ProductSerial_Recycle == null))
                    .ToList();

                    // Records whose ReferID is null count as 0, which is in neither list, so they
                    // add to neither count.
                    enter = lstProductSerial.Where(l => EnterRefer.Contains(l.ProductSerial_ReferID ?? 0)).Count();
                    exit = lstProductSerial.Where(l => ExitRefer.Contains(l.ProductSerial_ReferID ?? 0)).Count();
                    // With _refer in the first list, the result is true only when entries
                    // outnumber exits. Enter 2 and exit 1 gives true; enter 1 and exit 1 gives
                    // false.
                    if (EnterRefer.Contains(_refer))
                    {
                        if (enter > exit && enter > 0)
                        {
                            flag = true;
                        }
                    }
                    else if (ExitRefer.Contains(_refer))
                    {
                        // With _refer in the second list, exits must be at least equal to entries
                        // and above zero. Enter 1 and exit 1 gives true; enter 0 and exit 0 gives
                        // false. A _refer in neither list leaves the result false.
                        if (exit >= enter && exit > 0)
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

            return flag;
        }
        /// <summary>
        /// Lists every record with exactly this serial, with no trim and no recycle filter. Each
        /// becomes a numbered row with customer, product and factor detail id taken through the
        /// record's factor detail.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.csProductSerial> GetSerialProduct(string SerialKala)
        {
            List<SharedDLL.fld_ControlClass.fld_JournalClass.csProductSerial> ListCsProductSerial = new List<SharedDLL.fld_ControlClass.fld_JournalClass.csProductSerial>();
            List<AccountingDataContext.ProductSerial> lstProductSerial = new List<AccountingDataContext.ProductSerial>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    lstProductSerial = dbCon.ProductSerials.Where(W => W.ProductSerial_Serial == SerialKala).ToList();
                    // row is captured by the Select lambda and incremented per element while
                    // ToList runs in memory, so rows are numbered 1, 2, 3 in list order.
                    int row = 1;
                    ListCsProductSerial = lstProductSerial.Select(d => new SharedDLL.fld_ControlClass.fld_JournalClass.csProductSerial()
                    {
                        Row = row++,
                        CustomerName = d.FactorDetail.Factor.Customer.Customer_Name + " " + d.FactorDetail.Factor.Customer.Customer_family,
                        ProductName = d.FactorDetail.Product.Product_Name,
                        FactorDetailID = d.ProductSerial_FactorDetailID ?? 0
                    }).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return ListCsProductSerial;
        }
        /// <summary>
        /// Collects serials of the product in the store whose refer id is 38, 2, 31, 35, 36 or 49
        /// and whose record is live. The store is matched through whichever of factor detail,
        /// produce doc detail or havale detail carries the product. The same serial can appear more
        /// than once when several records match.
        /// </summary>
        public List<string> GetlstExitSerial(int _ProductID, int _StoreID)
        {
            List<string> serialCollection = new List<string>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    serialCollection = dbCon.ProductSerials.Where(w =>
                     (w.FactorDetail.FactorDetail_ProductID == _ProductID && w.FactorDetail.FactorDetail_StoreID == _StoreID
                     || w.ProduceDocDetail.ProduceDocDetail_ProductOrCustomerID == _ProductID && w.ProduceDocDetail.ProduceDocDetail_StoreId == _StoreID
                     || w.HavaleDetail.HavaleDetail_ProductID == _ProductID && w.HavaleDetail.HavaleDetail_StoreID == _StoreID)
                     && (w.ProductSerial_ReferID == 38 || w.ProductSerial_ReferID == 2 || w.ProductSerial_ReferID == 31 || w.ProductSerial_ReferID == 35 || w.ProductSerial_ReferID == 36 || w.ProductSerial_ReferID == 49) && (w.ProductSerial_Recycle == false || w.ProductSerial_Recycle == null)
                    ).Select(s => s.ProductSerial_Serial).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return serialCollection;
        }
        /// <summary>
        /// Collects serials that entered the given product and store. Records with ReferID 49 are
        /// exits, as in GetlstExitSerial, and are not accepted here.
        /// </summary>
        public List<string> GetlstEnterSerial(int _ProductID, int _StoreID)
        {
            List<string> serialCollection = new List<string>();
            List<string> serialFac = new List<string>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // First set: live records with refer id 1, 32, 34, 37 or 48 whose factor
                    // detail, produce doc detail or havale detail has this product and store.
                    serialCollection = dbCon.ProductSerials.Where(w =>
                    (w.FactorDetail.FactorDetail_ProductID == _ProductID && w.FactorDetail.FactorDetail_StoreID == _StoreID
                    || w.ProduceDocDetail.ProduceDocDetail_ProductOrCustomerID == _ProductID && w.ProduceDocDetail.ProduceDocDetail_StoreId == _StoreID
                    || w.HavaleDetail.HavaleDetail_ProductID == _ProductID && w.HavaleDetail.HavaleDetail_StoreID == _StoreID) &&
                    (w.ProductSerial_ReferID == 1
                    || w.ProductSerial_ReferID == 32 || w.ProductSerial_ReferID == 34 || w.ProductSerial_ReferID == 37 || w.ProductSerial_ReferID == 48) &&
                    (w.ProductSerial_Recycle == false || w.ProductSerial_Recycle == null)
                    ).Select(s => s.ProductSerial_Serial).ToList();

                    // Second set: refer 38 records matched on the final store (Factor_FinalStoreID
                    // or HavaleDetail_FinalStoreID) rather than the source store. A record that
                    // GetlstExitSerial counts as leaving its source store therefore counts here as
                    // entering its final store.
                    serialFac = dbCon.ProductSerials.Where(w =>
                    (w.FactorDetail.FactorDetail_ProductID == _ProductID && w.FactorDetail.Factor_FinalStoreID == _StoreID
                    || w.HavaleDetail.HavaleDetail_ProductID == _ProductID && w.HavaleDetail.HavaleDetail_FinalStoreID == _StoreID) &&
                     w.ProductSerial_ReferID == 38
                    && (w.ProductSerial_Recycle == false || w.ProductSerial_Recycle == null)
                    ).Select(s => s.ProductSerial_Serial).ToList();
                    // The two sets are concatenated without removing duplicates, so a serial found
                    // by both queries appears twice.
                    if (serialFac.Any())
                        serialCollection.AddRange(serialFac);
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return serialCollection;
        }
    }
}
