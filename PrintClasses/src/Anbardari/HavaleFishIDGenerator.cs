/*
 * Hands out a printed slip number for a havale and keeps it in the PrintFishIDs table, so printing
 * the same original number under the same refer again returns the number already given. GetFishID
 * seeds the table with starting rows when it is empty, adjusts refer from the havale's return flag
 * and from which single store its details use, then either reuses a saved row or takes the highest
 * matching number plus one and saves it. Numbers come from separate series chosen by refer and by
 * PrintFishID_IncreaseWithOther, and some refers share a series. All work runs in one data context
 * opened per call.
 */
using DataBase.Class;
using System;
using System.Linq;
using SharedDLL.DatabaseContext;
using AccountingDataContext;
using System.Data.SqlClient;
using SharedDLL;

namespace PrintClasses.Anbardari
{
    public class HavaleFishIDGenerator
    {
        public decimal GetFishID(decimal OriginalFishID, int refer, int havaleID)
        {
            decimal @out = 0;
            // Stored on the new row; true marks a number taken from a series that other refers
            // also draw from.
            bool IncreaseWithOther = false;
            Storage storageOut = null, storageIn = null;

            try
            {
                using (AccountingDataContextDataContext db = new
                    GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                {
                    // Seeds one starting row per series the first time the table is used, so each
                    // Max query below has a row to start from; the starts are ten million apart,
                    // so the series stay apart until one of them has given out that many numbers.
                    if (!db.PrintFishIDs.Any())
                    {
                        db.PrintFishIDs.InsertOnSubmit(new PrintFishID
                        {
                            PrintFishID_NewFishID = 10000000,
                            PrintFishID_OriginalFishID = 0,
                            PrintFishID_Refer = 34,
                            PrintFishID_IncreaseWithOther = true,
                            PrintFishID_ObjectID = 0
                        });

                        db.PrintFishIDs.InsertOnSubmit(new PrintFishID
                        {
                            PrintFishID_NewFishID = 20000000,
                            PrintFishID_OriginalFishID = 0,
                            PrintFishID_Refer = 34,
                            PrintFishID_IncreaseWithOther = false,
                            PrintFishID_ObjectID = 0
                        });

                        db.PrintFishIDs.InsertOnSubmit(new PrintFishID
                        {
                            PrintFishID_NewFishID = 30000000,
                            PrintFishID_OriginalFishID = 0,
                            PrintFishID_Refer = 35,
                            PrintFishID_IncreaseWithOther = true,
                            PrintFishID_ObjectID = 0
                        });

                        db.PrintFishIDs.InsertOnSubmit(new PrintFishID
                        {
                            PrintFishID_NewFishID = 40000000,
                            PrintFishID_OriginalFishID = 0,
                            PrintFishID_Refer = 35,
                            PrintFishID_IncreaseWithOther = false,
                            PrintFishID_ObjectID = 0
                        });

                        db.PrintFishIDs.InsertOnSubmit(new PrintFishID
                        {
                            PrintFishID_NewFishID = 50000000,
                            PrintFishID_OriginalFishID = 0,
                            PrintFishID_Refer = 38,
                            PrintFishID_IncreaseWithOther = false,
                            PrintFishID_ObjectID = 0
                        });

                        db.PrintFishIDs.InsertOnSubmit(new PrintFishID
                        {
                            PrintFishID_NewFishID = 60000000,
                            PrintFishID_OriginalFishID = 0,
                            PrintFishID_Refer = 341,
                            PrintFishID_IncreaseWithOther = false,
                            PrintFishID_ObjectID = 0
                        });

                        db.PrintFishIDs.InsertOnSubmit(new PrintFishID
                        {
                            PrintFishID_NewFishID = 70000000,
                            PrintFishID_OriginalFishID = 0,
                            PrintFishID_Refer = 351,
                            PrintFishID_IncreaseWithOther = false,
                            PrintFishID_ObjectID = 0
                        });

                        db.SubmitChanges();
                    }

                    // The havale is read once here and used again below for its customer; when it
                    // is missing, refer stays as given and the default-customer checks come out
                    // false.
                    var hh = db.Havales.Where(p => p.Havale_ID == havaleID).FirstOrDefault();
                    if( hh != null && hh.Havale_isReturn == true)
                    {
                        // Return havales get their own refers, 341 and 351, seeded at 60000000 and
                        // 70000000, which later fall through to their own non-shared series.
                        if (refer == 34) refer = 341;
                        if (refer == 35) refer = 351;
                    }

                    var details = db.HavaleDetails.Where(p => p.HavaleDetail_HavaleID == havaleID).ToList();

                    int storeID = 0;

                    bool OutOK = false;
                    bool InOK = false;

                    // Counts distinct final stores among the details; only a count of exactly one
                    // counts, so a havale with no details or with lines for several stores sets
                    // neither flag here.
                    var bases_out = details.GroupBy(p => p.HavaleDetail_FinalStoreID).Count();
                    if (bases_out == 1)
                    {
                        storeID = details.FirstOrDefault()?.HavaleDetail_FinalStoreID ?? 0;

                        OutOK = true;

                        Storage storage = db.Storages.Where(p => p.Storage_ID == storeID).FirstOrDefault();
                        // storageOut is set only when that store has
                        // Storage_IncreaseNumberRealocationWithHavaleOut turned on.
                        if (storage != null && storage.Storage_IncreaseNumberRealocationWithHavaleOut == true)
                            storageOut = db.Storages.Where(p => p.Storage_ID == storeID).FirstOrDefault();
                    }

                    var bases_in = details.GroupBy(p => p.HavaleDetail_StoreID).Count();
                    // The source-store side is checked only when the final-store side did not
                    // already pick a storage, so at most one of storageOut and storageIn is set;
                    // InOK marks that this branch ran.
                    if (bases_in == 1 && storageOut == null)
                    {
                        storeID = details.FirstOrDefault()?.HavaleDetail_StoreID ?? 0;

                        InOK = true;

                        Storage storage = db.Storages.Where(p => p.Storage_ID == storeID).FirstOrDefault();
                        if (storage != null && storage.Storage_IncreaseNumberRealocationWithHavaleOut == true)
                            storageIn = db.Storages.Where(p => p.Storage_ID == storeID).FirstOrDefault();
                    }

                    // Refer 38 is split by which side's store is flagged: 382 for the final store,
                    // 381 for the source store; with neither it stays 38.
                    if (refer == 38 && storageOut != null)
                    {
                        refer = 382;
                    }
                    else if (refer == 38 && storageIn != null)
                    {
                        refer = 381;
                    }

                    // A row with the same original number and the final refer means this slip was
                    // numbered before, so its number is returned and nothing is written.
                    var ff = db.PrintFishIDs.Where(p => p.PrintFishID_OriginalFishID == OriginalFishID &&
                    p.PrintFishID_Refer == refer);

                    if (ff.Any())
                    {
                        @out = ff.FirstOrDefault()?.PrintFishID_NewFishID ?? 0;
                    }
                    else
                    {
                        // A value above zero that equals the havale's customer sends refers 34 and
                        // 35 to their non-shared series.
                        int DefaultCustomerID = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_DefaultCustomer(436);

                        if (refer == 35 || refer == 34)
                        {
                            if (refer == 34)
                            {
                                if (DefaultCustomerID > 0 &&
                                    DefaultCustomerID == hh?.Havale_CustomerID)
                                {
                                    // Non-shared series for 34: highest number already given to 34
                                    // or 381 with IncreaseWithOther false, plus one.
                                    decimal x = db.PrintFishIDs.Where(p =>
                                    (p.PrintFishID_Refer == 34 || p.PrintFishID_Refer == 381)
                                    && p.PrintFishID_IncreaseWithOther == false).
                                    Max(q => q.PrintFishID_NewFishID);

                                    @out = x + 1;
                                }
                                else
                                {
                                    // Shared series: rows for 34, 381 and 38 marked true all draw
                                    // from one counter, so a number taken here also moves the next
                                    // number for those refers.
                                    decimal x = db.PrintFishIDs.Where(p =>
                                   (p.PrintFishID_Refer == 34 || p.PrintFishID_Refer == 381 || p.PrintFishID_Refer == 38)
                                   && p.PrintFishID_IncreaseWithOther == true).Max(q => q.PrintFishID_NewFishID);

                                    IncreaseWithOther = true;
                                    @out = x + 1;
                                }
                            }
                            else if (refer == 35)
                            {
                                if (DefaultCustomerID > 0 &&
                                    DefaultCustomerID == hh?.Havale_CustomerID)
                                {
                                    decimal x = db.PrintFishIDs.Where(p =>
                                    (p.PrintFishID_Refer == 35 || p.PrintFishID_Refer == 382)
                                    && p.PrintFishID_IncreaseWithOther == false).
                                    Max(q => q.PrintFishID_NewFishID);

                                    @out = x + 1;
                                }
                                else
                                {
                                    // Same as for refer 34, but on the series that 35 shares with
                                    // 382 and 38.
                                    decimal x = db.PrintFishIDs.Where(p =>
                                   (p.PrintFishID_Refer == 35 || p.PrintFishID_Refer == 382 || p.PrintFishID_Refer == 38)
                                   && p.PrintFishID_IncreaseWithOther == true).Max(q => q.PrintFishID_NewFishID);

                                    IncreaseWithOther = true;
                                    @out = x + 1;
                                }
                            }
                        }
                        else
                        {
                            // Refer 38 turned into 381 or 382 joins the shared series of 34 when
                            // InOK is set, otherwise that of 35; return refers and unflagged
                            // refers use their own series.
                            if (refer != 341 && refer != 351 && (storageOut != null || storageIn != null))
                            {
                                decimal x;
                                if (InOK)
                                    x = db.PrintFishIDs.Where(p => (p.PrintFishID_Refer == 34 || p.PrintFishID_Refer == 381)
                                    && p.PrintFishID_IncreaseWithOther == true).Max(q => q.PrintFishID_NewFishID);
                                else
                                    x = db.PrintFishIDs.Where(p => (p.PrintFishID_Refer == 35 || p.PrintFishID_Refer == 382)
                                    && p.PrintFishID_IncreaseWithOther == true).Max(q => q.PrintFishID_NewFishID);

                                IncreaseWithOther = true;
                                @out = x + 1;
                            }
                            else
                            {
                                // Own series: highest number under this exact refer with
                                // IncreaseWithOther false, plus one.
                                decimal x = db.PrintFishIDs.Where(p => p.PrintFishID_Refer == refer
                                && p.PrintFishID_IncreaseWithOther == false).Max(q => q.PrintFishID_NewFishID);

                                @out = x + 1;
                            }
                        }

                        // Saves the mapping with the havale as ObjectID, so the lookup above finds
                        // it on the next print.
                        db.PrintFishIDs.InsertOnSubmit(new PrintFishID
                        {
                            PrintFishID_NewFishID = @out,
                            PrintFishID_OriginalFishID = OriginalFishID,
                            PrintFishID_Refer = refer,
                            PrintFishID_IncreaseWithOther = IncreaseWithOther,
                            PrintFishID_ObjectID = havaleID
                        });

                        db.SubmitChanges();
                    }
                }
            }
            catch (Exception c)
            {
                SharedDLL.ClassExceptions.exeption(c, "");
            }

            return @out;
        }


        /// <summary>
        /// Returns the shared base connection string held in SharedClassStatic; GetFishID does not
        /// use it.
        /// </summary>
        public string GetConnectioString()
        {
            return SharedClassStatic.BaseConnection.ConnectionString;
        }
    }
}
