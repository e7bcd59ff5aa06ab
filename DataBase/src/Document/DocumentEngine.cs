/*
 * Saves one balanced double-entry voucher as a new AccountingDocument. Insert takes debit rows and
 * credit rows and rejects them unless both lists are non-empty and their fee-weighted totals
 * match. It then picks an IDCode and queues the document header plus one detail row per entry
 * through InsertDetail or InsertDetail1. It also moves the running balances on the matching Coding
 * and Customer records. All of this is written by a single SubmitChanges. There are two
 * near-identical paths: one opens and disposes its own context and also checks the document date
 * against the accounting periods; the other works inside a context the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.DocumentEngine;
using System.Data.Linq.SqlClient;
using AccountingDataContext;

namespace DataBase.Document
{

    public partial class DocumentEngine
    {
        //Return Code of Document
        public decimal Insert(List<RowDoc> _BedList, List<RowDoc> _BesList,
            int _ReferID, int? _Number, decimal? _IDCode,
            DateTime _DateDoc, DateTime _DateSet, string _Description, out int idDocument, int? EditID = null, int DocumentTypeID = 1, AccountingDataContext.AccountingDataContextDataContext dbCon1 = null)
        {
            // Holds the IDCode given to the new document, or -1 when the voucher is rejected for a
            // bad date, an empty list or unbalanced totals.
            decimal result;
            // Keeps only the text before the first occurrence of the marker. For example, "Rent X
            // tail", where X is the marker, is stored as "Rent ". A description with no marker is
            // left unchanged.
            if (_Description.Contains("@مبلغ"))
            {
                string[] part = _Description.Split(new string[] { "@مبلغ" }, StringSplitOptions.None);
                _Description = part[0];
            }
            // With no caller context, the method opens its own context and disposes it at the end
            // of the using block; otherwise the else branch works on dbCon1 and leaves its
            // lifetime to the caller.
            if (dbCon1 == null)
            {
                result = -1;
                idDocument = 0;
                using (var dbCon = (AccountingDataContextDataContext)new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1))
                {

                    // Both bounds are strict, so a date equal to the earliest period start or the
                    // latest period end is rejected with -1, just like a date outside every
                    // period.
                    if((_DateDoc<dbCon.AccountingPeriods.Max(p=>p.AccountingPeriod_EndDate))&&(_DateDoc>dbCon.AccountingPeriods.Min(p=>p.AccountingPeriod_StartDate)))
                    { 
                    // An empty debit or credit list skips everything, including SubmitChanges, so
                    // nothing is written, the result is -1 and idDocument is 0.
                    if (_BedList.Count > 0 && _BesList.Count > 0)
                    {
                        // Each amount is weighted by its Currencyfee, and a null amount counts as
                        // 0 and a fee of 0 counts as 1. For example, debits 100×1 and 50×2 give
                        // 200, and a credit of 200 with fee 0 also gives 200, so the voucher
                        // balances.
                        var sumBed = _BedList.Sum(p => (p.DebtorAmount??0) * (p.Currencyfee ==0 ? 1 : p.Currencyfee));
                        var sumBes = _BesList.Sum(p => (p.CreditorAmount??0) * (p.Currencyfee ==0 ? 1 : p.Currencyfee));
                        var sumBedRe = _BedList.Sum(p => (p.DebtorAmount??0) * (p.Currencyfee ==0 ? 1 : p.Currencyfee));
                        var sumBesRe = _BesList.Sum(p => (p.CreditorAmount??0) * (p.Currencyfee ==0 ? 1 : p.Currencyfee));
                        // Decimal totals must match exactly; any difference rejects the voucher
                        // before a document, detail or balance change is queued.
                        if (sumBed != sumBes || sumBedRe != sumBesRe)
                        {
                            result = -1;

                        }
                        else
                        {
                            // With no requested code, the next code is one above the highest
                            // existing IDCode, with null codes counted as 0. For example, existing
                            // codes 5, 9 and null give 10. An empty table starts at 1.
                            if (_IDCode == null)
                            {
                                if (dbCon.AccountingDocuments.Any())
                                    result = dbCon.AccountingDocuments.Max(m => m.AccountingDocument_IDCode ?? 0) + 1;
                                else
                                    result = 1;
                            }
                            else
                            {
                                // A requested code is used only when no live (non-recycled)
                                // document already holds it; recycled documents do not block it.
                                // Otherwise it falls back to max+1, and that max is taken over all
                                // documents, recycled ones included.
                                var doc = dbCon.AccountingDocuments.FirstOrDefault(p => p.AccountingDocument_IDCode == _IDCode && (p.AccountingDocument_Recycle == false || p.AccountingDocument_Recycle == null));
                                if (doc == null)
                                    result = _IDCode.Value;
                                else
                                    result = dbCon.AccountingDocuments.Max(m => m.AccountingDocument_IDCode ?? 0) + 1;
                            }


                            // When EditID is given, the earlier document's approval dates, status
                            // and reference fields are carried onto the new row. The earlier row
                            // itself is not changed by this method.
                            AccountingDataContext.AccountingDocument edit = null;
                            if (EditID != null)
                            {
                                edit = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == EditID).FirstOrDefault();
                            }

                            // Documnet is a class member rather than a local, so after the call it
                            // still refers to the last document created here; it is also the
                            // object every detail row is attached to.
                            Documnet = new AccountingDocument();
                            if (edit != null)
                            {
                                Documnet.AccountingDocument_DefinateStatus = edit.AccountingDocument_DefinateStatus;
                                Documnet.AccountingDocument_DefinateDate = edit.AccountingDocument_DefinateDate;
                                Documnet.AccountingDocument_DefinateDateSet = edit.AccountingDocument_DefinateDateSet;
                                Documnet.AccountingDocument_PermenentDate = edit.AccountingDocument_PermenentDate;
                                Documnet.AccountingDocument_PermenentDateSet = edit.AccountingDocument_PermenentDateSet;
                                Documnet.AccountingDocument_DocumentReferance = edit.AccountingDocument_DocumentReferance;
                                Documnet.AccountingDocument_DocumentReferanceType = edit.AccountingDocument_DocumentReferanceType;
                            }
                            // Every new document is stamped with the static USID value current at
                            // the time of the call.
                            Documnet.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                            Documnet.AccountingDocument_ReferID = _ReferID;
                            Documnet.AccountingDocument_Number = _Number;
                            // A DocumentTypeID of zero or below is stored as type 1.
                            Documnet.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
                            Documnet.AccountingDocument_DateDoc = _DateDoc;
                            Documnet.AccountingDocument_DateSet = _DateSet;
                            Documnet.AccountingDocument_Description = _Description;
                            Documnet.AccountingDocument_IDCode = result;
                            Documnet.AccountingDocument_Recycle = false;
                            // RecycleID links the new document back to the document it replaces;
                            // it is null for a plain insert.
                            Documnet.AccountingDocument_RecycleID = EditID;

                            // Only queued here. Nothing reaches the database until SubmitChanges,
                            // so header, details and balance updates are committed together.
                            dbCon.AccountingDocuments.InsertOnSubmit(Documnet);

                            foreach (RowDoc item in _BedList)
                            {
                                // Debit rows pass their DebtorAmount with a creditor amount of 0.
                                // As in the balance check, a fee of 0 is sent as 1.
                                InsertDetail(dbCon, Documnet, item.CodingID, item.Ref_Coding_Code_N,item.Ref_Coding_N, item.Description, item.Row, item.DebtorAmount, 0, item.Count, item.CurrencyID, item.Currencyfee == 0 ? 1 : item.Currencyfee,item._NationalCurrency, item.Bank_Account_UNID, item.Bank_Check_UNID, item.Bank_Transform_UNID, item.Reciept_NO, item.Reciept_Date);

                                // The balance to adjust belongs to the first non-recycled Coding
                                // of type 1 whose Coding_Coding equals the row's CodingID. If
                                // there is no such coding, only the detail row and the customer
                                // are affected.
                                var cod = dbCon.Codings.Where(c => c.Coding_Coding == item.CodingID&&c.Coding_Type==1 && (c.Coding_Recycle == false || c.Coding_Recycle == null)).FirstOrDefault();
                                if (cod != null)
                                {
                                    // A null balance starts at the debit amount instead of staying
                                    // null. Count is not applied here, unlike the customer update
                                    // below.
                                    if (cod.Coding_Remained == null)
                                        cod.Coding_Remained = item.DebtorAmount;
                                    else
                                        cod.Coding_Remained = cod.Coding_Remained + item.DebtorAmount;
                                }
                                if (cod != null)
                                {
                                    // This uses the raw Currencyfee rather than the fee-of-0-as-1
                                    // value, so a row with fee 0 adds nothing to
                                    // Coding_Remained_N.
                                    cod.Coding_Remained_N = cod.Coding_Remained_N + item.Currencyfee * item.Count;
                                }
                                // Only rows with a positive Customer_ID touch a customer. A
                                // missing customer is skipped silently.
                                if (item.Customer_ID > 0)
                                {
                                    var Customer = dbCon.Customers.Where(p => p.Customer_ID == item.Customer_ID).FirstOrDefault();
                                    if (Customer != null)
                                    {
                                        // The customer moves by amount × Count; for example, a
                                        // debit of 100 with Count 2 adds 200. Unlike the credit
                                        // loop, there is no ?? 0 here, so a null balance stays
                                        // null after the addition.
                                        Customer.Customer_Remained = Customer.Customer_Remained + item.DebtorAmount * item.Count;
                                        Customer.Customer_Remained_N = Customer.Customer_Remained_N + item.Currencyfee * item.Count;
                                    }
                                }

                            }
                            foreach (RowDoc item in _BesList)
                            {

                                // Credit rows pass a null debtor amount and their CreditorAmount;
                                // otherwise the call matches the debit loop.
                                InsertDetail(dbCon, Documnet, item.CodingID, item.Ref_Coding_Code_N,item.Ref_Coding_N, item.Description, item.Row, null, item.CreditorAmount, item.Count, item.CurrencyID, item.Currencyfee == 0 ? 1 : item.Currencyfee, item._NationalCurrency, item.Bank_Account_UNID, item.Bank_Check_UNID, item.Bank_Transform_UNID, item.Reciept_NO, item.Reciept_Date);
                                var cod = dbCon.Codings.Where(c => c.Coding_Coding == item.CodingID&&c.Coding_Type==1 && (c.Coding_Recycle == false || c.Coding_Recycle == null)).FirstOrDefault();
                                if (cod != null)
                                {
                                    // Credits lower the coding balance. For example, a null
                                    // balance with a 300 credit becomes -300, and a balance of 500
                                    // becomes 200.
                                    if (cod.Coding_Remained == null)
                                        cod.Coding_Remained = 0 - item.CreditorAmount;
                                    else
                                    {
                                        cod.Coding_Remained = cod.Coding_Remained - item.CreditorAmount;
                                    }
                                }
                                if (cod != null)
                                {
                                    cod.Coding_Remained_N = cod.Coding_Remained_N - item.Currencyfee * item.Count;
                                }

                                if (item.Customer_ID > 0)
                                {
                                    var Customer = dbCon.Customers.Where(p => p.Customer_ID == item.Customer_ID).FirstOrDefault();
                                    if (Customer != null)
                                    {
                                        // Here a null customer balance counts as 0 before the
                                        // credit × Count is taken off, so 0 with a credit of 50
                                        // and Count 3 becomes -150.
                                        Customer.Customer_Remained = (Customer.Customer_Remained ?? 0) - item.CreditorAmount  * item.Count;
                                        Customer.Customer_Remained_N = (Customer.Customer_Remained_N ?? 0) - item.Currencyfee * item.Count;
                                    }
                                }
                            }
                        }

                        // This also runs for an unbalanced voucher, but nothing was queued in that
                        // case, so it writes nothing.
                        dbCon.SubmitChanges();
                        // AccountingDocument_ID is read after submit because the database assigns
                        // it on insert; an unbalanced voucher inserts nothing and keeps 0.
                        idDocument = result == -1 ? 0 : Documnet.AccountingDocument_ID;

                    }

                   
                    }
                else
                    {
                        // A date outside the accounting periods returns -1 with idDocument already
                        // set to 0, and opens no write.
                        result = -1;


                    }
                }


            }
            else
            {
                // The caller-context path skips the accounting-period date check entirely. The
                // balance rule, IDCode choice and balance updates are otherwise the same, but
                // detail rows go through InsertDetail1.
                result = -1;
                idDocument = 0;
                if (_BedList.Count > 0 && _BesList.Count > 0)
                {
                    var sumBed = _BedList.Sum(p => (p.DebtorAmount??0) * (p.Currencyfee ==0 ? 1 : p.Currencyfee));
                    var sumBes = _BesList.Sum(p => (p.CreditorAmount??0) * (p.Currencyfee ==0 ? 1 : p.Currencyfee));
                    var sumBedRe = _BedList.Sum(p => (p.DebtorAmount??0) * (p.Currencyfee ==0 ? 1 : p.Currencyfee));
                    var sumBesRe = _BesList.Sum(p => (p.CreditorAmount??0) * (p.Currencyfee ==0 ? 1 : p.Currencyfee));
                    if (sumBed != sumBes || sumBedRe != sumBesRe)
                    {
                        result = -1;

                    }
                    else
                    {
                        if (_IDCode == null)
                        {
                            if (dbCon1.AccountingDocuments.Any())
                                result = dbCon1.AccountingDocuments.Max(m => m.AccountingDocument_IDCode ?? 0) + 1;
                            else
                                result = 1;
                        }
                        else
                        {
                            // As in the other path, a requested code already held by a live
                            // document is replaced by one above the current maximum.
                            var doc = dbCon1.AccountingDocuments.FirstOrDefault(p => p.AccountingDocument_IDCode == _IDCode && (p.AccountingDocument_Recycle == false || p.AccountingDocument_Recycle == null));
                            if (doc == null)
                                result = _IDCode.Value;
                            else
                                result = dbCon1.AccountingDocuments.Max(m => m.AccountingDocument_IDCode ?? 0) + 1;
                        }

                        AccountingDataContext.AccountingDocument edit = null;
                        if (EditID != null)
                        {
                            edit = dbCon1.AccountingDocuments.Where(w => w.AccountingDocument_ID == EditID).FirstOrDefault();
                        }

                        // This overwrites the shared Documnet member just like the own-context
                        // path does.
                        Documnet = new AccountingDocument();
                        if (edit != null)
                        {
                            Documnet.AccountingDocument_DefinateStatus = edit.AccountingDocument_DefinateStatus;
                            Documnet.AccountingDocument_DefinateDate = edit.AccountingDocument_DefinateDate;
                            Documnet.AccountingDocument_DefinateDateSet = edit.AccountingDocument_DefinateDateSet;
                            Documnet.AccountingDocument_PermenentDate = edit.AccountingDocument_PermenentDate;
                            Documnet.AccountingDocument_PermenentDateSet = edit.AccountingDocument_PermenentDateSet;
                            Documnet.AccountingDocument_DocumentReferance = edit.AccountingDocument_DocumentReferance;
                            Documnet.AccountingDocument_DocumentReferanceType = edit.AccountingDocument_DocumentReferanceType;
                        }
                        Documnet.AccountingDocument_USID = ClassDataBaseAsan7.USID;
                        Documnet.AccountingDocument_ReferID = _ReferID;
                        Documnet.AccountingDocument_Number = _Number;
                        Documnet.AccountingDocument_DocumentType = DocumentTypeID > 0 ? DocumentTypeID : 1;
                        Documnet.AccountingDocument_DateDoc = _DateDoc;
                        Documnet.AccountingDocument_DateSet = _DateSet;
                        Documnet.AccountingDocument_Description = _Description;
                        Documnet.AccountingDocument_IDCode = result;
                        Documnet.AccountingDocument_Recycle = false;
                        Documnet.AccountingDocument_RecycleID = EditID;

                        dbCon1.AccountingDocuments.InsertOnSubmit(Documnet);

                        foreach (RowDoc item in _BedList)
                        {
                            // The caller's context is passed on, so the detail rows join the same
                            // unit of work as the header.
                            InsertDetail1(dbCon1, Documnet, item.CodingID, item.Ref_Coding_Code_N, item.Ref_Coding_N, item.Description, item.Row, item.DebtorAmount, 0, item.Count, item.CurrencyID, item.Currencyfee == 0 ? 1 : item.Currencyfee, item._NationalCurrency, item.Bank_Account_UNID, item.Bank_Check_UNID, item.Bank_Transform_UNID, item.Reciept_NO, item.Reciept_Date);

                            var cod = dbCon1.Codings.Where(c => c.Coding_Coding == item.CodingID&&c.Coding_Type==1 && (c.Coding_Recycle == false || c.Coding_Recycle == null)).FirstOrDefault();
                            if (cod != null)
                            {
                                if (cod.Coding_Remained == null)
                                    cod.Coding_Remained = item.DebtorAmount;
                                else
                                    cod.Coding_Remained = cod.Coding_Remained + item.DebtorAmount;
                            }
                            if (cod != null)
                            {
                                cod.Coding_Remained_N = cod.Coding_Remained_N + item.Currencyfee * item.Count;
                            }
                            if (item.Customer_ID > 0)
                            {
                                var Customer = dbCon1.Customers.Where(p => p.Customer_ID == item.Customer_ID).FirstOrDefault();
                                if (Customer != null)
                                {
                                    // In this path both the debit and credit customer updates
                                    // treat a null balance as 0 before applying amount × Count.
                                    Customer.Customer_Remained = (Customer.Customer_Remained ?? 0) + item.DebtorAmount * item.Count;

                                    Customer.Customer_Remained_N = (Customer.Customer_Remained_N ?? 0) + item.Currencyfee * item.Count;
                                }
                            }
                        }
                        foreach (RowDoc item in _BesList)
                        {
                            InsertDetail1(dbCon1, Documnet, item.CodingID, item.Ref_Coding_Code_N, item.Ref_Coding_N, item.Description, item.Row, null, item.CreditorAmount, item.Count, item.CurrencyID, item.Currencyfee == 0 ? 1 : item.Currencyfee, item._NationalCurrency, item.Bank_Account_UNID, item.Bank_Check_UNID, item.Bank_Transform_UNID, item.Reciept_NO, item.Reciept_Date);

                            var cod = dbCon1.Codings.Where(c => c.Coding_Coding == item.CodingID&&c.Coding_Type==1 && (c.Coding_Recycle == false || c.Coding_Recycle == null)).FirstOrDefault();
                            if (cod != null)
                            {
                                if (cod.Coding_Remained == null)
                                    cod.Coding_Remained = 0 - item.CreditorAmount;
                                else
                                {
                                    cod.Coding_Remained = cod.Coding_Remained - item.CreditorAmount;
                                }
                            }
                            if (cod != null)
                            {
                                cod.Coding_Remained_N = cod.Coding_Remained_N - item.Currencyfee * item.Count;
                            }

                            if (item.Customer_ID > 0)
                            {
                                var Customer = dbCon1.Customers.Where(p => p.Customer_ID == item.Customer_ID).FirstOrDefault();
                                if (Customer != null)
                                {
                                    Customer.Customer_Remained = (Customer.Customer_Remained ?? 0) - item.CreditorAmount * item.Count;

                                    Customer.Customer_Remained_N = (Customer.Customer_Remained_N ?? 0) - item.Currencyfee * item.Count;
                                }
                            }
                        }
                    }

                    // SubmitChanges on the caller's context also commits any other changes the
                    // caller had pending on it, not just this voucher.
                    dbCon1.SubmitChanges();
                    // The database-assigned ID is read only after the submit, matching the
                    // own-context path.
                    idDocument = result == -1 ? 0 : Documnet.AccountingDocument_ID;

                }

            }

            // The caller gets the assigned IDCode, or -1 for a rejected voucher. The database row
            // ID comes back separately through idDocument.
            return result;
        }
    }
}
