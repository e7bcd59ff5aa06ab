using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.OperationRegister;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetChequeOperationLoad
    {
        /// <summary>
        /// Every live cheque of the current company.
        /// </summary>
        public List<Check> GetAllChequ()
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.Checks.Where(w => w.Check_Recycle == false || w.Check_Recycle == null).ToList();
        }

        /// <summary>
        /// Live cheques of one list. The pay screen asks with 2 for the customers' cheques it can
        /// hand on, i.e. received cheques still in hand (state 20); what other arguments would
        /// select is written down nowhere, so they get every live cheque, as GetAllChequ().
        /// </summary>
        public List<Check> GetAllChequ(int listKind)
        {
            if (listKind != 2)
                return GetAllChequ();
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.Checks.Where(w => w.Check_ReferID == 20 && (w.Check_Recycle == false || w.Check_Recycle == null)).ToList();
        }

        /// <summary>
        /// Every live customer of the current company.
        /// </summary>
        public List<Customer> GetAllCustomer()
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
        }

        /// <summary>
        /// The banks cheques are drawn on.
        /// </summary>
        public List<AllBank> GetAllChequBank()
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.AllBanks.ToList();
        }

        /// <summary>
        /// One cheque by its id, null when there is none.
        /// </summary>
        public Check LoadChequ(int ChequID)
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.Checks.Where(w => w.Check_ID == ChequID).FirstOrDefault();
        }

        /// <summary>
        /// Live cheques with this serial, read from the database of the given connection string
        /// (a previous financial year) or, when it is empty, from the current company.
        /// </summary>
        public List<Check> LoadChequList(string serial, string connectionString)
        {
            using (var dbCon = string.IsNullOrEmpty(connectionString)
                ? new GetContaxt().GetContaxta() as AccountingDataContextDataContext
                : new AccountingDataContextDataContext(connectionString))
                return dbCon.Checks.Where(w => w.Check_SerialID == serial && (w.Check_Recycle == false || w.Check_Recycle == null)).ToList();
        }

        /// <summary>
        /// Stores on each row the id of its cheque's latest live history entry, so a later
        /// save can tell whether someone else has moved the cheque meanwhile.
        /// </summary>
        public void SetChecquPerformanceLastID(List<CheckShareintoAccount> lstCheck)
        {
            if (lstCheck == null || lstCheck.Count == 0)
                return;
            Dictionary<int, int?> last = LastPerformanceIDs(lstCheck.Select(s => s.CheckID).Distinct().ToList());
            foreach (var item in lstCheck)
                item.LastCheckPerformanceID = last.ContainsKey(item.CheckID) ? last[item.CheckID] : null;
        }

        /// <summary>
        /// True when a cheque's latest live history entry is no longer the one stored on its row
        /// by SetChecquPerformanceLastID, that is, when the cheque was changed after it was listed.
        /// </summary>
        public bool ControlChequeConflict(List<CheckShareintoAccount> lstCheck)
        {
            if (lstCheck == null || lstCheck.Count == 0)
                return false;
            Dictionary<int, int?> last = LastPerformanceIDs(lstCheck.Select(s => s.CheckID).Distinct().ToList());
            return lstCheck.Any(item => (last.ContainsKey(item.CheckID) ? last[item.CheckID] : null) != item.LastCheckPerformanceID);
        }

        /// <summary>
        /// Rows of the cheque picker for the given cheques, numbered from 1 in the given order.
        /// </summary>
        public List<CheckShareintoAccount> LoadSelectChequ(List<Check> lstChequ)
        {
            int row = 0;
            return lstChequ.Select(c => new CheckShareintoAccount
            {
                Row = ++row,
                CheckID = c.Check_ID,
                ReferID = c.Check_ReferID ?? 0,
                SerialID = c.Check_SerialID,
                RowIDCheck = c.Check_RowID,
                checking = c.Check_checking,
                Branch = c.Check_BranchName,
                Amount = c.Check_Amount ?? 0,
                BankID = c.Check_AllBankID ?? 0,
                DeliveryDate = c.Check_DeliveryDate,
                CalendarDate = c.Check_CalendarDate,
                TransferDate = c.Check_TransferDate,
                RecoveryDate = c.Check_RecoveryDate,
                ReturnsDate = c.Check_ReturnsDate,
                Description = c.Check_Description,
                CurrencyID = c.Check_CurrencyID ?? 1,
                CurrencyPrice = c.Check_CurrencyPrice ?? 1
            }).ToList();
        }

        /// <summary>
        /// The live cheque books: invoice groups of refer 21 (issued cheques), each holding a bank
        /// and a range of cheque numbers.
        /// </summary>
        public List<FactorGroup> GetFactorGroup()
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.FactorGroups.Where(w => w.FactorGroup_ReferID == 21 && (w.FactorGroup_Recycle == false || w.FactorGroup_Recycle == null)).ToList();
        }

        /// <summary>
        /// Numbers already used from the cheque books: the serials of our own live cheques
        /// (states 22, 24 and 27) that are plain numbers.
        /// </summary>
        public List<decimal> GetShowChequeNumber()
        {
            List<string> serials;
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                serials = dbCon.Checks.Where(w => (w.Check_ReferID == 22 || w.Check_ReferID == 24 || w.Check_ReferID == 27)
                                                 && (w.Check_Recycle == false || w.Check_Recycle == null))
                                      .Select(s => s.Check_SerialID).ToList();
            List<decimal> numbers = new List<decimal>();
            foreach (string serial in serials)
            {
                decimal number;
                if (decimal.TryParse(serial, out number))
                    numbers.Add(number);
            }
            return numbers;
        }

        /// <summary>
        /// The document behind a cheque operation: the receipt or payment (RecivePayment) whose
        /// voucher is the operation's document, else the bank operation with that voucher; null
        /// when neither exists.
        /// </summary>
        public int? GetChequRecivePayBank(SharedDLL.fld_ControlClass.ChequAvrage.csChequOperation operation)
        {
            if (operation == null)
                return null;
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                int? recivePay = dbCon.RecivePayments.Where(w => w.RecivePayment_AccountDoc_ID == operation.DocumentID && (w.RecivePayment_Recycle == false || w.RecivePayment_Recycle == null))
                    .Select(s => (int?)s.RecivePayment_ID).FirstOrDefault();
                if (recivePay != null)
                    return recivePay;
                return dbCon.BankOperations.Where(w => w.BankOperation_AccDocumentID == operation.DocumentID && (w.BankOperation_Recycle == false || w.BankOperation_Recycle == null))
                    .Select(s => (int?)s.BankOperation_ID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Live cheques with this row id (the bank's row number printed on the cheque).
        /// </summary>
        public List<Check> LoadChequRowID(string RowID)
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.Checks.Where(w => w.Check_RowID == RowID && (w.Check_Recycle == false || w.Check_Recycle == null)).ToList();
        }

        /// <summary>
        /// One cheque by its id, null when there is none.
        /// </summary>
        public Check GetChecquOwner(int ChequID)
        {
            return LoadChequ(ChequID);
        }

        /// <summary>
        /// The live cheque book (invoice group of refer 21) whose number range holds this cheque
        /// number; null when no book holds it.
        /// </summary>
        public FactorGroup GetChecquOwnerFactorGroup(decimal chequeNumber)
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.FactorGroups.Where(w => w.FactorGroup_ReferID == 21 && (w.FactorGroup_Recycle == false || w.FactorGroup_Recycle == null)
                                                     && w.FactorGroup_StartNumber <= chequeNumber && w.FactorGroup_EndNumber >= chequeNumber)
                                         .OrderBy(o => o.FactorGroup_ID).FirstOrDefault();
        }

        /// <summary>
        /// The live cheque books of one bank, numbered from 1.
        /// </summary>
        public List<csFactorGroup> LoadChequGroup(int bankId)
        {
            List<csFactorGroup> groups = new List<csFactorGroup>();
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
            {
                var rows = (from g in dbCon.FactorGroups
                            where g.FactorGroup_ReferID == 21 && g.FactorGroup_BankID == bankId && (g.FactorGroup_Recycle == false || g.FactorGroup_Recycle == null)
                            join b in dbCon.Banks on g.FactorGroup_BankID equals b.Bank_ID into bb
                            from bank in bb.DefaultIfEmpty()
                            orderby g.FactorGroup_ID
                            select new { g, BankName = bank.Bank_Name + " " + bank.Bank_Branch }).ToList();
                int row = 0;
                foreach (var r in rows)
                    groups.Add(new csFactorGroup
                    {
                        Row = ++row,
                        ID = r.g.FactorGroup_ID,
                        StartNum = r.g.FactorGroup_StartNumber ?? 0,
                        EndNum = r.g.FactorGroup_EndNumber ?? 0,
                        Title = r.g.FactorGroup_Title,
                        isActive = r.g.FactorGroup_isActive ?? false,
                        isDefault = r.g.FactorGroup_isDefault ?? false,
                        BankName = r.BankName,
                        TaxPercent = r.g.FactorGroup_TaxPercent ?? 0,
                        DuesPercent = r.g.FactorGroup_DuesPercent ?? 0
                    });
            }
            return groups;
        }

        /// <summary>
        /// Our own live cheques that came back (state 27) in the given currency; a cheque with no
        /// currency counts as currency 1.
        /// </summary>
        public List<Check> GetReturnOwnerDoc(int CurrencyID)
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.Checks.Where(w => w.Check_ReferID == 27 && (w.Check_CurrencyID ?? 1) == CurrencyID && (w.Check_Recycle == false || w.Check_Recycle == null)).ToList();
        }

        /// <summary>
        /// The live customer with this id, null when there is none.
        /// </summary>
        public Customer GetReturnOwnerDocCustomer(int? CustomerID)
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.Customers.Where(w => w.Customer_ID == CustomerID && (w.Customer_Recycle == false || w.Customer_Recycle == null)).FirstOrDefault();
        }

        private Dictionary<int, int?> LastPerformanceIDs(List<int> checkIDs)
        {
            using (var dbCon = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
                return dbCon.CheckPerformances
                    .Where(w => w.CheckPerformance_CheckID != null && checkIDs.Contains(w.CheckPerformance_CheckID.Value))
                    .Where(w => w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)
                    .GroupBy(g => g.CheckPerformance_CheckID.Value)
                    .Select(g => new { g.Key, Last = (int?)g.Max(m => m.CheckPerformance_ID) })
                    .ToDictionary(k => k.Key, v => v.Last);
        }
    }
}
