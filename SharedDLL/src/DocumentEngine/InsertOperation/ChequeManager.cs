/*
 * Queues a cheque row for insertion on a data context the caller supplies. Nothing reaches the
 * database until that caller submits changes on the same context.
 */
using System.Collections.Generic;
using AccountingDataContext;

namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class ChequeManager
    {
        public void ReceiveCheques_from_Customers(AccountingDataContextDataContext dbCon, List<Check> _cheques)
        {
         

        }
        private void Insert_cheque(AccountingDataContextDataContext dbCon, Check _check)
        {
            // InsertOnSubmit only records the pending insert on dbCon, so the row is written by
            // the caller's next SubmitChanges on that context.
            dbCon.Checks.InsertOnSubmit(_check);
        }
        private void Insert_cheque_Performance(AccountingDataContextDataContext dbCon, Check _check)
        {
            
        }

    }
}
