/*
 * Loads the poll messages not marked as recycled, newest Id first, into csManageMessage objects,
 * with creator and editor names looked up from the users table. Any exception is passed to
 * ClassExceptions and an empty list is returned.
 */
namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;

    using AccountingDataContext;

    using SharedDLL;
    using SharedDLL.DatabaseContext;

    public partial class csAllMethod
    {
        #region LoadAllPoll

        /// <summary>
        /// رای گیری و نظرسنجی ها
        /// </summary>
        public List<csManageMessage> LoadAllPoll()
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Not run on its own: this query is built into the poll query below, so users
                    // with Users_Recycle true drop out of the name lookups.
                    var user = context.Users.Where(p => (p.Users_Recycle == false || p.Users_Recycle == null));
                    var val = from a in context.PollMessages.Where(a => a.PollMessage_Recycle == false).OrderByDescending(p => p.PollMessage_Id)
                              select new csManageMessage
                              {
                                  // UserName and UserNameEdit take the first matching user's name,
                                  // or null when that user is missing or recycled.
                                  Title = a.PollMessage_Name,
                                  DateSet = a.PollMessage_DateSet,
                                  UserName = user.Where(p => p.Users_ID == a.PollMessage_UserId).Select(z => z.Users_Name).FirstOrDefault(),
                                  Id = a.PollMessage_Id,
                                  Active = a.PollMessage_Active,
                                  Recycle = a.PollMessage_Recycle,
                                  Option = a.PollMessage_Option,

                                  DateEdit = a.PollMessage_EditDateSet,
                                  UserNameEdit = user.Where(p => p.Users_ID == a.PollMessage_EditUserId).Select(z => z.Users_Name).FirstOrDefault(),

                                  TrueMessage = a.PollMessage_ConfirmTextTrue,
                                  FalseMessage = a.PollMessage_SenderTextForFalse,
                                  MultiAnswer = a.PollMessage_MultiAnswer,
                                  ExpireDate = a.PollMessage_ExpireDate
                              };
                    // ToList runs the deferred query here, while the context is still open;
                    // returning val unmaterialized would query a disposed context.
                    return val.ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                // Callers get an empty list, not null, when loading fails.
                return new List<csManageMessage>();
            }
        }       

        #endregion   LoadAllPoll       
    }
}
