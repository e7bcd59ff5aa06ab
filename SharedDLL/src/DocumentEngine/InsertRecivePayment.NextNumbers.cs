using System.Linq;
using AccountingDataContext;
using SharedDLL.DocumentEngine.OperationLoad;

namespace SharedDLL.DocumentEngine
{
    public partial class InsertRecivePayment
    {
        /// <summary>
        /// Order number for a new history entry of a cheque, read through the caller's context so
        /// it sees the rows of the running transaction.
        /// </summary>
        private int GetOrderIDPerformance(AccountingDataContextDataContext dbCon, int? idPerformance, int ChequID)
        {
            return new GetChequeOperationLoad().GetOrderIDPerformance(idPerformance, ChequID, dbCon);
        }

        /// <summary>
        /// Next fish number for a refer: one past the highest fish number of its live receipts and
        /// payments (recycled ones are skipped), 1 when there is none.
        /// </summary>
        private decimal GetLastFishID(AccountingDataContextDataContext dbCon, int _Refer)
        {
            decimal? max = dbCon.RecivePayments
                .Where(r => r.RecivePayment_ReferID == _Refer && (r.RecivePayment_Recycle == null || r.RecivePayment_Recycle == false))
                .Max(r => r.RecivePayment_FishID);
            return (max ?? 0) + 1;
        }
    }
}
