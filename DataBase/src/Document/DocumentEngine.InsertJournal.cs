/*
 * Posts a journal voucher: it picks a voucher number, adds a JournalDocument with one detail line
 * per debit and credit row, and saves it. It then links the listed accounting documents to the new
 * voucher and stamps them with status 2 and the voucher dates. Two SubmitChanges calls split this
 * work, so the saved flag can tell the catch block whether the voucher itself was already written.
 */
using AccountingDataContext;
using AutoMapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBase.Document
{


    public partial class DocumentEngine
    {


        /// <summary>
        /// Returns the posted voucher number, or -1 when either line list is empty or an exception
        /// is caught before the voucher is saved; if the failure comes later, the chosen number is
        /// still returned.
        /// </summary>
        public decimal InserJournal(List<SharedDLL.DocumentEngine.RowDoc> _BedList, List<SharedDLL.DocumentEngine.RowDoc> _BesList, decimal? _IDCode, DateTime _DateDoc, DateTime _DateSet, string _Description, List<int> _LstAccountingID, int? EditID = null)
        {
            // Stays -1 when either line list is empty, since nothing is then written.
            decimal _ID = -1;
            // Set only after the first submit, so a later failure keeps the chosen number.
            bool saved = false;

            try
            {

                using (AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    if (_BedList.Count > 0 && _BesList.Count > 0)
                    {


                        List<JournalDocument> docList = db.JournalDocuments.ToList();

                        // With no requested number, the highest existing Journal_IDCode plus one
                        // is used, counting recycled vouchers too: highest 41 gives 42, and an
                        // empty table gives 1.
                        if (_IDCode == null)
                        {
                            if (docList.Count > 0)
                                _ID = docList.OrderByDescending(c => c.Journal_IDCode).First().Journal_IDCode.Value + 1;
                            else
                                _ID = 1;
                        }
                        else
                        {
                            // A requested number is taken only if no non-recycled voucher holds
                            // it: requesting 7 when only a recycled 7 exists gives 7, while a live
                            // 7 falls back to highest plus one.
                            JournalDocument res = db.JournalDocuments.ToList().Where(p => p.Journal_IDCode == _IDCode && p.Journal_Recycle == false).FirstOrDefault();
                            if (res == null)
                            {
                                _ID = _IDCode.Value;
                            }
                            else
                                _ID = docList.OrderByDescending(c => c.Journal_IDCode).First().Journal_IDCode.Value + 1;
                        }

                         // EditID, when given, is stored as Journal_RecycleID on the new voucher.
                         JournalDocument doc = new JournalDocument()
                        {
                            Journal_USID = ClassDataBaseAsan7.USID
                            ,
                            Journal_DateDoc = _DateDoc
                            ,
                            Journal_DateSet = _DateSet
                            ,
                            Journal_Description = _Description
                            ,
                            Journal_IDCode = _ID
                            ,
                            Journal_Recycle = false
                            ,
                            Journal_RecycleID = EditID


                        };

                        db.JournalDocuments.InsertOnSubmit(doc);

                        foreach (var item in _BedList)
                        {

                            // Debit rows carry only a debtor amount, and credit rows below carry
                            // only a creditor amount.
                            InsertJournalDetail(doc, item.CodingID, item.Description, item.DebtorAmount, null, db);


                        }
                        foreach (var item in _BesList)
                        {
                            InsertJournalDetail(doc, item.CodingID, item.Description, null, item.CreditorAmount, db);

                        }
                        // Writes the voucher and its details before doc.Journal_ID is read for the
                        // links below.
                        db.SubmitChanges();
                        saved = true;

                        // Only accounting documents whose recycle flag is null or false can be
                        // linked.
                        var accountingDoc = db.AccountingDocuments.Where(c => c.AccountingDocument_Recycle == null || c.AccountingDocument_Recycle == false);

                        foreach (var item in _LstAccountingID)
                        {
                            var doc_ = accountingDoc.Where(c => c.AccountingDocument_ID == item).FirstOrDefault();
                            // IDs with no matching live document are skipped without error.
                            if (doc_ != null)
                            {
                                doc_.AccountingDocument_Referjournal = doc.Journal_ID;
                                doc_.AccountingDocument_DefinateStatus = 2;
                                doc_.AccountingDocument_DefinateDate = _DateDoc;
                                doc_.AccountingDocument_DefinateDateSet = _DateSet;

                            }
                        }
                        // If this second save fails, the voucher number is still returned.
                        db.SubmitChanges();

                    }
                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                if (!saved)
                    _ID = -1;
            }
            return _ID;
        }








    }

}
