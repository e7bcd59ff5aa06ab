/*
 * Builds the list of successful, non-recycled sent messages for one send type (the Refer code),
 * highest Id first. Each row is projected into a csManageMessage with a localized label for that
 * send type, the sending user's name, and a secretary or poll name looked up from one of three
 * message tables. The helper queries over users, secretary, admin-secretary and poll messages are
 * only composed into the main query, and everything runs inside one data context. Any failure is
 * logged and turned into an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
   
    public partial class csAllMethod
    {
      
      /// <summary>
      /// Refer picks the send type, matched against SendMessage_Refer; count caps the number of
      /// rows, and null means effectively no cap.
      /// </summary>
      public static  List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AllSendMessageSecretary(int Refer, int? count)
        {
            try
            {

                // The context comes from GetContaxta(1, "") cast with as, and it is disposed when
                // the using block ends, so the query must be materialized inside the block.
                using (AccountingDataContext.AccountingDataContextDataContext db =
                new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Not executed on its own; it is used inside the projection below as a
                    // correlated lookup over users whose recycle flag is false or null.
                    var query2 = from p in db.Users
                                 where p.Users_Recycle == false || p.Users_Recycle == null
                                 select p;

                    // Lookup source for the SecretaryName of type 7 sends, limited to non-recycled
                    // rows.
                    var query1 = from p in db.SecretaryMessages
                                 where p.SecretaryMessage_Recycle == false || p.SecretaryMessage_Recycle == null
                                 select p;
                    // Lookup source for type 8 sends.
                    var query3 = from p in db.SecretaryAdminMessages
                                 where p.SecretaryAdmin_Recycle == false || p.SecretaryAdmin_Recycle == null
                                 select p;
                    // Lookup source for type 9 sends.
                    var query4 = from p in db.PollMessages
                                 where p.PollMessage_Recycle == false || p.PollMessage_Recycle == null
                                 select p;
                    // Because the filter fixes SendMessage_Refer to Refer, every row takes the
                    // same Option label and the same SecretaryName branch.
                    var q = (from p in db.SendMessages
                             where p.SendMessage_Result == true && (p.SendMessage_Recycle == false) && p.SendMessage_Refer == Refer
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
                                 Option = (p.SendMessage_Refer == 1 ? new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("General.SingleSend", "ارسال تکی") : (
                             p.SendMessage_Refer == 2 ? new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.SinglePeriod", "ارسال تکی با بازه زمانی") : (
                             p.SendMessage_Refer == 3 ? new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.ListPersonsTheMoment", "ارسال لیست اشخاص در همین لحظه") : (
                             p.SendMessage_Refer == 4 ? new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.ListPersonsWithTheTimeframe", "ارسال لسیت اشخاص با بازه زمانی") : (
                             p.SendMessage_Refer == 5 ? new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("General.BroadCastSend", "ارسال انبوه") : (
                             p.SendMessage_Refer == 6 ? new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("General.RegionSend", "ارسال منطقه ای") : (
                             p.SendMessage_Refer == 7 ? new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.SmartSecretarySent", "ارسالی منشی هوشمند") : (
                             p.SendMessage_Refer == 8 ? new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.OutgoingSecretaryManager", "ارسالی منشی مدیر") : (
                             p.SendMessage_Refer == 9 ? new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.ContestSubmissionsComments", "ارسالی مسابقه / نظر شنجی") : ""))))))))),
                                 Recycle = p.SendMessage_Recycle,
                                 SecretaryName = (p.SendMessage_Refer == 7 ? (from r in query1 where r.SecretaryMessage_id == p.SendMessage_SecretaryId select r.SecretaryMessage_Name).FirstOrDefault() :
                             (p.SendMessage_Refer == 8 ? (from r in query3 where r.SecretaryAdmin_id == p.SendMessage_SecretaryId select r.SecretaryAdmin_Name).FirstOrDefault() :
                             (p.SendMessage_Refer == 9 ? (from r in query4 where r.PollMessage_Id == p.SendMessage_SecretaryId select r.PollMessage_Name).FirstOrDefault() :
                             new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ChangLanguage("Message.UnknownMessage", "پیام ارسالی نامشخص")))),
                             });

                    // With count = 20 the 20 highest Ids are returned, and count = 0 returns an
                    // empty list. ToList runs the query while the context is still open.
                    return q.Take(count ?? 1000000000).ToList();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");

                // Callers get the same empty list for a failure as for no matching rows.
                return new List<csManageMessage>();

            }


        }

 
    }
}
