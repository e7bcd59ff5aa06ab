using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.OperationRegister;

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
