/*
 * Records the return of one or more cheques inside one TransactionScope. For each cheque it works
 * out which customer and account coding the return is charged to, writes a CheckPerformance row
 * with refer code 26, updates the cheque, and calls DocumentEngin1.ReturnPassedDocumnet to build
 * the accounting documents. The payer is the cheque owner when rdbReturnOwnerPassed is true, or
 * the CustomerID and CustomerCoding arguments when rdbReturnOtherPassed is true and index is 1.
 * The work runs either on the caller's data context or on one the method opens and disposes
 * itself, and both paths repeat the same steps. Document numbers are collected into lstIDcode for
 * display, and the scope is completed only when the last cheque's document number is positive.
 */
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using OperationRegister = SharedDLL.fld_ControlClass.OperationRegister;
using fld_Bank = SharedDLL.fld_ControlClass.fld_Bank;
namespace SharedDLL.DocumentEngine
{
    public partial class InsertRecivePayment
    {
        /// <summary>
        /// Returns true only when the transaction is completed. lstIDcode is assigned before any
        /// work, so it is never null on return. It can still hold entries when false is returned,
        /// because entries are added per cheque before the commit check and before any exception. A
        /// context passed in dbConNew belongs to the caller and is not disposed here.
        /// </summary>
        public bool SaveReturnChequ(List<OperationRegister.CheckShareintoAccount> lstcheck, long _PrimeryFloatCoding,
                                      bool? rdbReturnOwnerPassed, bool? rdbReturnOtherPassed, int index,
                                          int CustomerID, int CustomerUnitID, int CurrencyID, long? CustomerCoding,
                                              int? CustomerPassID, DateTime _dtpReturnCustomerPassed,
                                                     int DocumentTypeid, List<csCodingfloatRefer> _csCodingfloatRefer,
                                                         List<csCodingfloatRefer> _csCodingfloatReferCustomer, out List<fld_Bank.ShowMessageAccounting> lstIDcode,
            AccountingDataContext.AccountingDataContextDataContext dbConNew = null)
        {
            // Stays false on every exit except a completed commit: the currency-mismatch return,
            // an exception, or a final document number that is not positive.
            bool _status = false;
            lstIDcode = new List<fld_Bank.ShowMessageAccounting>();
            try
            {
                // One engine instance serves every cheque in the loop, in either branch.
                DocumentEngin1 documentEngine = new DocumentEngin1();
                // With a caller-supplied context the method neither creates nor disposes one; the
                // else branch repeats the same logic on a context it creates itself.
                if (dbConNew != null)
                {
                    // Every insert and SubmitChanges for all cheques runs inside this scope.
                    // Leaving the scope without Complete, through the early return, an exception
                    // or a document number that is not positive, rolls back the work enlisted in
                    // it.
                    using (TransactionScope myTransaction = new TransactionScope())
                    {
                        // Overwritten for each cheque, so after the loop it holds only the number
                        // returned for the last cheque in lstcheck.
                        decimal max_numberdoc = 0;
                        foreach (var item in lstcheck)
                        {
                            // Loads the stored cheque row by the ID from the share list. Later
                            // changes to this tracked entity are written by SubmitChanges.
                            var check = dbConNew.Checks.FirstOrDefault(c => c.Check_ID == item.CheckID);
                            int? accDocID = null;
                            int CustomerIdOwner = 0;
                            int CheckReferId = (check.Check_ReferID == null) ? 0 : check.Check_ReferID.Value;
                            decimal _Nowbalancing;
                            bool CustomerRemind = false;
                            long? _CustomerCoding = null;
                            int? CustomerIDPay = null;

                            // Resolves the owner. A positive Check_CustomerCode finds the owner by
                            // that code among customers not in recycle, giving 0 when none
                            // matches; otherwise the cheque's own CustomerID is used. In both
                            // cases accDocID starts as the cheque's current recipient.
                            if (check != null)
                            {
                                var virtualcustomercode = check.Check_CustomerCode;
                                if (virtualcustomercode > 0)
                                {
                                    CustomerIdOwner = dbConNew.Customers.Where(w => w.Customer_CustomerCode == virtualcustomercode &&
                                          (w.Customer_Recycle == false || w.Customer_Recycle == null
                                          )).Select(w => w.Customer_ID).FirstOrDefault();
                                    accDocID = check.Check_Recipient;
                                }
                                else
                                {
                                    CustomerIdOwner = check.Check_CustomerID.Value;
                                    accDocID = check.Check_Recipient;
                                }
                            }
                            // Owner return: the payer becomes the original owner, and the account
                            // coding is chosen below.
                            if (rdbReturnOwnerPassed == true)
                            {
                                CustomerRemind = true;
                                // Finds the accounting document of the non-recycled receive
                                // payment whose detail lines include this cheque. When there is no
                                // such payment, or its document ID is null, accDocID becomes 0.
                                accDocID = dbConNew.RecivePaymentDetails.Join(dbConNew.RecivePayments, rpd => rpd.RecivePaymentDetail_RecivePaymentID, rp => rp.RecivePayment_ID, (rpd, rp) => new { rpd, rp })
                                .Where(w => (w.rp.RecivePayment_Recycle == false || w.rp.RecivePayment_Recycle == null) &&
                                (w.rpd.RecivePaymentDetail_CheckID == check.Check_ID)).Select(w => w.rp.RecivePayment_AccountDoc_ID).ToList().FirstOrDefault() ?? 0;
                                var finds = dbConNew.Customers.Where(c => c.Customer_ID == CustomerIdOwner).FirstOrDefault();
                                // Takes the first detail line of that accounting document that
                                // carries a customer; its coding can replace the customer's own
                                // coding.
                                var findaccDetailRemind = dbConNew.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == accDocID && w.AccountingDocDetail_Customer_ID != null).FirstOrDefault();
                                // For a cheque identified by customer code, the coding and payer
                                // always come from the owner's customer record. Otherwise this
                                // branch prefers the coding on the receive-payment document detail
                                // and falls back to the customer record only when no such detail
                                // exists.
                                if (check.Check_CustomerCode > 0)
                                {

                                    if (finds != null)
                                    {
                                        _CustomerCoding = finds.Customer_Coding;
                                        CustomerIDPay = finds.Customer_ID;
                                    }
                                }
                                else
                                {
                                    if (finds != null)
                                    {
                                        if (findaccDetailRemind != null)
                                        {
                                            _CustomerCoding = findaccDetailRemind.AccountingDocDetail_Coding;
                                        }
                                        else
                                        {
                                            _CustomerCoding = finds.Customer_Coding;
                                        }
                                        CustomerIDPay = finds.Customer_ID;
                                    }
                                }
                            }
                            else if (rdbReturnOtherPassed == true)
                            {
                                // Return to another person applies only when index is 1 and
                                // CustomerID is positive; otherwise no payer is chosen and
                                // CustomerIDPay stays null.
                                if (index == 1 && CustomerID > 0)
                                {
                                    // The chosen person's currency unit must equal CurrencyID. On
                                    // a mismatch an error box is shown and false is returned while
                                    // the scope is still open, so nothing saved for earlier
                                    // cheques in this call is committed.
                                    if (CustomerUnitID != CurrencyID)
                                    {
                                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedPersonRegisteredWithChequeCurrencyMismatch", "واحد پولی شخص انتخاب شده با چک ثبت شده مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error); return _status;
                                    }
                                    CustomerRemind = true;
                                    // The payer's coding and ID come straight from the arguments.
                                    _CustomerCoding = CustomerCoding;
                                    CustomerIDPay = CustomerID;
                                }
                            }
                            // Each cheque gets a performance row with refer code 26, dated with
                            // the given return date, whether or not a payer was chosen.
                            var CheckPerformance = new AccountingDataContext.CheckPerformance();
                            CheckPerformance.CheckPerformance_CheckID = check.Check_ID;
                            CheckPerformance.CheckPerformance_ReferID = 26;
                            CheckPerformance.CheckPerformance_PerformanceDate = _dtpReturnCustomerPassed;
                            CheckPerformance.CheckPerformance_DateSet = DateTime.Now;
                            CheckPerformance.CheckPerformance_USID = SharedClassStatic.USID;
                            CheckPerformance.CheckPerformance_Recycle = false;
                            CheckPerformance.CheckPerformance_CustomerID = check.Check_CustomerID;
                            CheckPerformance.CheckPerformance_BankID = check.Check_AllBankID;
                            CheckPerformance.CheckPerformance_EditID = null;
                            // The order ID is computed by GetChequeOperationLoad through the same
                            // context used for the insert.
                            CheckPerformance.CheckPerformance_OrderID = new OperationLoad.GetChequeOperationLoad().GetOrderIDPerformance(null, check.Check_ID, dbConNew);
                            dbConNew.CheckPerformances.InsertOnSubmit(CheckPerformance);
                            // Submitted at once so the new row's generated ID is filled in before
                            // CheckPerformance_ID is passed to ReturnPassedDocumnet below.
                            dbConNew.SubmitChanges();
                            bool insert = false;
                            if (check != null)
                            {
                                // insert is read before the refer code is overwritten with 26, so
                                // it tells ReturnPassedDocumnet whether the cheque was at refer
                                // code 20 before this return. Swapping these two lines would
                                // always give false.
                                if (check.Check_ReferID == 20) insert = true;
                                check.Check_ReferID = 26;
                                check.Check_ReturnsDate = _dtpReturnCustomerPassed;
                                // The recipient becomes the chosen payer, or null when neither
                                // option picked one.
                                check.Check_Recipient = CustomerIDPay;
                            }
                            int? CustomerRemindCoding = null;
                            string PersonName = "";
                            // Builds the payer's display name from a customer record that is not
                            // in recycle. It stays empty when there is no payer or the customer is
                            // recycled.
                            if (CustomerIDPay != null)
                            {
                                var cus = dbConNew.Customers.FirstOrDefault(c => (c.Customer_Recycle == null || c.Customer_Recycle == false) && c.Customer_ID == CustomerIDPay);
                                if (cus != null)
                                    PersonName = cus.Customer_Name + " " + cus.Customer_family;
                            }
                            // The new header takes refer code 26 from the performance row and
                            // shares its DateSet timestamp; everything else about the document is
                            // handled in ReturnPassedDocumnet.
                            var newAccDoc = new AccountingDataContext.AccountingDocument();
                            newAccDoc.AccountingDocument_USID = SharedClassStatic.USID;
                            newAccDoc.AccountingDocument_ReferID = CheckPerformance.CheckPerformance_ReferID;
                            newAccDoc.AccountingDocument_DocumentType = DocumentTypeid;
                            newAccDoc.AccountingDocument_DateDoc = _dtpReturnCustomerPassed;
                            newAccDoc.AccountingDocument_DateSet = CheckPerformance.CheckPerformance_DateSet;
                            newAccDoc.AccountingDocument_Recycle = false;
                            // Returns the new document's number, and gives a second number or -1
                            // through _Nowbalancing. insert and both coding lists are passed on
                            // unchanged. A return that is not positive means no document number
                            // came back for this cheque.
                            decimal Numberaccdoccreditor = documentEngine.ReturnPassedDocumnet(newAccDoc, out _Nowbalancing, check, _PrimeryFloatCoding, CustomerIDPay ?? 0, CheckPerformance.CheckPerformance_ID, CustomerRemindCoding, _CustomerCoding,
                                CustomerPassID, _dtpReturnCustomerPassed,
                                                        DateTime.Now, item.OwnerName, CurrencyID, item.CurrencyPrice, DocumentTypeid, dbConNew, insert,
                                                        _csCodingfloatRefer, _csCodingfloatReferCustomer);
                            // The description is set after the engine call, so the engine does not
                            // see it. The same localized text plus the serial is reused as the
                            // entry title below.
                            newAccDoc.AccountingDocument_Description = Lang.ChangLanguage("Message.ChequeRegistrationNumberReturns", "ثبت چک برگشتی شماره") + item.SerialID;
                            // For example, if three cheques return 501, 502 and then 0,
                            // max_numberdoc ends at 0 and the transaction is not completed, even
                            // though two entries were added to lstIDcode.
                            max_numberdoc = Numberaccdoccreditor;
                            if (Numberaccdoccreditor > 0)
                            {
                                fld_Bank.ShowMessageAccounting s = new fld_Bank.ShowMessageAccounting();
                                s.AccountingNumber = Numberaccdoccreditor;
                                s.AccountingID = newAccDoc.AccountingDocument_ID;
                                s.Title = Lang.ChangLanguage("Message.ChequeRegistrationNumberReturns", "ثبت چک برگشتی شماره") + item.SerialID;
                                lstIDcode.Add(s);
                                // A value of -1 means no second number came back. Any other value
                                // adds a second entry for the payment of the returned cheque.
                                if (_Nowbalancing != -1)
                                {
                                    fld_Bank.ShowMessageAccounting s1 = new fld_Bank.ShowMessageAccounting();
                                    s1.AccountingNumber = _Nowbalancing;
                                    // The second entry's ID is reported as the first document's ID
                                    // plus one.
                                    s1.AccountingID = newAccDoc.AccountingDocument_ID + 1;
                                    s1.Title = Lang.ChangLanguage("Message.ReturnsTheNumberOfCheque", "پرداخت چک برگشتی شماره") + item.SerialID;
                                    lstIDcode.Add(s1);
                                }
                            }
                        }
                        // Writes pending changes on tracked cheque rows (refer code, return date,
                        // recipient) and anything else still pending on the context.
                        dbConNew.SubmitChanges();
                        // The commit depends on max_numberdoc. With an empty lstcheck it stays 0,
                        // so the method returns false and nothing is committed.
                        if (max_numberdoc > 0)
                        {
                            myTransaction.Complete();
                            _status = true;
                        }
                    }
                }
                else
                {
                    // Opens its own context through GetContaxt().GetContaxta(1, "") and disposes
                    // it when the branch ends. The steps below mirror the caller-context branch.
                    using (var con = new DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                    {
                        using (TransactionScope myTransaction = new TransactionScope())
                        {
                            // As in the other branch, this holds only the last cheque's document
                            // number.
                            decimal max_numberdoc = 0;
                            foreach (var item in lstcheck)
                            {
                                var check = con.Checks.FirstOrDefault(c => c.Check_ID == item.CheckID);
                                int? accDocID = null;
                                int CustomerIdOwner = 0;
                                int CheckReferId = (check.Check_ReferID == null) ? 0 : check.Check_ReferID.Value;
                                decimal _Nowbalancing;
                                bool CustomerRemind = false;
                                long? _CustomerCoding = null;
                                int? CustomerIDPay = null;

                                // Owner resolution is the same as in the caller-context branch:
                                // lookup by customer code among non-recycled customers, or the
                                // cheque's CustomerID.
                                if (check != null)
                                {
                                    var virtualcustomercode = check.Check_CustomerCode;
                                    if (virtualcustomercode > 0)
                                    {
                                        CustomerIdOwner = con.Customers.Where(w => w.Customer_CustomerCode == virtualcustomercode &&
                                              (w.Customer_Recycle == false || w.Customer_Recycle == null
                                              )).Select(w => w.Customer_ID).FirstOrDefault();
                                        accDocID = check.Check_Recipient;
                                    }
                                    else
                                    {
                                        CustomerIdOwner = check.Check_CustomerID.Value;
                                        accDocID = check.Check_Recipient;
                                    }
                                }
                                // Owner return on this branch's own context. accDocID again comes
                                // from the receive payment that contains the cheque, or 0.
                                if (rdbReturnOwnerPassed == true)
                                {
                                    CustomerRemind = true;
                                    accDocID = con.RecivePaymentDetails.Join(con.RecivePayments, rpd => rpd.RecivePaymentDetail_RecivePaymentID, rp => rp.RecivePayment_ID, (rpd, rp) => new { rpd, rp })
                                    .Where(w => (w.rp.RecivePayment_Recycle == false || w.rp.RecivePayment_Recycle == null) &&
                                    (w.rpd.RecivePaymentDetail_CheckID == check.Check_ID)).Select(w => w.rp.RecivePayment_AccountDoc_ID).ToList().FirstOrDefault() ?? 0;
                                    var finds = con.Customers.Where(c => c.Customer_ID == CustomerIdOwner).FirstOrDefault();
                                    var findaccDetailRemind = con.AccountingDocDetails.Where(w => w.AccountingDocDetail_AccDocumentID == accDocID && w.AccountingDocDetail_Customer_ID != null).FirstOrDefault();
                                    if (check.Check_CustomerCode > 0)
                                    {

                                        if (finds != null)
                                        {
                                            _CustomerCoding = finds.Customer_Coding;
                                            CustomerIDPay = finds.Customer_ID;
                                        }
                                    }
                                    else
                                    {
                                        // Unlike the caller-context branch, this path starts from
                                        // the customer record's coding. It switches to the
                                        // receive-payment detail coding only when that coding is
                                        // below 1 and a detail exists. A null coding fails the
                                        // comparison and stays null.
                                        if (finds != null)
                                        {
                                            _CustomerCoding = finds.Customer_Coding;
                                            if (_CustomerCoding < 1 && findaccDetailRemind != null)
                                                _CustomerCoding = findaccDetailRemind.AccountingDocDetail_Coding;
                                            CustomerIDPay = finds.Customer_ID;
                                        }
                                    }
                                }
                                else if (rdbReturnOtherPassed == true)
                                {
                                    if (index == 1 && CustomerID > 0)
                                    {
                                        if (CustomerUnitID != CurrencyID)
                                        {
                                            // Same mismatch handling: false is returned before
                                            // Complete, so the scope rolls back what this call had
                                            // already saved.
                                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.SelectedPersonRegisteredWithChequeCurrencyMismatch", "واحد پولی شخص انتخاب شده با چک ثبت شده مطابقت ندارد"), Lang.ChangLanguage("Message.Error", "خطا"), System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error); return _status;
                                        }
                                        CustomerRemind = true;
                                        _CustomerCoding = CustomerCoding;
                                        CustomerIDPay = CustomerID;
                                    }
                                }
                                // Same performance row as the other branch, with refer code 26 and
                                // the return date, written on this branch's context.
                                var CheckPerformance = new AccountingDataContext.CheckPerformance();
                                CheckPerformance.CheckPerformance_CheckID = check.Check_ID;
                                CheckPerformance.CheckPerformance_ReferID = 26;
                                CheckPerformance.CheckPerformance_PerformanceDate = _dtpReturnCustomerPassed;
                                CheckPerformance.CheckPerformance_DateSet = DateTime.Now;
                                CheckPerformance.CheckPerformance_USID = SharedClassStatic.USID;
                                CheckPerformance.CheckPerformance_Recycle = false;
                                CheckPerformance.CheckPerformance_CustomerID = check.Check_CustomerID;
                                CheckPerformance.CheckPerformance_BankID = check.Check_AllBankID;
                                CheckPerformance.CheckPerformance_EditID = null;
                                CheckPerformance.CheckPerformance_OrderID = new OperationLoad.GetChequeOperationLoad().GetOrderIDPerformance(null, check.Check_ID, con);
                                con.CheckPerformances.InsertOnSubmit(CheckPerformance);
                                // Submitted before the engine call so CheckPerformance_ID holds
                                // the saved row's ID.
                                con.SubmitChanges();
                                bool insert = false;
                                if (check != null)
                                {
                                    // Same order as before: insert is taken from the old refer
                                    // code before it becomes 26.
                                    if (check.Check_ReferID == 20) insert = true;
                                    check.Check_ReferID = 26;
                                    check.Check_ReturnsDate = _dtpReturnCustomerPassed;
                                    check.Check_Recipient = CustomerIDPay;
                                }
                                int? CustomerRemindCoding = null;
                                string PersonName = "";
                                if (CustomerIDPay != null)
                                {
                                    var cus = con.Customers.FirstOrDefault(c => (c.Customer_Recycle == null || c.Customer_Recycle == false) && c.Customer_ID == CustomerIDPay);
                                    if (cus != null)
                                        PersonName = cus.Customer_Name + " " + cus.Customer_family;
                                }
                                var newAccDoc = new AccountingDataContext.AccountingDocument();
                                newAccDoc.AccountingDocument_USID = SharedClassStatic.USID;
                                newAccDoc.AccountingDocument_ReferID = CheckPerformance.CheckPerformance_ReferID;
                                newAccDoc.AccountingDocument_DocumentType = DocumentTypeid;
                                newAccDoc.AccountingDocument_DateDoc = _dtpReturnCustomerPassed;
                                newAccDoc.AccountingDocument_DateSet = CheckPerformance.CheckPerformance_DateSet;
                                newAccDoc.AccountingDocument_Recycle = false;
                                // Same engine call, passing this branch's own context so its
                                // writes share the scope.
                                decimal Numberaccdoccreditor = documentEngine.ReturnPassedDocumnet(newAccDoc, out _Nowbalancing, check, _PrimeryFloatCoding, CustomerIDPay ?? 0, CheckPerformance.CheckPerformance_ID, CustomerRemindCoding, _CustomerCoding,
                                    CustomerPassID, _dtpReturnCustomerPassed,
                                                            DateTime.Now, item.OwnerName, CurrencyID, item.CurrencyPrice, DocumentTypeid, con, insert,
                                                            _csCodingfloatRefer, _csCodingfloatReferCustomer);
                                newAccDoc.AccountingDocument_Description = Lang.ChangLanguage("Message.ChequeRegistrationNumberReturns", "ثبت چک برگشتی شماره") + item.SerialID;
                                max_numberdoc = Numberaccdoccreditor;
                                // Entries are listed only for a positive document number; the
                                // second entry follows the same -1 rule and ID-plus-one reporting
                                // as above.
                                if (Numberaccdoccreditor > 0)
                                {
                                    fld_Bank.ShowMessageAccounting s = new fld_Bank.ShowMessageAccounting();
                                    s.AccountingNumber = Numberaccdoccreditor;
                                    s.AccountingID = newAccDoc.AccountingDocument_ID;
                                    s.Title = Lang.ChangLanguage("Message.ChequeRegistrationNumberReturns", "ثبت چک برگشتی شماره") + item.SerialID;
                                    lstIDcode.Add(s);
                                    if (_Nowbalancing != -1)
                                    {
                                        fld_Bank.ShowMessageAccounting s1 = new fld_Bank.ShowMessageAccounting();
                                        s1.AccountingNumber = _Nowbalancing;
                                        s1.AccountingID = newAccDoc.AccountingDocument_ID + 1;
                                        s1.Title = Lang.ChangLanguage("Message.ReturnsTheNumberOfCheque", "پرداخت چک برگشتی شماره") + item.SerialID;
                                        lstIDcode.Add(s1);
                                    }
                                }
                            }
                            // Final save of the tracked cheque changes before the commit check.
                            con.SubmitChanges();
                            // Same rule: the scope is completed only when the last cheque produced
                            // a positive document number.
                            if (max_numberdoc > 0)
                            {
                                myTransaction.Complete();
                                _status = true;
                            }
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception from either branch is logged through ClassExceptions with an empty
                // second argument. By this point the using blocks have disposed the scope without
                // Complete, so its work is rolled back, and false is returned.
                ClassExceptions.exeption(ex, "");
                _status = false;
            }
            return _status;
        }
    }
}
