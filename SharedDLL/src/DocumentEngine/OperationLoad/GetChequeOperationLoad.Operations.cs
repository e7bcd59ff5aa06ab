using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.ChequAvrage;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetChequeOperationLoad
    {
        /// <summary>
        /// The coding settings (CodeConfig rows: the accounting code set for each kind of operation).
        /// </summary>
        public List<CodeConfig> GetAllCodeConfig()
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.CodeConfigs.ToList();
        }

        /// <summary>
        /// Live cheques with this back number (the row id printed on the back of the cheque).
        /// </summary>
        public List<Check> LoadBackNumberChequList(string backNumber)
        {
            return LoadChequRowID(backNumber);
        }

        /// <summary>
        /// The history of one cheque (its live CheckPerformance entries in order, the first being
        /// how the cheque came in), read from the database of the given connection string (a
        /// previous financial year) or, when it is empty, from the current company. Also fills the
        /// cheque's bank, owner, recipient, receive and transfer dates and the owner's accounting
        /// code. Only the latest entry can be edited.
        /// </summary>
        public List<csChequOperation> LoadChequOperation(Check chequ, int ChequID, string ChequSerial, ref string bankName, ref string owner,
            ref string Recipent, ref string ReciveDate, ref string TransferDate, ref long? customerCoding, string connectionString)
        {
            List<csChequOperation> operations = new List<csChequOperation>();
            using (var dbCon = string.IsNullOrEmpty(connectionString)
                ? new GetContaxt().GetContaxta() as AccountingDataContextDataContext
                : new AccountingDataContextDataContext(connectionString))
            {
                if (chequ == null)
                {
                    if (ChequID != 0)
                        chequ = dbCon.Checks.Where(w => w.Check_ID == ChequID).FirstOrDefault();
                    else if (!string.IsNullOrEmpty(ChequSerial))
                        chequ = dbCon.Checks.Where(w => w.Check_SerialID == ChequSerial && (w.Check_Recycle == false || w.Check_Recycle == null)).FirstOrDefault();
                    if (chequ == null)
                        return operations;
                }

                AllBank bank = dbCon.AllBanks.Where(w => w.AllBank_ID == chequ.Check_AllBankID).FirstOrDefault();
                bankName = bank == null ? "" : (bank.AllBank_Name + " " + chequ.Check_BranchName).Trim();
                Customer ownerCustomer = dbCon.Customers.Where(w => w.Customer_ID == chequ.Check_CustomerID).FirstOrDefault();
                owner = ownerCustomer == null ? "" : (ownerCustomer.Customer_Name + " " + ownerCustomer.Customer_family).Trim();
                customerCoding = ownerCustomer == null ? null : ownerCustomer.Customer_Coding;
                Customer recipient = chequ.Check_Recipient == null ? null : dbCon.Customers.Where(w => w.Customer_ID == chequ.Check_Recipient).FirstOrDefault();
                Recipent = recipient == null ? "" : (recipient.Customer_Name + " " + recipient.Customer_family).Trim();
                ReciveDate = chequ.Check_DeliveryDate.HasValue ? chequ.Check_DeliveryDate.Value.ToString("yyyy/MM/dd") : "";
                TransferDate = chequ.Check_TransferDate.HasValue ? chequ.Check_TransferDate.Value.ToString("yyyy/MM/dd") : "";

                int chequeID = chequ.Check_ID;
                var rows = (from p in dbCon.CheckPerformances
                            where p.CheckPerformance_CheckID == chequeID && (p.CheckPerformance_Recycle == false || p.CheckPerformance_Recycle == null)
                            join r in dbCon.Refers on p.CheckPerformance_ReferID equals r.Refer_ID into rr
                            from refer in rr.DefaultIfEmpty()
                            join d in dbCon.AccountingDocuments on p.CheckPerformance_AccountingDocID equals d.AccountingDocument_ID into dd
                            from doc in dd.DefaultIfEmpty()
                            join c in dbCon.Customers on p.CheckPerformance_CustomerID equals c.Customer_ID into cc
                            from customer in cc.DefaultIfEmpty()
                            join u in dbCon.Users on p.CheckPerformance_USID equals u.Users_ID into uu
                            from user in uu.DefaultIfEmpty()
                            orderby p.CheckPerformance_OrderID, p.CheckPerformance_ID
                            select new
                            {
                                p,
                                ReferName = refer.Refer_Name,
                                DocNumber = doc.AccountingDocument_Number,
                                DocDescription = doc.AccountingDocument_Description,
                                CustomerCode = customer.Customer_CustomerCode,
                                CustomerCoding = customer.Customer_Coding,
                                UserName = user.Users_UserName
                            }).ToList();

                int row = 0;
                foreach (var r in rows)
                    operations.Add(new csChequOperation
                    {
                        Row = ++row,
                        ID = r.p.CheckPerformance_ID,
                        ReferID = r.p.CheckPerformance_ReferID ?? 0,
                        Date = r.p.CheckPerformance_PerformanceDate ?? r.p.CheckPerformance_DateSet ?? DateTime.MinValue,
                        Description = string.IsNullOrEmpty(r.ReferName) ? r.DocDescription : r.ReferName,
                        CustomerCode = r.CustomerCode,
                        CustomerCoding = r.CustomerCoding,
                        DocumentNumber = r.DocNumber,
                        UserName = r.UserName,
                        DocumentID = r.p.CheckPerformance_AccountingDocID ?? 0,
                        visibleEdit = row == rows.Count ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed
                    });
            }
            return operations;
        }

        /// <summary>
        /// The number of the accounting document behind a cheque history entry; null when the
        /// entry is missing or has no document.
        /// </summary>
        public decimal? GetChequDocNumber(CheckPerformance performance)
        {
            if (performance == null || performance.CheckPerformance_AccountingDocID == null)
                return null;
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == performance.CheckPerformance_AccountingDocID)
                    .Select(s => (decimal?)s.AccountingDocument_Number).FirstOrDefault();
        }

        /// <summary>
        /// The cheques collected at a bank (state 23) by the document of this history entry, one row
        /// each, with the document number numberVosol. Desc receives the document's description
        /// (else the title with the refer number, year and serial) and UserId the user name of
        /// whoever recorded the entry.
        /// </summary>
        public List<csEditPerformance> GetChequVosol(CheckPerformance performance, decimal? numberVosol, string ReferNo, int? DocYear, int? DocSNo,
            string Title, out string Desc, out string UserId)
        {
            return LoadEditPerformance(performance, 23, numberVosol, DocumentCaption(Title, ReferNo, DocYear, DocSNo), out Desc, out UserId);
        }

        /// <summary>
        /// The cheques returned to the customer (state 26) by the document of this history entry;
        /// rows and out values as GetChequVosol.
        /// </summary>
        public List<csEditPerformance> GetChequReturnCustomer(CheckPerformance performance, decimal? numberVosol, string ReferNo, int? DocYear, int? DocSNo,
            string Title, out string Desc, out string UserId)
        {
            return LoadEditPerformance(performance, 26, numberVosol, DocumentCaption(Title, ReferNo, DocYear, DocSNo), out Desc, out UserId);
        }

        /// <summary>
        /// The cheques returned to their issuer (state 27) by the document of this history entry;
        /// rows and out values as GetChequVosol (the caption has no title or serial).
        /// </summary>
        public List<csEditPerformance> GetChequReturnOwner(CheckPerformance performance, decimal? numberVosol, string ReferNo, int? DocYear,
            out string Desc, out string UserId)
        {
            return LoadEditPerformance(performance, 27, numberVosol, DocumentCaption(null, ReferNo, DocYear, null), out Desc, out UserId);
        }

        private static string DocumentCaption(string title, string referNo, int? docYear, int? docSNo)
        {
            return string.Join(" - ", new[] { title, referNo, docYear.HasValue ? docYear.Value.ToString() : null, docSNo.HasValue ? docSNo.Value.ToString() : null }
                .Where(w => !string.IsNullOrEmpty(w)));
        }

        /// <summary>
        /// One row per cheque that the document of the given history entry moved into the given
        /// state (just the entry's own cheque when it has no document), numbered from 1.
        /// </summary>
        private List<csEditPerformance> LoadEditPerformance(CheckPerformance performance, int referID, decimal? numberVosol, string caption,
            out string Desc, out string UserId)
        {
            Desc = "";
            UserId = "";
            List<csEditPerformance> lst = new List<csEditPerformance>();
            if (performance == null)
                return lst;
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                string docDescription = dbCon.AccountingDocuments.Where(w => w.AccountingDocument_ID == performance.CheckPerformance_AccountingDocID)
                    .Select(s => s.AccountingDocument_Description).FirstOrDefault();
                Desc = !string.IsNullOrEmpty(docDescription) ? docDescription : caption;
                UserId = dbCon.Users.Where(w => w.Users_ID == performance.CheckPerformance_USID).Select(s => s.Users_UserName).FirstOrDefault() ?? "";

                var performances = performance.CheckPerformance_AccountingDocID == null
                    ? dbCon.CheckPerformances.Where(w => w.CheckPerformance_ID == performance.CheckPerformance_ID)
                    : dbCon.CheckPerformances.Where(w => w.CheckPerformance_AccountingDocID == performance.CheckPerformance_AccountingDocID
                                                        && w.CheckPerformance_ReferID == referID
                                                        && (w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null));
                var rows = (from p in performances
                            join c in dbCon.Checks on p.CheckPerformance_CheckID equals c.Check_ID
                            join b in dbCon.AllBanks on c.Check_AllBankID equals b.AllBank_ID into bb
                            from bank in bb.DefaultIfEmpty()
                            join o in dbCon.Customers on c.Check_CustomerID equals o.Customer_ID into oo
                            from customer in oo.DefaultIfEmpty()
                            orderby p.CheckPerformance_ID
                            select new
                            {
                                c.Check_SerialID,
                                c.Check_Description,
                                c.Check_BranchName,
                                BankName = bank.AllBank_Name,
                                Owner = customer.Customer_Name + " " + customer.Customer_family
                            }).ToList();
                int row = 0;
                foreach (var r in rows)
                    lst.Add(new csEditPerformance
                    {
                        Row = ++row,
                        Desc = r.Check_Description,
                        Serial = r.Check_SerialID,
                        BankName = ((r.BankName ?? "") + " " + r.Check_BranchName).Trim(),
                        OwnerChequ = (r.Owner ?? "").Trim(),
                        DocumentNum = numberVosol ?? 0
                    });
            }
            return lst;
        }
    }
}
