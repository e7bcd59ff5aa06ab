using System.Linq;
using AccountingDataContext;

namespace SharedDLL.DocumentEngine.OperationLoad
{
    /// <summary>
    /// Reads cheque data for the cheque operation forms.
    /// </summary>
    public partial class GetChequeOperationLoad
    {
        /// <summary>
        /// Order number of a cheque's history entry (CheckPerformance). With an existing performance
        /// id its own order number is kept (1 when the row or its order is missing); otherwise the
        /// next number after the highest among the cheque's live entries, 1 when it has none.
        /// </summary>
        public int GetOrderIDPerformance(int? idPerformance, int ChequID, AccountingDataContextDataContext dbCon)
        {
            if (idPerformance != null)
            {
                int? order = dbCon.CheckPerformances.Where(w => w.CheckPerformance_ID == idPerformance)
                                        .Select(s => s.CheckPerformance_OrderID).FirstOrDefault();
                return order ?? 1;
            }

            int? max = dbCon.CheckPerformances.Where(w => w.CheckPerformance_CheckID == ChequID)
                .Where(w => w.CheckPerformance_Recycle == false || w.CheckPerformance_Recycle == null)
                .Max(m => m.CheckPerformance_OrderID);
            return (max ?? 0) + 1;
        }
    }
}
