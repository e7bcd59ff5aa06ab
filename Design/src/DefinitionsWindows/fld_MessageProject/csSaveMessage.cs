/*
 * Holds a static queue of message records and writes a single sent message to the SendMessages
 * table. Because both members are static, one queue is shared by the whole application.
 * SaveSendMessage opens and disposes its own data context on each call.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using DataBase;
using SharedDLL;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    namespace Classes
    {
        public static class csSaveMessage
        {


            /// <summary>
            /// Items stay in the queue until other code dequeues them, since nothing in this class
            /// removes them.
            /// </summary>
            static public Queue<csManageMessage> q = new Queue<csManageMessage>();

            static public void AddQueueList(csManageMessage CusDet)
            {
                try
                {

                    q.Enqueue(CusDet);


                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }

            }
            /// <summary>
            /// Copies the text, recipient, reference, result, status, tracking code and secretary
            /// id from cus into a new SendMessage row. It adds the current user and a cleared
            /// recycle flag, then saves the row at once. Errors go only to ClassExceptions, so the
            /// caller cannot tell whether the row was written.
            /// </summary>
            static public void SaveSendMessage(csManageMessage cus)
            {
                try
                {
                    using (AccountingDataContextDataContext dbCon = new GetContaxt().GetContaxta(1) as AccountingDataContextDataContext)
                    {
                        SendMessage send = new SendMessage();
                        send.SendMessage_CodePayGiri = cus.CodePayGiri;
                        send.SendMessage_DateDelay = cus.DateDoc;
                        send.SendMessage_DateSend = cus.DateSet;
                        send.SendMessage_MessageText = cus.Message;
                        send.SendMessage_ReciveName = cus.CustomerName;
                        send.SendMessage_ReciveNumber = cus.Mob;
                        send.SendMessage_Refer = cus.Atf;
                        send.SendMessage_Result = cus.SendResult;
                        send.SendMessage_SecretaryId = cus.SecretaryId;
                        send.SendMessage_Status = cus.State;
                        send.SendMessage_UserId = ClassDataBaseAsan7.USID;
                        send.SendMessage_Recycle = false;

                        dbCon.SendMessages.InsertOnSubmit(send);
                        dbCon.SubmitChanges();



                    }
                }
                catch (Exception ex)
                {
                    ClassExceptions.exeption(ex, "");
                }


            }

        }


    }

}
