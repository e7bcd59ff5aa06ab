using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Dynamic.Core;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_JournalDocument
{
    public partial class ucPermenent
    {
        /// <summary>
        /// Holds a bank operation line and matches the bank it names; CreateDescription uses it to
        /// find the bank of a bank transfer (type 11).
        /// </summary>
        class atd
        {
            public BankOperationDetail bankoperationDetail;

            public bool lac(Bank bank)
            {
                return bankoperationDetail != null && bank.Bank_ID == bankoperationDetail.BankOperationDetail_BankID;
            }
        }

        /// <summary>
        /// Loads one page of the accounting documents this mode works on (Refer 0: temporary ones
        /// to make permanent; 1: permanent ones to make final; 2: permanent ones to return to
        /// temporary), within the number and date range of the form (setFilterSearch), into grdShow,
        /// lstSearchAll and their lines into LstAccountingDetail. Returns the number of documents
        /// that match, for the pager.
        /// </summary>
        int SearchJurnal(int PageNo, int PageSize)
        {
            int count = 0;
            try
            {
                setFilterSearch();
                if (PageNo < 1) PageNo = 1;
                if (PageSize < 1) PageSize = 20;
                DateTime start = dtpStardDate.SelectedDateTime ?? DateTime.MinValue;
                DateTime end = dtpEndDate.SelectedDateTime ?? DateTime.MaxValue;
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    DataLoadOptions options = new DataLoadOptions();
                    options.LoadWith<AccountingDocDetail>(d => d.AccountingDocument);
                    db.LoadOptions = options;

                    IQueryable<AccountingDocument> docs = db.AccountingDocuments.Where(w => w.AccountingDocument_Recycle == null || w.AccountingDocument_Recycle == false);
                    if (Refer == 0)
                        docs = docs.Where(w => w.AccountingDocument_DefinateStatus == null || w.AccountingDocument_DefinateStatus == 0);
                    else
                        docs = docs.Where(w => w.AccountingDocument_DefinateStatus == 1);
                    // Filter takes the start date as @0 and the end date as @1.
                    if (Filter != "")
                        docs = docs.Where(Filter, start, end);

                    count = docs.Count();
                    LstAccounting = docs.OrderBy(o => o.AccountingDocument_IDCode).ThenBy(o => o.AccountingDocument_DateDoc)
                                        .Skip((PageNo - 1) * PageSize).Take(PageSize).ToList();
                    List<int> ids = LstAccounting.Select(s => s.AccountingDocument_ID).ToList();
                    LstAccountingDetail = db.AccountingDocDetails.Where(w => ids.Contains(w.AccountingDocDetail_AccDocumentID ?? 0)).ToList();
                }

                long row = (PageNo - 1) * PageSize;
                lstSearchAll = LstAccounting.Select(doc => new csJornalCardex
                {
                    row = ++row,
                    AccountingID = doc.AccountingDocument_ID,
                    AccountingIDCode = doc.AccountingDocument_IDCode,
                    DocumentNumber = doc.AccountingDocument_IDCode,
                    Fishid = doc.AccountingDocument_Number,
                    Refer = doc.AccountingDocument_ReferID,
                    DocumentType = DocumentType(doc.AccountingDocument_ReferID),
                    Date = doc.AccountingDocument_DateDoc,
                    DateSet = doc.AccountingDocument_DateSet,
                    DatePermenent = doc.AccountingDocument_PermenentDate,
                    Description = doc.AccountingDocument_Description,
                    Debtor = LstAccountingDetail.Where(d => d.AccountingDocDetail_AccDocumentID == doc.AccountingDocument_ID).Sum(d => d.AccountingDocDetail_DebtorAmount ?? 0),
                    Creditor = LstAccountingDetail.Where(d => d.AccountingDocDetail_AccDocumentID == doc.AccountingDocument_ID).Sum(d => d.AccountingDocDetail_CreditorAmount ?? 0),
                    Select = false
                }).ToList();
                LstAcountingID = lstSearchAll.Select(s => s.AccountingID).ToList();
                grdShow.ItemsSource = null;
                grdShow.ItemsSource = lstSearchAll;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return count;
        }
    }
}
