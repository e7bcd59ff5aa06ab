/*
 * Loads discount rules, products, order points and Havale data from the accounting database and
 * turns them into ClassFactorDetail rows. Every method opens its own data context through
 * GetContaxta(1, ""), runs its queries inside that using block, and passes any exception to
 * SharedDLL.ClassExceptions.exeption instead of rethrowing. The bool results mean the work
 * finished without throwing, not that a row was found. The one exception is GetHavaleFactor, which
 * also returns false when the Havale is missing or may not be invoiced. The ProductDiscount that
 * CheckHarajiDiscount returns is the type GetAshanrionfactorRow takes to build a zero-priced
 * factor row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace DataBase.GetFromDatabase
{
    public partial class GetFactorForLoad
    {
        /// <summary>
        /// Finds the first ProductDiscount of the given type whose amount band contains
        /// totalAmount, inclusive at both ends. For example, a total of 500 matches a row with
        /// FromAmount 100 and ToAmount 1000, and also one with FromAmount 500. _Product_ID plays no
        /// part in the filter.
        /// </summary>
        public bool CheckHarajiDiscount(int _Product_ID, int ProductDiscount_Type1, decimal totalAmount, out AccountingDataContext.ProductDiscount Ashantune)
        {
            // Callers see this empty instance only if the query throws. When the query runs but
            // nothing matches, FirstOrDefault replaces it with null.
            Ashantune = new AccountingDataContext.ProductDiscount();
            bool b = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta( 1,"") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    Ashantune = dbCon.ProductDiscounts
                        .Where(w => w.ProductDiscount_Type == ProductDiscount_Type1 && (w.ProductDiscount_ToAmount >= totalAmount && w.ProductDiscount_FromAmount<= totalAmount))
                        .FirstOrDefault();
                    // True is set even when no band matched, so callers must check Ashantune for
                    // null as well as the return value.
                    b = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return b;
        }

        /// <summary>
        /// Builds one factor row with fee and total zero for the discount's product, with count
        /// CountAshantun. Unit titles are resolved from the caller's unitMem list rather than from
        /// the database.
        /// </summary>
        public bool GetAshanrionfactorRow(AccountingDataContext.ProductDiscount ProductAshantune, AccountingDataContext.Product productDis, decimal CountAshantun, List<AccountingDataContext.Unit> unitMem,out SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail factorRow)
        {
            factorRow = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail();
            bool b = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta( 1,"") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A discount that names its own product id supplies that product. Otherwise
                    // the product passed in is reused. If the id matches no product, the null
                    // result makes the property reads below throw, and the method returns false.
                    var productashantun = ProductAshantune.ProductDiscount_ProductIDAshantyun.HasValue ? 
                        dbCon.Products.Where(w => w.Product_ID == ProductAshantune.ProductDiscount_ProductIDAshantyun).FirstOrDefault() :
                        productDis;

                   // selectUnit prefers the third unit, then the second, then the first. It is
                   // null only when the product has none of the three. A unit id missing from
                   // unitMem gives a csSelectUnit whose unitTitle is null.
                   factorRow = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
                    {
                        FactorDetail_Count =CountAshantun,
                        DisplayCount = CountAshantun,
                        FactorDetail_Description = "اشانتیون",
                        FactorDetail_Fee = 0,
                        FactorDetail_ProductCode = productashantun.Product_Code,
                        FactorDetail_ProductID = productashantun.Product_ID,
                        FactorDetail_ProductName = productashantun.Product_Name,
                        selectUnit = !productashantun.Product_UnitThird.HasValue ? !productashantun.Product_UnitSecond.HasValue ? !productashantun.Product_UnitFirst_ID.HasValue
                            ? null :
                            new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit{ unitTitle =unitMem.Where(w=>w.Unit_ID==productashantun.Product_UnitFirst_ID).Select(s=>s.Unit_Unit).FirstOrDefault()} :
                            new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit{ unitTitle = unitMem.Where(w => w.Unit_ID == productashantun.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()}:
                              new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit{ unitTitle = unitMem.Where(w => w.Unit_ID == productashantun.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()},
                        FactorDetail_TotalAmount = 0,
                        FactorDetail_ReferFactoDetailID = productashantun.Product_Type,
                        visible = Visibility.Visible,

                        StroePr = (from s in dbCon.Storages where (s.Storage_Receyle == false || s.Storage_Receyle == null)
                                   join dd in dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == productashantun.Product_ID) on s.Storage_ID equals dd.StoreProduct_StorageID into iht
                                   from z in iht.DefaultIfEmpty()
                                   select (new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct()
                                   {
                                       // The left join gives every non-recycled storage an entry.
                                       // Storages with no StoreProduct row for this product end up
                                       // with Count 0, so the list spans all storages and not only
                                       // those holding stock.
                                       Count = z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                                       StoreID = s.Storage_ID,
                                       StoreName = s.Storage_Name
                                   })).ToList()
                    };
                    b = true;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the null product case above, leaves factorRow as the
                // empty detail created at the start.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return b;
        }


        /// <summary>
        /// Reads the product's minimum and maximum order points. Both outputs are pre-set to 0 so
        /// that an unknown product id yields 0 and 0 with a true result. A found product whose
        /// columns are null passes null through.
        /// </summary>
        public bool GetOrderPoint(int _Product_ID, out double? MinOrder, out double? MaxOrder)
        {
            MinOrder = 0;MaxOrder=0;
            bool b = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta( 1,"") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var orderPoint = dbCon.Products.Where(w=>w.Product_ID== _Product_ID)
                        .Select(s=>new {MinOrder=s.Product_MinOrderPoint ,MaxOrder= s.Product_MaxOrderPoint }).FirstOrDefault();
                    if (orderPoint != null)
                    {
                        MinOrder = orderPoint.MinOrder;
                        MaxOrder = orderPoint.MaxOrder;
                    }
                        
                    // True means the query completed; it does not show that the product exists.
                    b = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return b;
        }


        /// <summary>
        /// The result depends on how the lookup went. A found product is returned as is. An unknown
        /// id gives null, because FirstOrDefault overwrites the initial instance. A thrown
        /// exception leaves the blank new Product.
        /// </summary>
        public AccountingDataContext.Product GetProduct(int _Product_ID)
        {
            AccountingDataContext.Product p = new AccountingDataContext.Product();

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta( 1,"") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    p = dbCon.Products.Where(w => w.Product_ID == _Product_ID).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return p;
        }


        /// <summary>
        /// Prepares the still-uninvoiced lines of a Havale as factor rows. It returns false, after
        /// showing a message box, when the Havale came from production or already has a
        /// HavaleFactorProduce link. It returns false silently when no Havale has that id, leaving
        /// havalehh null.
        /// </summary>
        public bool GetHavaleFactor(int idHavaleSelect, out AccountingDataContext.Havale havalehh,out List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstFactor) 
        {
            AccountingDataContext.HavaleFactorProduce havaleFactor = new AccountingDataContext.HavaleFactorProduce();
            havalehh = new AccountingDataContext.Havale();
            lstFactor = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
            bool b = false;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbCon =new SharedDLL.DatabaseContext.GetContaxt().GetContaxta( 1,"") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    havaleFactor = dbCon.HavaleFactorProduces.Where(w => w.HavaleFactorProduce_HavaleID == idHavaleSelect).FirstOrDefault();
                    havalehh = dbCon.Havales.Where(w => w.Havale_ID == idHavaleSelect).FirstOrDefault();

                    if(havalehh!=null)
                    {
                        // A positive Havale_ProduceID blocks invoicing. The check comes before the
                        // HavaleFactorProduce test, so a Havale that fails both shows only this
                        // message.
                        if(havalehh.Havale_ProduceID>0)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DraftBillHasBeenFully", "این حواله از روی تولید ثبت شده و امکان ثبت فاکتور ندارد"),
                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return b;
                        }

                        // The HavaleID > 0 test means a linked row with id 0 or null does not
                        // block invoicing.
                        if(havaleFactor!=null&& havaleFactor.HavaleFactorProduce_HavaleID>0)
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DraftBillHasBeenFully", "این حواله به طور کامل فاکتور شده است"),
                                Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Hand);
                            return b;
                        }

                            var havaleID = havalehh.Havale_ID;
                        // Collects lines of non-recycled factors already issued against this
                        // Havale, grouped by the HavaleDetail they consumed. The ToList makes the
                        // grouping run in memory before the join below.
                        var virtual_havaleDetails = dbCon.FactorDetails.Where(w => w.Factor.Factor_HavaleID == havaleID && ( w.Factor.Factor_Recycle == false || w.Factor.Factor_Recycle == null)).GroupBy(g => g.FactorDetail_HavaleDetailID).ToList<IGrouping<int?, AccountingDataContext.FactorDetail>>();

                        lstFactor = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();
                        // Each HavaleDetail is left-joined to its group of invoiced lines. A
                        // detail with no group gets f == null and nothing is subtracted. The
                        // remaining count is detail count minus returned count minus invoiced
                        // count: 10 ordered, 2 returned and 3 invoiced leave 5. Rows whose
                        // remainder is zero are still listed.
                        lstFactor = havalehh.HavaleDetails.ToList<AccountingDataContext.HavaleDetail>().GroupJoin(virtual_havaleDetails, hd => new int?(hd.HavaleDetail_ID), (f) => f.Key, (hd, newdetail) => new { hd = hd, newdetail = newdetail }).SelectMany(a => a.newdetail.DefaultIfEmpty(), (a, f) => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail
                        {
                            FactorDetail_Count = (decimal)(a.hd.HavaleDetail_Count -
                                                 (decimal)a.hd.HavaleDetail_CountBack -
                                                 (f == null ? 0 : f.Sum(s => s.FactorDetail_Count))),

                            DisplayCount = (decimal)(a.hd.HavaleDetail_Count - (decimal)a.hd.HavaleDetail_CountBack -
                                           (f == null ? 0 : f.Sum(s => s.FactorDetail_Count))),

                            FactorDetail_BrokerFee = a.hd.HavaleDetail_BrokerFee,
                            FactorDetail_BrokerValue = a.hd.HavaleDetail_BrokerValue,
                            FactorDetail_Change = a.hd.HavaleDetail_Change.ToString(),
                            FactorDetail_Description = a.hd.HavaleDetail_Description,
                            FactorDetail_Fee = a.hd.HavaleDetail_Amount == null ? 0:  Convert.ToDecimal(a.hd.HavaleDetail_Amount),
                            FactorDetail_HavaleDetailID = a.hd.HavaleDetail_ID,
                            FactorDetail_ProductCode = a.hd.Product.Product_Code,
                            FactorDetail_ProductID = a.hd.HavaleDetail_ProductID,
                            FactorDetail_ProductName = a.hd.Product.Product_Name,
                            ProductUnitType = Convert.ToInt32(a.hd.Product.ProductUnitType),
                            FactorDetail_TotalAmount = a.hd.HavaleDetail_TotalAmount - (f == null ? 0 : f.Sum(s => s.FactorDetail_TotalAmount)),
                            selectUnit = new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.csSelectUnit { FirstUnitValue=Convert.ToDecimal(a.hd.HavaleDetail_UnitFirstAmount), SecondUnitValue= Convert.ToDecimal(a.hd.HavaleDetail_UnitSecondAmount), ThirdUnitValue= Convert.ToDecimal(a.hd.HavaleDetail_UnitThirdAmount) },
                            visible = Visibility.Hidden,

                            StroePr = (from s in dbCon.Storages where (s.Storage_Receyle == false || s.Storage_Receyle == null)
                                       join dd in dbCon.StoreProducts.Where(w => w.StoreProduct_ProductID == a.hd.HavaleDetail_ProductID) on s.Storage_ID equals dd.StoreProduct_StorageID into iht
                                       from z in iht.DefaultIfEmpty()
                                       select (new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail.StoreProduct()
                                       {
                                           // This storage subquery runs once per Havale detail on
                                           // the open dbCon. That is why the whole projection, and
                                           // the lazy HavaleDetails and Product reads, must stay
                                           // inside the using block.
                                           Count = z.StoreProduct_Count == null ? 0 : Convert.ToDecimal(z.StoreProduct_Count),
                                           StoreID = s.Storage_ID,
                                           StoreName = s.Storage_Name
                                       })).ToList()
                        }).ToList<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();

                        // True is set only after every line is built. Any exception in the
                        // projection leaves lstFactor as the empty list assigned earlier.
                        b = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return b;
        }

    }
}
