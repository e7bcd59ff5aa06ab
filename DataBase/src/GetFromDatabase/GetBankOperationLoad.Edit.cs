using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace DataBase.GetFromDatabase
{
    /// <summary>
    /// Loaders of the bank operation edit screen (ucEditBankOperation). A bank operation is stored
    /// as the save methods of InsertEditBankOperation write it: a BankOperation whose id is the
    /// AccountingDocument_Number of its accounting document, and BankOperationDetail rows (amount,
    /// counter party in BankOperationDetail_CustomerID, bank, refer, cheque). Each loader turns the
    /// detail rows back into the grid rows (csOperation) the screen's save reads, and hands back
    /// the operation's bank by ref.
    /// </summary>
    public partial class GetBankOperationLoad
    {
        /// <summary>
        /// The live accounting document to edit: by id when idDocument is above 0, else by the
        /// typed document code. Null when none is found, the text is no number, or a line of the
        /// document uses an account the user may not see. DocumentNumber gets the found code, else
        /// the typed text.
        /// </summary>
        public AccountingDocument GetEditDocument(int idDocument, List<long> lstNoAccessCustomerCoding, string typedNumber, ref string DocumentNumber)
        {
            DocumentNumber = typedNumber;
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    AccountingDocument doc = null;
                    if (idDocument > 0)
                        doc = db.AccountingDocuments.FirstOrDefault(w => w.AccountingDocument_ID == idDocument && (w.AccountingDocument_Recycle == null || w.AccountingDocument_Recycle == false));
                    else
                    {
                        decimal code;
                        if (decimal.TryParse(typedNumber, out code))
                            doc = db.AccountingDocuments.FirstOrDefault(w => w.AccountingDocument_IDCode == code && (w.AccountingDocument_Recycle == null || w.AccountingDocument_Recycle == false));
                    }
                    if (doc == null)
                        return null;
                    int docId = doc.AccountingDocument_ID;
                    if (lstNoAccessCustomerCoding != null && lstNoAccessCustomerCoding.Count > 0
                        && db.AccountingDocDetails.Where(d => d.AccountingDocDetail_AccDocumentID == docId && d.AccountingDocDetail_Coding != null).AsEnumerable().Any(d => lstNoAccessCustomerCoding.Contains(d.AccountingDocDetail_Coding.Value)))
                        return null;
                    DocumentNumber = doc.AccountingDocument_IDCode.HasValue ? doc.AccountingDocument_IDCode.Value.ToString("#.##") : typedNumber;
                    return doc;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }

        /// <summary>
        /// Cash paid into the bank (payFromBank): one row per detail, the amount as debtor, the
        /// cash box and its account.
        /// </summary>
        public List<csOperation> GetCashEdit(AccountingDocument doc, ref string BankName, ref long BankCoding, ref int BankID)
        {
            return GetCashRows(doc, true, ref BankName, ref BankCoding, ref BankID);
        }

        /// <summary>
        /// Cash taken from the bank (payToBank): as GetCashEdit with the amount as creditor.
        /// </summary>
        public List<csOperation> GetCashBankEdit(AccountingDocument doc, ref string BankName, ref long BankCoding, ref int BankID)
        {
            return GetCashRows(doc, false, ref BankName, ref BankCoding, ref BankID);
        }

        private List<csOperation> GetCashRows(AccountingDocument doc, bool debtor, ref string BankName, ref long BankCoding, ref int BankID)
        {
            List<csOperation> result = new List<csOperation>();
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    List<BankOperationDetail> details = GetDetails(db, doc.AccountingDocument_Number ?? 0);
                    SetBank(db, details.Select(s => s.BankOperationDetail_BankID).FirstOrDefault(), ref BankName, ref BankCoding, ref BankID);
                    foreach (BankOperationDetail d in details)
                    {
                        Cash cash = db.Cashes.FirstOrDefault(c => c.Cash_ID == d.BankOperationDetail_CustomerID);
                        decimal amount = d.BankOperationDetail_Amount ?? 0;
                        csOperation row = NewRow(result.Count + 1, d, debtor ? amount : 0, debtor ? 0 : amount, doc);
                        row.CashID = d.BankOperationDetail_CustomerID;
                        row.Coding = cash == null ? null : cash.Cash_Coding;
                        row.ReferName = cash == null ? "" : cash.Cash_Name;
                        result.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Customer cheques collected into the bank (PassCheck): one row per cheque, its serial,
        /// amount as debtor and its id in lstCustomerCheck.
        /// </summary>
        public List<csOperation> GetPassCheckEdit(AccountingDocument doc, int BankOperation_ID, ref DateTime? ChangeDate, ref int CheckID, ref int CheckPerformanceID, ref int BankID, ref long BankCoding)
        {
            return GetChequeRows(BankOperation_ID, true, doc, ref ChangeDate, ref CheckID, ref CheckPerformanceID, ref BankID, ref BankCoding);
        }

        /// <summary>
        /// Own cheques passed by the bank (PassSandogh): as GetPassCheckEdit with the id in
        /// lstOwnerCheck.
        /// </summary>
        public List<csOperation> GetCheckEdit(AccountingDocument doc, int BankOperation_ID, ref DateTime? ChangeDate, ref int CheckID, ref int CheckPerformanceID, ref int BankID, ref long BankCoding)
        {
            return GetChequeRows(BankOperation_ID, false, doc, ref ChangeDate, ref CheckID, ref CheckPerformanceID, ref BankID, ref BankCoding);
        }

        private List<csOperation> GetChequeRows(int bankOperationId, bool customerCheque, AccountingDocument doc, ref DateTime? ChangeDate, ref int CheckID, ref int CheckPerformanceID, ref int BankID, ref long BankCoding)
        {
            List<csOperation> result = new List<csOperation>();
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    List<BankOperationDetail> details = GetDetails(db, bankOperationId);
                    string bankName = "";
                    SetBank(db, details.Select(s => s.BankOperationDetail_BankID).FirstOrDefault(), ref bankName, ref BankCoding, ref BankID);
                    ChangeDate = db.BankOperations.Where(w => w.BankOperation_ID == bankOperationId).Select(s => s.BankOperation_Date).FirstOrDefault();
                    foreach (BankOperationDetail d in details.Where(w => w.BankOperationDetail_checkID != null))
                    {
                        Check check = db.Checks.FirstOrDefault(c => c.Check_ID == d.BankOperationDetail_checkID);
                        CheckPerformance performance = db.CheckPerformances.Where(p => p.CheckPerformance_CheckID == d.BankOperationDetail_checkID && p.CheckPerformance_ReferID == d.BankOperationDetail_ReferID
                            && (p.CheckPerformance_Recycle == null || p.CheckPerformance_Recycle == false)).OrderByDescending(o => o.CheckPerformance_ID).FirstOrDefault();
                        if (result.Count == 0)
                        {
                            CheckID = d.BankOperationDetail_checkID.Value;
                            if (performance != null)
                            {
                                CheckPerformanceID = performance.CheckPerformance_ID;
                                ChangeDate = performance.CheckPerformance_PerformanceDate ?? ChangeDate;
                            }
                        }
                        csOperation row = NewRow(result.Count + 1, d, d.BankOperationDetail_Amount ?? 0, 0, doc);
                        row.TransactionNumber = check == null ? d.BankOperationDetail_TransactionNumber : check.Check_SerialID;
                        row.CheckNumber = row.TransactionNumber;
                        row.CustomerID = d.BankOperationDetail_CustomerID;
                        List<int> ids = new List<int> { d.BankOperationDetail_checkID.Value };
                        if (customerCheque)
                            row.lstCustomerCheck = ids;
                        else
                            row.lstOwnerCheck = ids;
                        result.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Drafts (draft, payedDraft): the amount as debtor, the customer and his account;
        /// recieveID is the receive the draft was made from (BankOperation_RecivePaymentID), else
        /// null.
        /// </summary>
        public List<csOperation> GetHavaleEdit(AccountingDocument doc, int BankOperation_ID, ref string BankName, ref long BankCoding, ref int BankID, ref int? recieveID)
        {
            List<csOperation> result = new List<csOperation>();
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    List<BankOperationDetail> details = GetDetails(db, BankOperation_ID);
                    SetBank(db, details.Select(s => s.BankOperationDetail_BankID).FirstOrDefault(), ref BankName, ref BankCoding, ref BankID);
                    recieveID = db.BankOperations.Where(w => w.BankOperation_ID == BankOperation_ID).Select(s => s.BankOperation_RecivePaymentID).FirstOrDefault();
                    foreach (BankOperationDetail d in details)
                        result.Add(CustomerRow(db, result.Count + 1, d, d.BankOperationDetail_Amount ?? 0, 0, doc));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Costs paid from the bank (Cost): the amount as creditor and the cost account (the
        /// document's line not on the bank's account).
        /// </summary>
        public List<csOperation> GetCostEdit(AccountingDocument doc, int BankOperation_ID, ref string BankName, ref long BankCoding, ref int BankID)
        {
            List<csOperation> result = new List<csOperation>();
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    List<BankOperationDetail> details = GetDetails(db, BankOperation_ID);
                    SetBank(db, details.Select(s => s.BankOperationDetail_BankID).FirstOrDefault(), ref BankName, ref BankCoding, ref BankID);
                    foreach (BankOperationDetail d in details)
                    {
                        csOperation row = NewRow(result.Count + 1, d, 0, d.BankOperationDetail_Amount ?? 0, doc);
                        row.CustomerID = d.BankOperationDetail_CustomerID;
                        row.Coding = CounterCoding(db, doc, BankCoding);
                        result.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Miscellaneous into the bank (Miscellaneous): the amount as debtor, the counter party,
        /// its account and the detail's refer.
        /// </summary>
        public List<csOperation> GetMiscellaneousBedEdit(AccountingDocument doc, int BankOperation_ID, ref long BankCoding, ref int BankID)
        {
            return GetMiscellaneousRows(doc, BankOperation_ID, true, ref BankCoding, ref BankID);
        }

        /// <summary>
        /// Miscellaneous out of the bank (Miscellaneous2): as GetMiscellaneousBedEdit with the
        /// amount as creditor.
        /// </summary>
        public List<csOperation> GetMiscellaneousBesEdit(AccountingDocument doc, int BankOperation_ID, ref long BankCoding, ref int BankID)
        {
            return GetMiscellaneousRows(doc, BankOperation_ID, false, ref BankCoding, ref BankID);
        }

        private List<csOperation> GetMiscellaneousRows(AccountingDocument doc, int bankOperationId, bool debtor, ref long BankCoding, ref int BankID)
        {
            List<csOperation> result = new List<csOperation>();
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    List<BankOperationDetail> details = GetDetails(db, bankOperationId);
                    string bankName = "";
                    SetBank(db, details.Select(s => s.BankOperationDetail_BankID).FirstOrDefault(), ref bankName, ref BankCoding, ref BankID);
                    foreach (BankOperationDetail d in details)
                    {
                        decimal amount = d.BankOperationDetail_Amount ?? 0;
                        csOperation row = CustomerRow(db, result.Count + 1, d, debtor ? amount : 0, debtor ? 0 : amount, doc);
                        long? coding = CounterCoding(db, doc, BankCoding);
                        if (coding != null)
                            row.Coding = coding;
                        result.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Transfer between two banks without a cheque (Transfer). Each transfer is stored as two
        /// mirrored details: the source side on this bank (refer 29, its counter party the
        /// destination bank) and the mirror on the destination bank. One row per transfer: amount as creditor, the
        /// destination bank, its account and name.
        /// </summary>
        public List<csOperation> GetTransferNoCheckEdit(AccountingDocument doc, int BankOperation_ID, ref string BankName, ref long BankCoding, ref int BankID, ref int BankIdDestination)
        {
            List<csOperation> result = new List<csOperation>();
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    // The source side of each transfer carries refer 29 (Temp_Cash of the register
                    // screen's ReferDocument); its counter party is the destination bank.
                    foreach (BankOperationDetail d in GetDetails(db, BankOperation_ID).Where(w => w.BankOperationDetail_ReferID == 29))
                    {
                        SetBank(db, d.BankOperationDetail_BankID, ref BankName, ref BankCoding, ref BankID);
                        int? destination = d.BankOperationDetail_CustomerID;
                        if (result.Count == 0 && destination != null)
                            BankIdDestination = destination.Value;
                        result.Add(TransferRow(db, result.Count + 1, d, destination, doc));
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// Transfer between two banks by a cheque (Transfer_ByCheck): the cheque pass detail on
        /// this bank and the draft detail on the destination bank. Row as in
        /// GetTransferNoCheckEdit plus the cheque serial; the cheque, its performance and the
        /// receive that took the cheque in come back by ref.
        /// </summary>
        public List<csOperation> GetTransferByCheckEdit(AccountingDocument doc, int BankOperation_ID, ref string BankName, ref long BankCoding, ref int BankID, ref int BankIdDestination, ref int CheckID, ref int CheckPerformanceID, ref int Receive_ID)
        {
            List<csOperation> result = new List<csOperation>();
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    List<BankOperationDetail> details = GetDetails(db, BankOperation_ID);
                    BankOperationDetail pass = details.FirstOrDefault(w => w.BankOperationDetail_ReferID == (int)Referal.CamsFromBank_PassCheck) ?? details.FirstOrDefault();
                    BankOperationDetail draft = details.FirstOrDefault(w => w.BankOperationDetail_ReferID == (int)Referal.CamsToBank_Hawala);
                    if (pass == null)
                        return result;
                    SetBank(db, pass.BankOperationDetail_BankID, ref BankName, ref BankCoding, ref BankID);
                    int? destination = draft == null ? null : draft.BankOperationDetail_BankID;
                    if (destination != null)
                        BankIdDestination = destination.Value;
                    csOperation row = TransferRow(db, 1, pass, destination, doc);
                    if (pass.BankOperationDetail_checkID != null)
                    {
                        int chequeId = pass.BankOperationDetail_checkID.Value;
                        CheckID = chequeId;
                        row.CheckNumber = db.Checks.Where(c => c.Check_ID == chequeId).Select(s => s.Check_SerialID).FirstOrDefault();
                        RecivePaymentDetail receive = db.RecivePaymentDetails.Where(r => r.RecivePaymentDetail_CheckID == chequeId).OrderByDescending(o => o.RecivePaymentDetail_ID).FirstOrDefault();
                        if (receive != null)
                        {
                            Receive_ID = receive.RecivePaymentDetail_RecivePaymentID ?? Receive_ID;
                            CheckPerformanceID = receive.RecivePaymentDetail_CheckPerformanceID ?? CheckPerformanceID;
                        }
                    }
                    result.Add(row);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return result;
        }

        /// <summary>
        /// The live bank operation with this id; null when it was deleted or replaced by an edit.
        /// </summary>
        public BankOperation GetCheckExitID(int BankOperation_ID)
        {
            try
            {
                using (var db = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                {
                    return db.BankOperations.FirstOrDefault(w => w.BankOperation_ID == BankOperation_ID && (w.BankOperation_Recycle == null || w.BankOperation_Recycle == false));
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return null;
            }
        }

        private static List<BankOperationDetail> GetDetails(AccountingDataContextDataContext db, int bankOperationId)
        {
            return db.BankOperationDetails.Where(w => w.BankOperationDetail_BankOperationID == bankOperationId).OrderBy(o => o.BankOperationDetail_ID).ToList();
        }

        /// <summary>
        /// The counter account of a bank operation's document: its first line not on the bank's
        /// own account (the detail's linked document line is the bank line).
        /// </summary>
        private static long? CounterCoding(AccountingDataContextDataContext db, AccountingDocument doc, long bankCoding)
        {
            if (doc == null)
                return null;
            int docId = doc.AccountingDocument_ID;
            return db.AccountingDocDetails.Where(a => a.AccountingDocDetail_AccDocumentID == docId && a.AccountingDocDetail_Coding != bankCoding).Select(s => s.AccountingDocDetail_Coding).FirstOrDefault();
        }

        private static void SetBank(AccountingDataContextDataContext db, int? bankId, ref string BankName, ref long BankCoding, ref int BankID)
        {
            Bank bank = db.Banks.FirstOrDefault(b => b.Bank_ID == bankId);
            if (bank == null)
                return;
            BankID = bank.Bank_ID;
            BankName = bank.Bank_Name;
            BankCoding = bank.Bank_Coding ?? 0;
        }

        private static csOperation NewRow(int row, BankOperationDetail d, decimal debtor, decimal creditor, AccountingDocument doc)
        {
            return new csOperation
            {
                Row = row,
                Debtor = debtor,
                Creditor = creditor,
                TransactionNumber = d.BankOperationDetail_TransactionNumber,
                Description = d.BankOperationDetail_Description,
                ReferID = d.BankOperationDetail_ReferID ?? 0,
                IDCode = doc == null ? null : doc.AccountingDocument_IDCode,
                BankID = d.BankOperationDetail_BankID,
                CurrencyID = d.BankOperationDetail_CurrencyID ?? 1,
                Visible = Visibility.Visible,
                CheckNumber = ""
            };
        }

        private static csOperation CustomerRow(AccountingDataContextDataContext db, int row, BankOperationDetail d, decimal debtor, decimal creditor, AccountingDocument doc)
        {
            csOperation result = NewRow(row, d, debtor, creditor, doc);
            Customer customer = db.Customers.FirstOrDefault(c => c.Customer_ID == d.BankOperationDetail_CustomerID);
            result.CustomerID = d.BankOperationDetail_CustomerID;
            result.Coding = customer == null ? null : customer.Customer_Coding;
            result.ReferName = customer == null ? "" : customer.Customer_Name + " " + customer.Customer_family;
            return result;
        }

        private static csOperation TransferRow(AccountingDataContextDataContext db, int row, BankOperationDetail d, int? destinationBankId, AccountingDocument doc)
        {
            csOperation result = NewRow(row, d, 0, d.BankOperationDetail_Amount ?? 0, doc);
            Bank destination = db.Banks.FirstOrDefault(b => b.Bank_ID == destinationBankId);
            result.BankID = destinationBankId;
            result.Coding = destination == null ? null : destination.Bank_Coding;
            result.ReferName = destination == null ? "" : destination.Bank_Name;
            return result;
        }
    }
}
