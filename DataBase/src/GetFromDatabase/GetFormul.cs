/*
 * Returns Formul rows whose Formul_Recycle is false or null from connection 1, or null after any
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.DatabaseContext;

namespace DataBase.GetFromDatabase
{
   public class GetFormul
   {
       public List<AccountingDataContext.Formul> LoadFormul()
       {
           try
           {using (var dbCon = new GetContaxt().GetContaxta(1,"") as  AccountingDataContext.AccountingDataContextDataContext)
                   return dbCon.Formuls.Where(w => w.Formul_Recycle == false 
               || w.Formul_Recycle == null).ToList();
           }
           catch (Exception ex)
           {
               SharedDLL.ClassExceptions.exeption(ex, "");
           }

           // Reached only after an exception, including one raised by a null context.
           return null;
       }
   }
}
