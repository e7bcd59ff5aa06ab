/*
 * Builds paged report rows from Havale records and their HavaleDetail lines in the accounting LINQ
 * to SQL context. There are three reports: one row per detail line, rows grouped by product, date
 * and reference ID, and rows for recycled vouchers. Each method opens its own context and applies
 * the same customer-access rule. It then narrows the rows with an optional dynamic string
 * predicate, stores the unpaged total in its out parameter and projects one page into shared DTOs.
 * A caught exception goes to ClassExceptions.exeption and the method returns null, so callers must
 * handle a null list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static DataBase.Class.DynamicQueryable;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_Havale;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Transactions;
using System.Windows.Controls;
using System.Dynamic;
namespace DataBase.GetFromDatabase
{
    public partial class HavaleAndStoreLoad
    {
        /// <summary>
        /// Shared by all three methods for labels; every call passes a resource key and a Persian
        /// fallback text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        /// <summary>
        /// جستجوی کالاهای ورود و خروج
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Havale.csHavaleDetail> Search_Report_Detail_Enter_Exit(List<int> _List_No_Access_Customer_ID, bool _Show_No_Access_Option, String _Query, int _initialRow, int _RowCount, DateTime? _Start_Date, DateTime? _End_Date, out int TotalRow)
        {
            // Assigned first so the out parameter is set on every path; if an exception is caught
            // before the count, the caller gets 0 with a null list.
            TotalRow = 0;
            try
            {
                DataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as DataContext;
                // The using disposes the context when the block ends, so everything read from it,
                // including the nested Storages and Units lookups, must be forced by ToList inside
                // the block.
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = db as AccountingDataContext.AccountingDataContextDataContext)
                {

                    IEnumerable<AccountingDataContext.HavaleDetail> q1;
                    // With a list and _Show_No_Access_Option false, lines whose customer is listed
                    // are dropped; with the option true they stay but their customer name is
                    // masked below. A missing customer ID counts as 0, so a list containing 0 also
                    // hides lines whose voucher has no customer. Recycled vouchers are excluded
                    // either way.
                    if (_List_No_Access_Customer_ID != null && _Show_No_Access_Option == false)
                    {
                        q1 = from w in dbCon.HavaleDetails
                             where (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) && (_List_No_Access_Customer_ID.Contains(w.Havale.Havale_CustomerID ?? 0) == false)
                             select w;
                    }
                    else
                    {
                        // This branch calls ToList, so here the dynamic filter, count and paging
                        // work in memory over every non-recycled detail line.
                        q1 = (from w in dbCon.HavaleDetails
                              where w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null
                              select w).ToList();
                    }

                    // An empty _Query skips filtering; otherwise it is parsed as a dynamic
                    // predicate that receives the start and end dates, in that order, as its
                    // parameter values.
                    if (_Query != "")
                    {
                        q1 = q1.AsQueryable().Where(_Query, _Start_Date, _End_Date);
                    }


                    int row = 1;
                    // q1 is typed IEnumerable, so Count and the Skip/Take below run through LINQ
                    // to Objects; the total is taken before paging for the caller's pager.
                    TotalRow = q1.Count();
                    // No ordering is applied before Skip, so page boundaries follow whatever order
                    // the source yields. The projection runs in memory, so each Storages or Units
                    // subquery is its own database query per row. Unit uses the first set unit,
                    // checking third, then second, then first, and treats null and 0 as unset:
                    // UnitThird 0 and UnitSecond 5 give the name of unit 5; if none is set, the
                    // Message.Not text is used.
                    List<csHavaleDetail> q11 = (from h in q1.Skip(_initialRow).Take(_RowCount)
                                                select new csHavaleDetail
                                                {
                                                    Row = row++,
                                                    Count = h.HavaleDetail_Count ?? 0,
                                                    CustomerName = h.Havale.Havale_ReferID != 38 ?
                                                        ((_List_No_Access_Customer_ID != null && _Show_No_Access_Option == true) && _List_No_Access_Customer_ID.Contains(h.Havale.Havale_CustomerID ?? 0) ?
                                                        "محدودیت دسترسی" : h.Havale.Customer.Customer_Name + " " + h.Havale.Customer.Customer_family) : "",
                                                    Desc = (h.Havale.Havale_ReferID == 34 ? Lang.ChangLanguage("General.EnterPr", "ورود کالا") : ((h.Havale.Havale_ReferID == 35) ? Lang.ChangLanguage("General.ExitPr", "خروج کالا") : "جابه جایی کالا")),
                                                    HavaleDate = h.Havale.Havale_Date ?? DateTime.MinValue,
                                                    HavaleNum = h.Havale.Havale_FishID ?? 0,
                                                    ProductCode = h.Product.Product_Code ?? 0,
                                                    ProductName = h.Product.Product_Name,
                                                    ProductID = h.HavaleDetail_ProductID ?? 0,
                                                    Store = h.Storage != null ? h.Storage.Storage_Name : Lang.ChangLanguage("General.TransferProduct", "انتقال کالا"),
                                                    FinalStore = h.HavaleDetail_FinalStoreID != null ? (from w in dbCon.Storages
                                                                                                        where w.Storage_ID == h.HavaleDetail_FinalStoreID
                                                                                                        select w.Storage_Name).FirstOrDefault() : "",
                                                    Unit = h.Product.Product_UnitThird != null && h.Product.Product_UnitThird != 0 ? (from w in dbCon.Units
                                                                                                                                           where w.Unit_ID == h.Product.Product_UnitThird
                                                                                                                                           select w.Unit_Unit).FirstOrDefault() :
                                                    (h.Product.Product_UnitSecond != null && h.Product.Product_UnitSecond != 0 ? (from w in dbCon.Units
                                                                                                                                 where w.Unit_ID == h.Product.Product_UnitSecond
                                                                                                                                 select w.Unit_Unit).FirstOrDefault() :
                                                    (h.Product.Product_UnitFirst_ID != null && h.Product.Product_UnitFirst_ID != 0 ? (from w in dbCon.Units
                                                                                                                                      where w.Unit_ID == h.Product.Product_UnitFirst_ID
                                                                                                                                      select w.Unit_Unit).FirstOrDefault() : Lang.ChangLanguage("Message.Not", "ندارد")))
                                                }).ToList();
                    return q11;
                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
            // Reached only after a caught exception; TotalRow keeps whatever was assigned before
            // the error.
            return null;
        }



        /// <summary>
        /// جستجوی محصولات ورود و خروج با گروه بندی برروی کالا ، تاریخ ، نوع عملیات
        /// </summary>
        public List<csHavaleDetail> Search_Report_Enter_Exit_Group_Date_Product(List<int> _List_No_Access_Customer_ID, bool _Show_No_Access_Option, String _Query, int _initialRow, int _RowCount, DateTime? _Start_Date, DateTime? _End_Date, string Product_Search, out int TotalRow)
        {
            // TotalRow is the number of groups before paging, for the pager; it stays 0 if an
            // exception is caught.
            TotalRow = 0;
            try
            {

                DataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as DataContext;
                using (AccountingDataContext.AccountingDataContextDataContext dbCon = db as AccountingDataContext.AccountingDataContextDataContext)
                {

                    IEnumerable<AccountingDataContext.HavaleDetail> q1;
                    // Same access rule as Search_Report_Detail_Enter_Exit, but neither branch
                    // calls ToList here.
                    if (_List_No_Access_Customer_ID != null && _Show_No_Access_Option == false)
                    {
                        q1 = from w in dbCon.HavaleDetails
                             where (w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null) && (_List_No_Access_Customer_ID.Contains(w.Havale.Havale_CustomerID ?? 0) == false)
                             select w;
                    }
                    else
                    {
                        q1 = from w in dbCon.HavaleDetails
                             where w.Havale.Havale_Recycle == false || w.Havale.Havale_Recycle == null
                             select w;
                    }

                    if (_Query != "")
                    {
                        // Here the predicate receives Product_Search, the start date and the end
                        // date as its parameter values, in that order, so the query string must
                        // refer to them by those positions.
                        q1 = q1.AsQueryable().Where(_Query, Product_Search, _Start_Date, _End_Date);
                    }


                    int row = 1;


                    // Grouping uses the full voucher date value, so the same product on the same
                    // day with different times gives separate rows if the stored dates carry a
                    // time. The groups are built once, in memory, for both the count and the page.
                    var q1_2 = (from h in q1
                               group h by new
                               {
                                   h.HavaleDetail_ProductID,
                                   h.Havale.Havale_Date,
                                   h.Havale.Havale_ReferID
                               }).ToList();
                    TotalRow = q1_2.Count;



                    // Product fields are read from the first line of each group; every line in a
                    // group shares the product ID, so any line would give the same values. Desc is
                    // empty for reference IDs other than 34 and 35. Example: two lines of product
                    // 7 on the same date under ReferID 35, with counts 3 and 4, form one row with
                    // Count 7, and a line with a null count adds nothing to the sum.
                    var q11 = (from s in q1_2
                               select new csHavaleDetail
                               {
                                   Row = row++,
                                   Count = s.Sum(d => d.HavaleDetail_Count) ?? 0,
                                   Desc = (s.Key.Havale_ReferID == 34 ? Lang.ChangLanguage("General.EnterPr", "ورود کالا") : ((s.Key.Havale_ReferID == 35) ? Lang.ChangLanguage("General.ExitPr", "خروج کالا") : "")),
                                   HavaleDate = s.Key.Havale_Date ?? DateTime.MinValue,
                                   ProductCode = s.First().Product.Product_Code ?? 0,
                                   ProductName = s.First().Product.Product_Name,
                                   Unit = s.First().Product.Product_UnitThird != null && s.First().Product.Product_UnitThird != 0 ? (from w in dbCon.Units where w.Unit_ID == s.First().Product.Product_UnitThird select w.Unit_Unit).FirstOrDefault() :
                                   (s.First().Product.Product_UnitSecond != null && s.First().Product.Product_UnitSecond != 0 ? (from w in dbCon.Units where w.Unit_ID == s.First().Product.Product_UnitSecond select w.Unit_Unit).FirstOrDefault() :
                                   (s.First().Product.Product_UnitFirst_ID != null && s.First().Product.Product_UnitFirst_ID != 0 ? (from w in dbCon.Units where w.Unit_ID == s.First().Product.Product_UnitFirst_ID select w.Unit_Unit).FirstOrDefault() : Lang.ChangLanguage("Message.Not", "ندارد")))
                               }).Skip(_initialRow).Take(_RowCount).ToList();
                    return q11;

                }

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }
            // As in the other searches, a caught exception leads to null, with the out total left
            // as assigned before the error.
            return null;
        }







        /// <summary>
        /// جستجوی همراه همه ی حواله ها ی حذف شده
        /// </summary>
        public List<csAllHavale> Search_Search_Edit_storage(List<int> _List_No_Access_Customer_ID, bool _Show_No_Access_Option, String _Query, int _initialRow, int _RowCount, DateTime? _Start_Date, DateTime? _End_Date, out int Total_Row_Count)
        {
            Total_Row_Count = 0;
            try
            {
                // Each call gets its own context from GetContaxta, which the using below disposes.
                DataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as DataContext;
                using (AccountingDataContext.AccountingDataContextDataContext Con = db as AccountingDataContext.AccountingDataContextDataContext)
                {
                    IEnumerable<AccountingDataContext.Havale> q1;

                    // Selects vouchers with Havale_Recycle true whose Havale_EditID is null or 0,
                    // under the same customer-access rule as the other searches.
                    if (_List_No_Access_Customer_ID != null && _Show_No_Access_Option == false)
                    {
                        q1 = from w in Con.Havales
                             where w.Havale_Recycle == true && (w.Havale_EditID == null || w.Havale_EditID == 0) && (_List_No_Access_Customer_ID.Contains(w.Havale_CustomerID ?? 0) == false)
                             select w;
                    }
                    else
                    {
                        q1 = from w in Con.Havales
                             where w.Havale_Recycle == true && (w.Havale_EditID == null || w.Havale_EditID == 0)
                             select w;
                    }

                    if (_Query != "")
                    {
                        // The dates are the predicate's only parameter values here, passed in
                        // start, end order.
                        q1 = q1.AsQueryable().Where(_Query, _Start_Date, _End_Date);
                    }

                    int row = 1;
                    // Counted before paging; the page is then ordered by Havale_Date ascending, so
                    // consecutive pages follow voucher date.
                    Total_Row_Count = q1.Count();
                    List<csAllHavale> q11 = (from h in q1.OrderBy(o => o.Havale_Date).Skip(_initialRow).Take(_RowCount)
                                             select new csAllHavale
                                             {
                                                 // Row restarts at 1 on every page. CustomerName is
                                                 // empty when the voucher has no Customer, and shows
                                                 // the Message.AccessRestrictions label for a listed
                                                 // customer in show mode. Desc uses
                                                 // General.HavaleVorud for 34, General.HavaleKhoroj
                                                 // for 35 and the Message.Error key otherwise. Sodur
                                                 // shows General.Manual without a linked factor.
                                                 // Otherwise it shows General.ByFactor plus the
                                                 // factor number formatted with #.##: 1250 gives
                                                 // 1250, and a null number converts to 0 and gives an
                                                 // empty string. FactorNum falls back to 0, and
                                                 // SumCount skips null counts.
                                                 Row = row++,
                                                 HavaleID = h.Havale_ID,
                                                 CustomerName = h.Customer != null ? ((_List_No_Access_Customer_ID != null && _Show_No_Access_Option == true) && _List_No_Access_Customer_ID.Contains(h.Havale_CustomerID ?? 0)==true ?
                                                                     Lang.ChangLanguage("Message.AccessRestrictions", "محدودیت دسترسی") : h.Customer.Customer_Name + " " + h.Customer.Customer_family) : "",
                                                 Desc = (h.Havale_ReferID == 34 ? Lang.ChangLanguage("General.HavaleVorud", "حواله ورود") : (h.Havale_ReferID == 35 ? Lang.ChangLanguage("General.HavaleKhoroj", "حواله خروج") : Lang.ChangLanguage("Message.Error", "جابه جایی کالا"))),
                                                 HavaleDate = h.Havale_Date ?? DateTime.MinValue,
                                                 HavaleNum = h.Havale_FishID ?? 0,
                                                 Sodur = h.Havale_FactorID == null ? Lang.ChangLanguage("General.Manual", "دستی") : Lang.ChangLanguage("General.ByFactor", "براساس فاکتور") + " " + Convert.ToDecimal(h.Factor.Factor_FactorNum).ToString("#.##"),
                                                 SumCount = h.HavaleDetails.Sum(s => s.HavaleDetail_Count) ?? 0,
                                                 FactorNum = (h.Factor == null ? 0 : h.Factor.Factor_FactorNum ?? 0),
                                                 Description = h.Havale_Description,
                                                 CustomerID = h.Havale_CustomerID ?? 0,
                                                 isTransfer = h.Havale_isTransfer ?? false,
                                                 DateSabt = h.Havale_DateSet,
                                                 DateRecycle = h.Havale_RecycleDateSet
                                             }).ToList();
                    return q11;
                }
            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc);
            }

            return null;
        }
    }
}
