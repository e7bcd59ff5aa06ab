/*
 * Loads the secretary messages not flagged as recycled and maps each to a csManageMessage,
 * resolving the names of the user who set it and the user who last edited it. Any exception is
 * reported through ClassExceptions and yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using DataBase;

using SharedDLL.DatabaseContext;
using AccountingDataContext;
using SharedDLL;


namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        //LoadAllSecretary

        public List<csManageMessage> LoadAllSecretary()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Deferred query, not run here; it keeps users whose recycle flag is false or
                    // null.
                    var user = db.Users.Where(p => p.Users_Recycle == false || p.Users_Recycle == null);

                    // A name is null when its id matches no kept user. ToList runs the query
                    // before the using block disposes db.
                    return db.SecretaryMessages
                            .Where(a => a.SecretaryMessage_Recycle == false)
                            .Select(a => new csManageMessage { 
                                Title=a.SecretaryMessage_Name,
                                Message=a.SecretaryMessage_AnswerMsg,
                                DateSet=a.SecretaryMessage_DateSet,
                                UserName=user.Where(p=>p.Users_ID==a.SecretaryMessage_UserId).Select(z=>z.Users_Name).FirstOrDefault(),
                                Id=a.SecretaryMessage_id,
                                Active=a.SecretaryMessage_Active,
                                PSW=a.SecretaryMessage_PSW,
                                Recycle=a.SecretaryMessage_Recycle,
                                DateEdit=a.SecretaryMessage_EditDateTime,
                                UserNameEdit=user.Where(p => p.Users_ID == a.SecretaryMessage_EditUsid).Select(z => z.Users_Name).FirstOrDefault()

                            })
                            .ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // An empty result can mean either no rows or a failure.
                return new List<csManageMessage>();
            }         


        }

    }

}
