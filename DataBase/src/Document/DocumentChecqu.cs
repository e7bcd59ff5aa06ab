/*
 * Posts the accounting voucher for depositing a cheque. It credits a cheque-side account and
 * debits the cheques-in-suspense account for Check_Amount, then passes both row lists to
 * DocumentEngin1.Insert with refer 23 and the performance record's ID. When Insert succeeds, it
 * saves and stores the new document ID on the cheque performance record.
 * CheckPerformance_PerformanceDate must have a value, or reading .Value throws
 * InvalidOperationException.
 */
using System.Collections.Generic;
using System.Data.Linq;
using AccountingDataContext;
using SharedDLL.DocumentEngine;


namespace DataBase.Document
{
    public class DocumentChecqu
    {
        /// <summary>
        /// Posting engine that supplies coding IDs for the named primary accounts and writes the
        /// voucher.
        /// </summary>
        private readonly DocumentEngin1 doc = new DocumentEngin1();


        public decimal ShareToCheck(AccountingDataContextDataContext dbCon, AccountingDocument Documenta,
                                                    Check _check, CheckPerformance _ChequePerformance, int CurrencyID,
                                                    decimal CurrencyPrice, int DocumentTypeID, int LastRefer = 20, decimal? idcode = 0)
        {
            decimal returnid = -1;
            var lstrow1 = new List<RowDoc>();
            var lstrow2 = new List<RowDoc>();

            // The credit row is built only for a performance record that already has a positive
            // ID; otherwise the voucher carries only the debit row below.
            if (_ChequePerformance.CheckPerformance_ID > 0)
            {
                long cod = 0;
                // Refer 26 credits the compensation-expense account; any other value, including
                // the default 20, credits the checks account.
                if (LastRefer == 26)
                    cod = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.CompensationExpense, dbCon);
                else
                    cod = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.Checks, dbCon);

                var r1 = new RowDoc
                    {
                        CodingID = cod,
                        CreditorAmount = _check.Check_Amount,
                        CurrencyID = CurrencyID,
                        Currencyfee = CurrencyPrice,
                        Description = string.Format(" به حساب گذاشتن چک شماره {0} در تاریخ {1}",
                                                    _check.Check_SerialID,
                                                    _ChequePerformance.CheckPerformance_PerformanceDate.Value.ToString(
                                                        "yyyy/MM/dd")),
                    };
                lstrow1.Add(r1);
            }

            // The debit row is always added, whatever the performance ID.
            long ChequesInSuspenseID = doc.GetPrimaryCode(DocumentEngin1.PrimaryCode.ChequesInSuspense, dbCon);
            var r = new RowDoc
                {
                    CodingID = ChequesInSuspenseID,
                    DebtorAmount = _check.Check_Amount,
                    CurrencyID = CurrencyID,
                    Currencyfee = CurrencyPrice,
                    Description = string.Format("به حساب گذاشتن چک شماره {0} در تاریخ {1}", _check.Check_SerialID, _ChequePerformance.CheckPerformance_PerformanceDate.Value.ToString("yyyy/MM/dd")),
                };
            lstrow2.Add(r);

            int idDocument;
            // The debit list goes in the first row-list position and the credit list in the
            // second, matching the order used by the other posting methods.
            returnid = doc.Insert(Documenta, lstrow2, lstrow1, 23, _ChequePerformance.CheckPerformance_ID, idcode,
                                  _ChequePerformance.CheckPerformance_PerformanceDate.Value,
                                  _ChequePerformance.CheckPerformance_DateSet.Value,
                                  "یک فقره چک در تاریخ " + _ChequePerformance.CheckPerformance_PerformanceDate.Value.ToString("yyyy/MM/dd") + "به حساب گذاشته شد  ",
                                  out idDocument, null, DocumentTypeID, dbCon);
            // Insert signals failure with -1, in which case nothing is saved and the performance
            // record is left unlinked.
            if (returnid != -1)
            {
                // Pending changes are submitted before AccountingDocument_ID is read, and a second
                // submit then persists the link on the performance record.
                dbCon.SubmitChanges();
                _ChequePerformance.CheckPerformance_AccountingDocID = Documenta.AccountingDocument_ID;
                dbCon.SubmitChanges();
            }

            return returnid;
        }
    }
}
