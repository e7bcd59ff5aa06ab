using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {
        /// <summary>
        /// The receive/payment ids that sp_ALLRecivePayTarmim lists for repair (rows with no id are
        /// skipped). LoadPay and LoadRecive reload these vouchers. Empty when none match; null when
        /// the procedure throws.
        /// </summary>
        List<int> GetPayRecieveTarmim()
        {
            try
            {
                return SharedClassStatic.gartevel_dbGartevel7_Shared.sp_ALLRecivePayTarmim()
                    .Where(w => w.BankOperation_RecivePaymentID != null)
                    .Select(s => int.Parse(s.BankOperation_RecivePaymentID.ToString()))
                    .ToList();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
            return null;
        }
    }
}
