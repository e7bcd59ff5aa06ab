using System;
using System.Collections.Generic;
using System.Linq;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        /// <summary>
        /// Messages that were sent (result true, not recycled), of every kind, newest first. A null
        /// count means every row; a failure is reported and gives an empty list.
        /// </summary>
        public List<csManageMessage> AllSendMessage(int? count)
        {
            return LoadSendMessages(true, null, count);
        }

        /// <summary>
        /// Messages whose send failed or was stopped (result false, not recycled), newest first.
        /// kind 1 lists the timed ones (a delay date is set), any other kind the immediate ones.
        /// </summary>
        public static List<csManageMessage> NotSendMessage(int? count, int kind)
        {
            return LoadSendMessages(false, kind == 1, count);
        }

        private static List<csManageMessage> LoadSendMessages(bool result, bool? delayed, int? count)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext db =
                new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var query2 = from p in db.Users
                                 where p.Users_Recycle == false || p.Users_Recycle == null
                                 select p;
                    var rows = from p in db.SendMessages
                               where p.SendMessage_Result == result && p.SendMessage_Recycle == false
                               select p;
                    if (delayed == true)
                        rows = rows.Where(p => p.SendMessage_DateDelay != null);
                    else if (delayed == false)
                        rows = rows.Where(p => p.SendMessage_DateDelay == null);
                    var q = from p in rows
                            orderby p.SendMessage_Id descending
                            select new csManageMessage
                            {
                                Id = p.SendMessage_Id,
                                Message = p.SendMessage_MessageText,
                                CustomerName = p.SendMessage_ReciveName,
                                Mob = p.SendMessage_ReciveNumber,
                                DateSet = p.SendMessage_DateDelay == null ? p.SendMessage_DateSend : p.SendMessage_DateDelay,
                                CodePayGiri = p.SendMessage_CodePayGiri,
                                UserName = (from r in query2 where r.Users_ID == p.SendMessage_UserId select r.Users_Name).FirstOrDefault(),
                                SendResult = p.SendMessage_Result,
                                State = p.SendMessage_Status,
                                Recycle = p.SendMessage_Recycle,
                            };
                    return q.Take(count ?? 1000000000).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                return new List<csManageMessage>();
            }
        }
    }
}
