/*
 * Copies rows from the older Rozname data into the new accounting tables through the shared
 * DbContext. Two methods take an in-memory list of Asan.Rozname rows and filter them by Atf. They
 * group the rows, match each group to a Customer by code, and add AccountingDocument or
 * AccountingTempDocument entities. They save in two stages, and the second stage runs only when
 * the SaveCmp flag is set. The remaining methods read DbContext.Rozname or DbContext.Cheques
 * directly, map one ATF value each into new entities and register them without calling
 * SaveChanges. Any exception in those methods is shown in a message box instead of propagating.
 */
using Asan;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using Design.Classes;
using Application = System.Windows.Application;

namespace Design.ConvertAsan6ToAsan7;

public partial class UcSyncAsanOldToNew : UserControl, IUcSyncAsanOldToNew
{
    
    /// <summary>
    /// Runs in two stages over the same list. The first stage writes numbered documents for rows
    /// with KalaID 0. The second stage writes unnumbered documents for another set of Atf values.
    /// It only runs when SaveCmp is true after the first save.
    /// </summary>
    private void TransferAccountingDocumentToProvisionalInvoice(List<Asan.Rozname> rozNames)
    {
        // Rows are grouped by SND, ActionDate, PersonID and Factor. Each group is then joined to
        // Customers by comparing the first row's PersonID, cast to long?, with
        // Customer_CustomerCode. A group with no matching customer is dropped. A group whose code
        // matches two customers comes out twice, so its rows are added twice. ToList runs the join
        // before any entity is added.
        rozNames
            .Where(w => w is { Atf: 3 or 12 or 10 or 16, KalaID: 0 })
            .GroupBy(a => new { a.SND, a.ActionDate, a.PersonID, a.Factor })
            .Join(DbContext.Customers, d => (long?)d.First().PersonID, per => per.Customer_CustomerCode,
                (d, per) => new { d.Key, per.Customer_ID, per.Customer_Coding, d.First().Factor, Rows = d })
            .ToList().ForEach(o =>
            {
                // Finds the highest FacNo already used for this Factor. It unions the entities
                // added in this run (Local, which the database query cannot see) with the top
                // database row, then takes the maximum. Example: the database holds FacNo 7 for
                // this Factor and nothing is local, so the group gets 8. A later group with the
                // same Factor then finds that local 8 and gets 9.
                DataBase.AccountingDocument acd = DbContext.Set<DataBase.AccountingDocument>().Local.Where(w => w.SHR == o.Factor)
                    .Concat(DbContext.Set<DataBase.AccountingDocument>().Where(w => w.SHR == o.Factor).OrderByDescending(p => p.FacNo).Take(1))
                    .OrderByDescending(p => p.FacNo).FirstOrDefault();
                // acd is looked up once per group, not per row. Every row in one group therefore
                // receives the same FacNo.
                foreach (var c in o.Rows)
                {
                    if (c.Atf is not 16)
                    {
                        // DisCount is Price minus Price_without_takhfif, so Price 1000 with
                        // Price_without_takhfif 900 gives 100. yearID is the Group0 row whose
                        // Group0_Date1..Group0_Date2 range contains the ActionDate date, and the
                        // highest Group0_ID wins when ranges overlap. If no range contains the
                        // date, the null-forgiving dereference throws. Nothing in this method
                        // catches that exception.
                        DataBase.AccountingDocument ac = new DataBase.AccountingDocument
                        {
                            FacNo = acd == null ? 0 : acd.FacNo + 1,
                            ATF = c.Atf,
                            ArzPrice = c.ArzPrice,
                            ArzCode = c.ArzCode,
                            CsrRef = o.Customer_ID,
                            DisCount = c.Price - c.Price_without_takhfif,
                            UnitPrice = c.Price,
                            accountingDocument_date2 = c.ActionDate.Date.ToPersianDate(),
                            accountingDocument_sht = (short?)StHelper.ConvertIpos(c.ActionDate),
                            accountingDocument_userid = UserID,
                            inventory_id = c.AnbarID,
                            item_id = c.KalaID,
                            quantity = c.Tedad,
                            SHR = c.Factor,
                            VisitorID = c.VisitorID,
                            yearID = DbContext.Group0.OrderByDescending(p => p.Group0_ID)
                                .FirstOrDefault(p =>
                                    c.ActionDate.Date >= p.Group0_Date1.Value &&
                                    c.ActionDate.Date <= p.Group0_Date2.Value)!.Group0_ID
                        };

                        // Adding puts the entity in Local, which is what lets the FacNo lookup for
                        // later groups count it before SaveChanges runs.
                        DbContext.Set<DataBase.AccountingDocument>().Add(ac);
                    }
                    else
                    {
                        DataBase.AccountingDocument ac = new DataBase.AccountingDocument
                        {
                            FacNo = acd == null ? 0 : acd.FacNo + 1,
                            ATF = c.Atf,
                            ArzPrice = c.ArzPrice,
                            ArzCode = c.ArzCode,
                            CsrRef = o.Customer_ID,
                            DisCount = c.Price - c.Price_without_takhfif,
                            UnitPrice = c.Price,
                            accountingDocument_date2 = c.ActionDate.Date.ToPersianDate(),
                            accountingDocument_sht = (short?)StHelper.ConvertIpos(c.ActionDate),
                            accountingDocument_userid = UserID,
                            inventory_id = c.AnbarID,
                            item_id = c.KalaID,
                            quantity = c.Tedad,
                            SHR = c.Factor,
                            VisitorID = c.VisitorID,
                            yearID = DbContext.Group0.OrderByDescending(p => p.Group0_ID)
                                .FirstOrDefault(p =>
                                    c.ActionDate.Date >= p.Group0_Date1.Value &&
                                    c.ActionDate.Date <= p.Group0_Date2.Value)!.Group0_ID
                        };

                        DbContext.Set<DataBase.AccountingDocument>().Add(ac);
                    }
                }
            });
        DbContext.CheckDatabaseAndClearCache();
        // SaveCmp is only ever set to true here, never cleared. A true value left from an earlier
        // call therefore also lets the second stage run when this save wrote nothing.
        if (DbContext.SaveChanges() > 0)
            SaveCmp = true;
        if (SaveCmp)
        {
            // Second stage. The grouping key has no Factor, and the records carry no FacNo. Factor
            // goes into SHR6 and Description_ID into SHR instead.
            rozNames.Where(w => w.Atf == 4 || w.Atf == 8 || w.Atf == 58 || w.Atf == 6 || w.Atf == 9 || w.Atf == 35)
                .GroupBy(a => new { a.SND, a.ActionDate, a.PersonID })
                .Join(DbContext.Customers, d => (long?)d.First().PersonID, per => per.Customer_CustomerCode,
                    (d, per) => new { d.Key, per.Customer_ID, per.Customer_Coding, d.First().Factor, Rows = d })
                .ToList().ForEach(o =>
                {
                    foreach (var c in o.Rows)
                    {
                        // Looks up the item for each row. When no Item matches KalaID, kls is
                        // null. A null fails the property pattern, so the `is not` check is true
                        // and the row is still written.
                        var kls=DbContext.Set<DataBase.Item>().FirstOrDefault(p => p.Item_ID == c.KalaID);
                        // Only rows whose item has CodingNo exactly "01" are skipped.
                        if(kls is  not { CodingNo: "01"})
                        {
                            DataBase.AccountingDocument aac = new DataBase.AccountingDocument
                            {
                                CsrRef = o.Customer_ID,
                                PersonID = c.PersonID,
                                SHR = c.Description_ID,
                                SHR6 = c.Factor,
                                SHR11 = c.SHR11,
                                inventory_id = c.AnbarID,
                                item_id = c.KalaID,
                                quantity = c.Tedad,
                                ATF = c.Atf,
                                ArzCode = c.ArzCode,
                                ArzPrice = c.ArzPrice,
                                DisCount = c.Price - c.Price_without_takhfif,
                                UnitPrice = c.Price,
                                VisitorID = c.VisitorID,
                                accountingDocument_date2 = c.ActionDate.Date.ToPersianDate(),
                                accountingDocument_sht = (short?)StHelper.ConvertIpos(c.ActionDate),
                                accountingDocument_userid = UserID,
                                yearID = DbContext.Group0.OrderByDescending(p => p.Group0_ID).FirstOrDefault(p =>
                                    c.ActionDate.Date >= p.Group0_Date1.Value &&
                                    c.ActionDate.Date <= p.Group0_Date2.Value)!.Group0_ID
                            };
                            DbContext.Set<DataBase.AccountingDocument>().Add(aac);
                        }
                    }
                    // This stage saves once per customer group rather than once at the end. The
                    // groups saved before an exception stay written.
                    DbContext.CheckDatabaseAndClearCache();
                    if (DbContext.SaveChanges() > 0) SaveCmp = true;
                });
        }

        DbContext.CheckDatabaseAndClearCache();
    }

    /// <summary>
    /// Mirrors TransferAccountingDocumentToProvisionalInvoice but writes AccountingTempDocument
    /// rows. The first-stage grouping here leaves out Factor.
    /// </summary>
    private void TransferDocumentToAccountingTempDocument(List<Asan.Rozname> rozNames)
    {
        // With Factor outside the grouping key, the FacNo lookup below uses the Factor of the
        // group's first row. All rows in the group share the number that lookup produces.
        rozNames.Where(w => w is { Atf: 3 or 12 or 10 or 16, KalaID: 0 })
            .GroupBy(a => new { a.SND, a.ActionDate, a.PersonID })
            .Join(DbContext.Customers, d => (long?)d.First().PersonID, per => per.Customer_CustomerCode,
                (d, per) => new { d.Key, per.Customer_ID, per.Customer_Coding, d.First().Factor, Rows = d })
            .ToList().ForEach(o =>
            {

                // Takes the maximum FacNo over tracked local temp documents and the top database
                // row for this Factor. The next number is that maximum plus 1, or 0 when neither
                // source has a row.
                DataBase.AccountingTempDocument acd = DbContext.Set<DataBase.AccountingTempDocument>().Local.Where(w => w.SHR == o.Factor)
                    .Concat(DbContext.AccountingTempDocuments.Where(w => w.SHR == o.Factor).OrderByDescending(p => p.FacNo).Take(1))
                    .OrderByDescending(p => p.FacNo).FirstOrDefault();

                // Every row of the group becomes one temp document with the shared FacNo. Its
                // yearID comes from the Group0 range that contains ActionDate, and the highest
                // Group0_ID wins on overlap.
                foreach (var c in o.Rows)
                {
                    DataBase.AccountingTempDocument? acTemp = new DataBase.AccountingTempDocument
                    {
                        FacNo = acd == null ? 0 : acd.FacNo + 1,
                        ATF = c.Atf,
                        ArzPrice = c.ArzPrice,
                        ArzCode = c.ArzCode,
                        CsrRef = o.Customer_ID,
                        DisCount = c.Price - c.Price_without_takhfif,
                        UnitPrice = c.Price,
                        accountingDocument_date2 = c.ActionDate.Date.ToPersianDate(),
                        accountingDocument_sht = (short?)StHelper.ConvertIpos(c.ActionDate),
                        accountingDocument_userid = UserID,
                        inventory_id = c.AnbarID,
                        item_id = c.KalaID,
                        quantity = c.Tedad,
                        SHR = c.Factor,
                        VisitorID = c.VisitorID,
                        yearID = DbContext.Group0.OrderByDescending(p => p.Group0_ID).FirstOrDefault(p =>
                            c.ActionDate.Date >= p.Group0_Date1.Value &&
                            c.ActionDate.Date <= p.Group0_Date2.Value)!.Group0_ID
                    };

                    DbContext.Set<DataBase.AccountingTempDocument>().Add(acTemp);
                }
            });
        DbContext.CheckDatabaseAndClearCache();
        // SaveCmp gates the second stage exactly as in the other transfer method. Because nothing
        // here sets it to false, a true value from an earlier stage still counts.
        if (DbContext.SaveChanges() > 0)
            SaveCmp = true;
        if (SaveCmp)
        {
            // Handles the same Atf set as the second stage above. It writes unnumbered temp
            // documents with SHR from Description_ID and SHR6 from Factor.
            rozNames.Where(w => w.Atf == 4 || w.Atf == 8 || w.Atf == 58 || w.Atf == 6 || w.Atf == 9 || w.Atf == 35)
                .GroupBy(a => new { a.SND, a.ActionDate, a.PersonID })
                .Join(DbContext.Customers, d => (long?)d.First().PersonID, per => per.Customer_CustomerCode,
                    (d, per) => new { d.Key, per.Customer_ID, per.Customer_Coding, d.First().Factor, Rows = d })
                .ToList().ForEach(o =>
                {
                    foreach (var c in o.Rows)
                    {
                        var kls=DbContext.Set<DataBase.Item>().FirstOrDefault(p => p.Item_ID == c.KalaID);
                        // A missing item (null kls) is kept. Only items with CodingNo "01" are
                        // excluded.
                        if(kls is  not { CodingNo: "01"})
                        {
                            DataBase.AccountingTempDocument aac = new DataBase.AccountingTempDocument()
                            {
                                CsrRef = o.Customer_ID,
                                PersonID = c.PersonID,
                                SHR = c.Description_ID,
                                SHR6 = c.Factor,
                                SHR11 = c.SHR11,
                                inventory_id = c.AnbarID,
                                item_id = c.KalaID,
                                quantity = c.Tedad,
                                ATF = c.Atf,
                                ArzCode = c.ArzCode,
                                ArzPrice = c.ArzPrice,
                                DisCount = c.Price - c.Price_without_takhfif,
                                UnitPrice = c.Price,
                                VisitorID = c.VisitorID,
                                accountingDocument_date2 = c.ActionDate.Date.ToPersianDate(),
                                accountingDocument_sht = (short?)StHelper.ConvertIpos(c.ActionDate),
                                accountingDocument_userid = UserID,
                                yearID = DbContext.Group0.OrderByDescending(p => p.Group0_ID).FirstOrDefault(p =>
                                    c.ActionDate.Date >= p.Group0_Date1.Value &&
                                    c.ActionDate.Date <= p.Group0_Date2.Value)!.Group0_ID
                            };
                            DbContext.Set<DataBase.AccountingTempDocument>().Add(aac);
                        }
                    }

                    // Saves after each customer group, so a failure leaves the earlier groups
                    // stored.
                    DbContext.CheckDatabaseAndClearCache();
                    if (DbContext.SaveChanges() > 0) SaveCmp = true;
                });
        }

        DbContext.CheckDatabaseAndClearCache();
    }
    
    
    #region Get ATF Done
    /// <summary>
    /// اسناد راس چک 
    /// </summary>
    private void MoveBankTemporaryHeadToCheque()
    {
        // Stops before any work when the Cheques set is null.
        if (DbContext.Cheques == null!) return;
        try
        {
            // Cheques with BankID 0 are skipped. The rest are ordered and grouped by BankID, and
            // the grouping only decides the order in which entities are registered.
            IEnumerable<IGrouping<byte, Cheque>> lstCheck = DbContext.Cheques.Where(w => w.BankID != 0)
                .OrderBy(x => x.BankID).GroupBy(p => p.BankID);
            foreach (var group in lstCheck)
            {
                // Projects each cheque into a new Cheque entity. It keeps Cheque_ID, CheqNo,
                // Amount, ChequeBookNumber, TransactionNumber and CustomerName, and copies the
                // byte BankID into the int CbrRef. Any other property keeps its default.
                foreach (DataBase.Cheque? chk in group.Select(p => new
                         {
                             ChequeID = p.Cheque_ID, ChequeNo = p.CheqNo, CbrRef = p.BankID, AmountCheque = p.Amount,
                             p.ChequeBookNumber, p.TransactionNumber, CustomerNameCheque = p.CustomerName
                         }).Select(chk => new DataBase.Cheque
                         {
                             Amount = chk.AmountCheque,
                             ChequeBookNumber = chk.ChequeBookNumber,
                             CbrRef = (int)chk.CbrRef,
                             TransactionNumber = chk.TransactionNumber,
                             Cheque_ID = chk.ChequeID,
                             CustomerName = chk.CustomerNameCheque,
                             CheqNo = chk.ChequeNo
                         }))
                    DbContext.Cheques.SetToAdded(chk);
            }
        }
        catch (Exception ex)
        {
            // The message joins the localized prefix with the exception text. Cheques registered
            // before the failure stay registered.
            Helper.MessageBoxError($"{Localization.Language.GetAttemptedOfCheque} ={ex.Message}");
        }
    }

    /// <summary>
    /// جابجایی سند حسابداری به تجاری موقت
    /// </summary>
    private void MoveDocToTempComdo()
    {
        // The progress total is the number of ATF 12 rows, even though some of them may be skipped
        // below.
        if (DbContext.Rozname == null) return;
        UpdateProgress(DbContext.Rozname.Count(w => w.ATF == 12));
        try
        {
            // Rows are processed per PersonID in date order. The new DateTime built from year,
            // month and day drops the time part, so rows from the same day keep no particular
            // order.
            IEnumerable<DataBase.Rozname> lstRos = DbContext.Rozname
                .Where(w => w.ATF == 12)
                .OrderBy(x => x.PersonID)
                .ThenBy(g => new DateTime(g.ActionDate!.Value.Year, g.ActionDate.Value.Month, g.ActionDate.Value.Day));

            foreach (DataBase.Rozname ros in lstRos)
            {
                // Matches the latest AccountingDocument by FacNo whose SHR equals this row's
                // Description_ID and whose ArzCode and date string equal this row's. The row is
                // skipped when none exists.
                var doc=DbContext.AccountingDocuments.OrderByDescending(p=>p.FacNo)
                    .FirstOrDefault(p=>p.SHR==ros.Description_ID && p.ArzCode==ros.ArzCode                                                    
                                                                  && p.accountingDocument_date2 == ros.ActionDate.ToPersianDate());
                if(doc is null) continue;
                // The period comes from Date_tasvie, not ActionDate. A row with no Date_tasvie, or
                // with a date outside every Group0 range, is skipped rather than failing.
                var year = DbContext.Group0.OrderByDescending(p=>p.Group0_ID)
                    .FirstOrDefault(p => ros.Date_tasvie.HasValue && ros.Date_tasvie.Value.Date >= p.Group0_Date1.Value && ros.Date_tasvie.Value.Date <= p.Group0_Date2.Value);
                if(year is null) continue;
                // Reuses the matched document's FacNo, so the temp document shares its number.
                // CsrRef takes the PersonID directly, with no customer lookup, and SHR takes SND.
                var aTempDoc = new DataBase.AccountingTempDocument
                {
                    FacNo = doc.FacNo,
                    ATF = ros.ATF,
                    ArzPrice = ros.ArzPrice,
                    ArzCode = ros.ArzCode,
                    CsrRef = ros.PersonID,
                    DisCount = ros.Price - ros.Price_without_takhfif,
                    UnitPrice = ros.Price,
                    accountingDocument_date2 = ros.ActionDate.ToPersianDate(),
                    accountingDocument_sht = (short?)StHelper.ConvertIpos(ros.ActionDate),
                    accountingDocument_userid = ros.UserID,
                    inventory_id = ros.AnbarID,
                    item_id = ros.KalaID,
                    quantity = ros.Tedad,
                    SHR = ros.SND,
                    VisitorID = ros.VisitorID,
                    yearID = year.Group0_ID
                };
                // Added to the context only. No SaveChanges is called in this method.
                DbContext.AccountingTempDocuments.Add(aTempDoc);
                
            }
        }
        catch (Exception ex)
        {
            Helper.MessageBoxError($"{Localization.Language.GetAttemptedOfDoc} ={ex.Message}");
        }
    }

    /// <summary>
    /// جابجایی اسناد بدون ریزش
    /// </summary>
    private void MoveDocToBiilTestWithOutRezesh()
    {
        if (DbContext.Rozname == null) return;
        UpdateProgress(DbContext.Rozname.Count(w => w.ATF == 3));
        try
        {
            // ATF 3 rows are grouped by PersonID. Each group is materialized with ToList and then
            // registered before moving to the next person.
            IEnumerable<IGrouping<uint, DataBase.Rozname>> lstRos = DbContext.Rozname.Where(w => w.ATF == 3).OrderBy(x => x.PersonID).GroupBy(p => p.PersonID);
            foreach (var group in lstRos)
            {
                // Every record is written with ATF 57 instead of the source value 3. yearID uses
                // the Date_tasvie range lookup, and a missing Date_tasvie or an uncovered date
                // makes FirstOrDefault return null. Dereferencing that null throws, which jumps to
                // the catch and stops all remaining groups.
                var a= group.Select(ros => new DataBase.AccountingDocument
                    { ArzPrice = ros.ArzPrice, ArzCode = ros.ArzCode, CsrRef = ros.PersonID, DisCount = ros.Price - ros.Price_without_takhfif, UnitPrice = ros.Price, accountingDocument_date2 = ros.ActionDate.ToPersianDate(), accountingDocument_sht = (short?)StHelper.ConvertIpos(ros.ActionDate) , accountingDocument_userid = ros.UserID, inventory_id = ros.AnbarID, item_id = ros.KalaID, quantity = ros.Tedad, SHR = ros.SND, VisitorID = ros.VisitorID , yearID = DbContext.Group0.OrderByDescending(p=>p.Group0_ID).FirstOrDefault(p=>ros.Date_tasvie.HasValue && ros.Date_tasvie.Value.Date >= p.Group0_Date1.Value && ros.Date_tasvie.Value.Date <= p.Group0_Date2.Value)!.Group0_ID, ATF = 57 }).ToList();
                foreach ( DataBase.AccountingDocument x in a )
                    DbContext.AccountingDocuments.SetToAdded(x);
                // Runs once per person group, after that group's records are registered.
                UpDateCmp();
            }
        }
        catch (Exception ex)
        {
            Helper.MessageBoxError($"{Localization.Language.GetAttemptedOfDoc} ={ex.Message}");
        }
    }

    /// <summary>
    /// اسناد صندوق
    /// </summary>
    private void MoveFund()
    {
        if (DbContext.Rozname == null) return;
        UpdateProgress(DbContext.Rozname.Count(w => w.ATF == 16));
        try
        {
            // Only ATF 16 rows are read. The PersonID grouping sets the order in which records are
            // registered.
            IEnumerable<IGrouping<uint, DataBase.Rozname>> lstRos = DbContext.Rozname
                .Where(w => w.ATF == 16).OrderBy(x => x.PersonID).GroupBy(p => p.PersonID);
            foreach (var group in lstRos)
            {
                // Each row is mapped lazily while it is enumerated. A failed period lookup throws
                // partway through and leaves the earlier rows registered.
                foreach (DataBase.AccountingDocument acd in from ros in @group
                         select new DataBase.AccountingDocument
                         {
                             // SHR takes Description_ID and SHR6 takes Factor, as in the second
                             // transfer stage. ArzCode, ArzPrice and DisCount are not set.
                             CsrRef = ros.PersonID,
                             accountingDocument_date2 = ros.ActionDate.ToPersianDate(),
                             accountingDocument_sht = (short?)StHelper.ConvertIpos(ros.ActionDate),
                             accountingDocument_userid = ros.UserID,
                             ATF = 16,
                             inventory_id = ros.AnbarID,
                             item_id = ros.KalaID,
                             quantity = ros.Tedad,
                             SHR = ros.Description_ID,
                             UnitPrice = ros.Price,
                             SHR6 = ros.Factor,
                             VisitorID = ros.VisitorID,
                             yearID = DbContext.Group0.OrderByDescending(p=>p.Group0_ID).FirstOrDefault(p=>ros.Date_tasvie!=null && ros.Date_tasvie.Value.Date >= p.Group0_Date1 && ros.Date_tasvie.Value.Date <= p.Group0_Date2)!.Group0_ID
                         })
                    DbContext.AccountingDocuments.SetToAdded(acd);
            }
        }
        catch (Exception ex)
        {
            Helper.MessageBoxError($"{Localization.Language.GetAttemptedOfFund} ={ex.Message}");
        }
    }

    /// <summary>
    /// مبدا سفارش
    /// </summary>
    private void MoveOrderOrigin()
    {
        if (DbContext.Rozname == null) return;
        UpdateProgress(DbContext.Rozname.Count(w => w.ATF == 13));
        try
        {
            // ATF 13 rows grouped by PersonID. The query below flattens the groups back into one
            // sequence, so the grouping only orders the records.
            IEnumerable<IGrouping<uint, DataBase.Rozname>> lstRos = DbContext.Rozname.Where(w => w.ATF == 13).OrderBy(x => x.PersonID).GroupBy(p => p.PersonID);
            // Each record keeps ATF 13 with SHR from SND. Its yearID comes from the Group0 range
            // that contains Date_tasvie, and the highest Group0_ID wins.
            foreach (DataBase.AccountingDocument acd in from @group in lstRos
                                                        from ros in @group
                                                        select new DataBase.AccountingDocument { CsrRef = ros.PersonID, ATF = 13, inventory_id = ros.AnbarID, item_id = ros.KalaID, UnitPrice = ros.Price, accountingDocument_date2 = ros.ActionDate.ToPersianDate(), accountingDocument_sht = (short?)StHelper.ConvertIpos(ros.ActionDate), accountingDocument_userid = ros.UserID, quantity = ros.Tedad, VisitorID = ros.VisitorID, SHR = ros.SND, yearID = DbContext.Group0.OrderByDescending(p=>p.Group0_ID).FirstOrDefault(p=>ros.Date_tasvie.HasValue && ros.Date_tasvie.Value.Date >= p.Group0_Date1.Value && ros.Date_tasvie.Value.Date <= p.Group0_Date2.Value)!.Group0_ID })
                DbContext.AccountingDocuments.SetToAdded(acd);
        }
        catch (Exception ex)
        {
            Helper.MessageBoxError($"{Localization.Language.GetAttemptedOfOrderOrigin} ={ex.Message}");
        }
    }

    /// <summary>
    /// سند آماده سازی
    /// </summary>
    private void MoveDocumentPreparation()
    {
        if (DbContext.Rozname == null) return;
        UpdateProgress(DbContext.Rozname.Count(w => w.ATF == 9));
        try
        {
            // ATF 9 rows, registered per PersonID group.
            IEnumerable<IGrouping<uint, DataBase.Rozname>> lstRos = DbContext.Rozname
                .Where(w => w.ATF == 9).OrderBy(x => x.PersonID).GroupBy(p => p.PersonID);
            foreach (var group in lstRos)
            {
                // Each row becomes an ATF 9 record. A row without Date_tasvie, or one outside
                // every Group0 range, throws here and ends the method through the catch.
                foreach (DataBase.AccountingDocument acd in from ros in @group
                         select new DataBase.AccountingDocument
                         {
                             CsrRef = ros.PersonID,
                             ATF = 9,
                             inventory_id = ros.AnbarID,
                             item_id = ros.KalaID,
                             UnitPrice = ros.Price,
                             accountingDocument_date2 = ros.ActionDate.ToPersianDate(),
                             accountingDocument_sht = (short?)StHelper.ConvertIpos(ros.ActionDate),
                             accountingDocument_userid = ros.UserID,
                             quantity = ros.Tedad,
                             VisitorID = ros.VisitorID,
                             SHR = ros.SND,
                             yearID = DbContext.Group0.OrderByDescending(p=>p.Group0_ID)
                                 .FirstOrDefault(p=>ros.Date_tasvie.HasValue && ros.Date_tasvie.Value.Date >= p.Group0_Date1.Value && ros.Date_tasvie.Value.Date <= p.Group0_Date2.Value)!.Group0_ID
                         })
                    DbContext.AccountingDocuments.SetToAdded(acd);
            }
        }
        catch (Exception ex)
        {
            Helper.MessageBoxError($"{Localization.Language.GetAttemptedOfDocumentPreparation} ={ex.Message}");
        }
    }

    /// <summary>
    /// سند رفع مغایرت
    /// </summary>
    private void MoveDocumentResolutionOfDisagrement()
    {
        if (DbContext.Rozname == null) return;
        UpdateProgress(DbContext.Rozname.Count(w => w.ATF == 10));
        try
        {
            // ATF 10 rows grouped by PersonID. Inside each group only rows with KalaID 0 are
            // converted, and the others are ignored.
            IEnumerable<IGrouping<uint, DataBase.Rozname>> lstRos = DbContext.Rozname
                .Where(w => w.ATF == 10).OrderBy(x => x.PersonID).GroupBy(p => p.PersonID);
            foreach (var group in lstRos)
            {
                foreach (DataBase.AccountingDocument acd in from ros in @group
                         where ros.KalaID == 0
                         select new DataBase.AccountingDocument
                         {
                             // Records are written with ATF 3 instead of the source ATF 10. They
                             // keep ArzPrice and ArzCode, and SHR comes from SND.
                             CsrRef = ros.PersonID,
                             ATF = 3,
                             ArzPrice = ros.ArzPrice,
                             ArzCode = ros.ArzCode,
                             UnitPrice = ros.Price,
                             accountingDocument_date2 = ros.ActionDate.ToPersianDate(),
                             accountingDocument_sht = (short?)StHelper.ConvertIpos(ros.ActionDate),
                             yearID = DbContext.Group0.OrderByDescending(p=>p.Group0_ID).FirstOrDefault(p=>ros.Date_tasvie.HasValue && ros.Date_tasvie.Value.Date >= p.Group0_Date1.Value && ros.Date_tasvie.Value.Date <= p.Group0_Date2.Value)!.Group0_ID,
                             accountingDocument_userid = ros.UserID,
                             inventory_id = ros.AnbarID,
                             item_id = ros.KalaID,
                             quantity = ros.Tedad,
                             VisitorID = ros.VisitorID,
                             SHR = ros.SND
                         })
                    DbContext.AccountingDocuments?.SetToAdded(acd);
            }
        }
        catch (Exception ex)
        {
            Helper.MessageBoxError($"{Localization.Language.GetAttemptedOfDocumentResolutionOfDisagrement} ={ex.Message}");
        }
    }
    #endregion
    
}
