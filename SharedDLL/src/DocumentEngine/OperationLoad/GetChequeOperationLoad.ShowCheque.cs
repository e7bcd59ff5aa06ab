using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    public partial class GetChequeOperationLoad
    {
        /// <summary>
        /// Live cheques in the given state (Check_ReferID, e.g. 22 our own issued cheques) on the
        /// given bank, due on or before the date.
        /// </summary>
        public List<csListCheckDocument> GetShowChequPayStatusOwner(int refer, int bankId, DateTime? date)
        {
            return LoadCheques(c => c.Check_ReferID == refer && c.Check_AllBankID == bankId, date);
        }

        /// <summary>
        /// Live cheques in the given state (e.g. 23 deposited for collection) on the given bank,
        /// due on or before the date.
        /// </summary>
        public List<csListCheckDocument> GetShowChequPayStatusInAccount(int refer, int bankId, DateTime? date)
        {
            return LoadCheques(c => c.Check_ReferID == refer && c.Check_AllBankID == bankId, date);
        }

        /// <summary>
        /// Received cheques still in hand (state 20), due on or before the date; all of them
        /// when no date is given.
        /// </summary>
        public List<csListCheckDocument> GetAsandDaryaftani(DateTime? date)
        {
            return LoadCheques(c => c.Check_ReferID == 20, date);
        }

        private List<csListCheckDocument> LoadCheques(System.Linq.Expressions.Expression<Func<Check, bool>> filter, DateTime? date)
        {
            using (var dbCon = new AccountingDataContextDataContext(SharedClassStatic.AsanConnectionString))
            {
                var cheques = dbCon.Checks.Where(w => w.Check_Recycle == false || w.Check_Recycle == null).Where(filter);
                if (date != null)
                    cheques = cheques.Where(w => w.Check_CalendarDate <= date);
                var rows = cheques.GroupJoin(dbCon.Customers, c => c.Check_CustomerID, p => p.Customer_ID, (c, p) => new { c, p })
                    .SelectMany(g => g.p.DefaultIfEmpty(), (g, p) => new { g.c, p })
                    .ToList();
                int row = 0;
                return rows.Select(r => new csListCheckDocument
                {
                    Row = ++row,
                    CheckID = r.c.Check_ID,
                    ReferID = r.c.Check_ReferID ?? 0,
                    BankID = r.c.Check_AllBankID ?? 0,
                    SerialID = r.c.Check_SerialID,
                    SerialCheck = r.c.Check_SerialID,
                    RowID = r.c.Check_RowID,
                    checking = r.c.Check_checking,
                    BranchName = r.c.Check_BranchName,
                    Description = r.c.Check_Description,
                    Amount = r.c.Check_Amount ?? 0,
                    CalendarDate = r.c.Check_CalendarDate ?? DateTime.MinValue,
                    DeliveryDate = r.c.Check_DeliveryDate ?? DateTime.MinValue,
                    Check_CustomerCode = r.c.Check_CustomerCode,
                    Customer = r.p == null ? "" : r.p.Customer_Name + " " + r.p.Customer_family
                }).ToList();
            }
        }
    }
}
