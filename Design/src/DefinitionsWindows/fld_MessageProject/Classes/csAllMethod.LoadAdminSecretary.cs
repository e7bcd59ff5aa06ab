/*
 * Reads the not-recycled secretary/admin message records from the accounting database and maps
 * each one to a csManageMessage, looking up the creator's and editor's user names from the users
 * table. The query is deferred and is run inside the using block. Any exception goes to the shared
 * exception handler, and an empty list is returned.
 */
using AccountingDataContext;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        public List<csManageMessage> LoadAllAdminSecretary()
        {
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // This is a deferred query composed into the projection below. A creator or
                    // editor who is recycled or absent therefore gets a null name through
                    // FirstOrDefault.
                    var user = db.Users.Where(p => p.Users_Recycle == false || p.Users_Recycle == null);
                    var listSecretaryAdmin = from a in db.SecretaryAdminMessages.Where(a => a.SecretaryAdmin_Recycle == false)
                                             select new csManageMessage
                                             {
                                                 Title = a.SecretaryAdmin_Name,
                                                 DateSet=a.SecretaryAdmin_DateSet,
                                                 UserName = user.Where(p => p.Users_ID == a.SecretaryAdmin_UserId).Select(z => z.Users_Name).FirstOrDefault(),
                                                 Id= a.SecretaryAdmin_id,
                                                 Active=a.SecretaryAdmin_Active,
                                                 PSW=a.SecretaryAdmin_PSW,
                                                 Recycle=a.SecretaryAdmin_Recycle,
                                                 BankId=a.SecretaryAdmin_BankOrCashId,
                                                 Mobile=a.SecretaryAdmin_AdminMob,
                                                 DateEdit=a.SecretaryAdmin_EditDateSet,
                                                 UserNameEdit= user.Where(p => p.Users_ID == a.SecretaryAdmin_EditUserId).Select(z => z.Users_Name).FirstOrDefault(),
                                             };
                    // ToList runs the query here, while the context is still open.
                    return listSecretaryAdmin.ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // An empty list on failure looks the same to callers as no records.
                return new List<csManageMessage>();
            }
        }
    }
}
