/*
 * Builds a report object for a single bank operation from the accounting database. It reads the
 * operation, its matching accounting document and its detail rows, then picks a case by the
 * referral type of the first detail row. Each case fills the header fields (operation type name,
 * bank name, bank coding, bank ID) and a list of csOperation entries, each with amounts,
 * descriptions, display names and account codings from banks, cash funds, customers, checks or
 * document rows. Errors are handed to ClassExceptions and the partly filled object is still
 * returned, so callers get whatever was set before the failure.
 */
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL.DatabaseContext;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace Report.SQLReport.Classess
{
    public partial class ClassFillMyForm
    {

        /// <summary>
        /// Returns the report object for the bank operation idBankOp and, through Dateedit, the
        /// operation's date. The result is never null: if the operation is missing or any step
        /// throws, it keeps its default or partly set values. Dateedit holds the current time
        /// unless the operation is found.
        /// </summary>
        public csBankOperationWithDetail GetBankOperationWithDt(int idBankOp, out DateTime? Dateedit)
        {
            // Set before anything else because an out parameter must be assigned on every path,
            // including the early exception path; it is the value callers see when no operation
            // matches idBankOp.
            Dateedit = DateTime.Now;
            csBankOperationWithDetail lstIt = new csBankOperationWithDetail();
            try
            {
                // The context is disposed when the using block ends, so every query below,
                // including lazy navigation such as BankOperationDetails, must run inside it. If
                // the returned object is not an AccountingDataContextDataContext, the as cast
                // yields null and the first query throws, which the outer catch handles.
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, AllTools.ConnectionString) as AccountingDataContextDataContext)
                {
                    // FirstOrDefault gives null when no operation has this ID; the whole block is
                    // then skipped and the result keeps its defaults.
                    var BankOp = db.BankOperations.Where(w => w.BankOperation_ID == idBankOp).FirstOrDefault();
                    if (BankOp != null)
                    {
                        // DateOperation starts as the operation date, but the check-receipt and
                        // check-pass cases overwrite it with the check's recovery date; Dateedit
                        // keeps the operation date in every case.
                        Dateedit = BankOp.BankOperation_Date;
                        lstIt.DateOperation = BankOp.BankOperation_Date;
                        // The linked document is found by its Number being equal to the bank
                        // operation ID and by its ReferID being one of the listed referral types;
                        // only the first match is used when several qualify.
                        var accDoc = db.AccountingDocuments.Where(w => w.AccountingDocument_Number == BankOp.BankOperation_ID &&
                                                (w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.Accounting_Document
                                                || w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankCosts
                                                || w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankHarvesting
                                                || w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankPassBy
                                                || w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankReceiptCash
                                                || w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankReceiptCheck
                                                || w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankMiscellaneous
                                                || w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankMultiCheck
                                                || w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankDraft
                                                || w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankMiscellaneousExchanges
                                                || w.AccountingDocument_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankTransfer))
                                                .FirstOrDefault();
                        // DocumentNumber is 0 both when no document matches and when the
                        // document's IDCode is null.
                        lstIt.DocumentNumber = accDoc != null ? accDoc.AccountingDocument_IDCode ?? 0 : 0;
                        // With no matching document, USID falls back to 1.
                        lstIt.USID = accDoc != null ? accDoc.AccountingDocument_USID : 1;
                        // Materialised once so the cases can count it and read its first row
                        // without going back to the database.
                        var Detail = BankOp.BankOperationDetails.ToList();
                        // The case is chosen by the first detail row alone, so later rows with
                        // other referral IDs never change the branch. If the operation has no
                        // detail rows, First throws, the outer catch logs it, and the result holds
                        // only the date, document number and USID. Because of this, every later
                        // Detail.Count > 0 check is already true when reached.
                        switch (BankOp.BankOperationDetails.First().BankOperationDetail_ReferID)
                        {
                            // For referral values 9, 10, 26 and 27 nothing more is filled: the
                            // result keeps only the date and document fields set above.
                            case 9:
                            case 10:
                            case 26:
                            case 27:
                                {
                                    break;
                                }
                            // Cash deposit into a bank: each detail row becomes one debit entry
                            // naming the source cash fund and the bank. Errors inside this case
                            // are logged here and the switch ends normally, so
                            // lstBankOperationDetail stays unset if the failure happens before the
                            // last assignment.
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankReceiptCash: //بانک-دریافت نقدی
                                {
                                    try
                                    {
                                        lstIt.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankReceiptCash;
                                        lstIt.operationTypeName = "نقدی";
                                        // push records that the header bank fields are set. The
                                        // lookup is repeated on each row until one row's bank
                                        // exists, so rows before that one are labelled with
                                        // whatever BankName held then.
                                        bool push = false;
                                        List<csOperation> lst = new List<csOperation>();
                                        foreach (var item in Detail)
                                        {
                                            if (!push)
                                            {
                                                var bank = db.Banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).FirstOrDefault();
                                                if (bank != null)
                                                {
                                                    // Bank_Coding.Value throws if the bank has no
                                                    // coding, which ends this case through its catch.
                                                    lstIt.BankName = bank.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bank.Bank_Branch;
                                                    lstIt.BankCoding = bank.Bank_Coding.Value;
                                                    lstIt.BankID = item.BankOperationDetail_BankID.Value;
                                                    push = true;
                                                }
                                            }


                                            var op = new csOperation();
                                            op.TransactionNumber = item.BankOperationDetail_TransactionNumber;
                                            op.Description = item.BankOperationDetail_Description;
                                            // Deposits go on the debit side; the harvesting case
                                            // below puts the same kind of amount in Creditor
                                            // instead.
                                            op.Debtor = item.BankOperationDetail_Amount.Value;
                                            // The cash fund name is fetched by matching Cash_ID to
                                            // the row's CustomerID. If no fund matches, the name
                                            // is null and String.Format shows it as empty text, so
                                            // the label still builds.
                                            op.ReferName = String.Format(Lang.ChangLanguage("Message.FromTheFund", "از صندوق") + " {0} " + Lang.ChangLanguage("Message.DepositsInBanks", "واریز به بانک") + " {1}",
                                                db.Cashes.Where(c => c.Cash_ID == item.BankOperationDetail_CustomerID).Select(c => c.Cash_Name).FirstOrDefault(), lstIt.BankName);
                                            // A row with a null CustomerID throws here, which ends
                                            // the loop and leaves lstBankOperationDetail unset.
                                            op.CashID = Convert.ToInt32(item.BankOperationDetail_CustomerID.Value);
                                            // A second query against the same cash fund reads its
                                            // coding; it is 0 or null-equivalent default when the
                                            // fund is missing, as FirstOrDefault returns the
                                            // default of the coding's type.
                                            op.Coding = db.Cashes.Where(c => c.Cash_ID == item.BankOperationDetail_CustomerID).Select(c => c.Cash_Coding).FirstOrDefault();
                                            lst.Add(op);
                                        }
                                        // Assigned only after every row has been turned into an
                                        // entry, so a failure inside the loop leaves the result
                                        // with no detail list rather than a partial one.
                                        lstIt.lstBankOperationDetail = lst;
                                    }
                                    catch (Exception exp)
                                    {
                                        // Logs and swallows the error so the header fields set so
                                        // far are still returned to the caller.
                                        ClassExceptions.exeption(exp, "");
                                    }
                                    break;
                                }
                            // Withdrawal from a bank into a cash fund: same row-by-row flow as the
                            // cash deposit case, but each amount is credited and the label names
                            // the bank first and the fund second.
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankHarvesting: //بانک-برداشت از بانک
                                {
                                    try
                                    {
                                        lstIt.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankHarvesting;
                                        lstIt.operationTypeName = Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک");
                                        var lst = new List<csOperation>();
                                        // Same rule as the deposit case: the bank lookup repeats
                                        // on each row until one bank is found.
                                        bool push = false;
                                        foreach (var item in Detail)
                                        {
                                            if (!push)
                                            {
                                                var bank = db.Banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).FirstOrDefault();
                                                if (bank != null)
                                                {
                                                    // Here the branch word is written directly rather
                                                    // than through Lang.ChangLanguage, so this label
                                                    // does not go through the language lookup that the
                                                    // other cases use.
                                                    lstIt.BankName = bank.Bank_Name + " شعبه " + bank.Bank_Branch;
                                                    lstIt.BankCoding = bank.Bank_Coding.Value;
                                                    lstIt.BankID = item.BankOperationDetail_BankID.Value;
                                                    push = true;
                                                }
                                            }

                                            var op = new csOperation();
                                            op.TransactionNumber = item.BankOperationDetail_TransactionNumber;
                                            op.Description = item.BankOperationDetail_Description;
                                            // Withdrawals are recorded on the credit side of each
                                            // entry.
                                            op.Creditor = item.BankOperationDetail_Amount.Value;
                                            // The bank name is the header value set so far; if no
                                            // row's bank has been found yet it is whatever
                                            // BankName held before. A missing cash fund adds
                                            // nothing after the fixed text.
                                            op.ReferName = "برداشت از بانک " + lstIt.BankName + " واریز به صندوق " +
                                                db.Cashes.Where(c => c.Cash_ID == item.BankOperationDetail_CustomerID).Select(c => c.Cash_Name).FirstOrDefault();
                                            op.CashID = Convert.ToInt32(item.BankOperationDetail_CustomerID.Value);
                                            op.Coding = db.Cashes.Where(c => c.Cash_ID == item.BankOperationDetail_CustomerID).Select(c => c.Cash_Coding).FirstOrDefault();
                                            lst.Add(op);
                                        }
                                        lstIt.lstBankOperationDetail = lst;
                                    }
                                    catch (Exception exp)
                                    {
                                        ClassExceptions.exeption(exp, "");
                                    }
                                    break;
                                }
                            // Check collected by the bank: only the first detail row is used and
                            // the result gets exactly one debit entry, however many rows the
                            // operation has.
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankReceiptCheck: //بانک-دریافت چک
                                {
                                    try
                                    {
                                        lstIt.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankReceiptCheck;
                                        lstIt.operationTypeName = Lang.ChangLanguage("Message.Collected", "وصول شده");
                                        // Always true here, since the switch already read the
                                        // first row; the check also means no list is assigned for
                                        // an empty operation.
                                        if (Detail.Count > 0)
                                        {
                                            var bank = db.Banks.Where(c => c.Bank_ID == Detail.First().BankOperationDetail_BankID).FirstOrDefault();
                                            if (bank != null)
                                            {
                                                lstIt.BankName = bank.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bank.Bank_Branch;
                                            }
                                            var op = new csOperation();
                                            // A null checkID on the first row throws here and the
                                            // case's catch leaves the detail list unset, while
                                            // BankName may already be filled.
                                            int CheckID = Detail.First().BankOperationDetail_checkID.Value;
                                            // Checks flagged as recycled are skipped;
                                            // Check_Recycle being null counts as not recycled.
                                            var ch = db.Checks.Where(c => (c.Check_Recycle == null || c.Check_Recycle == false) && c.Check_ID == CheckID).FirstOrDefault();
                                            if (ch != null)
                                            {
                                                op.TransactionNumber = ch.Check_SerialID;
                                                // When the check is found its recovery date replaces
                                                // the operation date in the result, and its serial
                                                // becomes the entry's transaction number. When it is
                                                // not found both stay unset.
                                                lstIt.DateOperation = ch.Check_RecoveryDate;
                                            }
                                            op.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankReceiptCheck;
                                            op.Description = Detail.First().BankOperationDetail_Description;
                                            // The amount comes from the first detail row, not from
                                            // the check record.
                                            op.Debtor = Detail.First().BankOperationDetail_Amount.Value;
                                            op.ReferName = String.Format(Lang.ChangLanguage("Message.ProceedsInBank", "وصولی در بانک") + "  {0}", lstIt.BankName);
                                            var lst = new List<csOperation>();
                                            lst.Add(op);
                                            // Only reached when no step above threw, so the list
                                            // is either this single entry or absent.
                                            lstIt.lstBankOperationDetail = lst;

                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        ClassExceptions.exeption(exp, "");
                                    }
                                    break;
                                }
                            // Check passed at a bank: the same single-entry flow as the
                            // collected-check case, differing only in the type name, the ReferID
                            // and the label text.
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankPassBy: //بانک-پاس چک
                                {
                                    try
                                    {
                                        lstIt.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankPassBy;
                                        lstIt.operationTypeName = Lang.ChangLanguage("General.PassBy", "پاس شده");
                                        var lst = new List<csOperation>();
                                        if (Detail.Count > 0)
                                        {
                                            var bank = db.Banks.Where(c => c.Bank_ID == Detail.First().BankOperationDetail_BankID).FirstOrDefault();
                                            if (bank != null)
                                            {
                                                lstIt.BankName = bank.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bank.Bank_Branch;
                                            }
                                            var op = new csOperation();
                                            // As in the collected-check case, a null checkID
                                            // throws and ends this case through its catch before
                                            // any list is assigned.
                                            int CheckID = Detail.First().BankOperationDetail_checkID.Value;
                                            var ch = db.Checks.Where(c => (c.Check_Recycle == null || c.Check_Recycle == false) && c.Check_ID == CheckID).FirstOrDefault();
                                            if (ch != null)
                                            {
                                                op.TransactionNumber = ch.Check_SerialID;
                                                // The check's recovery date overwrites the operation
                                                // date in the result when the check exists and is
                                                // not recycled.
                                                lstIt.DateOperation = ch.Check_RecoveryDate;
                                            }
                                            op.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankPassBy;
                                            op.Description = Detail.First().BankOperationDetail_Description;
                                            op.Debtor = Detail.First().BankOperationDetail_Amount.Value;
                                            // The label uses the bank name set just above; if the
                                            // bank was not found, BankName keeps its earlier
                                            // value.
                                            op.ReferName = String.Format(Lang.ChangLanguage("Message.PassChequeBank", "پاس چک  بانک") + "  {0}", lstIt.BankName);
                                            lst.Add(op);
                                            lstIt.lstBankOperationDetail = lst;
                                        }
                                    }
                                    catch (Exception exp)
                                    {
                                        ClassExceptions.exeption(exp, "");
                                    }
                                    break;
                                }
                            // Bank draft to customers: each detail row becomes one debit entry
                            // naming the customer and the bank, with a coding taken from the row's
                            // own accounting document line.
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankDraft: //بانک-حواله
                                {
                                    try
                                    {
                                        lstIt.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankDraft;
                                        lstIt.operationTypeName = Lang.ChangLanguage("General.Draft", "حواله");
                                        var lst = new List<csOperation>();
                                        // Unlike the cash cases, push is set after the first row
                                        // even when its bank is not found, so only the first row's
                                        // bank is ever tried here.
                                        bool push = false;
                                        foreach (var item in Detail)
                                        {
                                            var op = new csOperation();
                                            // Customers flagged as recycled are ignored; for such
                                            // a row the entry gets no label and a coding of 0.
                                            var cus = db.Customers.Where(c => (c.Customer_Recycle == null || c.Customer_Recycle == false) && c.Customer_ID == item.BankOperationDetail_CustomerID).FirstOrDefault();
                                            if (!push)
                                            {
                                                var bank = db.Banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).FirstOrDefault();
                                                if (bank != null)
                                                {
                                                    lstIt.BankName = Lang.ChangLanguage("General.Bank", "بانک") + " " + bank.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bank.Bank_Branch;
                                                    lstIt.BankCoding = bank.Bank_Coding.Value;
                                                    lstIt.BankID = bank.Bank_ID;
                                                }
                                                push = true;
                                            }
                                            Int64 Coding = 0;
                                            string cusN = "";
                                            if (cus != null)
                                            {
                                                cusN = String.Format("{0} {1}", cus.Customer_Name, cus.Customer_family);
                                                // The coding is read from the accounting document
                                                // line the row points to, falling back to the
                                                // customer's coding only when that line's coding is
                                                // null. If no document line has that ID,
                                                // FirstOrDefault returns null, the member access
                                                // throws, and this case's catch leaves the list
                                                // unset.
                                                Coding = db.AccountingDocDetails.Where(w => w.AccountingDocDetail_ID == item.BankOperationDetail_AccountDocDetail_ID).FirstOrDefault().AccountingDocDetail_Coding ?? cus.Customer_Coding.Value;
                                            }
                                            // The label is set only when a customer was found and
                                            // BankName is not the empty string; otherwise
                                            // ReferName keeps its default.
                                            if (lstIt.BankName != "" && cus != null) op.ReferName = String.Format(Lang.ChangLanguage("General.Draft", "حواله") + " {0} " + Lang.ChangLanguage("Message.To", "به") + " {1}", cusN, lstIt.BankName);
                                            op.TransactionNumber = item.BankOperationDetail_TransactionNumber;
                                            op.Description = item.BankOperationDetail_Description;
                                            op.Debtor = item.BankOperationDetail_Amount.Value;
                                            op.CustomerID = item.BankOperationDetail_CustomerID;
                                            // CheckNumber carries the bank's display name rather
                                            // than a check serial in this case, as it does in the
                                            // costs case below.
                                            op.CheckNumber = lstIt.BankName;
                                            op.Coding = Coding;
                                            lst.Add(op);
                                        }
                                        lstIt.lstBankOperationDetail = lst;
                                    }
                                    catch (Exception exp)
                                    {
                                        ClassExceptions.exeption(exp, "");
                                    }
                                    break;
                                }

                            // Bank costs: each row becomes a credit entry labelled with the cost
                            // text and the bank name. This case has no try of its own, so any
                            // error here is caught by the outer handler and the detail list stays
                            // unset.
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankCosts: //بانک-هزینه
                                {
                                    // ReferID and the type name are set before the loop, so they
                                    // are kept in the result even if the loop fails.
                                    lstIt.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankCosts;
                                    lstIt.operationTypeName = Lang.ChangLanguage("General.Cost", "هزینه");
                                    bool push = false;
                                    var lst = new List<csOperation>();
                                    foreach (var item in Detail)
                                    {
                                        if (!push)
                                        {
                                            // There is no null check on the bank here: a missing
                                            // bank makes the next line throw, which goes straight
                                            // to the outer catch.
                                            var bank = db.Banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).FirstOrDefault();
                                            lstIt.BankName = Lang.ChangLanguage("General.Bank", "بانک") + " " + bank.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bank.Bank_Branch;
                                            lstIt.BankID = bank.Bank_ID;
                                            lstIt.BankCoding = bank.Bank_Coding.Value;
                                            push = true;
                                        }
                                        var op = new csOperation();
                                        op.TransactionNumber = item.BankOperationDetail_TransactionNumber;
                                        op.Description = item.BankOperationDetail_Description;
                                        // Costs are recorded on the credit side of each entry.
                                        op.Creditor = item.BankOperationDetail_Amount.Value;
                                        op.CheckNumber = lstIt.BankName;
                                        op.ReferName = String.Format(Lang.ChangLanguage("General.Cost", "هزینه") + " {0}", lstIt.BankName);
                                        lst.Add(op);
                                    }
                                    lstIt.lstBankOperationDetail = lst;
                                    break;
                                }
                            // Miscellaneous bank operation with a customer: only the first detail
                            // row is used, yielding at most one debit entry. Without its own try,
                            // errors here go to the outer catch.
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankMiscellaneous: //بانک-متفرقه
                                {
                                    lstIt.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankMiscellaneous;
                                    lstIt.operationTypeName = Lang.ChangLanguage("General.Miscellaneous", "متفرقه");
                                    // Always true at this point, because the switch already read
                                    // the first row.
                                    if (Detail.Count > 0)
                                    {
                                        var bank = db.Banks.Where(c => c.Bank_ID == Detail.First().BankOperationDetail_BankID).FirstOrDefault();
                                        if (bank != null)
                                        {
                                            lstIt.BankCoding = bank.Bank_Coding.Value;
                                            lstIt.BankID = bank.Bank_ID;
                                        }
                                        // Recycled customers are excluded; if none matches, no
                                        // entry is made and lstBankOperationDetail stays unset,
                                        // though the bank fields above are kept.
                                        var cus = db.Customers.Where(c => (c.Customer_Recycle == null || c.Customer_Recycle == false) && c.Customer_ID == Detail.First().BankOperationDetail_CustomerID).FirstOrDefault();
                                        // BankName is never set in this case, so the label shows
                                        // only the customer's name and family.
                                        if (cus != null)
                                        {
                                            var op = new csOperation();
                                            op.TransactionNumber = Detail.First().BankOperationDetail_TransactionNumber;
                                            op.Description = Detail.First().BankOperationDetail_Description;
                                            // In this case the amount is debited; the settlement
                                            // case below credits it instead.
                                            op.Debtor = Detail.First().BankOperationDetail_Amount.Value;
                                            op.ReferName = String.Format(Lang.ChangLanguage("General.Miscellaneous", "متفرقه") + " {0} {1}", cus.Customer_Name.ToString(), cus.Customer_family.ToString());
                                            op.CustomerID = cus.Customer_ID;
                                            // The detail's AccountDocDetail_ID is the bank's row, so the
                                            // coding is read from the other row of the operation's
                                            // document. It falls back to the customer coding when that
                                            // row or its coding is missing.
                                            op.Coding = db.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == BankOp.BankOperation_AccDocumentID && w.AccountingDocDetail_ID != Detail.First().BankOperationDetail_AccountDocDetail_ID).Select(w => w.AccountingDocDetail_Coding).FirstOrDefault() ?? cus.Customer_Coding.Value;
                                            var lst = new List<csOperation>();
                                            lst.Add(op);
                                            lstIt.lstBankOperationDetail = lst;
                                        }
                                    }
                                    break;
                                }
                            // Miscellaneous settlement: identical to the miscellaneous case above
                            // except that the amount goes to Creditor, with the same bank,
                            // customer and coding lookups.
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankMiscellaneousExchanges: //بانک-متفرقه تسویه
                                {
                                    lstIt.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankMiscellaneousExchanges;
                                    lstIt.operationTypeName = Lang.ChangLanguage("General.Miscellaneous", "متفرقه");
                                    if (Detail.Count > 0)
                                    {
                                        var bank = db.Banks.Where(c => c.Bank_ID == Detail.First().BankOperationDetail_BankID).FirstOrDefault();
                                        if (bank != null)
                                        {
                                            lstIt.BankCoding = bank.Bank_Coding.Value;
                                            lstIt.BankID = bank.Bank_ID;
                                        }
                                        var cus = db.Customers.Where(c => (c.Customer_Recycle == null || c.Customer_Recycle == false) && c.Customer_ID == Detail.First().BankOperationDetail_CustomerID).FirstOrDefault();
                                        if (cus != null)
                                        {
                                            var op = new csOperation();
                                            op.TransactionNumber = Detail.First().BankOperationDetail_TransactionNumber;
                                            op.Description = Detail.First().BankOperationDetail_Description;
                                            // The only difference from the miscellaneous case: the
                                            // first row's amount is credited.
                                            op.Creditor = Detail.First().BankOperationDetail_Amount.Value;
                                            op.ReferName = String.Format(Lang.ChangLanguage("General.Miscellaneous", "متفرقه") + " {0} {1}", cus.Customer_Name.ToString(), cus.Customer_family.ToString());
                                            op.CustomerID = cus.Customer_ID;
                                            // Uses the same rule as the miscellaneous case: the
                                            // coding comes from the document line other than the
                                            // bank's own row, with the customer coding as
                                            // fallback.
                                            op.Coding = db.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == BankOp.BankOperation_AccDocumentID && w.AccountingDocDetail_ID != Detail.First().BankOperationDetail_AccountDocDetail_ID).Select(w => w.AccountingDocDetail_Coding).FirstOrDefault() ?? cus.Customer_Coding.Value;
                                            var lst = new List<csOperation>();
                                            lst.Add(op);
                                            lstIt.lstBankOperationDetail = lst;
                                        }
                                    }
                                    break;
                                }
                            // Bank-to-bank transfers share this branch with the multi-bank type.
                            // Rows whose own ReferID is the received-and-payments type describe
                            // the source bank; every other row describes a destination and
                            // produces one entry.
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankReceivedAndPayments: //انتقالی از بانک به بانک
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankMultiBank://انتقالی چک به بانک
                                {
                                    // Copied from the first detail row, so the result reports
                                    // whichever of the two types that row has.
                                    lstIt.ReferID = BankOp.BankOperationDetails.First().BankOperationDetail_ReferID;
                                    lstIt.operationTypeName = Lang.ChangLanguage("General.Trans", "انتقالی");
                                    var lst = new List<csOperation>();
                                    if (Detail.Count > 0)
                                    {
                                        // All banks are loaded once and searched in memory. First
                                        // throws if a row's bank is not in the table; with no try
                                        // in this case, the outer catch handles it and the detail
                                        // list stays unset.
                                        var banks = db.Banks.ToList();
                                        // A new csOperation is started after each destination row
                                        // is added, carrying over the source's credited amount, so
                                        // every list entry shows its own destination.
                                        var op = new csOperation();
                                        string reffname = "";
                                        foreach (var item in Detail)
                                        {
                                            // Source rows set the header bank fields and the
                                            // credited amount. The order matters: destination rows
                                            // read BankName and Creditor as they stand, so a
                                            // destination listed before its source gets the
                                            // earlier header value and no amount.
                                            if (item.BankOperationDetail_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankReceivedAndPayments)
                                            {
                                                lstIt.BankName = Lang.ChangLanguage("General.Bank", "بانک") + " " + banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Branch;
                                                lstIt.BankCoding = banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Coding.Value;
                                                // This amount is carried into every later entry. For
                                                // example, a source row of 500 followed by
                                                // destinations B and C yields two entries, each with
                                                // Creditor 500, labelled as transfers from the
                                                // source bank to B and to C.
                                                op.Creditor = item.BankOperationDetail_Amount.Value;
                                                lstIt.BankID = item.BankOperationDetail_BankID.Value;
                                            }
                                            else
                                            {
                                                // The destination bank name is looked up by the
                                                // row's own bank ID, the same way the source name is
                                                // built.
                                                reffname = Lang.ChangLanguage("General.Bank", "بانک") + " " + banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Branch;
                                                // The label pairs the current source name with this
                                                // destination, so each entry reads as a transfer
                                                // from the source to that bank.
                                                op.ReferName = String.Format(Lang.ChangLanguage("Message.TransferOf", "انتقالی از") + " {0} " + Lang.ChangLanguage("Message.To", "به") + " {1}", lstIt.BankName, reffname);
                                                op.TransactionNumber = item.BankOperationDetail_TransactionNumber;
                                                op.Description = item.BankOperationDetail_Description;
                                                op.BankID = item.BankOperationDetail_BankID;
                                                op.Coding = banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Coding.Value;
                                                lst.Add(op);
                                                op = new csOperation { Creditor = op.Creditor };
                                            }
                                        }
                                    }
                                    lstIt.lstBankOperationDetail = lst;
                                    break;
                                }
                            // Check transfer from a bank: rows whose ReferID is the pass-by type
                            // describe the source bank and the check; other rows describe a
                            // destination bank and add the entry. Errors here are logged by this
                            // case's own catch.
                            case (byte)Class_BasicOperation.enAccountingReferType.OperationbankTransfer://انتقالی چک از بانک
                                {
                                    try
                                    {
                                        lstIt.ReferID = (byte)Class_BasicOperation.enAccountingReferType.OperationbankTransfer;
                                        lstIt.operationTypeName = Lang.ChangLanguage("General.Trans", "انتقالی");
                                        var lst = new List<csOperation>();
                                        if (Detail.Count > 0)
                                        {
                                            var banks = db.Banks.ToList();
                                            var op = new csOperation();
                                            string reffname = "";
                                            foreach (var item in Detail)
                                            {
                                                // The source row also supplies the transaction
                                                // number, description and check serial, unlike the
                                                // bank-to-bank case, where these come from each
                                                // destination row.
                                                if (item.BankOperationDetail_ReferID == (byte)Class_BasicOperation.enAccountingReferType.OperationbankPassBy)
                                                {
                                                    lstIt.BankName = Lang.ChangLanguage("General.Bank", "بانک") + " " + banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Branch;
                                                    lstIt.BankCoding = banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Coding.Value;
                                                    // The source row's amount is credited on the entry;
                                                    // destination rows do not change it.
                                                    op.Creditor = item.BankOperationDetail_Amount.Value;
                                                    lstIt.BankID = item.BankOperationDetail_BankID.Value;
                                                    op.TransactionNumber = item.BankOperationDetail_TransactionNumber;
                                                    op.Description = item.BankOperationDetail_Description;
                                                    var Check = db.Checks.Where(c => (c.Check_Recycle == null || c.Check_Recycle == false) && c.Check_ID == item.BankOperationDetail_checkID).FirstOrDefault();
                                                    if (Check != null)
                                                    {
                                                        // The check serial is stored in CheckNumber only
                                                        // when the check exists and is not recycled.
                                                        op.CheckNumber = Check.Check_SerialID;

                                                    }
                                                }
                                                else
                                                {
                                                    // As in the bank-to-bank case, the label uses the
                                                    // source name set by the rows before this one.
                                                    reffname = Lang.ChangLanguage("General.Bank", "بانک") + " " + banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Branch;
                                                    op.ReferName = String.Format(Lang.ChangLanguage("Message.TransferOf", "انتقالی از") + " {0} " + Lang.ChangLanguage("Message.To", "به") + " {1}", lstIt.BankName, reffname);
                                                    op.BankID = item.BankOperationDetail_BankID;
                                                    op.Coding = banks.Where(c => c.Bank_ID == item.BankOperationDetail_BankID).First().Bank_Coding.Value;
                                                    // Here the same op is added without starting a new
                                                    // one, so all its fields come from the source row
                                                    // and the latest destination.
                                                    lst.Add(op);
                                                }
                                            }
                                        }
                                        lstIt.lstBankOperationDetail = lst;
                                    }
                                    catch (Exception exp)
                                    {
                                        // Logs the error; the type name and ReferID set at the
                                        // start of the case remain in the result.
                                        ClassExceptions.exeption(exp, "");
                                    }
                                    break;
                                }
                        }
                    }
                  }
            }
            catch (Exception exp)
            {
                // Catches failures from opening the context, the first queries, an empty detail
                // list and the cases without their own try, so the method never throws to its
                // caller.
                ClassExceptions.exeption(exp, "");
            }
            // Returned on every path, fully or partly filled; callers cannot tell from the result
            // alone whether an error occurred.
            return lstIt;
        }

    }
}
