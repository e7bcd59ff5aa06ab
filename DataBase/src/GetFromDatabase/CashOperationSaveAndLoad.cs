/*
 * Reports whether an accounting code can be deleted. Deletion is allowed only when no document
 * detail that still counts (its parent document's recycle flag is false or null) uses the code. A
 * missing context or any error also blocks deletion.
 */
using System;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
    public class CashOperationSaveAndLoad
    {
        public bool Cash_For_Delete(long? coding_Delete)
        {
            bool flag;
            try
            {
                using (AccountingDataContextDataContext contaxta = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // If the context is null, deletion is refused. Otherwise the query counts only
                    // details whose parent document's recycle flag is false or null, so details in
                    // recycled documents never block deletion.
                    flag = ((contaxta == null) ? false : !(from c in contaxta.AccountingDocDetails
                        where c.AccountingDocDetail_Coding == coding_Delete &&
                              (c.AccountingDocument.AccountingDocument_Recycle == false ||
                               c.AccountingDocument.AccountingDocument_Recycle == (bool?) null)
                        select c).Any());
                }
            }
            catch (Exception exception)
            {
                // The exception is logged, and false is returned, so a failed lookup blocks
                // deletion.
                ClassExceptions.exeption(exception, "");
                flag = false;
            }
            return flag;
        }
    }
}
