/*
 * Builds a stock ledger for one product from non-recycled invoice detail rows, optionally narrowed
 * to one warehouse and a date range, and returns two averages through out parameters. The detail
 * rows are loaded once into memory. One of four branches, picked by which dates are given, turns
 * ordinary rows into entry or exit lines by reference type and, unless NotShowRelocation is set,
 * expands each move into an out line and an in line. Each branch then orders the lines by date.
 * Afterwards a weighted average fee is computed over reference type 1 rows, and AvrageMozun is
 * taken from AVGProduct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data;
using DataBase.fld_Report;
using System.Data.Linq;
using SharedDLL;
using System.Data.SqlClient;
using Telerik.Windows.Controls;
using DataBase.Class;
using AutoMapper;
using SharedDLL.fld_ControlClass.classes;
using AccountingDataContext;
namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
        /// <summary>
        /// Returns one csProductCardex per ledger line. A null StartDate or EndDate leaves that
        /// side of the range open. Unitid is passed to CalcuteCountProduct for ordinary rows, as 0
        /// when null. Both out values start at 0 and keep that value if an exception is thrown
        /// before they are set.
        /// </summary>
        public List<csProductCardex> CreateProductCardex(Int32 ProductID, DateTime? StartDate, DateTime? EndDate, Int32? Storeid, Int32? Unitid, bool NotShowRelocation, out decimal Avrage, out decimal AvrageMozun)
        {
            // Created before the try so that the return at the end always has a list, even when
            // the body throws early.
            List<csProductCardex> li = new List<csProductCardex>();
            // The out parameters must be assigned on every path, including the catch path, so they
            // are set here before any work that can fail.
            Avrage = 0;
            AvrageMozun = 0;
            try
            {
                // A dynamic LINQ string predicate filters by store. It is only added when a
                // non-zero store is given, so null and 0 both mean every warehouse. A move (38)
                // into the store matches by its destination, Factor_FinalStoreID.
                string ctt = "";
                // Storeid.HasValue and Storeid != 0 together reject both null and 0, so a filter
                // is only built for a real store ID.
                if (Storeid.HasValue && Storeid != 0)
                    ctt += "(FactorDetail_StoreID = @0 or (Factor.Factor_ReferID = 38 and Factor_FinalStoreID = @0))";

                // Holds every matching detail row for the product with Factor_Recycle false or
                // null. All later date, type and store tests run in memory over this list instead
                // of querying the database again.
                List<FactorDetail> fff;
                // The string predicate goes through dynamic LINQ with Storeid.Value bound to @0.
                // This branch is only reached when Storeid has a value, so .Value cannot throw
                // here.
                if (ctt != "")
                    fff = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails.AsQueryable().Where(ctt, Storeid.Value)
                            .Where(w => (w.FactorDetail_ProductID == ProductID) && ((w.Factor.Factor_Recycle == false) || (w.Factor.Factor_Recycle == null))).ToList();
                else
                    fff = ClassDataBaseAsan7.asan_dbAsan7.FactorDetails
                            .Where(w => (w.FactorDetail_ProductID == ProductID) && ((w.Factor.Factor_Recycle == false) || (w.Factor.Factor_Recycle == null))).ToList();

                // Every storage is loaded once so that a move's destination name can be looked up
                // by Factor_FinalStoreID. If no storage matches, FirstOrDefault yields null and
                // the name adds empty text to the description.
                List<Storage> l = ClassDataBaseAsan7.asan_dbAsan7.Storages.ToList();

                // Reads user option 420. In the StartDate-only, EndDate-only and no-date branches,
                // a true value sets Fee to 0 on ordinary rows.
                bool CanSeeBuyPrice = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(420);

                // The branches differ only in the date test: both bounds are inclusive, a single
                // bound is open on the other side, and no dates means every row. Each branch
                // compares against the bound's .Date, which drops its time of day.
                if (StartDate != null && EndDate != null)
                {
                    // Ordinary rows, excluding moves (38), in the range. Reference types 1, 32, 34
                    // and 37 fill EnterNumber, and 2, 31, 35 and 36 fill ExitNumber. Any other
                    // type gives 0 in both, so the row still shows but does not change stock. A
                    // null FactorDetail_Count is passed as 0.
                    li = fff
                        .Where(w => w.Factor.Factor_FactorDate >= (StartDate ?? DateTime.Now).Date && w.Factor.Factor_FactorDate <= (EndDate ?? DateTime.Now).Date && (w.Factor.Factor_ReferID != 38))
                        .Select(c => new csProductCardex()
                        {
                            Date = c.Factor.Factor_FactorDate,
                            Description = c.Factor.Customer.Customer_Name + " " + c.Factor.Customer.Customer_family,
                            EnterNumber = Convert.ToDecimal((c.Factor.Factor_ReferID == 1 || c.Factor.Factor_ReferID == 32 || c.Factor.Factor_ReferID == 34 || c.Factor.Factor_ReferID == 37) ? CalcuteCountProduct((Unitid ?? 0), c.FactorDetail_Count ?? 0, ProductID) : 0),
                            ExitNumber = Convert.ToDecimal((c.Factor.Factor_ReferID == 2 || c.Factor.Factor_ReferID == 31 || c.Factor.Factor_ReferID == 35 || c.Factor.Factor_ReferID == 36) ? CalcuteCountProduct((Unitid ?? 0), c.FactorDetail_Count ?? 0, ProductID) : 0),
                            FactorNum = c.Factor.Factor_FactorNum == null ? 0 : Convert.ToDecimal(c.Factor.Factor_FactorNum),
                            Fee = c.FactorDetail_FeeAmount == null ? 0 : Convert.ToDecimal(c.FactorDetail_FeeAmount),
                            storage = c.Storage.Storage_Name
                        }).ToList();

                    // Each move adds one out row for the source storage and one in row for the
                    // destination; with a store chosen, only the row for that store. Net stock over
                    // both stores is unchanged. These counts are raw FactorDetail_Count, not
                    // converted through CalcuteCountProduct.
                    if (NotShowRelocation == false)
                    {
                        // Moves in the same inclusive range. Their Date keeps the invoice's full
                        // value here, while the other branches truncate move dates to .Date.
                        List<FactorDetail> ll = fff.Where(w => w.Factor.Factor_FactorDate >= (StartDate ?? DateTime.Now).Date && w.Factor.Factor_FactorDate <= (EndDate ?? DateTime.Now).Date && (w.Factor.Factor_ReferID == 38)).ToList();
                        foreach (FactorDetail item in ll)
                        {
                            // With no store filter both lines are added. With a store chosen, the
                            // out line is added only when the store is the move's source. Example:
                            // a move from store 3 to store 5 viewed for store 5 yields only the in
                            // line below.
                            if (ctt == "" || item.FactorDetail_StoreID == Storeid)
                            li.Add(new csProductCardex() { 
                                Date = item.Factor.Factor_FactorDate, 
                                Description = Lang.ChangLanguage("DataBase.SignOut", "خروج از") + " " + item.Storage.Storage_Name + " " + Lang.ChangLanguage("Message.To", "به") + " " + l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault(), 
                                ExitNumber = item.FactorDetail_Count, 
                                FactorNum = item.Factor.Factor_FactorNum == null ? 0 : (decimal)item.Factor.Factor_FactorNum, 
                                storage = item.Storage.Storage_Name 
                            });
                            // The in line's storage and description use the destination name from
                            // the preloaded storages, since the row's own Storage is the source.
                            if (ctt == "" || item.Factor_FinalStoreID == Storeid)
                            li.Add(new csProductCardex() { 
                                Date = item.Factor.Factor_FactorDate, 
                                Description = Lang.ChangLanguage("DataBase.Login", "ورود به") + " " + l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault() + " " + Lang.ChangLanguage("General.As", "از") + " " + item.Storage.Storage_Name, 
                                EnterNumber = item.FactorDetail_Count, 
                                FactorNum = item.Factor.Factor_FactorNum == null ? 0 : (decimal)item.Factor.Factor_FactorNum, 
                                storage = l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault() 
                            });
                        }
                    }
                    // OrderBy is stable, so lines on the same date keep their insertion order:
                    // ordinary rows first, then each move's out line before its in line.
                    li = li.OrderBy(o => o.Date).ToList();
                }
                else if (StartDate != null)
                {
                    // Only a lower bound: rows dated on or after StartDate's day, excluding moves.
                    li = fff.Where(w => !(w.Factor.Factor_ReferID == 38) && w.Factor.Factor_FactorDate >= (StartDate ?? DateTime.Now).Date).Select(c => new csProductCardex()
                    {
                        Date = c.Factor.Factor_FactorDate,
                        Description = c.Factor.Customer.Customer_Name + " " + c.Factor.Customer.Customer_family,
                        EnterNumber = Convert.ToDecimal((c.Factor.Factor_ReferID == 1 || c.Factor.Factor_ReferID == 32 || c.Factor.Factor_ReferID == 34 || c.Factor.Factor_ReferID == 37) ? CalcuteCountProduct((Unitid ?? 0), c.FactorDetail_Count ?? 0, ProductID) : 0),
                        ExitNumber = Convert.ToDecimal((c.Factor.Factor_ReferID == 2 || c.Factor.Factor_ReferID == 31 || c.Factor.Factor_ReferID == 35 || c.Factor.Factor_ReferID == 36) ? CalcuteCountProduct((Unitid ?? 0), c.FactorDetail_Count ?? 0, ProductID) : 0),
                        FactorNum = c.Factor.Factor_FactorNum == null ? 0 : Convert.ToDecimal(c.Factor.Factor_FactorNum),
                        Fee = CanSeeBuyPrice == true ? 0: (c.FactorDetail_FeeAmount == null ? 0 : Convert.ToDecimal(c.FactorDetail_FeeAmount)),
                        storage = c.Storage.Storage_Name
                    }).ToList();

                    // Same move expansion as in the two-date branch, limited to moves on or after
                    // the start day.
                    if (NotShowRelocation == false)
                    {
                        List<FactorDetail> lp = fff.Where(w => (w.Factor.Factor_ReferID == 38) && w.Factor.Factor_FactorDate >=
                           (StartDate ?? DateTime.Now).Date).ToList();
                        foreach (FactorDetail item in lp)
                        {
                            // Out line for the source store. Its date is cut to the day with
                            // .Value.Date, which throws on a null invoice date; the exception is
                            // then caught and logged below.
                            if (ctt == "" || item.FactorDetail_StoreID == Storeid)
                            li.Add(new csProductCardex() { 
                                Date = item.Factor.Factor_FactorDate.Value.Date, 
                                Description = Lang.ChangLanguage("DataBase.SignOut", "خروج از") + " " + item.Storage.Storage_Name + " " + Lang.ChangLanguage("Message.To", "به") + " " + l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault(), 
                                ExitNumber = item.FactorDetail_Count, 
                                FactorNum = item.Factor.Factor_FactorNum == null ? 0 : (decimal)item.Factor.Factor_FactorNum, 
                                storage = item.Storage.Storage_Name 
                            });
                            // In line for the destination store, added under the same store test.
                            if (ctt == "" || item.Factor_FinalStoreID == Storeid)
                            li.Add(new csProductCardex() {
                                Date = item.Factor.Factor_FactorDate.Value.Date, 
                                Description = Lang.ChangLanguage("DataBase.Login", "ورود به") + " " + l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault() + " " + Lang.ChangLanguage("General.As", "از") + " " + item.Storage.Storage_Name, 
                                EnterNumber = item.FactorDetail_Count, 
                                FactorNum = item.Factor.Factor_FactorNum == null ? 0 : (decimal)item.Factor.Factor_FactorNum, 
                                storage = l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault() 
                            });
                        }
                    }
                    // Orders the combined list; same-date order follows insertion as described
                    // above.
                    li = li.OrderBy(o => o.Date).ToList();
                }
                else if (EndDate != null)
                {
                    // Only an upper bound: rows dated on or before EndDate's day, excluding moves.
                    li = fff.Where(w => !(w.Factor.Factor_ReferID == 38) && w.Factor.Factor_FactorDate <= (EndDate ?? DateTime.Now).Date).Select(c => new csProductCardex()
                    {
                        Date = c.Factor.Factor_FactorDate,
                        Description = c.Factor.Customer.Customer_Name + " " + c.Factor.Customer.Customer_family,
                        EnterNumber = Convert.ToDecimal((c.Factor.Factor_ReferID == 1 || c.Factor.Factor_ReferID == 32 || c.Factor.Factor_ReferID == 34 || c.Factor.Factor_ReferID == 37) ? CalcuteCountProduct((Unitid ?? 0), c.FactorDetail_Count ?? 0, ProductID) : 0),
                        ExitNumber = Convert.ToDecimal((c.Factor.Factor_ReferID == 2 || c.Factor.Factor_ReferID == 31 || c.Factor.Factor_ReferID == 35 || c.Factor.Factor_ReferID == 36) ? CalcuteCountProduct((Unitid ?? 0), c.FactorDetail_Count ?? 0, ProductID) : 0),
                        FactorNum = c.Factor.Factor_FactorNum == null ? 0 : Convert.ToDecimal(c.Factor.Factor_FactorNum),
                         Fee = CanSeeBuyPrice == true ? 0: (c.FactorDetail_FeeAmount == null ? 0 : Convert.ToDecimal(c.FactorDetail_FeeAmount)),
                        storage = c.Storage.Storage_Name
                    }).ToList();

                    // Move expansion for moves on or before the end day.
                    if (NotShowRelocation == false)
                    {
                        // Because fff is already store-filtered, moves into the chosen store were
                        // kept through their Factor_FinalStoreID match.
                        List<FactorDetail> lc = fff.Where(w => (w.Factor.Factor_ReferID == 38) && w.Factor.Factor_FactorDate <= (EndDate ?? DateTime.Now).Date).ToList();
                        foreach (FactorDetail item in lc)
                        {
                            // Out line only when the chosen store is the source, or always when no
                            // store was chosen.
                            if (ctt == "" || item.FactorDetail_StoreID == Storeid)
                            li.Add(new csProductCardex() { 
                                Date = item.Factor.Factor_FactorDate.Value.Date, 
                                Description = Lang.ChangLanguage("DataBase.SignOut", "خروج از") + " " + item.Storage.Storage_Name + " " + Lang.ChangLanguage("Message.To", "به") + " " + l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault(), 
                                ExitNumber = item.FactorDetail_Count, 
                                FactorNum = item.Factor.Factor_FactorNum == null ? 0 : (decimal)item.Factor.Factor_FactorNum,
                                storage = item.Storage.Storage_Name 
                            });
                            // In line only when the chosen store is the destination, or always
                            // when no store was chosen.
                            if (ctt == "" || item.Factor_FinalStoreID == Storeid)
                            li.Add(new csProductCardex() {
                                Date = item.Factor.Factor_FactorDate.Value.Date, 
                                Description = Lang.ChangLanguage("DataBase.Login", "ورود به") + " " + l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault() + " " + Lang.ChangLanguage("General.As", "از") + " " + item.Storage.Storage_Name, 
                                EnterNumber = item.FactorDetail_Count, 
                                FactorNum = item.Factor.Factor_FactorNum == null ? 0 : (decimal)item.Factor.Factor_FactorNum, 
                                storage = l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault() 
                            });
                        }
                    }
                    // Final date ordering for the EndDate-only case.
                    li = li.OrderBy(o => o.Date).ToList();
                }
                else
                {
                    // No dates: every non-move row of the product, within the store filter if one
                    // was given.
                    li = fff.Where(w => !(w.Factor.Factor_ReferID == 38)).Select(c => new csProductCardex()
                    {
                        Date = c.Factor.Factor_FactorDate,
                        Description = c.Factor.Customer.Customer_Name + " " + c.Factor.Customer.Customer_family,
                        EnterNumber = Convert.ToDecimal((c.Factor.Factor_ReferID == 1 || c.Factor.Factor_ReferID == 32 || c.Factor.Factor_ReferID == 34 || c.Factor.Factor_ReferID == 37) ? CalcuteCountProduct((Unitid ?? 0), c.FactorDetail_Count ?? 0, ProductID) : 0),
                        ExitNumber = Convert.ToDecimal((c.Factor.Factor_ReferID == 2 || c.Factor.Factor_ReferID == 31 || c.Factor.Factor_ReferID == 35 || c.Factor.Factor_ReferID == 36) ? CalcuteCountProduct((Unitid ?? 0), c.FactorDetail_Count ?? 0, ProductID) : 0),
                        FactorNum = c.Factor.Factor_FactorNum == null ? 0 : Convert.ToDecimal(c.Factor.Factor_FactorNum),
                        Fee = CanSeeBuyPrice == true ? 0 : (c.FactorDetail_FeeAmount == null ? 0 : Convert.ToDecimal(c.FactorDetail_FeeAmount)),
                        storage = c.Storage.Storage_Name
                    }).ToList();

                    // Every move of the product is expanded, with no date limit.
                    if (NotShowRelocation == false)
                    {
                        // All moves left in fff, i.e. the product's moves touching the chosen
                        // store, or every move when none was chosen.
                        List<FactorDetail> p = fff.Where(w => w.Factor.Factor_ReferID == 38).ToList();
                        foreach (FactorDetail item in p)
                        {
                            // Out line when the chosen store is the source, or always when no
                            // store was chosen.
                            if (ctt == "" || item.FactorDetail_StoreID == Storeid)
                            li.Add(new csProductCardex() { 
                                Date = item.Factor.Factor_FactorDate.Value.Date, 
                                Description = Lang.ChangLanguage("DataBase.SignOut", "خروج از") + " " + item.Storage.Storage_Name + " " + Lang.ChangLanguage("Message.To", "به") + " " + l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault(), 
                                ExitNumber = item.FactorDetail_Count, 
                                FactorNum = item.Factor.Factor_FactorNum == null? 0 : (decimal)item.Factor.Factor_FactorNum, 
                                storage = item.Storage.Storage_Name 
                            });
                            // In line when the chosen store is the destination, or always when no
                            // store was chosen.
                            if (ctt == "" || item.Factor_FinalStoreID == Storeid)
                            li.Add(new csProductCardex() {
                                Date = item.Factor.Factor_FactorDate.Value.Date, 
                                Description = Lang.ChangLanguage("DataBase.Login", "ورود به") + " " + l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault() + " " + Lang.ChangLanguage("General.As", "از") + " " + item.Storage.Storage_Name, 
                                EnterNumber = item.FactorDetail_Count, 
                                FactorNum = item.Factor.Factor_FactorNum == null ? 0 : (decimal)item.Factor.Factor_FactorNum, 
                                storage = l.Where(w => w.Storage_ID == item.Factor_FinalStoreID).Select(s => s.Storage_Name).FirstOrDefault() 
                            });
                        }
                    }
                    // Final date ordering for the no-date case.
                    li = li.OrderBy(o => o.Date).ToList();
                }
                // Weighted average fee over every reference type 1 row in fff, ignoring the date
                // range but keeping the store filter. A row with a null count or fee gives a null
                // product, which Sum skips. Example: 2 at 100 plus 3 at 200 gives 800.
                decimal? total = fff.Where(w => w.Factor.Factor_ReferID == 1).Sum(s => s.FactorDetail_Count * s.FactorDetail_FeeAmount);
                decimal TotalAmount1 = total == null ? 0 : (decimal)total;
                decimal? t2 = fff.Where(w => w.Factor.Factor_ReferID == 1).Sum(s => s.FactorDetail_Count);
                // A zero or null count total becomes 1, so the division cannot fail. Continuing
                // the example, 800 / 5 gives 160.
                decimal TotalCount1 = t2 == 0 ? 1 : t2 ?? 1;
                Avrage = TotalAmount1 / TotalCount1;



                // Collects reference type 1 rows oldest first by FactorDetail_ID until their
                // counts cover the current stock.
                List<FactorDetail> tempFactorDetail = new List<FactorDetail>();
                // Stock is summed over all StoreProducts rows for the product, without the store
                // filter used for fff.
                decimal? total1 = ClassDataBaseAsan7.asan_dbAsan7.StoreProducts.Where(w => w.StoreProduct_ProductID == ProductID).Sum(s => s.StoreProduct_Count);
                decimal Totalstoreproduct = total1 == null ? 0 : (decimal)total1;
                // Null counts and fees become 0 in the alakiDetails copies, so the loop below
                // works on plain decimals.
                var temp = fff.Where(f => f.Factor.Factor_ReferID == 1).OrderBy(f => f.FactorDetail_ID).Select(f => new alakiDetails() { count = f.FactorDetail_Count == null ? 0 : (decimal)f.FactorDetail_Count, fee = f.FactorDetail_FeeAmount == null ? 0 : (decimal)f.FactorDetail_FeeAmount }).ToList();
                foreach (var item in temp)
                {
                    // A row that fits entirely within the remaining stock is taken whole, and its
                    // count is deducted.
                    if (item.count <= Totalstoreproduct)
                    {
                        tempFactorDetail.Add(new FactorDetail() { FactorDetail_Count = item.count, FactorDetail_FeeAmount = item.fee });
                        Totalstoreproduct -= item.count;
                        continue;
                    }
                    // If stock is exactly used up, the walk stops. Otherwise the next row is cut
                    // to the remaining amount and the walk ends. Example: stock 5 with rows 3 and
                    // 4 takes 3, then 2 of the 4.
                    if (Totalstoreproduct == 0) { break; }
                    item.count = Totalstoreproduct;
                    tempFactorDetail.Add(new FactorDetail() { FactorDetail_Count = item.count, FactorDetail_FeeAmount = item.fee });
                    break;
                }
                // AvrageMozun is taken from AVGProduct.Get_AVG_Product for the product in both
                // arms of this test.
                if (tempFactorDetail.Count > 0) { AvrageMozun = new AVGProduct().Get_AVG_Product(ProductID); }
                else { AvrageMozun = new AVGProduct().Get_AVG_Product(ProductID); }

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

            // After an exception has been logged through ClassExceptions.exeption, this returns
            // whatever li held when the failure happened: empty, or the last list assigned before
            // it.
            return li;
        }

    }
}
