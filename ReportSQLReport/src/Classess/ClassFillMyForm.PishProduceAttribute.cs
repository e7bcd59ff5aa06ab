/*
 * Builds report data for a form-filling class by running stored procedures or data-context queries
 * and projecting their rows into display classes, numbering rows where the source gives no number.
 * GetAttributeListOfPishProduce and GetAttributeHeader share the twenty generic Col1 to Col20
 * slots of csAttributePivoted: the first fills them with each product's attribute values, the
 * second with attribute titles, so one header object can label a list of value rows. Most methods
 * catch any exception and pass it to ClassExceptions.exeption. After that, some return an empty
 * list and others return null, so callers must handle both. Tarmim_FillingCustomerID_InReminder
 * only runs a stored procedure and returns nothing.
 */
using SharedDLL;
using SharedDLL.fld_ControlClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {
        /// <summary>
        /// Merges three sources for one pish produce ID: the customer name, the detail rows joined
        /// to Products for count and code, and the stored procedure's fixed attribute rows. It
        /// emits one output row per procedure row. On any exception it returns the list as it
        /// stood, which is empty if the failure came before the final assignment.
        /// </summary>
        public List<fld_Attribute.csAttributePivoted> GetAttributeListOfPishProduce(int PishProduceID)
        {
            List<fld_Attribute.csAttributePivoted> listAttr = new List<fld_Attribute.csAttributePivoted>();
            
            try
            {
                string MyCustomerName = "";
                // The context is disposed when the using block ends. Every query that touches
                // dbCon must run before then, including the per-row Products lookups inside the
                // projection below, and ToList makes that happen.
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A customer with name "A" and family "B" yields "A B". FirstOrDefault()?.name
                    // leaves MyCustomerName null when the ID has no matching produce or customer
                    // row.
                    MyCustomerName = (from pp in dbCon.PishProduces
                                      join c in dbCon.Customers
                                                                       on pp.PishProduce_CustomerID equals c.Customer_ID
                                      where pp.PishProduce_ID == PishProduceID
                                      select new
                                      {
                                          name = string.Format("{0} {1}", c.Customer_Name, c.Customer_family)
                                      }).FirstOrDefault()?.name;
                    // Materialized so the per-attribute lookups below search this in-memory list
                    // instead of the database. If a product appears on several detail rows, only
                    // the first match supplies Count and ProductCode.
                    var pishproduceDetail = (from ppd in dbCon.PishProduceDetails
                                             join p in dbCon.Products
                                             on ppd.PishProduceDetail_ProductID equals p.Product_ID
                                             where ppd.PishProduceDetail_PishProduceID == PishProduceID
                                             select new
                                             {
                                                 pid = ppd.PishProduceDetail_ProductID,
                                                 count = ppd.PishProduceDetail_Count,
                                                 Code = p.Product_Code
                                             }).ToList();

                    var data = SharedClassStatic.asan_dbAsan7_Shared.usp_FixedAttribute_PishProduce(PishProduceID);
                    // Incremented inside the projection, so RowNum runs 1, 2, 3 in the order the
                    // procedure returns its rows.
                    int cnt = 1;
                    listAttr = (from a in data
                                select new fld_Attribute.csAttributePivoted()
                                {
                                    // ProductID, Count and ProductCode fall back to 0 when absent.
                                    // ProductName and ProductLatinName are each fetched by a
                                    // separate Products query per row and stay null when no
                                    // product matches.
                                    RowNum = cnt++,
                                    CustomerName = MyCustomerName,
                                    ProductID = a.Product_id ?? 0,
                                    ProductName = dbCon.Products.Where(p => p.Product_ID == a.Product_id).FirstOrDefault()?.Product_Name,
                                    ProductLatinName = dbCon.Products.Where(p => p.Product_ID == a.Product_id).FirstOrDefault()?.Product_LatinName,
                                    Count = pishproduceDetail.Where(p => p.pid == a.Product_id).FirstOrDefault()?.count ?? 0,
                                    ProductCode = pishproduceDetail.Where(p=>p.pid == a.Product_id).FirstOrDefault()?.Code ?? 0,
                                    Col1 = a.c1,
                                    Col2 = a.c2,
                                    Col3 = a.c3,
                                    Col4 = a.c4,
                                    Col5 = a.c5,
                                    Col6 = a.c6,
                                    Col7 = a.c7,
                                    Col8 = a.c8,
                                    Col9 = a.c9,
                                    Col10 = a.c10,
                                    Col11 = a.c11,
                                    Col12 = a.c12,
                                    Col13 = a.c13,
                                    Col14 = a.c14,
                                    Col15 = a.c15,
                                    Col16 = a.c16,
                                    Col17 = a.c17,
                                    Col18 = a.c18,
                                    Col19 = a.c19,
                                    Col20 = a.c20,
                                }).ToList();
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the caller gets listAttr rather than an exception.
                ClassExceptions.exeption(ex, "");
                
            }
            return listAttr;
        }

        /// <summary>
        /// Builds one csAttributePivoted whose ColN holds the title of the non-dynamic,
        /// non-recycled attribute numbered N. Columns with no such attribute keep their default
        /// value. If two attributes share a number, the one enumerated later overwrites the earlier
        /// title. There is no try/catch here, so database errors reach the caller.
        /// </summary>
        public fld_Attribute.csAttributePivoted GetAttributeHeader()
        {
            fld_Attribute.csAttributePivoted tmp = new fld_Attribute.csAttributePivoted();
            using (AccountingDataContext.AccountingDataContextDataContext dbCon = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
            {
                // A recycle flag that is null counts the same as false. The query is deferred and
                // runs when the foreach starts, while the context is still open.
                var d = dbCon.Attributes.Where(p => p.Attribute_isDynamic == false &&
                (p.Attribute_Recycle == null || p.Attribute_Recycle == false));

                foreach (var item in d)
                {
                    // Attribute_Number.Value throws InvalidOperationException when the number is
                    // null, and that exception propagates out of this method. Example: an
                    // attribute numbered 3 with title T sets tmp.Col3 to T.
                    switch ((int)item.Attribute_Number.Value)
                    {
                        case 1:
                            tmp.Col1 = item.Attribute_Title;
                            break;
                        case 2:
                            tmp.Col2 = item.Attribute_Title;
                            break;
                        case 3:
                            tmp.Col3 = item.Attribute_Title;
                            break;
                        case 4:
                            tmp.Col4 = item.Attribute_Title;
                            break;
                        case 5:
                            tmp.Col5 = item.Attribute_Title;
                            break;
                        case 6:
                            tmp.Col6 = item.Attribute_Title;
                            break;
                        case 7:
                            tmp.Col7 = item.Attribute_Title;
                            break;
                        case 8:
                            tmp.Col8 = item.Attribute_Title;
                            break;
                        case 9:
                            tmp.Col9 = item.Attribute_Title;
                            break;
                        case 10:
                            tmp.Col10 = item.Attribute_Title;
                            break;
                        case 11:
                            tmp.Col11 = item.Attribute_Title;
                            break;
                        case 12:
                            tmp.Col12 = item.Attribute_Title;
                            break;
                        case 13:
                            tmp.Col13 = item.Attribute_Title;
                            break;
                        case 14:
                            tmp.Col14 = item.Attribute_Title;
                            break;
                        case 15:
                            tmp.Col15 = item.Attribute_Title;
                            break;
                        case 16:
                            tmp.Col16 = item.Attribute_Title;
                            break;
                        case 17:
                            tmp.Col17 = item.Attribute_Title;
                            break;
                        case 18:
                            tmp.Col18 = item.Attribute_Title;
                            break;
                        case 19:
                            tmp.Col19 = item.Attribute_Title;
                            break;
                        case 20:
                            tmp.Col20 = item.Attribute_Title;
                            break;

                        // Numbers outside 1 to 20 have no column and are ignored.
                        default:
                            break;
                    }
                }
            }
            return tmp;
        }

        /// <summary>
        /// Passes the four optional filters straight to the stored procedure and materializes the
        /// result. Returns null after logging any exception, so callers must check for null as well
        /// as for an empty list.
        /// </summary>
        public List<usp_AllJournalReceivePaymentHeaderResult> Get_AllJournalReceivePaymentHeader(int? usid, int? refer, DateTime? Fromdate, DateTime? Todate)
        {
            try
            {
                return SharedClassStatic.asan_dbAsan7_Shared.usp_AllJournalReceivePaymentHeader(usid, refer, Fromdate, Todate).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
            return null;
        }

        /// <summary>
        /// Lists products against their order points, optionally filtered by product code. Returns
        /// null after logging any exception.
        /// </summary>
        public List<fld_ListClass.csProductOrderPoint> Get_OrderPointWithStoreGroup(long? _ProductCode = null)
        {
            try
            {
                int cnt = 1;
                // The orderby runs before the select, so cnt numbers rows after sorting. The
                // product with the largest neddedAnbardariMin gets row 1. The procedure result is
                // sorted in memory, where null compares lowest, so rows with a null value come
                // last.
                List<fld_ListClass.csProductOrderPoint> lstordPoint = (from p in SharedClassStatic.asan_dbAsan7_Shared.usp_orderPointProducts_withStoreGroup(_ProductCode)
                                                                       orderby p.neddedAnbardariMin descending
                                                                       select new fld_ListClass.csProductOrderPoint()
                                                                       {
                                                                           // Product_Code, mojodiAnbardari, mojodiHesabdari,
                                                                           // needed1, OrderPoint_MinPoint and
                                                                           // neddedAnbardariMin default to 0. needed2,
                                                                           // Product_MaxOrderPoint and neededAnbardariMax are
                                                                           // cast directly rather than defaulted.
                                                                           row = cnt++,
                                                                           Product_Code = p.Product_Code ?? 0,
                                                                           GroupNumber = p.GroupNumber,
                                                                           mojodiAnbardari = p.mojodiAnbardari ?? 0,
                                                                           mojodiHesabdari = p.mojodiHesabdari ?? 0,
                                                                           needed1 = p.needed1 ?? 0,
                                                                           needed2 = (decimal)p.needed2,
                                                                           OrderPoint_MinPoint = p.OrderPoint_MinPoint ?? 0,
                                                                           ProductName = p.Product_Name,
                                                                           Product_MaxOrderPoint = (decimal)p.Product_MaxOrderPoint,
                                                                           neddedAnbardariMin = p.neddedAnbardariMin ?? 0,
                                                                           neddedAnbardariMax = (decimal)p.neededAnbardariMax
                                                                       }).ToList();
                return lstordPoint;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
            return null;

        }

        /// <summary>
        /// Lists produced serials for a date range and optional product code. Unlike most methods
        /// here, the procedure call sits outside the try, so an error while calling it propagates.
        /// Errors during projection are logged, and the empty list is returned.
        /// </summary>
        public List<fld_Produce.csProducedSerials> Get_ProducedSerials(DateTime? _startDate, DateTime? _endDate, long? _ProductCode)
        {

            // The procedure result is enumerated only once, by the projection below.
            System.Data.Linq.ISingleResult<usp_SerialProductListResult> f = SharedClassStatic.asan_dbAsan7_Shared.usp_SerialProductList(_startDate, _endDate, _ProductCode);
            List<fld_Produce.csProducedSerials> products = new List<fld_Produce.csProducedSerials>();
            try
            {
                products = (from a in f
                            select new fld_Produce.csProducedSerials()
                            {
                                // ProducedDate falls back to the current time when the header date
                                // is null. ProductSerialsAndIds instead casts the date directly,
                                // so a null date throws there, which the catch turns into an empty
                                // result.
                                Row = (int)(a.radif ?? 0),
                                ProductCode = a.Product_Code ?? 0,
                                ProductName = a.Product_Name,
                                ProductSerials = a.ProductSerial_Serial,
                                ProductAttribute = a.attribute1,
                                PrimerySerial = a.Product_PrimerySerial,
                                productserial_id = a.Numerator_ID ?? 0,
                                ProducedDate = a.ProduceDocHeader_Date ?? DateTime.Now,
                                ProductSerialsAndIds = decimal.Parse(((DateTime)a.ProduceDocHeader_Date).Date.ToString("yyMMdd")) * 1000000 + a.Numerator_ID,
                                ProductDescription1 = a.Desc1,
                                ProductDescription2 = a.Desc2,
                                ProductDescription3 = a.Desc3,
                                ProductDescription4 = a.Desc4,
                                ProductDescription5 = a.Desc5,
                                ProductDescription6 = a.Desc6,
                                ProductDescription7 = a.Desc7
                            }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return products;
        }

        /// <summary>
        /// Projects every product with its primary serial and ten description fields. Row and code
        /// default to 0 when null. Returns null after logging any exception.
        /// </summary>
        public List<csProductDescription> ListProductDescription()
        {
            List<csProductDescription> list = new List<csProductDescription>();
            try
            {
                list = new List<csProductDescription>();
                // Materialized first, so the projection below runs entirely in memory.
                var p = SharedClassStatic.asan_dbAsan7_Shared.usp_ProductProperty().ToList();
                list = (from a in p
                        select new csProductDescription()
                        {
                            Row = a.radif ?? 0,
                            Product_ProductId = a.Product_ID,
                            Product_ProductName = a.Product_Name,
                            Product_ProductCode = a.Product_Code ?? 0,
                            Product_ProductSerial = a.Product_PrimerySerial,
                            ProductDescription1 = a.ProductDescription_Desc1,
                            ProductDescription2 = a.ProductDescription_Desc2,
                            ProductDescription3 = a.ProductDescription_Desc3,
                            ProductDescription4 = a.ProductDescription_Desc4,
                            ProductDescription5 = a.ProductDescription_Desc5,
                            ProductDescription6 = a.ProductDescription_Desc6,
                            ProductDescription7 = a.ProductDescription_Desc7,
                            ProductDescription8 = a.ProductDescription_Desc8,
                            ProductDescription9 = a.ProductDescription_Desc9,
                            ProductDescription10 = a.ProductDescription_Desc10
                        }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
            return list;
        }

        /// <summary>
        /// Projects the currency detail journal rows. Row and Creditor default to 0, while Debtor
        /// and both remainders are copied unchanged. Returns null after logging any exception.
        /// </summary>
        public List<fld_ListClass.csCurrencyJournalTafzili> CurrencyJournalTafzili()
        {
            List<fld_ListClass.csCurrencyJournalTafzili> templist = new List<fld_ListClass.csCurrencyJournalTafzili>();
            try
            {
                var a = SharedClassStatic.asan_dbAsan7_Shared.Currecny_journal_tafzili();
                templist = (from q in a
                            select new fld_ListClass.csCurrencyJournalTafzili()
                            {
                                Row = q.radif ?? 0,
                                Creditor = q.creditor ?? 0,
                                Debtor = q.debtor,
                                Description = q.description,
                                RemainCreditor = q.remainCreditor,
                                RemainDebtor = q.remainDebtor
                            }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
            return templist;
        }

        /// <summary>
        /// Runs the stored procedure only for its effect on the database and discards its result.
        /// Failures are logged and not rethrown, so the caller cannot tell whether it succeeded.
        /// </summary>
        public void Tarmim_FillingCustomerID_InReminder()
        {
            try
            {
                var b = SharedClassStatic.asan_dbAsan7_Shared.sp_TarmimCustomerID_InReminder();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Lists the remaining count of each product per storage, one row per procedure row. Row
        /// comes straight from radif without a default. RemainCount and ProductCode default to 0.
        /// Returns null after logging any exception.
        /// </summary>
        public List<fld_ListClass.ClassAmarProduct> RemainProductPerStorage()
        {
            List<fld_ListClass.ClassAmarProduct> list = new List<fld_ListClass.ClassAmarProduct>();
            try
            {
                // Materialized before projecting, so the procedure's result is read in full before
                // any output row is built.
                var listAmar = SharedClassStatic.asan_dbAsan7_Shared.usp_Anbardari_AmarKala_per_Storage().ToList();
                list = (from a in listAmar
                        select new fld_ListClass.ClassAmarProduct()
                        {
                            Row = a.radif,
                            RemainCount = a.sumCount ?? 0,
                            ProductName = a.Product_Name,
                            ProductCode = a.Product_Code ?? 0,
                            Serial = a.Product_PrimerySerial,
                            ProductStoreName = a.Storage_Name,
                            ProductStoreID = a.HavaleDetail_StoreID
                        }).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
            return list;
        }

    }
}
