/*
 * Reads non-recycled received messages whose refer value equals the given id, newest first, and
 * turns each into a display row. One data context supplies recycle-filtered lookup queries for
 * users, secretaries, admin secretaries and polls. The row projection uses these lookups to fill
 * in the user name and a source label. Any exception is logged and yields an empty list.
 */
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        /// <summary>
        /// top caps the number of rows, and null means effectively no cap; userId is compared with
        /// ReciveMessage_Refer.
        /// </summary>
        public static List<csManageMessage> LoadMessage(int? top, int? userId)
        {
            try
            {
                using (AccountingDataContextDataContext Context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Each lookup keeps rows whose recycle flag is false or null. They stay
                    // deferred queries that are composed into the projection below.
                    var user = Context.Users.Where(p => p.Users_Recycle == false || p.Users_Recycle == null);
                    var sec = Context.SecretaryMessages.Where(p => p.SecretaryMessage_Recycle == false || p.SecretaryMessage_Recycle == null);
                    var secAdmin = Context.SecretaryAdminMessages.Where(p => p.SecretaryAdmin_Recycle == false || p.SecretaryAdmin_Recycle == null);
                    var secPoll = Context.PollMessages.Where(p => p.PollMessage_Recycle == false || p.PollMessage_Recycle == null);
                    // Ordering by descending id makes the later Take keep the newest rows. Refer
                    // values 7, 8 and 9 choose the secretary, admin secretary or poll label,
                    // followed by the name found through ReciveMessage_SecretaryIdPoll. For
                    // example, Refer 9 with SecretaryIdPoll 4 gets the poll label plus the name of
                    // poll 4. Any other value gets the plain received-message label.
                    var source = Context.ReciveMessages.Where(a => (a.ReciveMessage_Recycle == false || a.ReciveMessage_Recycle == null) && a.ReciveMessage_Refer == userId).OrderByDescending(p => p.ReciveMessage_id).
                        Select(a => new csManageMessage()
                        {
                            Id = a.ReciveMessage_id,
                            PollId = a.ReciveMessage_SecretaryIdPoll,
                            SendResult = a.ReciveMessage_FlagTruRecivePoll,
                            Message = a.ReciveMessage_MessageText,
                            CustomerName = a.ReciveMessage_SenderName,
                            Mob = a.ReciveMessage_SenderNumber,
                            DateSet = a.ReciveMessage_DateRecive,
                            SecretaryName = a.ReciveMessage_Refer == 7
                            ? new csLanguageManage().ChangLanguage("General.Secretary", @"منشی هوشمند") +" "+ sec.Where(p => p.SecretaryMessage_id == a.ReciveMessage_SecretaryIdPoll).Select(z => z.SecretaryMessage_Name).FirstOrDefault()
                            : a.ReciveMessage_Refer == 8 
                            ? new csLanguageManage().ChangLanguage("General.SecretaryAdmin", @"منشی هوشمند مدیر") + secAdmin.Where(p => p.SecretaryAdmin_id == a.ReciveMessage_SecretaryIdPoll).Select(z => z.SecretaryAdmin_Name).FirstOrDefault()
                            : a.ReciveMessage_Refer == 9 
                            ? new csLanguageManage().ChangLanguage("General.Poll", @"نظر سنجي / مسابقه") + secPoll.Where(p => p.PollMessage_Id == a.ReciveMessage_SecretaryIdPoll).Select(z => z.PollMessage_Name).FirstOrDefault()
                            : new csLanguageManage().ChangLanguage("Message.MessageReceived", @"پیام دریافتی"),
                            UserName = user.Where(p => p.Users_ID == a.ReciveMessage_UserId).Select(z => z.Users_Name).FirstOrDefault(),
                            Recycle = a.ReciveMessage_Recycle
                        });

                    // ToList runs the query here, while the context is still open.
                    return source.Take(top ?? 1000000000).ToList();

                };
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                // An empty list on failure looks the same to callers as having no messages.
                return new List<csManageMessage>();
            }
        }

    }
}
