/*
 * Reads and writes the records behind currency-funded import orders: the products and totals of an
 * order, a per-day product calendar, containers, surplus and shortfall entries, the import file
 * header with its status row and status steps, the proforma invoice, and several report lists. An
 * import file is reached through its currency order. InsertImportProduct returns the file's id,
 * creating an empty file the first time an order is opened, and the header, container, entry and
 * invoice methods take that id. GetImportProductStatus returns the status row's own id in
 * statusID, and the status step methods key on that value rather than on the file id. The class
 * holds no fields, so calls share nothing but the database, and GetAllFileImportProductCurrncy is
 * the one method that runs on the context held in SharedClassStatic.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;


namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    /// <summary>
    /// Data access for currency-funded import orders. Every method opens its own LINQ to SQL
    /// context through GetContaxta(1, "") and disposes it before returning;
    /// UpdateImportProductStatuse is the one exception, since it can also take a caller's context.
    /// Exceptions are logged through ClassExceptions and turned into an empty, false or null
    /// result, so callers cannot tell a failure apart from no data.
    /// </summary>
    public class csCurrencyOrdersManagement
    {
        /// <summary>
        /// Lists the products of one currency order. Only products that have both a Products row
        /// and an import detail row are returned, because the query uses inner joins. An order with
        /// several detail rows per order line yields one entry for each of them.
        /// </summary>
        public List<csProductCurrency> GetProducts(int CurrencyOrderID)
        {
            // The list starts empty and is replaced only when the query finishes, so a failing
            // query returns this empty list and looks the same to the caller as an order with no
            // products.
            List<csProductCurrency> products = new List<csProductCurrency>();
            try
            {

                // The context lives only inside this using block. ToList inside the block makes
                // the query run while the connection is open, and the result holds plain
                // csProductCurrency objects, which stay usable after the context is disposed.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // The order id filter sits between the two joins, but the whole expression
                    // becomes one SQL statement, so its place does not change the rows. An order
                    // line with no import detail row is dropped by the second inner join, so it
                    // never appears in the list even though it belongs to the order.
                    products = (from currencydetail in dbcon2.CurrencyOrderDetails
                                join product in dbcon2.Products on currencydetail.CurrencyOrderDetail_ProductID equals product.Product_ID
                                where currencydetail.CurrencyOrderDetail_OrderID == CurrencyOrderID
                                join importproductdetail in dbcon2.CommercImportProductDetails on currencydetail.CurrencyOrderDetail_ID equals importproductdetail.ImportProductDetails_CurnncyOrderDetailID
                                select new csProductCurrency()
                                {
                                    // Count and the order line id come from the order detail row,
                                    // the name, last currency buy fee and mark title from the
                                    // product, and every other field from the import detail row.
                                    // ExchangeRate and NetWtKg are narrowed to float, which keeps
                                    // about seven significant digits, so a stored rate of
                                    // 123456.789 reads back as about 123456.8.
                                    Product_Name = product.Product_Name,
                                    Product_StockPrice = product.Product_LastFeeBuyCurrency,
                                    ProductCount = currencydetail.CurrencyOrderDetail_Count,
                                    ProductId = product.Product_ID,
                                    CurrencyOrderDetail_ID = currencydetail.CurrencyOrderDetail_ID,
                                    ExchangeRate = importproductdetail.ImportProductDetails_ExchangeRate == null ? null : ((float?)Convert.ToSingle(importproductdetail.ImportProductDetails_ExchangeRate.Value)),
                                    GroupProduct = importproductdetail.ImportProductDetails_ProductGrops,
                                    ImportID = importproductdetail.ImportProductDetails_ImportProductID.Value,
                                    Part = importproductdetail.ImportProductDetails_PartProduct,
                                    PriseCNY = importproductdetail.ImportProductDetails_NameCurnncy,
                                    PriseUSD = importproductdetail.ImportProductDetails_PriceUSD,
                                    ProductGraid = importproductdetail.ImportProductDetails_ProductGridProduct,
                                    ProductOrgin = importproductdetail.ImportProductDetails_ProductOrgin,
                                    TariffCode = importproductdetail.ImportProductDetails_TariffCode,
                                    TypeAccessId = importproductdetail.ImportProductDetails_TypeAccessID,
                                    ImportProductDetail_ID = importproductdetail.ImportProductDetails_ID,
                                    EntranceFees = importproductdetail.ImportProductDetails_EntranceFees,
                                    HoghoghVorodi = importproductdetail.ImportProductDetails_HoghoghVorodi,
                                    NetWtKg = importproductdetail.ImportProductDetails_Weight == null ? null : ((float?)Convert.ToSingle(Convert.ToSingle(importproductdetail.ImportProductDetails_Weight))),
                                    HSCode = importproductdetail.ImportProductDetails_HSCode == null ? null : ((Decimal?)Convert.ToSingle(importproductdetail.ImportProductDetails_HSCode)),
                                    OrginProduct = product.Product_MarkTitle,
                                    Description = importproductdetail.ImportProductDetails_Description,
                                    TotalPricFOB=importproductdetail.ImportProductDetails_TotalPricFOB,
                                    UnitPricFOB=importproductdetail.ImportProductDetails_UnitPricFOB,
                                    txbFeeTonArz = importproductdetail.ImportProductDetails_labaleFee
                                }).ToList();

                }

            }
            catch (Exception es)
            {
                // The empty second argument is passed as the other methods here pass it; the
                // exception is not rethrown, so the caller only sees the list.
                ClassExceptions.exeption(es, "");
            }
            // On success this is the full list; after an exception it is the empty list created
            // above.
            return products;


        }



        /// <summary>
        /// Despite its name, the argument is matched against CurrencyOrderDetailID, not an order
        /// id. When no detail row matches, the null result throws at the first member access. The
        /// error is logged and a blank model is returned.
        /// </summary>
        public csProductCurrency GetProduct(int CurrencyOrder)
        {


            // The model is created before the try, so whatever was assigned before an exception
            // stays on the returned object and the caller gets a partly filled model rather than
            // null.
            csProductCurrency products = new csProductCurrency();


            // No check for a missing row is made before the field reads below; every failure,
            // including no match, ends in the catch.
            try
            {


                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {


                    // The argument is compared with the detail row's order-line link. If several
                    // import detail rows share one order line, the query has no ordering, so which
                    // of them is read is left to the database.
                    var curr = dbcon2.CommercImportProductDetails.FirstOrDefault(k => k.ImportProductDetails_CurnncyOrderDetailID == CurrencyOrder);
                    // Value is read after a match on this column, so it is never null here and
                    // equals the argument.
                    products.CurrencyOrderDetail_ID = curr.ImportProductDetails_CurnncyOrderDetailID.Value;
                    // This cast narrows the stored rate to float just as GetProducts does with
                    // Convert.ToSingle, so both methods return the same value for the same row.
                    products.ExchangeRate = curr.ImportProductDetails_ExchangeRate == null ? null : ((float?)curr.ImportProductDetails_ExchangeRate.Value);
                    products.GroupProduct = curr.ImportProductDetails_ProductGrops;
                    // A detail row with no import file link throws at this Value. The order line
                    // id, exchange rate and group assigned just above then remain on the returned
                    // model while the fields below stay at their defaults.
                    products.ImportID = curr.ImportProductDetails_ImportProductID.Value;
                    products.Part = curr.ImportProductDetails_PartProduct;
                    products.PriseCNY = curr.ImportProductDetails_NameCurnncy;
                    products.PriseUSD = curr.ImportProductDetails_PriceUSD;
                    products.ProductGraid = curr.ImportProductDetails_ProductGridProduct;
                    products.ProductOrgin = curr.ImportProductDetails_ProductOrgin;
                    products.TariffCode = curr.ImportProductDetails_TariffCode;
                    // Only these header-like fields are filled. Product name, count, weight, HS
                    // code, fees and FOB prices are not read here, so they keep their defaults on
                    // the returned model.
                    products.TypeAccessId = curr.ImportProductDetails_TypeAccessID;


                }


            }
            catch (Exception es)
            {

                ClassExceptions.exeption(es, "");

            }
            // Returned in every case, whether fully filled, partly filled after an exception, or
            // blank.
            return products;

        }

        /// <summary>
        /// Removes one calendar entry by id. It reports true only when the row was found and the
        /// delete was sent; an unknown id and a failed delete both give false.
        /// </summary>
        public bool DeleteProductCalender(int CalenderId)
        {

            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // The lookup is by the primary key, so at most one row matches.
                    var calender = dbcon2.CommerceProductCalendars.FirstOrDefault(k => k.CommerceProductCalendar_ID == CalenderId);
                    if (calender != null)
                    {
                        dbcon2.CommerceProductCalendars.DeleteOnSubmit(calender);
                        // SubmitChanges sends the DELETE; the true below is reached only when it
                        // completes without an exception.
                        dbcon2.SubmitChanges();
                        return true;
                    }
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            // Reached both for an id with no row and after a logged exception, so false does not
            // tell the caller which one happened.
            return false;
        }


        /// <summary>
        /// Saves one calendar entry. The id is not set here and is assigned by the database, and
        /// the entry's CreatDate decides on which day GetProductCalendars lists it.
        /// </summary>
        public bool AddProductCalendar(csProductCalendar productCalendar)
        {
            try
            {
                // A context of its own is opened for this single insert, so the entry is committed
                // independently of anything the caller has pending elsewhere.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // The customer is stored in two columns: the free text name and the id picked
                    // from a list. GetProductCalendars returns both as they were saved, so either
                    // one can be empty on the same entry.
                    AccountingDataContext.CommerceProductCalendar calendar = new AccountingDataContext.CommerceProductCalendar()
                    {
                        CommerceProductCalendar_CreatDate = productCalendar.CreatDate,
                        CommerceProductCalendar_Description = productCalendar.Description,
                        CommerceProductCalendar_ProductId = productCalendar.ProductId,
                        CommerceProductCalendar_ProductFee = productCalendar.ProductFee,
                        CommerceProductCalendar_CurrncyId = productCalendar.CurrncyId,
                        CommerceProductCalendar_CustomerTextBoc = productCalendar.customername,
                        CommerceProductCalendar_CustomeridComboBox = productCalendar.customerId
                    };
                    dbcon2.CommerceProductCalendars.InsertOnSubmit(calendar);
                    // The insert is sent here; if it throws, the catch logs it and the method
                    // returns false without retrying.
                    dbcon2.SubmitChanges();
                    // True means the row was written; the new id is on the local entity but is not
                    // given back to the caller.
                    return true;
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            // Reached only after an exception, since the success path returns inside the using
            // block.
            return false;
        }

        /// <summary>
        /// Totals one currency order. CurrencyFee is the CurrencyPrice of the first detail row
        /// only, and it is assumed to be the same on every row. AmountRial is that fee times the
        /// summed TotalAmount; for example, a fee of 50,000 and totals of 120 and 80 give 50,000 ×
        /// 200 = 10,000,000.
        /// </summary>
        public csSummaryImportProductCurrency GetCsSummaryImportProductCurrency(int CurrencyOrderID)
        {
            // Created with its default values, so a failure returns a summary with the defaults
            // rather than null.
            csSummaryImportProductCurrency csSummaryImportProduct = new csSummaryImportProductCurrency();
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // ToList loads every detail row of the order into memory, so the fee and the
                    // sum below are computed in C#, not in SQL. With no ordering, the first row is
                    // whichever row the database returns first.
                    var result = dbcon2.CurrencyOrderDetails.Where(k => k.CurrencyOrderDetail_OrderID == CurrencyOrderID).ToList();
                    // An order with no detail rows gives a fee of 0. A first row with a null
                    // CurrencyPrice throws instead, and the default summary is returned.
                    Decimal CurrencyFee = result.Select(k => k.CurrencyOrderDetail_CurrencyPrice.Value).FirstOrDefault();
                    // Null TotalAmount values are skipped by Sum, and an order with no rows gives
                    // 0.
                    Decimal TotalAmountCurrncy = result.Sum(k => k.CurrencyOrderDetail_TotalAmount) ?? 0;
                    // Both factors are decimal, so the product is exact. A fee of 0 from an empty
                    // order gives an amount of 0.
                    Decimal AmountRial = CurrencyFee * TotalAmountCurrncy;

                    // The summary is rebuilt only after all three values are computed, so it is
                    // never returned with some values set and others still at their defaults.
                    csSummaryImportProduct = new csSummaryImportProductCurrency()
                    {
                        CurrencyFee = CurrencyFee,
                        TotalAmountCurrncy = TotalAmountCurrncy,
                        AmountRial = AmountRial
                    };
                }

            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            // Returned both on success and after a logged exception.
            return csSummaryImportProduct;

        }


        /// <summary>
        /// Returns every Commerce row of every type without filtering.
        /// GetAllImportProductStatusDetails narrows the list to Commerce_Type 1 itself.
        /// </summary>
        public List<AccountingDataContext.Commerce> GetAccessType()
        {
            List<AccountingDataContext.Commerce> acceses = new List<AccountingDataContext.Commerce>();
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // ToList runs the query before the context is disposed; the entities are
                    // detached afterwards, so their own fields can be read but associations cannot
                    // be loaded.
                    acceses = dbcon2.Commerces.ToList();
                }


            }

            catch (Exception es)
            {
                // An error leaves the list empty, and a caller that looks titles up in it then
                // finds nothing.
                ClassExceptions.exeption(es, "");

            }
            return acceses;
        }

        /// <summary>
        /// Returns every commercial card without a filter. GetInformationProformaInvoce looks a
        /// single card up by CardID in its own query instead of using this list.
        /// </summary>
        public List<AccountingDataContext.CommercialCard> GetCommerCialCards()
        {
            List<AccountingDataContext.CommercialCard> comercialcards = new List<AccountingDataContext.CommercialCard>();
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // Loaded while the context is open; the returned entities are detached once
                    // the using block ends.
                    comercialcards = dbcon2.CommercialCards.ToList();
                }


            }
            catch (Exception es)
            {

                ClassExceptions.exeption(es, "");

            }
            return comercialcards;
        }

        /// <summary>
        /// The Persian damage status text maps "دارد" to true and "ندارد" to false; any other text,
        /// including null, is stored as null. GetAllContainer maps the three states back to text
        /// the same way.
        /// </summary>
        public bool InsertContianer(csContianer contianer, int? csProductId)
        {
            // Stays false unless SubmitChanges completes, so any exception in building or saving
            // the row gives false.
            bool result = false;
            try
            {
                // A context of its own is used, so the insert commits on its own and does not join
                // any work the caller has pending.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))

                {

                    // The container id is left to the database. csProductId is stored as passed,
                    // and GetAllContainer reads null as no product name and 0 as the text for all
                    // products, so both are valid values here.
                    AccountingDataContext.CommerceContainer CommerceContainers = new CommerceContainer()
                    {
                        Container_ComeBackDate = contianer.DateComback,
                        Container_DamagePrice = contianer.PriceHurt,
                        Container_DamageStatus = contianer.StatusHurt == "دارد" ? true : contianer.StatusHurt == "ندارد" ? false : (bool?)null,
                        Container_DemurragePrice = contianer.PriceDemurrage,
                        Container_Delay = contianer.Dilay,
                        Container_Number = contianer.ContainerName,
                        Container_Size = contianer.ContainerSize,
                        Container_ProductId = csProductId,
                        Container_ImprotProductId = contianer.importId,

                    };

                    // Queued for insert; nothing reaches the database until SubmitChanges on the
                    // next line.
                    dbcon2.CommerceContainers.InsertOnSubmit(CommerceContainers);
                    dbcon2.SubmitChanges();
                    // Set only after the insert has been sent without an exception.
                    result = true;

                }

            }
            catch (Exception es)
            {

                ClassExceptions.exeption(es, "");
            }

            // True only when the insert was sent; false after any logged exception.
            return result;

        }


        /// <summary>
        /// Updates a container by ContainerId and returns false when none is found. The import file
        /// link is not changed, unlike in InsertContianer.
        /// </summary>
        public bool EditContiner(csContianer Contiainer, int? csProductId)
        {

            // The lookup and the update share one context, so the row changed is the one tracked
            // by it.
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {

                    // ContainerId is matched against the primary key. A model built for a new
                    // container, whose id is still 0, finds no row, and the method returns false.
                    var contiainers = dbcon2.CommerceContainers.FirstOrDefault(k => k.Container_Id == Contiainer.ContainerId);
                    if (contiainers != null)
                    {
                        contiainers.Container_ComeBackDate = Contiainer.DateComback;
                        contiainers.Container_DamagePrice = Contiainer.PriceHurt;
                        // GetAllContainer shows a null status as a third text. Since that text is
                        // neither of the two matched here, saving it back stores null again, so an
                        // unknown status survives the round trip.
                        contiainers.Container_DamageStatus = Contiainer.StatusHurt == "دارد" ? true : Contiainer.StatusHurt == "ندارد" ? false : (bool?)null;
                        contiainers.Container_Delay = Contiainer.Dilay;
                        // The stored demurrage price is taken from PriceDemurrage. GetAllContainer
                        // fills only PriceDemurrageString, not this property.
                        contiainers.Container_DemurragePrice = Contiainer.PriceDemurrage;
                        contiainers.Container_Number = Contiainer.ContainerName;
                        // The product link is replaced by the argument, so passing null clears it
                        // and 0 sets it to all products.
                        contiainers.Container_ProductId = csProductId;
                        contiainers.Container_Size = Contiainer.ContainerSize;
                        // Only the changed columns of the tracked row are sent in the UPDATE.
                        dbcon2.SubmitChanges();
                        return true;
                    }

                }


            }
            catch (Exception es)
            {

                ClassExceptions.exeption(es, "");
            }
            // Reached when no container has this id or after a logged exception.
            return false;
        }

        /// <summary>
        /// Row numbers run from 1 in query order. The product join is a left join, so a ProductId
        /// of 0 (shown as all products) or an unmatched id still returns the container. An id that
        /// is neither null nor 0 but has no product makes item.pro null and throws.
        /// </summary>
        public List<csContianer> GetAllContainer(int importid)
        {
            // Stays empty when no container belongs to the import file or when the query fails.
            List<csContianer> litccontainer = new List<csContianer>();
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // The counter numbers rows in the order the query returns them. The query has
                    // no orderby, so the numbering follows the database's order.
                    int i = 0;
                    // Containers are filtered by their import file link. The into and
                    // DefaultIfEmpty pair makes the product join a left join, so a container keeps
                    // its row when the product is missing or the link is 0.
                    var result = (from container in dbcon2.CommerceContainers
                                  where container.Container_ImprotProductId == importid
                                  join product in dbcon2.Products on container.Container_ProductId equals product.Product_ID into gj
                                  from pro in gj.DefaultIfEmpty()
                                  select new
                                  {
                                      // The whole entity and the possibly null product are
                                      // selected and formatted in memory below, so the text
                                      // mapping and number formatting run in C#, not in SQL.
                                      container,
                                      pro
                                  }).ToList();

                    // Runs over the list already loaded by ToList, so no further queries are sent
                    // in this loop.
                    foreach (var item in result)
                    {

                        // The "#,#" format groups thousands and drops decimals by rounding:
                        // 1234567 shows as 1,234,567 and 1234.5 as 1,235, while a price of 0 shows
                        // as an empty string, the same as a null price.
                        csContianer contiainer = new csContianer()
                        {
                            ContainerName = item.container.Container_Number,
                            ContainerSize = item.container.Container_Size,
                            DateComback = item.container.Container_ComeBackDate,
                            Dilay = item.container.Container_Delay,
                            PriceDemurrageString = item.container.Container_DemurragePrice == null ? "" : item.container.Container_DemurragePrice.Value.ToString("#,#"),
                            PriceHurt = item.container.Container_DamagePrice,
                            StatusHurt = item.container.Container_DamageStatus == true ? "دارد" : item.container.Container_DamageStatus == false ? "ندارد" : "مشخص نشده",
                            ProductId = item.container.Container_ProductId,
                            ProducatName = item.container.Container_ProductId == null ? "" : item.container.Container_ProductId == 0 ? " تمام کالا ها" : item.pro.Product_Name,
                            Row = ++i,
                            ContainerId = item.container.Container_Id
                        };

                        // Items are added in query order, so Row and list position agree.
                        litccontainer.Add(contiainer);
                    }

                }

            }
            catch (Exception es)
            {

                ClassExceptions.exeption(es, "");
            }
            // Returned after success or after a logged exception, in which case it holds the items
            // added before the failure.
            return litccontainer;

        }


        /// <summary>
        /// When the id does not exist, the null entity makes DeleteOnSubmit throw; the exception is
        /// only logged, and the caller is not told.
        /// </summary>
        public void DeleteContainer(int id)
        {
            // The lookup, delete and submit run on one context, so the deleted entity is the one
            // it tracks.
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // Filtering on the key gives at most one row.
                    var container = dbcon2.CommerceContainers.Where(k => k.Container_Id == id).FirstOrDefault();
                    dbcon2.CommerceContainers.DeleteOnSubmit(container);
                    // The DELETE is sent here; a failure, for example from another row that refers
                    // to the container, ends in the catch.
                    dbcon2.SubmitChanges();
                }
            }
            catch (Exception es)
            {

                // Errors are logged only; the method has no return value, so the caller cannot
                // tell whether the row was removed.
                ClassExceptions.exeption(es, "");

            }
        }


        /// <summary>
        /// Both send and receive dates in the original columns are set to the current time. The
        /// user-entered dates go into the "2" columns, and those are the only ones read back. Amunt
        /// is always stored as 1.
        /// </summary>
        public bool InsertDrainageFraction(csDrainageFraction DrainageFraction)
        {

            bool result = false;
            try
            {
                // A context of its own is opened, so the entry commits independently of the
                // caller.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {

                    // The id is left to the database and is not returned to the caller.
                    AccountingDataContext.CommerceDrainageFraction fraction = new CommerceDrainageFraction();
                    // Amount goes into the quantity column and AmountResult into the equivalent
                    // amount column; GetAllDrainageFraction maps them back the same way.
                    fraction.DrainageFraction_MeghdarBishBod = DrainageFraction.Amount;
                    fraction.DrainageFraction_BankReceiveDate = DateTime.Now;
                    fraction.DrainageFraction_ConfirmBank = DrainageFraction.confirmBank;
                    // The confirmation date and time are stored in two separate columns.
                    // GetAllDrainageFraction shows only the date part of the first and only the
                    // hours and minutes of the second.
                    fraction.DrainageFraction_ConfirmDate = DrainageFraction.confirmdate;
                    fraction.DrainageFraction_Customer = DrainageFraction.CustomerName;
                    fraction.DrainageFraction_EquivalentAmount = DrainageFraction.AmountResult;
                    fraction.DrainageFraction_ResultFollowup = DrainageFraction.result;
                    fraction.DrainageFraction_SendLetterDate = DateTime.Now;
                    // A status of true is stored as 1, false as 2, and null as null.
                    // GetAllDrainageFraction maps these codes to their display text.
                    fraction.DrainageFraction_StatusFinal = DrainageFraction.status == true ? 1 : (DrainageFraction.status == false ? 2 : (int?)null);
                    fraction.DrainageFraction_ConfirmTime = DrainageFraction.Timeconfirmdate;
                    // Refer keeps the two kinds of entry apart in the same table.
                    // EditBishBodKasrTakhliyeh never changes it, so an entry stays in the list it
                    // was saved in.
                    fraction.DrainageFraction_Refer = DrainageFraction.refer;
                    // GetAllDrainageFraction filters on this link together with Refer, so an entry
                    // saved without an import id does not show in the list of any file.
                    fraction.DrainageFraction_ImprotProductId = DrainageFraction.Importid;
                    fraction.DrainageFraction_Description = DrainageFraction.Description;
                    fraction.DrainageFraction_BankReceiveDate2 = DrainageFraction.DeteReceive;
                    fraction.DrainageFraction_SendLetterDate2 = DrainageFraction.DeteSend;
                    fraction.DrainageFraction_Amunt = 1;
                    // The currency is stored as a CurrencyUnit id, and GetAllDrainageFraction
                    // joins it to show the unit's title.
                    fraction.DrainageFraction_TypeCurrncy = DrainageFraction.TypeCurrncy;


                    dbcon2.CommerceDrainageFractions.InsertOnSubmit(fraction);
                    // A failure here is logged and false is returned; nothing is written, since
                    // the row is the only pending change on this context.
                    dbcon2.SubmitChanges();

                    // True only after the insert has been sent.
                    return true;
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            // Reached only after a logged exception.
            return false;


        }


        /// <summary>
        /// Updates a surplus/shortfall entry by IdDrainage and returns false when none exists.
        /// Refer, the import file link and the original date columns keep their stored values.
        /// </summary>
        public bool EditBishBodKasrTakhliyeh(csDrainageFraction BishBodKasrTakhliyeh)
        {

            try
            {

                // A context of its own is used for the lookup and the update.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // IdDrainage is matched against the primary key, so a model for a new entry,
                    // whose id is still 0, finds no row.
                    var Bkt = dbcon2.CommerceDrainageFractions.FirstOrDefault(k => k.DrainageFraction_ID == BishBodKasrTakhliyeh.IdDrainage);
                    if (Bkt != null)
                    {
                        Bkt.DrainageFraction_MeghdarBishBod = BishBodKasrTakhliyeh.Amount;
                        Bkt.DrainageFraction_ConfirmBank = BishBodKasrTakhliyeh.confirmBank;
                        Bkt.DrainageFraction_ConfirmDate = BishBodKasrTakhliyeh.confirmdate;
                        Bkt.DrainageFraction_ConfirmTime = BishBodKasrTakhliyeh.Timeconfirmdate;
                        Bkt.DrainageFraction_Customer = BishBodKasrTakhliyeh.CustomerName;
                        Bkt.DrainageFraction_Description = BishBodKasrTakhliyeh.Description;
                        Bkt.DrainageFraction_EquivalentAmount = BishBodKasrTakhliyeh.AmountResult;
                        Bkt.DrainageFraction_ResultFollowup = BishBodKasrTakhliyeh.result;
                        // The same coding as InsertDrainageFraction, so the listing shows the same
                        // status text after an edit.
                        Bkt.DrainageFraction_StatusFinal = BishBodKasrTakhliyeh.status == true ? 1 : (BishBodKasrTakhliyeh.status == false ? 2 : (int?)null);
                        // Only the user-entered "2" date columns are replaced;
                        // GetAllDrainageFraction reads these and not the original date columns.
                        Bkt.DrainageFraction_SendLetterDate2 = BishBodKasrTakhliyeh.DeteSend;
                        Bkt.DrainageFraction_BankReceiveDate2 = BishBodKasrTakhliyeh.DeteReceive;
                        Bkt.DrainageFraction_TypeCurrncy = BishBodKasrTakhliyeh.TypeCurrncy;
                        // The UPDATE carries only the changed columns of the tracked row.
                        dbcon2.SubmitChanges();
                        return true;
                    }

                }



            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }

            // Reached when no entry has this id or after a logged exception.
            return false;
        }


        /// <summary>
        /// Returns the entries for one refer value and import file, newest id first, with Row
        /// numbering following that order. The currency join is a left join, so an entry without a
        /// matching currency unit still appears.
        /// </summary>
        public List<csDrainageFraction> GetAllDrainageFraction(int refer, int importid)
        {

            // Stays empty when no entry matches or when the query fails.
            List<csDrainageFraction> DrainageFraction = new List<csDrainageFraction>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // The counter starts at 0 and is raised before use, so the first row is 1.
                    int i = 0;
                    // Entries are filtered by refer and import file together. The currency unit
                    // join uses into and DefaultIfEmpty, which makes it a left join, and the
                    // descending order is applied to the projected id, which LINQ to SQL turns
                    // into an ORDER BY on the key column.
                    var res = (from drainage in dbcon2.CommerceDrainageFractions
                               where drainage.DrainageFraction_Refer == refer && drainage.DrainageFraction_ImprotProductId == importid
                               join Currny in dbcon2.CurrencyUnits on drainage.DrainageFraction_TypeCurrncy equals Currny.CurrencyUnit_ID into cc
                               from crrncytype in cc.DefaultIfEmpty()
                               select new csDrainageFraction
                               {
                                   // With the left join, TypeCurrncyTitel is null for an entry
                                   // whose currency id matches no unit; the other fields come from
                                   // the entry itself.
                                   Amount = drainage.DrainageFraction_MeghdarBishBod,
                                   AmountResult = drainage.DrainageFraction_EquivalentAmount,
                                   confirmBank = drainage.DrainageFraction_ConfirmBank,
                                   confirmdate = drainage.DrainageFraction_ConfirmDate,
                                   CustomerName = drainage.DrainageFraction_Customer,
                                   DeteReceive = drainage.DrainageFraction_BankReceiveDate2,
                                   DeteSend = drainage.DrainageFraction_SendLetterDate2,
                                   DateTimeConfirmDate = drainage.DrainageFraction_ConfirmTime,
                                   Description = drainage.DrainageFraction_Description,
                                   result = drainage.DrainageFraction_ResultFollowup,
                                   Statusfinalint = drainage.DrainageFraction_StatusFinal,
                                   TypeCurrncy = drainage.DrainageFraction_TypeCurrncy,
                                   TypeCurrncyTitel = crrncytype.CurrencyUnit_Title,
                                   IdDrainage = drainage.DrainageFraction_ID,
                               }).OrderByDescending(k => k.IdDrainage).ToList();

                    // The query results are copied into new models so that dates can be formatted
                    // as text. Fields not copied, such as Amount's related dates, are left out of
                    // the returned items.
                    foreach (var item in res)
                    {
                        // The "yyyy/MM/dd" format writes the date in the current culture's
                        // calendar, and the slash stands for that culture's date separator. The
                        // time is written as 24-hour hours and minutes, so seconds are dropped.
                        // Status 1 and 2 get their two texts, and any other value, including null,
                        // gets a single space.
                        csDrainageFraction csDrainage = new csDrainageFraction()
                        {
                            Amount = item.Amount,
                            AmountResult = item.AmountResult,
                            confirmBank = item.confirmBank,
                            DateConfirm = item.confirmdate == null ? string.Empty : item.confirmdate.Value.ToString("yyyy/MM/dd"),
                            DateTimeConfirm = item.DateTimeConfirmDate == null ? string.Empty : item.DateTimeConfirmDate.Value.ToString("HH:mm"),
                            CustomerName = item.CustomerName,
                            DateReceive = item.DeteReceive == null ? "" : item.DeteReceive.Value.ToString("yyyy/MM/dd"),
                            DateSend = item.DeteSend == null ? "" : item.DeteSend.Value.ToString("yyyy/MM/dd"),
                            IdDrainage = item.IdDrainage,
                            result = item.result,
                            Statusfinal = item.Statusfinalint == 1 ? "رفع شده" : item.Statusfinalint == 2 ? "ارز به بانک پرداخت شده" : " ",
                            Statusfinalint = item.Statusfinalint,
                            Row = ++i,
                            Description = item.Description,
                            TypeCurrncy = item.TypeCurrncy,
                            TypeCurrncyTitel = item.TypeCurrncyTitel,
                        };

                        // Items are added in the already sorted order, so Row 1 is the entry with
                        // the largest id.
                        DrainageFraction.Add(csDrainage);
                    }
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }

            // After an exception this holds the items added before the failure.
            return DrainageFraction;

        }


        /// <summary>
        /// A missing id throws inside DeleteOnSubmit; the exception is only logged.
        /// </summary>
        public void DeleteDrainageFraction(int id)
        {
            try
            {
                // The lookup, delete and submit share this context.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // Filtering on the key gives at most one row.
                    var drainage = dbcon2.CommerceDrainageFractions.Where(k => k.DrainageFraction_ID == id).FirstOrDefault();
                    dbcon2.CommerceDrainageFractions.DeleteOnSubmit(drainage);
                    // The DELETE is sent here; any error is caught below.
                    dbcon2.SubmitChanges();
                }
            }
            catch (Exception es)
            {
                // Logged only; nothing tells the caller whether the entry was removed.
                ClassExceptions.exeption(es, "");
            }
        }


        /// <summary>
        /// Has no try/catch, unlike the other methods, so database errors reach the caller. The
        /// returned entity is detached when its context is disposed, so lazy-loaded associations on
        /// it cannot be read afterwards.
        /// </summary>
        public AccountingDataContext.CommercImportProductDetail GetImportProductDetail_from_currencyOrderDetail(int currencyOrderDetail_ID)
        {

            // The context is disposed when the return leaves the using block, after FirstOrDefault
            // has already run the query.
            using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
            {

                // Returns null when no import detail row is linked to this order line; when
                // several are, which one comes back is left to the database, since there is no
                // ordering.
                return dbcon2.CommercImportProductDetails.FirstOrDefault(p => p.ImportProductDetails_CurnncyOrderDetailID == currencyOrderDetail_ID);
            }

        }


        /// <summary>
        /// Saves the header of one import file and then each product detail row listed in
        /// csProducts. SubmitChanges runs once per detail row, so a failure part-way leaves the
        /// earlier rows and the header already stored, while the method returns false.
        /// </summary>
        public bool UpdateImportProduct(csImportProductModel newimportProduct, int importid, List<csProductCurrency> csProducts)
        {
            // Set to true only after every detail row and the header have been submitted.
            bool result = false;
            try
            {
                // The header and all detail rows are changed through this one context, so every
                // submit below also sends any change still pending on it.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // If no import file has this id, the assignment on the next line throws, the
                    // exception is logged, and the method returns false without saving anything.
                    var importProduct = dbcon2.CommercImportProducts.Where(k => k.ImportProduct_ID == importid).FirstOrDefault();
                    // The model's StatusAmountID is stored in the account balance column, and
                    // ImportProduct reads it back from the same column.
                    importProduct.ImportProduct_AccountBalanceID = newimportProduct.StatusAmountID;
                    // AccountBalanceShipID and RepresentationLineShipNameID both take
                    // RepresentationShipyardID, so the two columns always end up equal after this
                    // save.
                    importProduct.ImportProduct_AccountBalanceShipID = newimportProduct.RepresentationShipyardID;
                    importProduct.ImportProduct_BankHavaleNumber = newimportProduct.RemittanceNamber;
                    importProduct.ImportProduct_BankID = newimportProduct.BankID;
                    importProduct.ImportProduct_barNumber = newimportProduct.BarNumber;
                    importProduct.ImportProduct_ClearanceType = newimportProduct.typeClearance;
                    // ClearingNew is stored as given; ImportProduct turns a null stored value back
                    // into 0.
                    importProduct.ImportProduct_NewClearing = newimportProduct.ClearingNew;
                    importProduct.ImportProduct_CommerceCardID = newimportProduct.CommercialCardsID;
                    importProduct.ImportProduct_CurrencyAllocatedTypeID = newimportProduct.TypeCurrencyID;
                    importProduct.ImportProduct_CurrencyProufourmTypeID = newimportProduct.CurrncyUnitProufourmID;
                    importProduct.ImportProduct_CurrencySouviftTypeID = newimportProduct.CurrncyUnitSouift;
                    importProduct.ImportProduct_Customsvalue = newimportProduct.Customsvalue;
                    importProduct.ImportProduct_Description = newimportProduct.Description;
                    importProduct.ImportProduct_ExchangeID = newimportProduct.ExchangeID;
                    importProduct.ImportProduct_FileNumber = newimportProduct.FileNumber;
                    importProduct.ImportProduct_InspectionCompanyID = newimportProduct.InspectionCompanyID;
                    importProduct.ImportProduct_InspectionNUmber = newimportProduct.InspectionNUmber;
                    importProduct.ImportProduct_JobClearanceID = newimportProduct.JobClearanceID;
                    importProduct.ImportProduct_Kutazh = newimportProduct.Kutazh;
                    // ShipLineNameid maps to LineShipNameID, a separate column from
                    // RepresentationLineShipNameID set further down.
                    importProduct.ImportProduct_LineShipNameID = newimportProduct.ShipLineNameid;
                    importProduct.ImportProduct_PishPardakht = newimportProduct.PishPardakht;
                    importProduct.ImportProduct_PriceExchange = newimportProduct.PriceExchange;
                    importProduct.ImportProduct_ProductStorId = newimportProduct.StorProductsID;
                    importProduct.ImportProduct_ProufourmKey = newimportProduct.Poroufourmkey;
                    importProduct.ImportProduct_ProufourmNumber = newimportProduct.PoroufourmNumber;
                    importProduct.ImportProduct_RepresentationLineShipNameID = newimportProduct.RepresentationShipyardID;
                    importProduct.ImportProduct_RequestCurrencyTypedID = newimportProduct.TypedRequestCurrencyID;
                    importProduct.ImportProduct_SataCode = newimportProduct.SataCode;
                    importProduct.ImportProduct_YummyCompanyID = newimportProduct.YummyCompanyID;
                    importProduct.ImportProduct_YummyNumber = newimportProduct.YummyNUmber;
                    // The currency order link and the create date are not assigned anywhere in
                    // this method, so the link InsertImportProduct set for the file is kept.
                    importProduct.ImportProduct_CustomerID = newimportProduct.customerid;
                    importProduct.ImportProduct_ResultRial = newimportProduct.ResultRial;
                    importProduct.ImportProduct_TotalPrice = newimportProduct.TotalPrace;
                    importProduct.ImportProduct_PercentPardakht = newimportProduct.PersentPardakht;
                    importProduct.ImportProduct_PercentPishPardakht = newimportProduct.PersentPishPardakht;
                    importProduct.ImportProduct_TypeTarkhis = newimportProduct.TypeTarkhis;
                    importProduct.ImportProduct_Part = newimportProduct.PartProduct;
                    // StatusClearingID is saved in the shipping settlement status column, and
                    // ImportProduct returns that column as StatusTasviehKeshtiRany, a property of
                    // another name.
                    importProduct.ImportProduct_StatusTasviehKeshtiRaniId = newimportProduct.StatusClearingID;

                    // An empty csProducts list skips this loop, and the header is then sent by the
                    // final SubmitChanges alone.
                    foreach (var item in csProducts)
                    {
                        // Every ImportProductDetail_ID in csProducts must exist. A missing row
                        // throws at the next line, after the rows before it have been submitted.
                        var importProductDetail = dbcon2.CommercImportProductDetails.FirstOrDefault(p => p.ImportProductDetails_ID == item.ImportProductDetail_ID);
                        importProductDetail.ImportProductDetails_TariffCode = item.TariffCode;
                        // Widening float to double keeps the float value exactly, so a rate read
                        // by GetProducts and saved back here keeps its narrowed value.
                        importProductDetail.ImportProductDetails_ExchangeRate = item.ExchangeRate == null ? null : ((double?)item.ExchangeRate.Value);
                        importProductDetail.ImportProductDetails_PartProduct = item.Part;
                        importProductDetail.ImportProductDetails_NameCurnncy = item.PriseCNY;
                        importProductDetail.ImportProductDetails_PriceUSD = item.PriseUSD;
                        importProductDetail.ImportProductDetails_ProductGridProduct = item.ProductGraid;
                        importProductDetail.ImportProductDetails_ProductGrops = item.GroupProduct;
                        importProductDetail.ImportProductDetails_ProductOrgin = item.ProductOrgin;
                        importProductDetail.ImportProductDetails_TypeAccessID = item.TypeAccessId;
                        // EntranceFees and HoghoghVorodi are both filled from HoghoghVorodi, so
                        // the EntranceFees value that GetProducts reads back is overwritten here.
                        importProductDetail.ImportProductDetails_EntranceFees = item.HoghoghVorodi;
                        importProductDetail.ImportProductDetails_HoghoghVorodi = item.HoghoghVorodi;
                        // HSCode is written from the model as it is, with no conversion on the way
                        // in.
                        importProductDetail.ImportProductDetails_HSCode = item.HSCode;
                        // NetWtKg must have a value. A null weight throws here, and the method
                        // returns false after the earlier detail rows are already saved.
                        importProductDetail.ImportProductDetails_Weight = (decimal)item.NetWtKg.Value;
                        importProductDetail.ImportProductDetails_Description = item.Description;
                        // PriceTon is written from the same PriseCNY value that goes into
                        // NameCurnncy.
                        importProductDetail.ImportProductDetails_PriceTon = item.PriseCNY;
                        // The model's txbFeeTonArz goes into labaleFee, the column GetProducts
                        // reads back into txbFeeTonArz.
                        importProductDetail.ImportProductDetails_labaleFee = item.txbFeeTonArz;
                        // The first pass of this loop also sends all the header changes, so the
                        // header is stored together with the first detail row and later passes
                        // send only their own row.
                        dbcon2.SubmitChanges();
                    }
                    // With a non-empty list nothing is pending by now, so this submit sends
                    // nothing; with an empty list it is the one that stores the header.
                    dbcon2.SubmitChanges();
                    // Reached only when every submit above completed, so true means header and all
                    // listed detail rows are stored.
                    result = true;
                }

            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }

            // False after any exception, even when some rows were already stored by the earlier
            // submits.
            return result;
        }

        /// <summary>
        /// Loads one import file into the model. When no file has this id, an empty model is
        /// returned with ClearingNew left at its default.
        /// </summary>
        public csImportProductModel ImportProduct(int imprtId)
        {
            // Created before the try, so an unknown id or an error both return this blank model
            // rather than null.
            csImportProductModel importProduct = new csImportProductModel();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // The file is looked up by its primary key.
                    var importProduct2 = dbcon2.CommercImportProducts.FirstOrDefault(k => k.ImportProduct_ID == imprtId);
                    if (importProduct2 != null)
                    {
                        importProduct.StatusAmountID = importProduct2.ImportProduct_AccountBalanceID;
                        // RepresentationShipyardID is set here from AccountBalanceShipID and then
                        // overwritten below from RepresentationLineShipNameID, so only the second
                        // value reaches the caller.
                        importProduct.RepresentationShipyardID = importProduct2.ImportProduct_AccountBalanceShipID;
                        // The bank and bar number come back from the same columns
                        // UpdateImportProduct writes them to.
                        importProduct.BankID = importProduct2.ImportProduct_BankID;
                        importProduct.BarNumber = importProduct2.ImportProduct_barNumber;
                        // typeClearance is read from ImportProduct_ClearanceType, where
                        // UpdateImportProduct saves it.
                        importProduct.typeClearance = importProduct2.ImportProduct_ClearanceType;
                        importProduct.CommercialCardsID = importProduct2.ImportProduct_CommerceCardID;
                        importProduct.TypeCurrencyID = importProduct2.ImportProduct_CurrencyAllocatedTypeID;
                        importProduct.CurrncyUnitProufourmID = importProduct2.ImportProduct_CurrencyProufourmTypeID;
                        importProduct.CurrncyUnitSouift = importProduct2.ImportProduct_CurrencySouviftTypeID;
                        importProduct.Customsvalue = importProduct2.ImportProduct_Customsvalue;
                        importProduct.Description = importProduct2.ImportProduct_Description;
                        importProduct.ExchangeID = importProduct2.ImportProduct_ExchangeID;
                        importProduct.FileNumber = importProduct2.ImportProduct_FileNumber;
                        importProduct.InspectionCompanyID = importProduct2.ImportProduct_InspectionCompanyID;
                        importProduct.InspectionNUmber = importProduct2.ImportProduct_InspectionNUmber;
                        importProduct.JobClearanceID = importProduct2.ImportProduct_JobClearanceID;
                        importProduct.Kutazh = importProduct2.ImportProduct_Kutazh;
                        // LineShipNameID returns to ShipLineNameid, matching the column
                        // UpdateImportProduct writes from it.
                        importProduct.ShipLineNameid = importProduct2.ImportProduct_LineShipNameID;
                        importProduct.PishPardakht = importProduct2.ImportProduct_PishPardakht;
                        importProduct.StorProductsID = importProduct2.ImportProduct_ProductStorId;
                        importProduct.Poroufourmkey = importProduct2.ImportProduct_ProufourmKey;
                        importProduct.PoroufourmNumber = importProduct2.ImportProduct_ProufourmNumber;
                        importProduct.RepresentationShipyardID = importProduct2.ImportProduct_RepresentationLineShipNameID;
                        importProduct.TypedRequestCurrencyID = importProduct2.ImportProduct_RequestCurrencyTypedID;
                        importProduct.SataCode = importProduct2.ImportProduct_SataCode;
                        importProduct.YummyCompanyID = importProduct2.ImportProduct_YummyCompanyID;
                        importProduct.YummyNUmber = importProduct2.ImportProduct_YummyNumber;
                        // A null NewClearing reads back as 0.
                        importProduct.ClearingNew = importProduct2.ImportProduct_NewClearing == null ? 0 : importProduct2.ImportProduct_NewClearing.Value;
                        // The bank remittance number returns to RemittanceNamber, the property
                        // UpdateImportProduct saves from.
                        importProduct.RemittanceNamber = importProduct2.ImportProduct_BankHavaleNumber;
                        importProduct.PriceExchange = importProduct2.ImportProduct_PriceExchange;
                        // The currency order link is read here although UpdateImportProduct never
                        // writes it, so it always shows the order the file was created for.
                        importProduct.CurrencyOrderId = importProduct2.ImportProduct_CurrencyOrderID;
                        importProduct.TypeTarkhis = importProduct2.ImportProduct_TypeTarkhis;
                        importProduct.PersentPishPardakht = importProduct2.ImportProduct_PercentPishPardakht;
                        importProduct.PersentPardakht = importProduct2.ImportProduct_PercentPardakht;
                        importProduct.TotalPrace = importProduct2.ImportProduct_TotalPrice;
                        importProduct.ResultRial = importProduct2.ImportProduct_ResultRial;
                        // The shipping settlement status returns as StatusTasviehKeshtiRany, while
                        // UpdateImportProduct reads it from StatusClearingID.
                        importProduct.StatusTasviehKeshtiRany = importProduct2.ImportProduct_StatusTasviehKeshtiRaniId;
                        importProduct.PartProduct = importProduct2.ImportProduct_Part;
                    }

                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            // A failure part-way returns the fields read before the exception with the rest at
            // their defaults.
            return importProduct;
        }


        /// <summary>
        /// Looks the status row up by the import file's id, not by its own id. The row's own id is
        /// returned in statusID, which is the value GetAllImportProductStatusDetails takes.
        /// </summary>
        public csImportProductStatus GetImportProductStatus(int ImportProductId)
        {

            // Returned blank when the file has no status row, so statusID then stays at its
            // default.
            csImportProductStatus importProductStatus = new csImportProductStatus();
            try
            {

                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {

                    // One status row is expected per import file; with several, the database
                    // decides which comes first.
                    var importstatus = dbcon2.CommercImportProductStatus.FirstOrDefault(k => k.ImportProduct_ImportProductID == ImportProductId);
                    if (importstatus != null)
                    {
                        // The conditional passes null through and otherwise copies the value,
                        // which gives the same result as a direct assignment.
                        importProductStatus.AzadSazi = importstatus.ImportProductStatus_AzadSazi == null ? ((DateTime?)null) : importstatus.ImportProductStatus_AzadSazi.Value;
                        importProductStatus.BankSendForm = importstatus.ImportProductStatus_BankSendForm;
                        importProductStatus.Bargiry = importstatus.ImportProductStatus_Bargiry;
                        importProductStatus.BargSabz = importstatus.ImportProductStatus_BargSabz;
                        importProductStatus.CombakContainer = importstatus.ImportProductStatus_CombakContainer;
                        importProductStatus.ConfirmSystemNima = importstatus.ImportProductStatus_ConfirmSystemNima;
                        importProductStatus.CreateCurrncySystem = importstatus.ImportProductStatus_CreateCurrncySystem;
                        importProductStatus.CreateFaileDate = importstatus.ImportProductStatus_CreateFaileDate;
                        importProductStatus.DarkhastTakhsis = importstatus.ImportProductStatus_DarkhastTakhsis;
                        importProductStatus.DaryaftBargSabz = importstatus.ImportProductStatus_DaryaftBargSabz;
                        importProductStatus.ErsalBargSabzBank = importstatus.ImportProductStatus_ErsalBargSabzBank;
                        importProductStatus.DaryaftBazrasi = importstatus.ImportProductStatus_DaryaftBazrasi;
                        importProductStatus.DaryaftBimeh = importstatus.ImportProductStatus_DaryaftBimeh;
                        importProductStatus.DaryaftMadarek = importstatus.ImportProductStatus_DaryaftMadarek;
                        importProductStatus.DaryftResidContiner = importstatus.ImportProductStatus_DaryftResidContiner;
                        importProductStatus.EalamVoroud = importstatus.ImportProductStatus_EalamVoroud;
                        importProductStatus.Earsalmadarkbank = importstatus.ImportProductStatus_Earsalmadarkbank;
                        importProductStatus.EnghezaTakhsis = importstatus.ImportProductStatus_EnghezaTakhsis;
                        importProductStatus.ExpirPourouformdate = importstatus.ImportProductStatus_ExpirPourouformdate;
                        importProductStatus.GetLisenseDate = importstatus.ImportProductStatus_GetLisenseDate;
                        importProductStatus.GetPourouformDate = importstatus.ImportProductStatus_GetPourouformDate;
                        importProductStatus.HamlBar = importstatus.ImportProductStatus_HamlBar;
                        // The import file id is copied from the row, so a blank model shows its
                        // default here when no row was found.
                        importProductStatus.ImportProductId = importstatus.ImportProduct_ImportProductID;
                        importProductStatus.Pardakht = importstatus.ImportProductStatus_Pardakht;
                        importProductStatus.PazirshSarafi = importstatus.ImportProductStatus_PazirshSarafi;
                        importProductStatus.SeveOrderDate = importstatus.ImportProductStatus_SeveOrderDate;
                        importProductStatus.SodorTarkhis = importstatus.ImportProductStatus_SodorTarkhis;
                        importProductStatus.Sovift = importstatus.ImportProductStatus_Sovift;
                        importProductStatus.statuslevel = importstatus.ImportProductStatus_Statous;
                        importProductStatus.TahvilBazrasiBank = importstatus.ImportProductStatus_TahvilBazrasiBank;
                        importProductStatus.TahvilTarkhisKar = importstatus.ImportProductStatus_TahvilTarkhisKar;
                        importProductStatus.TakhsisArz = importstatus.ImportProductStatus_TakhsisArz;
                        importProductStatus.TasvihKeshtiRani = importstatus.ImportProductStatus_TasvihKeshtiRani;
                        importProductStatus.ThlihBar = importstatus.ImportProductStatus_ThlihBar;
                        importProductStatus.VajhTarkhisKar = importstatus.ImportProductStatus_VajhTarkhisKar;
                        importProductStatus.ValidDateOrder = importstatus.ImportProductStatus_ValidDateOrder;
                        importProductStatus.VarizVajh = importstatus.ImportProductStatus_VarizVajh;
                        importProductStatus.ConfirmDate = importstatus.ImportProductStatus_ConfirmDate;
                        // Callers pass this id on as ImportProductStatusID when saving steps and
                        // as statusID when listing them; both step methods match on it.
                        importProductStatus.statusID = importstatus.ImportProductStatus_ID;
                    }

                }

            }
            catch (Exception es)
            {


                ClassExceptions.exeption(es, "");

            }
            // Returned after success, after no match, or after a logged exception.
            return importProductStatus;

        }
        /// <summary>
        /// Updates the status row for one import file. When dbcon3 is given, the update is
        /// submitted on that context, so it joins whatever work the caller has already tracked
        /// there. In every case the same values are then written again and submitted through a
        /// fresh context. A caller's context therefore does not keep this update confined to its
        /// own submit.
        /// </summary>
        public bool UpdateImportProductStatuse(int ImportProductId, csImportProductStatus importProductStatus, AccountingDataContext.AccountingDataContextDataContext dbcon3 = null)
        {
            // Set to true by each submit that completes, so a failure in the last step still
            // leaves it false because the catch skips the return value change.
            bool result = false;
            try
            {
                // The caller's context is used only in this branch; the other branch opens its
                // own.
                if (dbcon3 != null)
                {
                    // The row is looked up through the caller's context, so it is tracked there
                    // alongside the caller's own entities.
                    var importstatusb = dbcon3.CommercImportProductStatus.FirstOrDefault(k => k.ImportProduct_ImportProductID == ImportProductId);
                    // When no status row exists for the import file, nothing is created;
                    // SubmitChanges still runs and the method reports true.
                    if (importstatusb != null)
                    {
                        importstatusb.ImportProductStatus_AzadSazi = importProductStatus.AzadSazi;
                        importstatusb.ImportProductStatus_BankSendForm = importProductStatus.BankSendForm;
                        importstatusb.ImportProductStatus_Bargiry = importProductStatus.Bargiry;
                        importstatusb.ImportProductStatus_BargSabz = importProductStatus.BargSabz;
                        importstatusb.ImportProductStatus_CombakContainer = importProductStatus.CombakContainer;
                        importstatusb.ImportProductStatus_ConfirmSystemNima = importProductStatus.ConfirmSystemNima;
                        importstatusb.ImportProductStatus_CreateCurrncySystem = importProductStatus.CreateCurrncySystem;
                        importstatusb.ImportProductStatus_CreateFaileDate = importProductStatus.CreateFaileDate;
                        importstatusb.ImportProductStatus_DarkhastTakhsis = importProductStatus.DarkhastTakhsis;
                        importstatusb.ImportProductStatus_DaryaftBargSabz = importProductStatus.DaryaftBargSabz;
                        importstatusb.ImportProductStatus_DaryaftBazrasi = importProductStatus.DaryaftBazrasi;
                        importstatusb.ImportProductStatus_DaryaftBimeh = importProductStatus.DaryaftBimeh;
                        importstatusb.ImportProductStatus_DaryaftMadarek = importProductStatus.DaryaftMadarek;
                        importstatusb.ImportProductStatus_DaryftResidContiner = importProductStatus.DaryftResidContiner;
                        importstatusb.ImportProductStatus_EalamVoroud = importProductStatus.EalamVoroud;
                        importstatusb.ImportProductStatus_Earsalmadarkbank = importProductStatus.Earsalmadarkbank;
                        importstatusb.ImportProductStatus_EnghezaTakhsis = importProductStatus.EnghezaTakhsis;
                        importstatusb.ImportProductStatus_ExpirPourouformdate = importProductStatus.ExpirPourouformdate;
                        importstatusb.ImportProductStatus_GetLisenseDate = importProductStatus.GetLisenseDate;
                        importstatusb.ImportProductStatus_GetPourouformDate = importProductStatus.GetPourouformDate;
                        importstatusb.ImportProductStatus_HamlBar = importProductStatus.HamlBar;
                        importstatusb.ImportProductStatus_Pardakht = importProductStatus.Pardakht;
                        importstatusb.ImportProductStatus_PazirshSarafi = importProductStatus.PazirshSarafi;
                        importstatusb.ImportProductStatus_SeveOrderDate = importProductStatus.SeveOrderDate;
                        importstatusb.ImportProductStatus_SodorTarkhis = importProductStatus.SodorTarkhis;
                        importstatusb.ImportProductStatus_Sovift = importProductStatus.Sovift;
                        importstatusb.ImportProductStatus_Statous = importProductStatus.statuslevel;
                        importstatusb.ImportProductStatus_TahvilBazrasiBank = importProductStatus.TahvilBazrasiBank;
                        importstatusb.ImportProductStatus_TahvilTarkhisKar = importProductStatus.TahvilTarkhisKar;
                        importstatusb.ImportProductStatus_TakhsisArz = importProductStatus.TakhsisArz;
                        importstatusb.ImportProductStatus_TasvihKeshtiRani = importProductStatus.TasvihKeshtiRani;
                        importstatusb.ImportProductStatus_ThlihBar = importProductStatus.ThlihBar;
                        importstatusb.ImportProductStatus_VajhTarkhisKar = importProductStatus.VajhTarkhisKar;
                        importstatusb.ImportProductStatus_ValidDateOrder = importProductStatus.ValidDateOrder;
                        importstatusb.ImportProductStatus_VarizVajh = importProductStatus.VarizVajh;
                        importstatusb.ImportProductStatus_ConfirmDate = importProductStatus.ConfirmDate;
                        // ImportProductStatus_Statous is assigned twice from the same statuslevel;
                        // the second write has no extra effect.
                        importstatusb.ImportProductStatus_Statous = importProductStatus.statuslevel;
                        importstatusb.ImportProductStatus_ErsalBargSabzBank = importProductStatus.ErsalBargSabzBank;
                    }
                    // SubmitChanges on the caller's context sends every change it tracks, not just
                    // this status row.
                    dbcon3.SubmitChanges();
                    result = true;
                }
                else
                {
                    // Used when the caller gives no context; the update then commits on its own.
                    using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                    {

                        var importstatus = dbcon2.CommercImportProductStatus.FirstOrDefault(k => k.ImportProduct_ImportProductID == ImportProductId); if (importstatus != null)
                        {

                            importstatus.ImportProductStatus_AzadSazi = importProductStatus.AzadSazi;
                            importstatus.ImportProductStatus_BankSendForm = importProductStatus.BankSendForm;
                            importstatus.ImportProductStatus_Bargiry = importProductStatus.Bargiry;
                            importstatus.ImportProductStatus_BargSabz = importProductStatus.BargSabz;
                            importstatus.ImportProductStatus_CombakContainer = importProductStatus.CombakContainer;
                            importstatus.ImportProductStatus_ConfirmSystemNima = importProductStatus.ConfirmSystemNima;
                            importstatus.ImportProductStatus_CreateCurrncySystem = importProductStatus.CreateCurrncySystem;
                            importstatus.ImportProductStatus_CreateFaileDate = importProductStatus.CreateFaileDate;
                            importstatus.ImportProductStatus_DarkhastTakhsis = importProductStatus.DarkhastTakhsis;
                            importstatus.ImportProductStatus_DaryaftBargSabz = importProductStatus.DaryaftBargSabz;
                            importstatus.ImportProductStatus_DaryaftBazrasi = importProductStatus.DaryaftBazrasi;
                            importstatus.ImportProductStatus_DaryaftBimeh = importProductStatus.DaryaftBimeh;
                            importstatus.ImportProductStatus_DaryaftMadarek = importProductStatus.DaryaftMadarek;
                            importstatus.ImportProductStatus_DaryftResidContiner = importProductStatus.DaryftResidContiner;
                            importstatus.ImportProductStatus_EalamVoroud = importProductStatus.EalamVoroud;
                            importstatus.ImportProductStatus_Earsalmadarkbank = importProductStatus.Earsalmadarkbank;
                            importstatus.ImportProductStatus_EnghezaTakhsis = importProductStatus.EnghezaTakhsis;
                            importstatus.ImportProductStatus_ExpirPourouformdate = importProductStatus.ExpirPourouformdate;
                            importstatus.ImportProductStatus_GetLisenseDate = importProductStatus.GetLisenseDate;
                            importstatus.ImportProductStatus_GetPourouformDate = importProductStatus.GetPourouformDate;
                            importstatus.ImportProductStatus_HamlBar = importProductStatus.HamlBar;
                            importstatus.ImportProductStatus_Pardakht = importProductStatus.Pardakht;
                            importstatus.ImportProductStatus_PazirshSarafi = importProductStatus.PazirshSarafi;
                            importstatus.ImportProductStatus_SeveOrderDate = importProductStatus.SeveOrderDate;
                            importstatus.ImportProductStatus_SodorTarkhis = importProductStatus.SodorTarkhis;
                            importstatus.ImportProductStatus_Sovift = importProductStatus.Sovift;
                            importstatus.ImportProductStatus_Statous = importProductStatus.statuslevel;
                            importstatus.ImportProductStatus_TahvilBazrasiBank = importProductStatus.TahvilBazrasiBank;
                            importstatus.ImportProductStatus_TahvilTarkhisKar = importProductStatus.TahvilTarkhisKar;
                            importstatus.ImportProductStatus_TakhsisArz = importProductStatus.TakhsisArz;
                            importstatus.ImportProductStatus_TasvihKeshtiRani = importProductStatus.TasvihKeshtiRani;
                            importstatus.ImportProductStatus_ThlihBar = importProductStatus.ThlihBar;
                            importstatus.ImportProductStatus_VajhTarkhisKar = importProductStatus.VajhTarkhisKar;
                            importstatus.ImportProductStatus_ValidDateOrder = importProductStatus.ValidDateOrder;
                            importstatus.ImportProductStatus_VarizVajh = importProductStatus.VarizVajh;
                            importstatus.ImportProductStatus_ConfirmDate = importProductStatus.ConfirmDate;
                            importstatus.ImportProductStatus_Statous = importProductStatus.statuslevel;
                            importstatus.ImportProductStatus_ErsalBargSabzBank = importProductStatus.ErsalBargSabzBank;
                        }
                        // Sends the update; when no row matched, there is nothing to send and the
                        // call still succeeds.
                        dbcon2.SubmitChanges();
                        result = true;

                    }

                }
                // This block runs after either branch above, so the status row is written and
                // submitted a second time on a new context. If the row is missing, SubmitChanges
                // still runs with nothing to send and the result is true.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    var importstatus = dbcon2.CommercImportProductStatus.FirstOrDefault(k => k.ImportProduct_ImportProductID == ImportProductId);
                    if (importstatus != null)
                    {

                        importstatus.ImportProductStatus_AzadSazi = importProductStatus.AzadSazi;
                        importstatus.ImportProductStatus_BankSendForm = importProductStatus.BankSendForm;
                        importstatus.ImportProductStatus_Bargiry = importProductStatus.Bargiry;
                        importstatus.ImportProductStatus_BargSabz = importProductStatus.BargSabz;
                        importstatus.ImportProductStatus_CombakContainer = importProductStatus.CombakContainer;
                        importstatus.ImportProductStatus_ConfirmSystemNima = importProductStatus.ConfirmSystemNima;
                        importstatus.ImportProductStatus_CreateCurrncySystem = importProductStatus.CreateCurrncySystem;
                        importstatus.ImportProductStatus_CreateFaileDate = importProductStatus.CreateFaileDate;
                        importstatus.ImportProductStatus_DarkhastTakhsis = importProductStatus.DarkhastTakhsis;
                        importstatus.ImportProductStatus_DaryaftBargSabz = importProductStatus.DaryaftBargSabz;
                        importstatus.ImportProductStatus_DaryaftBazrasi = importProductStatus.DaryaftBazrasi;
                        importstatus.ImportProductStatus_DaryaftBimeh = importProductStatus.DaryaftBimeh;
                        importstatus.ImportProductStatus_DaryaftMadarek = importProductStatus.DaryaftMadarek;
                        importstatus.ImportProductStatus_DaryftResidContiner = importProductStatus.DaryftResidContiner;
                        importstatus.ImportProductStatus_EalamVoroud = importProductStatus.EalamVoroud;
                        importstatus.ImportProductStatus_Earsalmadarkbank = importProductStatus.Earsalmadarkbank;
                        importstatus.ImportProductStatus_EnghezaTakhsis = importProductStatus.EnghezaTakhsis;
                        importstatus.ImportProductStatus_ExpirPourouformdate = importProductStatus.ExpirPourouformdate;
                        importstatus.ImportProductStatus_GetLisenseDate = importProductStatus.GetLisenseDate;
                        importstatus.ImportProductStatus_GetPourouformDate = importProductStatus.GetPourouformDate;
                        importstatus.ImportProductStatus_HamlBar = importProductStatus.HamlBar;
                        importstatus.ImportProductStatus_Pardakht = importProductStatus.Pardakht;
                        importstatus.ImportProductStatus_PazirshSarafi = importProductStatus.PazirshSarafi;
                        importstatus.ImportProductStatus_SeveOrderDate = importProductStatus.SeveOrderDate;
                        importstatus.ImportProductStatus_SodorTarkhis = importProductStatus.SodorTarkhis;
                        importstatus.ImportProductStatus_Sovift = importProductStatus.Sovift;
                        importstatus.ImportProductStatus_Statous = importProductStatus.statuslevel;
                        importstatus.ImportProductStatus_TahvilBazrasiBank = importProductStatus.TahvilBazrasiBank;
                        importstatus.ImportProductStatus_TahvilTarkhisKar = importProductStatus.TahvilTarkhisKar;
                        importstatus.ImportProductStatus_TakhsisArz = importProductStatus.TakhsisArz;
                        importstatus.ImportProductStatus_TasvihKeshtiRani = importProductStatus.TasvihKeshtiRani;
                        importstatus.ImportProductStatus_ThlihBar = importProductStatus.ThlihBar;
                        importstatus.ImportProductStatus_VajhTarkhisKar = importProductStatus.VajhTarkhisKar;
                        importstatus.ImportProductStatus_ValidDateOrder = importProductStatus.ValidDateOrder;
                        importstatus.ImportProductStatus_VarizVajh = importProductStatus.VarizVajh;
                        importstatus.ImportProductStatus_ConfirmDate = importProductStatus.ConfirmDate;
                        importstatus.ImportProductStatus_Statous = importProductStatus.statuslevel;
                        importstatus.ImportProductStatus_ErsalBargSabzBank = importProductStatus.ErsalBargSabzBank;
                    }
                    dbcon2.SubmitChanges();
                    result = true;

                }
            }
            catch (Exception es)
            {
                // An exception in any of the steps lands here and the method returns false. A
                // write already submitted by an earlier step stays in the database.
                ClassExceptions.exeption(es, "");
            }

            // True means every submit above completed; it does not tell whether a status row
            // existed.
            return result;


        }



        /// <summary>
        /// Lists every import file through the usp_ImportProduct stored procedure on the context
        /// held by SharedClassStatic. That context is not created or disposed here.
        /// </summary>
        public List<usp_ImportProductResult> GetAllFileImportProductCurrncy()
        {


            List<usp_ImportProductResult> fileImportProduct = new List<usp_ImportProductResult>();
            try
            {


                // ToList runs the procedure and copies its result rows, so the list can be used
                // after the shared context moves on.
                fileImportProduct = SharedClassStatic.gartevel_dbGartevel7_Shared.usp_ImportProduct().ToList();


            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");

            }

            // Empty when the procedure call fails.
            return fileImportProduct;


        }


        /// <summary>
        /// Inserts only the items whose ImportProductStatusDetailsID is 0; rows that already exist
        /// are neither updated nor removed. Everything is submitted together, so one failing row
        /// stops the whole batch.
        /// </summary>
        public void InsertImportProductStatusDetails(List<csImportProductStatusDetails> statusDetails)
        {
            // A null or empty list returns before any context is opened, so nothing is logged for
            // it.
            if (statusDetails == null || !statusDetails.Any()) return;
            try
            {
                // All inserts share this context and are sent by the single SubmitChanges at the
                // end.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    foreach (var item in statusDetails)
                    {
                        // A zero id marks an item not yet saved. Items returned by
                        // GetAllImportProductStatusDetails carry their database id, so passing a
                        // grid of 3 loaded and 2 new steps inserts only the 2 new ones.
                        if (item.ImportProductStatusDetailsID == 0)
                        {
                            // GetAllImportProductStatusDetails finds steps by
                            // ImportProductStatusID and Refer together, so a step saved with
                            // another status id or refer value does not show in that list.
                            AccountingDataContext.CommerceImportProductStatusDetail commerceimportstatusdetail = new AccountingDataContext.CommerceImportProductStatusDetail()
                            {
                                CommerceStatusDetailsDate_Description = item.Description,
                                CommerceStatusDetailsDate_CommerceId = item.CommerceTypeAccessID,
                                CommerceStatusDetailsDate_DetaleDate = item.DetailsDate,
                                CommerceStatusDetailsDate_ImportProductStatusID = item.ImportProductStatusID,
                                CommerceStatusDetailsDate_IsSelected = item.isSelect,
                                CommerceStatusDetailsDate_Percent = item.Percent,
                                CommerceStatusDetailsDate_Price = item.Price,
                                CommerceStatusDetailsDate_Refer = item.Refer,
                                CommerceStatusDetailsDate_CurrncyAmount = item.CurrncyAmount,
                                CommerceStatusDetailsDate_Nerkh = item.Nerkh,
                                CommerceStatusDetailsDate_TarikhErsal = item.TarikhErsal
                            };
                            // Only queued here; nothing is written until the submit after the
                            // loop.
                            dbcon.CommerceImportProductStatusDetails.InsertOnSubmit(commerceimportstatusdetail);
                        }
                    }
                    // When no item had a zero id, nothing is pending and this submit sends
                    // nothing.
                    dbcon.SubmitChanges();
                }


            }
            catch (Exception es)
            {
                // Logged only; the caller has no result to tell whether the steps were saved.
                ClassExceptions.exeption(es, "");
            }

        }


        /// <summary>
        /// Lists the status steps for one status row and refer value. Each step's title is looked
        /// up among the Commerce rows with Commerce_Type 1, loaded through a separate context. A
        /// step whose CommerceId is not among them throws, and the list built so far is returned.
        /// </summary>
        public List<csImportProductStatusDetails> GetAllImportProductStatusDetails(int refer, int statusID)
        {

            // Counts steps in the order the query yields them; the query has no ordering, so the
            // numbering follows the database.
            int i = 0;
            List<csImportProductStatusDetails> ImportProductStatusDetails = new List<csImportProductStatusDetails>();
            try
            {
                // The step query runs on this context; the titles come from another context opened
                // by GetAccessType.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {

                    // GetAccessType opens and disposes its own context while this one stays open.
                    // If it fails it returns an empty list, and the first title lookup then
                    // throws.
                    var accessTypes = GetAccessType();
                    // Narrowed to type 1 in memory, after all Commerce rows have been loaded.
                    var accessname = accessTypes.Where(k => k.Commerce_Type == 1).ToList();

                    // The query is deferred and runs when the foreach below starts, while dbcon2
                    // is still open.
                    var statusdetails = dbcon2.CommerceImportProductStatusDetails.Where(k => k.CommerceStatusDetailsDate_ImportProductStatusID == statusID && k.CommerceStatusDetailsDate_Refer == refer);
                    // Rows are read one by one from the open query, so an exception leaves the
                    // items added so far in the list.
                    foreach (var item in statusdetails)
                    {
                        // The Value reads need a status id, selection flag, refer and commerce id
                        // on every step; a null in any of them throws and ends the list there.
                        // resultRaily multiplies the two amounts with null read as 0: an amount of
                        // 1,500 at a rate of 42,000 gives 63,000,000, and a null on either side
                        // gives 0.
                        csImportProductStatusDetails statusdetailModel = new csImportProductStatusDetails()
                        {
                            Description = item.CommerceStatusDetailsDate_Description,
                            TarikhErsal = item.CommerceStatusDetailsDate_TarikhErsal,
                            DetailsDate = item.CommerceStatusDetailsDate_DetaleDate,
                            ImportProductStatusID = item.CommerceStatusDetailsDate_ImportProductStatusID.Value,
                            isSelect = item.CommerceStatusDetailsDate_IsSelected.Value,
                            Percent = item.CommerceStatusDetailsDate_Percent,
                            Price = item.CommerceStatusDetailsDate_Price,
                            Refer = item.CommerceStatusDetailsDate_Refer.Value,
                            CommerceTypeAccessID = item.CommerceStatusDetailsDate_CommerceId.Value,
                            Row = ++i,
                            ImportProductStatusDetailsID = item.CommerceStatusDetailsDate_ID,
                            TypeAccessTitel = accessname.FirstOrDefault(k => k.Commerce_Id == item.CommerceStatusDetailsDate_CommerceId.Value).Commerce_Title,
                            CurrncyAmount = item.CommerceStatusDetailsDate_CurrncyAmount,
                            Nerkh = item.CommerceStatusDetailsDate_Nerkh,
                            CurrncyAmountString = item.CommerceStatusDetailsDate_CurrncyAmount == null ? "" : item.CommerceStatusDetailsDate_CurrncyAmount.Value.ToString("#,#"),
                            NerkhString = item.CommerceStatusDetailsDate_Nerkh == null ? "" : item.CommerceStatusDetailsDate_Nerkh.Value.ToString("#,#"),
                            resultRaily = (item.CommerceStatusDetailsDate_CurrncyAmount == null ? decimal.Zero : item.CommerceStatusDetailsDate_CurrncyAmount.Value) * (item.CommerceStatusDetailsDate_Nerkh == null ? decimal.Zero : item.CommerceStatusDetailsDate_Nerkh.Value),
                        };
                        // Items are added in query order, matching Row.
                        ImportProductStatusDetails.Add(statusdetailModel);
                    }
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }

            // Holds the steps read before any exception.
            return ImportProductStatusDetails;


        }

        /// <summary>
        /// Takes the consignee details from the first Company row. An empty table throws, and an
        /// empty invoice model is returned.
        /// </summary>
        public csProformaInvoce GetInfoCompanySourse()
        {
            // Created before the try, so a failure returns this empty model rather than null.
            csProformaInvoce proformaInvoce = new csProformaInvoce();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // The first Company row has no ordering, so with several rows the database
                    // decides which supplies the details.
                    AccountingDataContext.Company companySetting = dbcon2.Companies.FirstOrDefault();
                    // The consignee address is the company's manufacturer address, not another
                    // address column of the company.
                    proformaInvoce.ConsigneeAddress = companySetting.Company_Manufactor_Address;
                    proformaInvoce.ConsigneeTell = companySetting.Company_Tell1;
                    proformaInvoce.ConsigneeFax = companySetting.Company_Fax;

                }
            }
            catch (Exception es)
            {

                ClassExceptions.exeption(es, "");

            }
            // Filled with the company details on success, empty after a logged exception.
            return proformaInvoce;
        }

        /// <summary>
        /// Returns null both when no proforma invoice exists for the import file and when reading
        /// fails, because the missing row throws when the model is built.
        /// </summary>
        public csProformaInvoceModel GetInfoProformInvice(int ImportProductId)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {

                    // The invoice is found by its import file link; with several for one file the
                    // database decides which is read.
                    var ProformInvices = dbcon2.CommerceProformaInvoices.FirstOrDefault(k => k.CommerceProformaInvoice_ImportProductID == ImportProductId);


                    // importPorductId comes from the argument, not from the row, and
                    // InsertProformaInvoice uses it to find the same invoice again when the model
                    // is saved.
                    csProformaInvoceModel ProformaInvoces = new csProformaInvoceModel()
                    {
                        AddressBuer = ProformInvices.CommerceProformaInvoice_AddressBuer,
                        AddressHamlNaghl = ProformInvices.CommerceProformaInvoice_AddressHamlNaghl,
                        Allowed = ProformInvices.CommerceProformaInvoice_Allowed,
                        BankDetails = ProformInvices.CommerceProformaInvoice_BankDetails,
                        BeneficiaryAddress = ProformInvices.CommerceProformaInvoice_BeneficiaryAddress,
                        BenesAddress = ProformInvices.CommerceProformaInvoice_BenesAddress,
                        ByerPo = ProformInvices.CommerceProformaInvoice_ByerPo,
                        CommerceNumber = ProformInvices.CommerceProformaInvoice_CommerceNumber,
                        Commodity = ProformInvices.CommerceProformaInvoice_Commodity,
                        CountryDestination = ProformInvices.CommerceProformaInvoice_CountryDestination,
                        CountryOrigin = ProformInvices.CommerceProformaInvoice_CountryOrigin,
                        CountryZinaf = ProformInvices.CommerceProformaInvoice_CountryZinaf,
                        Fax = ProformInvices.CommerceProformaInvoice_Fax,
                        FaxBuyerd = ProformInvices.CommerceProformaInvoice_FaxBuyer,
                        FinalDelivery = ProformInvices.CommerceProformaInvoice_FinalDelivery,
                        KindOfPackings = ProformInvices.CommerceProformaInvoice_KindOfPackings,
                        KindOfStandard = ProformInvices.CommerceProformaInvoice_KindOfStandard,
                        Location = ProformInvices.CommerceProformaInvoice_Location,
                        PortAirPort = ProformInvices.CommerceProformaInvoice_PortAirPort,
                        Swift = ProformInvices.CommerceProformaInvoice_Swift,
                        TermsPyment = ProformInvices.CommerceProformaInvoice_TermsPyment,
                        WireTransfer = ProformInvices.CommerceProformaInvoice_WireTransfer,
                        NameOfSignatur = ProformInvices.CommerceProformaInvoice_NameOfSignatur,
                        BenesBank = ProformInvices.CommerceProformaInvoice_BenesBank,
                        Cklbnbcredit = ProformInvices.CommerceProformaInvoice_Cklbnbcredit,
                        TotalAmount = ProformInvices.CommerceProformaInvoice_TotalAmount,
                        FreightCharge = ProformInvices.CommerceProformaInvoice_FreightCharge,
                        TelBuyer = ProformInvices.CommerceProformaInvoice_TellBuyer,
                        Address = ProformInvices.CommerceProformaInvoice_Address,
                        Beneficiary = ProformInvices.CommerceProformaInvoice_Beneficiary,
                        PartHamlNaghl = ProformInvices.CommerceProformaInvoice_PartHamlNaghl,
                        PlaceDelivery = ProformInvices.CommerceProformaInvoice_PlaceDelivery,
                        PorductHamlNaghl = ProformInvices.CommerceProformaInvoice_PorductHamlNaghl,
                        PortAirPortHamlNaghl = ProformInvices.CommerceProformaInvoice_PortAirPortHamlNaghl,
                        SellerRefrnece = ProformInvices.CommerceProformaInvoice_SellerRefrnece,
                        TypeCurrncy = ProformInvices.CommerceProformaInvoice_TypeCurrncy,
                        Weight = ProformInvices.CommerceProformaInvoice_Weight,
                        importPorductId = ImportProductId,
                        TarikhSodur = ProformInvices.CommerceProformaInvoice_TarikhSodour,
                        ProformaInvoiceDate = ProformInvices.CommerceProformaInvoice_ProformaInvoiceDate,
                        TotalAmountFOB=ProformInvices.CommerceProformaInvoice_TotalAmountFOB
                    };



                    // Returned from inside the using block, so the context is disposed after the
                    // model is fully built.
                    return ProformaInvoces;

                }
            }
            catch (Exception es)
            {

                ClassExceptions.exeption(es, "");
            }
            // Null after any exception, including the one from a file with no invoice.
            return null;

        }

        /// <summary>
        /// Updates the proforma invoice of the import file, but only if one exists; no new invoice
        /// is inserted. The FOB prices of the listed detail rows are always saved, one submit per
        /// row. A missing detail row throws part-way, after the earlier rows are saved.
        /// </summary>
        public bool InsertProformaInvoice(csProformaInvoceModel ProformaInvoice, List<csProductCurrency> ProductCurrencies)
        {


            try
            {
                // The invoice update and the detail row updates all go through this one context.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {


                    // Found by the model's importPorductId; a model loaded by GetInfoProformInvice
                    // saves back to the same invoice.
                    var ProformaInvoices = dbcon2.CommerceProformaInvoices.FirstOrDefault(k => k.CommerceProformaInvoice_ImportProductID == ProformaInvoice.importPorductId);

                    // With no invoice for the file, the FOB prices below are still saved.
                    if (ProformaInvoices != null)
                    {

                        ProformaInvoices.CommerceProformaInvoice_Address = ProformaInvoice.Address;
                        ProformaInvoices.CommerceProformaInvoice_AddressBuer = ProformaInvoice.AddressBuer;
                        ProformaInvoices.CommerceProformaInvoice_AddressHamlNaghl = ProformaInvoice.AddressHamlNaghl;
                        ProformaInvoices.CommerceProformaInvoice_Allowed = ProformaInvoice.Allowed;
                        ProformaInvoices.CommerceProformaInvoice_BankDetails = ProformaInvoice.BankDetails;
                        ProformaInvoices.CommerceProformaInvoice_Beneficiary = ProformaInvoice.Beneficiary;
                        ProformaInvoices.CommerceProformaInvoice_BeneficiaryAddress = ProformaInvoice.BeneficiaryAddress;
                        ProformaInvoices.CommerceProformaInvoice_BenesAddress = ProformaInvoice.BenesAddress;
                        ProformaInvoices.CommerceProformaInvoice_BenesBank = ProformaInvoice.BenesBank;
                        ProformaInvoices.CommerceProformaInvoice_ByerPo = ProformaInvoice.ByerPo;
                        ProformaInvoices.CommerceProformaInvoice_Cklbnbcredit = ProformaInvoice.Cklbnbcredit;
                        ProformaInvoices.CommerceProformaInvoice_CommerceNumber = ProformaInvoice.CommerceNumber;
                        ProformaInvoices.CommerceProformaInvoice_Commodity = ProformaInvoice.Commodity;
                        ProformaInvoices.CommerceProformaInvoice_CountryDestination = ProformaInvoice.CountryDestination;
                        ProformaInvoices.CommerceProformaInvoice_CountryOrigin = ProformaInvoice.CountryOrigin;
                        ProformaInvoices.CommerceProformaInvoice_CountryZinaf = ProformaInvoice.CountryZinaf;
                        ProformaInvoices.CommerceProformaInvoice_Fax = ProformaInvoice.Fax;
                        ProformaInvoices.CommerceProformaInvoice_FaxBuyer = ProformaInvoice.FaxBuyerd;
                        ProformaInvoices.CommerceProformaInvoice_FinalDelivery = ProformaInvoice.FinalDelivery;
                        ProformaInvoices.CommerceProformaInvoice_FreightCharge = ProformaInvoice.FreightCharge;
                        ProformaInvoices.CommerceProformaInvoice_KindOfPackings = ProformaInvoice.KindOfPackings;
                        ProformaInvoices.CommerceProformaInvoice_KindOfStandard = ProformaInvoice.KindOfStandard;
                        ProformaInvoices.CommerceProformaInvoice_Location = ProformaInvoice.Location;
                        ProformaInvoices.CommerceProformaInvoice_NameOfSignatur = ProformaInvoice.NameOfSignatur;
                        ProformaInvoices.CommerceProformaInvoice_PartHamlNaghl = ProformaInvoice.PartHamlNaghl;
                        ProformaInvoices.CommerceProformaInvoice_PlaceDelivery = ProformaInvoice.PlaceDelivery;
                        ProformaInvoices.CommerceProformaInvoice_PorductHamlNaghl = ProformaInvoice.PorductHamlNaghl;
                        ProformaInvoices.CommerceProformaInvoice_PortAirPort = ProformaInvoice.PortAirPort;
                        ProformaInvoices.CommerceProformaInvoice_PortAirPortHamlNaghl = ProformaInvoice.PortAirPortHamlNaghl;
                        ProformaInvoices.CommerceProformaInvoice_SellerRefrnece = ProformaInvoice.SellerRefrnece;
                        ProformaInvoices.CommerceProformaInvoice_Swift = ProformaInvoice.Swift;
                        ProformaInvoices.CommerceProformaInvoice_TermsPyment = ProformaInvoice.TermsPyment;
                        ProformaInvoices.CommerceProformaInvoice_TotalAmount = ProformaInvoice.TotalAmount;
                        ProformaInvoices.CommerceProformaInvoice_TypeCurrncy = ProformaInvoice.TypeCurrncy;
                        ProformaInvoices.CommerceProformaInvoice_Weight = ProformaInvoice.Weight;
                        ProformaInvoices.CommerceProformaInvoice_WireTransfer = ProformaInvoice.WireTransfer;
                        ProformaInvoices.CommerceProformaInvoice_TellBuyer = ProformaInvoice.TelBuyer;
                        ProformaInvoices.CommerceProformaInvoice_TarikhSodour = ProformaInvoice.TarikhSodur;
                        ProformaInvoices.CommerceProformaInvoice_ProformaInvoiceDate = ProformaInvoice.ProformaInvoiceDate;
                        ProformaInvoices.CommerceProformaInvoice_TotalAmountFOB = ProformaInvoice.TotalAmountFOB;

                    }

                    // A null list throws here before any submit, so the invoice changes are not
                    // saved and false is returned.
                    foreach (var item in ProductCurrencies)
                    {
                        // Each detail row is found by its own id; the order of the list sets the
                        // order of the submits.
                        var productdetail = dbcon2.CommercImportProductDetails.FirstOrDefault(k => k.ImportProductDetails_ID == item.ImportProductDetail_ID);
                        productdetail.ImportProductDetails_TotalPricFOB = item.TotalPricFOB;
                        productdetail.ImportProductDetails_UnitPricFOB = item.UnitPricFOB;
                        // The first pass also sends the pending invoice changes, so the invoice is
                        // stored together with the first detail row.
                        dbcon2.SubmitChanges();
                    }
                    // With an empty list this is the submit that stores the invoice changes;
                    // otherwise nothing is left to send.
                    dbcon2.SubmitChanges();
                    // True only when every submit above completed.
                    return true;

                }
            }
            catch (Exception es)
            {

                ClassExceptions.exeption(es, "");
            }
            // False after any exception, even when some rows were already stored.
            return false;


        }

        /// <summary>
        /// The calendar entries of one day, with the product, currency and customer names.
        /// </summary>
        public List<csProductCalendar> GetProductCalendars(DateTime date)
        {
            // Stays empty when the day has no entries or the query fails.
            List<csProductCalendar> calendars = new List<csProductCalendar>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // The day is taken as a half-open range: a date of 15:40 gives 00:00 of that
                    // day up to 00:00 of the next, so an entry at 23:59 is included and one at the
                    // next midnight is not.
                    DateTime day = date.Date, nextDay = date.Date.AddDays(1);
                    // Rows are numbered after the query, since the counter cannot be part of the
                    // SQL.
                    int i = 0;
                    // The product, currency and customer joins use into and DefaultIfEmpty, so
                    // each is a left join and an entry keeps its row when any of them is missing.
                    // The entries are ordered by id, so Row follows the order in which they were
                    // saved.
                    calendars = (from c in dbcon2.CommerceProductCalendars
                                 where c.CommerceProductCalendar_CreatDate >= day && c.CommerceProductCalendar_CreatDate < nextDay
                                 join p in dbcon2.Products on c.CommerceProductCalendar_ProductId equals p.Product_ID into pp
                                 from product in pp.DefaultIfEmpty()
                                 join u in dbcon2.CurrencyUnits on c.CommerceProductCalendar_CurrncyId equals u.CurrencyUnit_ID into uu
                                 from currency in uu.DefaultIfEmpty()
                                 join m in dbcon2.Customers on c.CommerceProductCalendar_CustomeridComboBox equals m.Customer_ID into mm
                                 from customer in mm.DefaultIfEmpty()
                                 orderby c.CommerceProductCalendar_ID
                                 select new csProductCalendar
                                 {
                                     ProductCalendarId = c.CommerceProductCalendar_ID,
                                     ProductId = c.CommerceProductCalendar_ProductId,
                                     ProductName = product.Product_Name,
                                     Description = c.CommerceProductCalendar_Description,
                                     ProductFee = c.CommerceProductCalendar_ProductFee,
                                     CreatDate = c.CommerceProductCalendar_CreatDate,
                                     customerId = c.CommerceProductCalendar_CustomeridComboBox,
                                     customername = c.CommerceProductCalendar_CustomerTextBoc,
                                     customernamecombobox = customer.Customer_Name + " " + customer.Customer_family,
                                     CurrncyId = c.CommerceProductCalendar_CurrncyId,
                                     currncyName = currency.CurrencyUnit_Title
                                 }).ToList();
                    // Numbering runs over the ordered list, so the first entry saved on that day
                    // is Row 1.
                    foreach (var item in calendars)
                        item.Row = ++i;
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            // Returned after success or after a logged exception, in which case it is empty.
            return calendars;
        }

        /// <summary>
        /// The shortfall (refer 1) or surplus (refer 2) entries of every import file, as
        /// GetAllDrainageFraction lists them for one file, numbered in one run.
        /// </summary>
        public List<csDrainageFraction> GetReportKasrTakhliyhBishBod(int refer)
        {
            // Collects the entries of all files for the report; stays empty when nothing matches.
            List<csDrainageFraction> all = new List<csDrainageFraction>();
            try
            {
                List<int> importIds;
                // This context only reads the import ids and is disposed before the per-file
                // reads, each of which opens its own.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // Entries with no import file link are skipped here, so they never reach the
                    // report. The largest import id comes first, and within each file
                    // GetAllDrainageFraction puts the newest entry first.
                    importIds = dbcon2.CommerceDrainageFractions.Where(w => w.DrainageFraction_Refer == refer && w.DrainageFraction_ImprotProductId != null)
                        .Select(s => s.DrainageFraction_ImprotProductId.Value).Distinct().OrderByDescending(o => o).ToList();
                }
                // GetAllDrainageFraction catches its own errors, so a file that fails to load adds
                // no rows and the report goes on with the next file.
                foreach (int importId in importIds)
                    all.AddRange(GetAllDrainageFraction(refer, importId));
                // GetAllDrainageFraction numbers each file from 1; this pass renumbers the whole
                // list, so two files with 3 and 2 entries become 1 to 5 instead of 1 to 3 and 1 to
                // 2.
                int i = 0;
                foreach (var item in all)
                    item.Row = ++i;
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            // Returned after success or after an exception in the id query, in which case it is
            // empty.
            return all;
        }

        /// <summary>
        /// Contact details of the seller of a currency order, i.e. of the order's customer. An
        /// order without a customer gives an empty model.
        /// </summary>
        public csImportProductSelerInfo GetInformationSeler(int currencyOrderId)
        {
            // Created before the try and filled in place by FillSeller, so an unknown order, an
            // order without a customer and an error all return it empty.
            csImportProductSelerInfo info = new csImportProductSelerInfo();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // Only the customer id is selected, so a single value is read; an unknown
                    // order id gives null here.
                    int? customerId = dbcon2.CurrencyOrders.Where(w => w.CurrencyOrder_ID == currencyOrderId).Select(s => s.CurrencyOrder_CustomerID).FirstOrDefault();
                    // Fills info in place on the same context used for the order lookup.
                    FillSeller(dbcon2, customerId, info);
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            return info;
        }

        /// <summary>
        /// Fills the given model in place and leaves it untouched when no customer matches;
        /// GetInformationSeler and GetInformationProformaInvoce both call it.
        /// </summary>
        private void FillSeller(AccountingDataContext.AccountingDataContextDataContext dbcon2, int? customerId, csImportProductSelerInfo info)
        {
            // With a null customer id nothing matches, and the early return leaves the model
            // empty.
            var customer = dbcon2.Customers.FirstOrDefault(k => k.Customer_ID == customerId);
            if (customer == null)
                return;
            // The customer code is turned into text with ToString, so the model carries it as a
            // string.
            info.CustomerCode = customer.Customer_CustomerCode.ToString();
            // C# string concatenation treats a null part as empty, so a customer with no family
            // name gets the first name followed by a single space.
            info.CustomerName = customer.Customer_Name + " " + customer.Customer_family;
            info.CustomerMobile = customer.Customer_Mobile;
            info.CustomerTell = customer.Customer_Tell;
            info.CustomerFax = customer.Customer_Fax;
            info.CustomerEmail = customer.Customer_Email;
            info.CustomerAddress = customer.Customer_Address;
            // A second query reads the title of the customer's currency unit; a customer with no
            // matching unit leaves it null.
            info.customerCurrncyunit = dbcon2.CurrencyUnits.Where(w => w.CurrencyUnit_ID == customer.Customer_CurrencyUnit_ID).Select(s => s.CurrencyUnit_Title).FirstOrDefault();
        }

        /// <summary>
        /// Seller, proforma number and buyer's commercial card of an import file. The seller is
        /// the file's customer, or the customer of its currency order when the file has none. No
        /// validity date is stored, so VlidateProform stays empty.
        /// </summary>
        public csProformaInvoce GetInformationProformaInvoce(int importId)
        {
            // Created before the try, so an unknown import id or an error returns it empty.
            csProformaInvoce invoce = new csProformaInvoce();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // Found by the import file's primary key.
                    var import = dbcon2.CommercImportProducts.FirstOrDefault(k => k.ImportProduct_ID == importId);
                    if (import == null)
                        return invoce;
                    // The file's own customer wins: a file with customer 12 uses 12 whatever its
                    // order says, and only a file with no customer falls back to its currency
                    // order's customer.
                    int? customerId = import.ImportProduct_CustomerID
                        ?? dbcon2.CurrencyOrders.Where(w => w.CurrencyOrder_ID == import.ImportProduct_CurrencyOrderID).Select(s => s.CurrencyOrder_CustomerID).FirstOrDefault();
                    // A separate seller model carries FillSeller's result; only its name, address,
                    // phone and fax are copied into the invoice.
                    csImportProductSelerInfo seller = new csImportProductSelerInfo();
                    FillSeller(dbcon2, customerId, seller);
                    invoce.SellerFullName = seller.CustomerName;
                    invoce.SellerAddress = seller.CustomerAddress;
                    // Both seller address fields on the invoice take the same customer address.
                    invoce.SellerAddressInvoce = seller.CustomerAddress;
                    invoce.SellerTell = seller.CustomerTell;
                    invoce.SellerFax = seller.CustomerFax;
                    invoce.ProformNumber = import.ImportProduct_ProufourmNumber;
                    // The card is matched by CardID; a file with no card or an unknown card leaves
                    // the card name and number empty.
                    var card = dbcon2.CommercialCards.FirstOrDefault(k => k.CardID == import.ImportProduct_CommerceCardID);
                    if (card != null)
                    {
                        invoce.CommerceCardeName = card.CardName;
                        invoce.CommerceCrdeNumber = card.CardNumber;
                    }
                    // The order total is read by the file's currency order link; a file without an
                    // order gets the default value of that column's type.
                    invoce.TotallAmontOrder = dbcon2.CurrencyOrders.Where(w => w.CurrencyOrder_ID == import.ImportProduct_CurrencyOrderID).Select(s => s.CurrencyOrder_TotalAmount).FirstOrDefault();
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            // Returned from here on success and after a logged exception; an unknown file returns
            // earlier with the model still empty.
            return invoce;
        }

        /// <summary>
        /// One row per live currency order, newest first: customer, first product, import file
        /// number and delivery state (2 delivered, 1 being delivered, otherwise not delivered).
        /// </summary>
        public List<csReportCurrencyOrder> GetAllCurrencyOrder()
        {
            // Stays empty when there are no live orders or the query fails.
            List<csReportCurrencyOrder> orders = new List<csReportCurrencyOrder>();
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // Orders with Recycle false or null count as live. The customer is a left
                    // join, and the first product and first import file are picked by the lowest
                    // detail id and lowest file id, each as a subquery inside the one SQL
                    // statement.
                    var rows = (from o in dbcon2.CurrencyOrders
                                where o.CurrencyOrder_Recycle == false || o.CurrencyOrder_Recycle == null
                                join c in dbcon2.Customers on o.CurrencyOrder_CustomerID equals c.Customer_ID into cc
                                from customer in cc.DefaultIfEmpty()
                                orderby o.CurrencyOrder_ID descending
                                select new
                                {
                                    // Each selected value is a column or a nested single result,
                                    // so ToList brings back one row per order with everything the
                                    // loop needs.
                                    o.CurrencyOrder_ID,
                                    o.CurrencyOrder_Number,
                                    o.CurrencyOrder_Status,
                                    CustomerID = (int?)customer.Customer_ID,
                                    CustomerName = customer.Customer_Name + " " + customer.Customer_family,
                                    Product = (from d in dbcon2.CurrencyOrderDetails
                                               where d.CurrencyOrderDetail_OrderID == o.CurrencyOrder_ID
                                               join p in dbcon2.Products on d.CurrencyOrderDetail_ProductID equals p.Product_ID
                                               orderby d.CurrencyOrderDetail_ID
                                               select new { p.Product_ID, p.Product_Name }).FirstOrDefault(),
                                    Import = (from i in dbcon2.CommercImportProducts
                                              where i.ImportProduct_CurrencyOrderID == o.CurrencyOrder_ID
                                              orderby i.ImportProduct_ID
                                              select new { i.ImportProduct_FileNumber, i.ImportProduct_Part }).FirstOrDefault()
                                }).ToList();
                    // Rows are numbered after the query in the order it returned them, which is
                    // newest order first.
                    int row = 0;
                    foreach (var r in rows)
                    {
                        // An order without a customer gets CustomerID 0, an order without products
                        // gets product 0 and an empty name, and an order without an import file
                        // gets empty file number and part.
                        orders.Add(new csReportCurrencyOrder
                        {
                            Row = ++row,
                            CurrencyOrderID = r.CurrencyOrder_ID,
                            OrderNumber = r.CurrencyOrder_Number,
                            CustomerID = r.CustomerID ?? 0,
                            CustomerName = r.CustomerName,
                            ProductID = r.Product == null ? 0 : r.Product.Product_ID,
                            ProductName = r.Product == null ? "" : r.Product.Product_Name,
                            FileNumber = r.Import == null ? "" : r.Import.ImportProduct_FileNumber,
                            ProductPart = r.Import == null ? "" : r.Import.ImportProduct_Part,
                            Status = r.CurrencyOrder_Status == 2 ? "تحویل شده" : r.CurrencyOrder_Status == 1 ? "در حال تحویل" : "تحویل نشده"
                        });
                    }
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            // Holds every live order after success and is empty after a logged exception.
            return orders;
        }

        /// <summary>
        /// Id of the import file of a currency order. The first time an order is opened it has
        /// none, and an empty file for it (with the order's customer) is created here. An error
        /// gives 0.
        /// </summary>
        public int InsertImportProduct(int currencyOrderId)
        {
            try
            {
                // The lookup and a possible insert run on one context and commit together in the
                // single submit below.
                using (AccountingDataContext.AccountingDataContextDataContext dbcon2 = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // Ordering by id returns the earliest file when several exist for an order, so
                    // repeated calls give the same id.
                    var import = dbcon2.CommercImportProducts.Where(k => k.ImportProduct_CurrencyOrderID == currencyOrderId).OrderBy(o => o.ImportProduct_ID).FirstOrDefault();
                    if (import != null)
                        return import.ImportProduct_ID;
                    import = new AccountingDataContext.CommercImportProduct
                    {
                        ImportProduct_CurrencyOrderID = currencyOrderId,
                        ImportProduct_CustomerID = dbcon2.CurrencyOrders.Where(w => w.CurrencyOrder_ID == currencyOrderId).Select(s => s.CurrencyOrder_CustomerID).FirstOrDefault(),
                        ImportProduct_CreateDate = DateTime.Now
                    };
                    // Only a new file is queued; an existing one is returned above without any
                    // write.
                    dbcon2.CommercImportProducts.InsertOnSubmit(import);
                    // The insert is sent here, and the database assigns the new file's id.
                    dbcon2.SubmitChanges();
                    // After SubmitChanges the entity holds the key assigned by the database, so
                    // the new file's id is returned.
                    return import.ImportProduct_ID;
                }
            }
            catch (Exception es)
            {
                ClassExceptions.exeption(es, "");
            }
            // Reached only after an exception, so callers receive 0 for any failure.
            return 0;
        }
    }
}
