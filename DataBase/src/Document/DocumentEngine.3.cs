/*
 * Posts selected accounting documents into summary journal documents inside one transaction.
 * Selected search rows are grouped by day or by week. Each group's detail lines are joined back to
 * their accounting documents and rolled up by the first three characters of their coding into
 * debit totals and credit totals. For each group that has both, a journal header is numbered and
 * its rows are written through InsertJournalDetail. The source accounting documents are then
 * linked to the new journal and moved from status 1 to status 2. Any exception rolls the whole run
 * back, and the method returns -1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Globalization;
using System.Xml.XPath;
using System.Data;
using System.Security.AccessControl;


using SharedDLL;
using System.Transactions;
using AccountingDataContext;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.DocumentEngine;
using SharedDLL.DatabaseContext;
using DatabaseContext = SharedDLL.DatabaseContext;



namespace DataBase.Document
{
    public partial class DocumentEngine
    {
        /// <summary>
        /// Mode 1 groups by calendar day and mode 2 by week; any other mode posts nothing and still
        /// returns -1. EditID is stored on every new header as Journal_RecycleID. The return value
        /// is the code assigned to the last journal written in this call, and LstAcountingID holds
        /// the document IDs collected for the last group examined.
        /// </summary>
        public decimal InserJournalDaily(List<AccountingDataContext.AccountingDocDetail> LstAccountingDetail, List<csJornalCardex> lstSearchAll,
            decimal? _IDCode, DateTime _DateDoc,
            DateTime _DateSet,
         string _Description, out List<int> LstAcountingID, int Typedailyweeklymonthly = 1, int? EditID = null)
        {
            // Stays -1 when no group produces a journal, when the mode is neither 1 nor 2, or when
            // the catch block runs.
            decimal Code = -1;
            // Assigned up front because an out parameter must be set even if the body throws
            // before any group is processed.
            LstAcountingID = new List<int>();
            try
            {
                // Every read and insert in the method goes through this one context, and it is
                // passed to InsertJournalDetail so detail rows share the same unit of work as
                // their header.
                using (var ctx = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A single scope covers all groups, so an exception in a later group also
                    // discards journals already submitted for earlier groups.
                    using (TransactionScope Tran = new TransactionScope())
                    {
                        if (Typedailyweeklymonthly == 2)//بصورت هفتگی
                        {
                            // Weeks start on Friday, and week 1 is the first week holding at least
                            // four days of the new year; the key is the week number alone.
                            Func<DateTime, int> weekProjector = (DateTime d) => CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Friday);
                            // Only rows flagged Select are posted. Sorting by date makes each week
                            // group's First() its earliest date, which later becomes the journal
                            // date.
                            var datefielter = (from con in lstSearchAll
                                               where con.Select == true
                                               orderby con.Date
                                               select con).ToList();
                            var querygroup = datefielter.GroupBy(d => weekProjector(d.Date.Value)).ToList();
                            foreach (var item in querygroup)
                            {
                                // Keeps detail lines whose document is in this week group, is
                                // still at status 1 and has a coding of at least three digits. The
                                // coding is cut to its first three characters, so 1101005 and
                                // 1102010 both fall under "110" and are summed together.
                                var queyListDoc = (from doc in LstAccountingDetail
                                                   join a in item on doc.AccountingDocument.AccountingDocument_ID equals a.AccountingID
                                                   where doc.AccountingDocument.AccountingDocument_DefinateStatus == 1 && !(doc.AccountingDocDetail_Coding.Value.ToString().Length < 3)
                                                   select new
                                                   {
                                                       AccountingDocDetail_ID = doc.AccountingDocDetail_ID,
                                                       AccountingDocDetail_AccDocumentID = doc.AccountingDocDetail_AccDocumentID,
                                                       AccountingDocDetail_Coding = doc.AccountingDocDetail_Coding.ToString().Substring(0, 3),
                                                       AccountingDocDetail_Description = doc.AccountingDocDetail_Description,
                                                       AccountingDocDetail_Row = doc.AccountingDocDetail_Row,
                                                       AccountingDocDetail_DebtorAmount = doc.AccountingDocDetail_DebtorAmount,
                                                       AccountingDocDetail_CreditorAmount = doc.AccountingDocDetail_CreditorAmount,
                                                       AccountingDocDetail_Count = doc.AccountingDocDetail_Count,
                                                       Accounting = doc.AccountingDocument
                                                   }).ToList()
                                              .GroupBy(g => g.AccountingDocDetail_Coding);

                                List<RowDoc> lstDoc = new List<RowDoc>();
                                List<RowDoc> lstdoc1 = new List<RowDoc>();
                                string description = Lang.ChangLanguage("Message.AsAccountingDocument", "به شرح سند حسابداری");
                                description = _Description != "" ? _Description : Lang.ChangLanguage("Message.AsAccountingDocument", "به شرح سند حسابداری");
                                // Builds one debit row per three-digit prefix. Null and zero
                                // debtor amounts are skipped, the prefix string is parsed to a
                                // number ("110" becomes 110), and the description is taken from
                                // the first line of the prefix group.
                                lstDoc = (from bsd in queyListDoc
                                          select new SharedDLL.DocumentEngine.RowDoc
                                          {
                                              CodingID = Convert.ToInt64((bsd.Select(s => s.AccountingDocDetail_Coding).FirstOrDefault())),
                                              DebtorAmount = bsd.Where(c => c.AccountingDocDetail_DebtorAmount != null && c.AccountingDocDetail_DebtorAmount != 0).Sum(s => s.AccountingDocDetail_DebtorAmount),
                                              Description = bsd.Select(s => s.AccountingDocDetail_Description).FirstOrDefault()
                                          }).ToList();
                                // A prefix with only credit lines sums to 0 here and is dropped.
                                // For example, debits 500 and 0 with credits 0 and 300 give one
                                // debit row of 500 and, below, one credit row of 300 for the same
                                // prefix.
                                lstDoc = lstDoc.Where(c => c.DebtorAmount != 0 && c.DebtorAmount != null).ToList();
                                // Mirrors the debit pass for creditor amounts, producing an
                                // independent list of credit rows per prefix.
                                lstdoc1 = (from bsd in queyListDoc
                                           select new SharedDLL.DocumentEngine.RowDoc
                                           {
                                               CodingID = Convert.ToInt64((bsd.Select(s => s.AccountingDocDetail_Coding).FirstOrDefault())),
                                               CreditorAmount = bsd.Where(c => c.AccountingDocDetail_CreditorAmount != null && c.AccountingDocDetail_CreditorAmount != 0).Sum(s => s.AccountingDocDetail_CreditorAmount),
                                               Description = bsd.Select(s => s.AccountingDocDetail_Description).FirstOrDefault()
                                           }).ToList();
                                lstdoc1 = lstdoc1.Where(c => c.CreditorAmount != 0 && c.CreditorAmount != null).ToList();
                                // Reset for every group, so the out list reflects only the group
                                // handled last.
                                LstAcountingID = new List<int>();
                                // Collects document IDs from every prefix group. A document with
                                // lines under several prefixes appears more than once and is
                                // de-duplicated at the Distinct call after the loop.
                                var LstID = (from a in queyListDoc
                                             select new
                                             {
                                                 id = (from s in a
                                                       select s.Accounting.AccountingDocument_ID).Distinct().ToList()
                                             }).Distinct().ToList();
                                for (int i = 0; i < LstID.Count; i++)
                                {
                                    for (int j = 0; j < LstID[i].id.Count; j++)
                                    {
                                        LstAcountingID.Add(LstID[i].id[j]);
                                    }

                                }
                                LstAcountingID = LstAcountingID.Distinct().ToList();
                                // A group lacking either debit or credit rows gets no journal and
                                // no status change, and Code keeps its previous value.
                                if (lstDoc.Count > 0 && lstdoc1.Count > 0)
                                {
                                    // Loads every journal, recycled ones included, so the maximum
                                    // used for the next code also counts recycled journals.
                                    var listDoc = ctx.JournalDocuments.ToList();
                                    if (_IDCode == null)
                                    {
                                        if (listDoc.Count > 0)
                                        {
                                            // The highest existing code plus one; with codes 7, 12
                                            // and 41 stored, the new journal gets 42.
                                            Code = listDoc.OrderByDescending(c => c.Journal_IDCode).First().Journal_IDCode.Value + 1;
                                        }
                                        else
                                        {
                                            Code = 1;
                                        }
                                    }
                                    else
                                    {
                                        //اگر کد عدد بود و قبلا ثبت کرده بودند واردم نکن
                                        //اگر عدد بود و قبلا پاکش کرده بودند کد همان عدد را قرار بده
                                        //اگر عدد نبودبه ی صورت پیش فرض
                                        var CheckCode = ctx.JournalDocuments.ToList().Where(p => p.Journal_IDCode == _IDCode && p.Journal_Recycle == false).FirstOrDefault();
                                        // The requested code is reused unless a live (not
                                        // recycled) journal already holds it; a recycled journal
                                        // with that code does not block it.
                                        if (CheckCode == null)//اگر کد تکراری نبود خود کد را ثبت کن
                                        {
                                            Code = _IDCode.Value;
                                        }
                                        else
                                        {
                                            // When several groups are posted with one requested
                                            // code, the first group takes it. Later groups see
                                            // that journal, already submitted in this transaction,
                                            // and fall back to the maximum plus one.
                                            Code = listDoc.OrderByDescending(c => c.Journal_IDCode).First().Journal_IDCode.Value + 1;//ثبت پیش فرض
                                        }
                                    }
                                    JournalDocument Journal = new JournalDocument();
                                    Journal.Journal_USID = ClassDataBaseAsan7.USID;
                                    // The earliest selected date of the week, because the group
                                    // keeps the date order of its source.
                                    Journal.Journal_DateDoc = item.First().Date.Value;
                                    Journal.Journal_DateSet = _DateSet;
                                    Journal.Journal_Description = _Description;
                                    Journal.Journal_IDCode = Code;
                                    Journal.Journal_Recycle = false;
                                    Journal.Journal_RecycleID = EditID;
                                    // Only queued here; nothing reaches the database until the
                                    // SubmitChanges after the detail rows.
                                    ctx.JournalDocuments.InsertOnSubmit(Journal);
                                    // Debit rows are written first with a null credit, then credit
                                    // rows with a null debit, all attached to the same header.
                                    foreach (var row in lstDoc)
                                    {
                                        InsertJournalDetail(Journal, row.CodingID, row.Description, row.DebtorAmount, null, ctx);
                                    }
                                    foreach (var row in lstdoc1)
                                    {
                                        InsertJournalDetail(Journal, row.CodingID, row.Description, null, row.CreditorAmount, ctx);

                                    }
                                    // Submitted before linking so that Journal_ID, copied onto
                                    // each accounting document below, holds the value of the
                                    // stored row.
                                    ctx.SubmitChanges();
                                    // A deferred query, re-run for each ID in the loop; recycled
                                    // accounting documents are never linked.
                                    var acountingDucument = ctx.AccountingDocuments.Where(c => c.AccountingDocument_Recycle == null || c.AccountingDocument_Recycle == false);
                                    foreach (var acID in LstAcountingID)
                                    {
                                        var accoun = acountingDucument.Where(c => c.AccountingDocument_ID == acID).FirstOrDefault();

                                        if (accoun != null)
                                        {
                                            accoun.AccountingDocument_Referjournal = Journal.Journal_ID;
                                            // Status 2 marks the document as posted. Because only
                                            // status 1 lines are taken when grouping, a document
                                            // linked here is not collected again from data read
                                            // after this change.
                                            accoun.AccountingDocument_DefinateStatus = 2;
                                            accoun.AccountingDocument_DefinateDate = item.First().Date.Value;
                                            accoun.AccountingDocument_DefinateDateSet = _DateSet;
                                        }
                                    }
                                    // A second submit saves the links and status changes made to
                                    // the accounting documents.
                                    ctx.SubmitChanges();
                                }
                            }
                        }
                        else if (Typedailyweeklymonthly == 1)//بصورت روزانه
                        {


                            // A day group's key is the date as a short date string in the current
                            // culture, so times of day are ignored and every row of one calendar
                            // day shares a journal.
                            var query = (from doc in lstSearchAll
                                         where doc.Select == true
                                         orderby doc.Date
                                         select doc).ToList()
                                        .GroupBy(c => c.Date.Value.ToShortDateString()).ToList();
                            foreach (var item in query)
                            {
                                // Applies the same status-1 and three-digit coding filter and the
                                // same three-character truncation as the weekly branch, with
                                // method syntax in place of a query expression.
                                var queyListDoc = LstAccountingDetail.Where(c => c.AccountingDocument.AccountingDocument_DefinateStatus == 1 && !(c.AccountingDocDetail_Coding.Value.ToString().Length < 3))
                                            .Join(item,
                                            ac => ac.AccountingDocument.AccountingDocument_ID,
                                            p => p.AccountingID,
                                            (ac, p) => new
                                            {
                                                AccountingDocDetail_ID = ac.AccountingDocDetail_ID,
                                                AccountingDocDetail_AccDocumentID = ac.AccountingDocDetail_AccDocumentID,
                                                AccountingDocDetail_Coding = ac.AccountingDocDetail_Coding.ToString().Substring(0, 3),
                                                AccountingDocDetail_Description = ac.AccountingDocDetail_Description,
                                                AccountingDocDetail_Row = ac.AccountingDocDetail_Row,
                                                AccountingDocDetail_DebtorAmount = ac.AccountingDocDetail_DebtorAmount,
                                                AccountingDocDetail_CreditorAmount = ac.AccountingDocDetail_CreditorAmount,
                                                AccountingDocDetail_Count = ac.AccountingDocDetail_Count,
                                                Accounting = ac.AccountingDocument
                                            }).ToList()
                                            .GroupBy(g => g.AccountingDocDetail_Coding);

                                List<RowDoc> lstDoc = new List<RowDoc>();
                                List<RowDoc> lstdoc1 = new List<RowDoc>();
                                string description = Lang.ChangLanguage("Message.AsAccountingDocument", "به شرح سند حسابداری");
                                description = _Description != "" ? _Description : Lang.ChangLanguage("Message.AsAccountingDocument", "به شرح سند حسابداری");
                                // Debit roll-up per prefix, identical in rule to the weekly
                                // branch: null and zero amounts are skipped, and the first line's
                                // description is used.
                                lstDoc = (from bsd in queyListDoc
                                          select new SharedDLL.DocumentEngine.RowDoc
                                          {
                                              CodingID = Convert.ToInt64((bsd.Select(s => s.AccountingDocDetail_Coding).FirstOrDefault())),
                                              DebtorAmount = bsd.Where(c => c.AccountingDocDetail_DebtorAmount != null && c.AccountingDocDetail_DebtorAmount != 0).Sum(s => s.AccountingDocDetail_DebtorAmount),
                                              Description = bsd.Select(s => s.AccountingDocDetail_Description).FirstOrDefault()
                                          }).ToList();
                                lstDoc = lstDoc.Where(c => c.DebtorAmount != 0 && c.DebtorAmount != null).ToList();
                                // Credit roll-up per prefix; rows whose total is zero are removed
                                // right after.
                                lstdoc1 = (from bsd in queyListDoc
                                           select new SharedDLL.DocumentEngine.RowDoc
                                           {
                                               CodingID = Convert.ToInt64((bsd.Select(s => s.AccountingDocDetail_Coding).FirstOrDefault())),
                                               CreditorAmount = bsd.Where(c => c.AccountingDocDetail_CreditorAmount != null && c.AccountingDocDetail_CreditorAmount != 0).Sum(s => s.AccountingDocDetail_CreditorAmount),
                                               Description = bsd.Select(s => s.AccountingDocDetail_Description).FirstOrDefault()
                                           }).ToList();
                                lstdoc1 = lstdoc1.Where(c => c.CreditorAmount != 0 && c.CreditorAmount != null).ToList();
                                LstAcountingID = new List<int>();
                                var LstID = (from a in queyListDoc
                                             select new
                                             {
                                                 id = (from s in a
                                                       select s.Accounting.AccountingDocument_ID).Distinct().ToList()
                                             }).Distinct().ToList();
                                for (int i = 0; i < LstID.Count; i++)
                                {
                                    for (int j = 0; j < LstID[i].id.Count; j++)
                                    {
                                        LstAcountingID.Add(LstID[i].id[j]);
                                    }

                                }
                                LstAcountingID = LstAcountingID.Distinct().ToList();
                                // As in the weekly branch, a day with only one side present
                                // produces no journal.
                                if (lstDoc.Count > 0 && lstdoc1.Count > 0)
                                {
                                    // Includes recycled journals, so numbering continues past
                                    // them.
                                    var listDoc = ctx.JournalDocuments.ToList();
                                    if (_IDCode == null)
                                    {
                                        if (listDoc.Count > 0)
                                        {
                                            Code = listDoc.OrderByDescending(c => c.Journal_IDCode).First().Journal_IDCode.Value + 1;
                                        }
                                        else
                                        {
                                            Code = 1;
                                        }
                                    }
                                    else
                                    {

                                        // The requested code is rejected only when a live journal
                                        // already uses it.
                                        var CheckCode = ctx.JournalDocuments.ToList().Where(p => p.Journal_IDCode == _IDCode && p.Journal_Recycle == false).FirstOrDefault();
                                        if (CheckCode == null)//اگر کد تکراری نبود خود کد را ثبت کن
                                        {
                                            Code = _IDCode.Value;
                                        }
                                        else
                                        {
                                            Code = listDoc.OrderByDescending(c => c.Journal_IDCode).First().Journal_IDCode.Value + 1;//ثبت پیش فرض
                                        }
                                    }
                                    JournalDocument Journal = new JournalDocument();
                                    Journal.Journal_USID = ClassDataBaseAsan7.USID;
                                    // The key string is parsed back with the current culture,
                                    // giving midnight of that day as the journal date.
                                    Journal.Journal_DateDoc = Convert.ToDateTime(item.Key);
                                    Journal.Journal_DateSet = _DateSet;
                                    Journal.Journal_Description = _Description;
                                    Journal.Journal_IDCode = Code;
                                    Journal.Journal_Recycle = false;
                                    Journal.Journal_RecycleID = EditID;
                                    ctx.JournalDocuments.InsertOnSubmit(Journal);
                                    foreach (var row in lstDoc)
                                    {
                                        InsertJournalDetail(Journal, row.CodingID, row.Description, row.DebtorAmount, null, ctx);
                                    }
                                    foreach (var row in lstdoc1)
                                    {
                                        InsertJournalDetail(Journal, row.CodingID, row.Description, null, row.CreditorAmount, ctx);

                                    }
                                    // Saves the header and its detail rows so the journal's ID can
                                    // be copied onto the source documents.
                                    ctx.SubmitChanges();
                                    var acountingDucument = ctx.AccountingDocuments.Where(c => c.AccountingDocument_Recycle == null || c.AccountingDocument_Recycle == false);
                                    foreach (var acID in LstAcountingID)
                                    {
                                        var accoun = acountingDucument.Where(c => c.AccountingDocument_ID == acID).FirstOrDefault();

                                        if (accoun != null)
                                        {
                                            accoun.AccountingDocument_Referjournal = Journal.Journal_ID;
                                            accoun.AccountingDocument_DefinateStatus = 2;
                                            // The posting date on each document is the same
                                            // midnight date given to the journal.
                                            accoun.AccountingDocument_DefinateDate = Convert.ToDateTime(item.Key);
                                            accoun.AccountingDocument_DefinateDateSet = _DateSet;
                                        }
                                    }
                                    // Persists the document links and the move to status 2 for
                                    // this day.
                                    ctx.SubmitChanges();
                                }
                            }
                        }
                        // Reached only without an exception, including runs where no group was
                        // posted; without it, disposing the scope discards every change.
                        Tran.Complete();
                    }

                }
            }
            catch (Exception ex)
            {

                // By the time this runs, the using blocks have disposed the scope without
                // Complete, so nothing from this call is committed.
                ClassExceptions.exeption(ex, "");
                // Overrides any code already assigned to an earlier group, since that journal was
                // not committed.
                Code = -1;
            }
            return Code;
        }

    }
}
