/*
 * Downloads incoming SMS from the Rahyab service, stores each one and answers it automatically,
 * and keeps a shared DispatcherTimer that repeats the download. LoadDataSetting copies the stored
 * message settings into static fields on ClassDataBaseAsan7 and starts the timer; each tick starts
 * a worker thread that runs LoadMessage. LoadMessage passes every downloaded message to
 * ReciveMessageFromSite, which saves it and then either scores it against the first active poll or
 * runs it through the admin, keyed and catch-all auto-answer handlers. Each handler takes the
 * msgSMS returned by the one before it, so changes build up across the chain.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using System.Windows.Threading;
using System.Data.Linq;
using DataBase;
using System.Xml.Serialization;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        /// <summary>
        /// Loads every general setting with code 500 once, then picks each option out of that list
        /// by name; an option missing from the table gives an empty string, zero or false, never
        /// null.
        /// </summary>
        public void LoadDataSetting()
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Context = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    List<AccountingDataContext.SettingsGeneral> General = Context.SettingsGenerals.Where(p => p.SettingsGeneral_Code == 500).ToList();
                    AccountingDataContext.SettingsGeneral LineNumberMessage = General.Where(p => p.SettingsGeneral_Name == "LineNumberMessage").FirstOrDefault();
                    AccountingDataContext.SettingsGeneral WebUserNameMessage = General.Where(p => p.SettingsGeneral_Name == "WebUserNameMessage").FirstOrDefault();
                    AccountingDataContext.SettingsGeneral WebPassMessage = General.Where(p => p.SettingsGeneral_Name == "WebPassMessage").FirstOrDefault();
                    AccountingDataContext.SettingsGeneral ActiveMessage = General.Where(p => p.SettingsGeneral_Name == "ActiveMessage").FirstOrDefault();
                    AccountingDataContext.SettingsGeneral ReadDataSiteMessage = General.Where(p => p.SettingsGeneral_Name == "ReadDataSiteMessage").FirstOrDefault();
                    AccountingDataContext.SettingsGeneral SingleMessage = General.Where(p => p.SettingsGeneral_Name == "SingleMessage").FirstOrDefault();
                    AccountingDataContext.SettingsGeneral AutoReadDataMessage = General.Where(p => p.SettingsGeneral_Name == "AutoReadDataMessage").FirstOrDefault();
                    AccountingDataContext.SettingsGeneral AlarmMessage = General.Where(p => p.SettingsGeneral_Name == "AlarmMessage").FirstOrDefault();
                    // The line number, web user name and password land in static fields, so every
                    // later send and read in the process uses whatever the most recent call of
                    // this method loaded.
                    DataBase.ClassDataBaseAsan7.smsLine = LineNumberMessage == null ? "" : LineNumberMessage.SettingsGeneral_StringValue ?? "";
                    DataBase.ClassDataBaseAsan7.smsUserName = WebUserNameMessage == null ? "" : WebUserNameMessage.SettingsGeneral_StringValue ?? "";
                    DataBase.ClassDataBaseAsan7.smsPassword = WebPassMessage == null ? "" : WebPassMessage.SettingsGeneral_StringValue ?? "";
                    DataBase.ClassDataBaseAsan7.smsReadTime = ReadDataSiteMessage == null ? 0 : ReadDataSiteMessage.SettingsGeneral_intValue ?? 0;
                    DataBase.ClassDataBaseAsan7.smsSingle = SingleMessage == null ? false : SingleMessage.SettingsGeneral_boolValue ?? false;
                    DataBase.ClassDataBaseAsan7.smsAutoReadTime = AutoReadDataMessage == null ? false : AutoReadDataMessage.SettingsGeneral_boolValue ?? false;
                    DataBase.ClassDataBaseAsan7.smsAlarmAuto = AlarmMessage == null ? false : AlarmMessage.SettingsGeneral_boolValue ?? false;
                    // The timer is shared by every instance. The one an earlier call started is
                    // stopped and replaced, so calling this method again leaves a single timer
                    // with one handler and each tick starts one LoadMessage thread.
                    dispatcherTimerReciveMessage.Stop();
                    dispatcherTimerReciveMessage = new DispatcherTimer();
                    dispatcherTimerReciveMessage.Tick += new EventHandler(dispatcherTimerReciveMessage_Tick);
                    // Both conditions must hold: auto-read switched on and a read interval above
                    // zero. If either fails, the new timer is created with its handler attached
                    // but never started.
                    if ((DataBase.ClassDataBaseAsan7.smsAutoReadTime ?? false) && (DataBase.ClassDataBaseAsan7.smsReadTime ?? 0) > 0)
                    {
                        // The stored value is read as whole minutes. For example, 5 gives a
                        // five-minute interval, and a missing, null or zero value leaves the timer stopped.
                        dispatcherTimerReciveMessage.Interval = new TimeSpan(0, Convert.ToInt32(DataBase.ClassDataBaseAsan7.smsReadTime ?? 0), 0);
                        dispatcherTimerReciveMessage.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs on the dispatcher thread, so the download is moved to a new worker thread to keep
        /// the UI responsive; no form is passed, so nothing is refreshed after a timed read.
        /// </summary>
        public void dispatcherTimerReciveMessage_Tick(object sender, EventArgs e)
        {
            try
            {
                // Starting a new thread per tick means a slow download can still be running when
                // the next tick starts another one.
                Thread Thread__ = new Thread(delegate ()
                {
                    LoadMessage();
                });
                Thread__.Start();
            }
            catch (Exception)
            {
                // Only a failure to create or start the thread reaches this handler; errors inside
                // LoadMessage are caught there.
                SMSCount = "0";
            }
        }
        /// <summary>
        /// Runs either on a timer worker thread or from a receive form that passes itself so it can
        /// be refreshed at the end. An exception stops the loop, so messages after the failing one
        /// are not processed in that run.
        /// </summary>
        public void LoadMessage(ucReciveMessage receiveForm = null)
        {
            try
            {
                SendSMSRahyab rahyab = new SendSMSRahyab();
                // SMS_Get returns the messages waiting on the service; an empty list means nothing
                // is stored or shown and only the form refresh runs.
                List<Receive1000> messages = rahyab.SMS_Get();
                foreach (Receive1000 message in messages)
                {
                    // Each message is fully saved and answered before the next one is taken, so
                    // replies go out in the order the service returned them.
                    ReciveMessageFromSite(new msgSMS(message));
                    // One notification thread is started for every message, so three new messages
                    // give three balloon calls.
                    System.Threading.Thread thread = new System.Threading.Thread(showMe);
                    thread.Start();
                }
                // The form is refreshed once after the whole batch, on the UI dispatcher, because
                // this method may be running on a worker thread; Invoke blocks until the refresh
                // is done.
                if (receiveForm != null)
                {
                    System.Windows.Application.Current.Dispatcher.Invoke(new Action(delegate ()
                    {
                        receiveForm.RereshYourSelf();
                    }));
                }
            }
            catch (Exception ex)
            {
                // The error is reported through the UI dispatcher with a localized retry text,
                // because this catch may run off the UI thread.
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(delegate ()
                {
                    ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorReadingSiteTryAgain", "خطا در بازخوانی از سایت مجدداً تلاش نمایید"));
                }));
            }
        }
        /// <summary>
        /// Shows the tray balloon only when the auto-alarm setting loaded by LoadDataSetting is on;
        /// otherwise it does nothing.
        /// </summary>
        private void showMe()
        {
            try
            {
                if (DataBase.ClassDataBaseAsan7.smsAlarmAuto ?? false)
                {
                    ni.BalloonTipText = Lang.ChangLanguage("Message.NewMessageReceived", "یک پیام جدید دریافت شد");
                    // The argument is the balloon timeout in milliseconds, here 40.
                    ni.ShowBalloonTip(40);
                    ni.Visible = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private partial class ReceivedMessageScope
        {
            /// <summary>
            /// Holds the message being processed so the scope predicates passed to Where can read
            /// it; ReciveMessageFromSite replaces it after every handler call.
            /// </summary>
            public msgSMS Message;
        }
        /// <summary>
        /// Processes one incoming message: links it to a person by phone number, saves it, and then
        /// takes one of two exclusive branches. With an active poll it is graded as a poll reply;
        /// without one it goes to the secretary handlers. Any exception ends processing of this
        /// message and is logged.
        /// </summary>
        public void ReciveMessageFromSite(msgSMS Message)
        {
            ReceivedMessageScope scope = new ReceivedMessageScope();
            scope.Message = Message;
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Context = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // Sets the culture of the running thread; it stays set on that thread after
                    // this method returns.
                    System.Threading.Thread.CurrentThread.CurrentCulture = new DataBase.Class.PersianCulture();
                    // The person lookup must run before saving, because SaveReciveMessage receives
                    // the message as the lookup returned it.
                    scope.Message = ExistingThePersonWithPhoneNumber(scope.Message);
                    scope.Message = SaveReciveMessage(scope.Message);
                    SendSMSRahyab sms = new SendSMSRahyab();

                    // Only the first poll that is active and not yet expired, compared with local
                    // time, is used; if several qualify, the order of LoadAllPoll decides.
                    Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage AllActivePoll = LoadAllPoll().Where(p => p.Active == true && p.ExpireDate > DateTime.Now).FirstOrDefault();
                    if (AllActivePoll != null && AllActivePoll.Id != null)
                    {
                        // The poll id is stored on the message so UpdateReciveMessage can tag the
                        // saved row with it.
                        scope.Message.SecretaryId = AllActivePoll.Id;
                        bool AnswerMessage = TrueAnswerOrFalseMessage(scope.Message, AllActivePoll);
                        // In a multi-answer poll every reply is graded and recorded, so the same
                        // sender can answer many times.
                        if (AllActivePoll.MultiAnswer ?? false)
                        {
                            if (AnswerMessage)
                            {
                                scope.Message = SendTrueMessage(scope.Message, sms, AllActivePoll);
                                scope.Message.FlagTrueRecivePoll = true;
                            }
                            else
                            {
                                scope.Message = SendFalseMessage(scope.Message, sms, AllActivePoll);
                                scope.Message.FlagTrueRecivePoll = false;
                            }
                            UpdateReciveMessage(scope.Message);

                        }
                        else
                        {
                            // In a single-answer poll, looks for an earlier reply by the same
                            // mobile number to this poll that was graded correct and is not in the
                            // recycle bin.
                            List<AccountingDataContext.ReciveMessage> ListAnswerPoll = Context.ReciveMessages.Where(p => (p.ReciveMessage_Recycle == false || p.ReciveMessage_Recycle == null) && p.ReciveMessage_SecretaryIdPoll == AllActivePoll.Id && p.ReciveMessage_SenderNumber == scope.Message.Mobile && p.ReciveMessage_FlagTruRecivePoll == true).ToList();
                            if (ListAnswerPoll.Any())
                            {
                                // A sender who already answered correctly gets the wrong-answer
                                // text, and this reply's row is not updated, so it keeps no poll
                                // id or flag.
                                scope.Message = SendFalseMessage(scope.Message, sms, AllActivePoll);
                            }
                            else
                            {
                                // A first correct answer, or any further wrong one, is graded and
                                // recorded like in the multi-answer case.
                                if (AnswerMessage)
                                {
                                    scope.Message = SendTrueMessage(scope.Message, sms, AllActivePoll);
                                    scope.Message.FlagTrueRecivePoll = true;
                                }
                                else
                                {
                                    scope.Message = SendFalseMessage(scope.Message, sms, AllActivePoll);
                                    scope.Message.FlagTrueRecivePoll = false;
                                }
                                UpdateReciveMessage(scope.Message);
                            }
                        }
                    }
                    else
                    {
                        // The catch-all and keyed secretary entries are taken only when marked
                        // active; the admin entries are loaded and filtered the same way.
                        List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> MessagesketbandiAll = LoadAllSecretary().Where(p => p.Active == true).ToList();
                        List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AdminSecretaryMessages = LoadAllAdminSecretary().Where(p => p.Active == true).ToList();
                        AdminSecretaryMessages.Where(scope.mjh).ToList();
                        if (AdminSecretaryMessages.Any())
                        {
                            // The active admin entries are split into four groups by the scope
                            // predicates, and each non-empty group is handled in this fixed order:
                            // bank, cash, daily sales, daily payments.
                            List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AdminBankMessages = AdminSecretaryMessages.Where(scope.mji).ToList();

                            if (AdminBankMessages.Any())
                            {
                                scope.Message = AnswerBankAdminMethod(AdminBankMessages, scope.Message);
                            }

                            List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AdminCashMessages = AdminSecretaryMessages.Where(scope.mjj).ToList();
                            if (AdminCashMessages.Any())
                            {
                                scope.Message = AnswerCashAdminMethod(AdminCashMessages, scope.Message);
                            }
                            List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AdminSellDayMessages = AdminSecretaryMessages.Where(scope.mjk).ToList();
                            if (AdminSellDayMessages.Count > 0)
                            {
                                scope.Message = AnswerSellDayAdminMethod(AdminSellDayMessages, scope.Message);
                            }
                            List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AdminPayDayMessages = AdminSecretaryMessages.Where(scope.mjl).ToList();
                            if (AdminPayDayMessages.Count > 0)
                            {
                                scope.Message = AnswerPayDayAdminMethod(AdminPayDayMessages, scope.Message);
                            }

                        }
                        // The keyed and catch-all handlers run only while no earlier handler has
                        // set Answer to true; null counts as not answered.
                        if (scope.Message.Answer == null || scope.Message.Answer == false)
                        {
                            // Keyed answers need a message id; without one only the catch-all
                            // group further down is tried.
                            if (scope.Message.id != null)
                            {
                                // Each keyed group is selected by its PSW value and tried in this
                                // fixed order, each receiving the message returned by the previous
                                // one, so one message can get several replies.
                                List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AutoAnswerStatic = MessagesketbandiAll.Where(scope.mjm).ToList();
                                if (AutoAnswerStatic.Any()) scope.Message = AnswerStatic(AutoAnswerStatic, scope.Message);
                                List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AutoAnswerMobile = MessagesketbandiAll.Where(m => m.PSW == "Mob").ToList();
                                if (AutoAnswerMobile.Any()) scope.Message = AnswerMobilePass(AutoAnswerMobile, scope.Message);
                                List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AutoAnswerFax = MessagesketbandiAll.Where(f => f.PSW == "Fax").ToList();
                                if (AutoAnswerFax.Any()) scope.Message = AnswerFaxPass(AutoAnswerFax, scope.Message);
                                List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AutoAnswerPostalCode = MessagesketbandiAll.Where(p => p.PSW == "PostalCode").ToList();
                                if (AutoAnswerPostalCode.Any()) scope.Message = AnswerPostallCode(AutoAnswerPostalCode, scope.Message);
                                List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AutoAnswerNationalCode = MessagesketbandiAll.Where(n => n.PSW == "NationalCode").ToList();
                                if (AutoAnswerNationalCode.Any()) scope.Message = AnswerNationalCodePass(AutoAnswerNationalCode, scope.Message);
                                List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AutoAnswerEmail = MessagesketbandiAll.Where(e => e.PSW == "Email").ToList();
                                if (AutoAnswerEmail.Any()) scope.Message = AnswerEmailPass(AutoAnswerEmail, scope.Message);
                                List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AutoAnswerNoCode = MessagesketbandiAll.Where(p => p.PSW == "No").ToList();
                                if (AutoAnswerNoCode.Count > 0) scope.Message = AnswerNonPass(AutoAnswerNoCode, scope.Message);

                                List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AutoAnswerProductCode = MessagesketbandiAll.Where(p => p.PSW == "Product").ToList();
                                if (AutoAnswerProductCode.Count > 0) scope.Message = AnswerProductPass(AutoAnswerProductCode, scope.Message);
                            }
                            // The catch-all group runs after the keyed groups, whether or not the
                            // message had an id.
                            List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> AutoAnswerToAll = MessagesketbandiAll.Where(scope.mjn).ToList();
                            if (AutoAnswerToAll.Any())
                                scope.Message = AnswerToStaticAll(AutoAnswerToAll, scope.Message);
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Decides whether the received code matches one of the poll's options. Option holds
        /// entries separated by ';', each with fields separated by ','; only the first field is
        /// compared, exactly and case-sensitively. For example, with Option "1,Yes;2,No;" a reply
        /// of "2" gives true and "3" gives false.
        /// </summary>
        private static bool TrueAnswerOrFalseMessage(msgSMS Message, Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage AllActivePoll)
        {
            try
            {
                bool AnswerMessage = false;
                string[] PollResult = AllActivePoll.Option.Split(';');
                foreach (string resultText in PollResult)
                {
                    // A trailing ';' produces an empty entry, which is skipped.
                    if (resultText != "")
                    {
                        string[] PollResultDetail = resultText.Split(',');
                        if (PollResultDetail[0].ToString() == Message.MessagePswRecive)
                        {
                            AnswerMessage = true;
                            break;
                        }
                    }
                }
                return AnswerMessage;
            }
            catch (Exception ex)
            {
                // A null Option throws on Split and lands here, so the reply counts as wrong.
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }
        /// <summary>
        /// Sends the poll's correct-answer text to the sender, records the outcome on the message
        /// and saves the sent message. A blank text sends nothing and returns the message
        /// unchanged.
        /// </summary>
        msgSMS SendTrueMessage(msgSMS Message, SendSMSRahyab sms, Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage AllActivePoll)
        {
            try
            {
                // A null TrueMessage throws here, and the catch returns the message without a
                // reply.
                if (AllActivePoll.TrueMessage.Trim() != "")
                {
                    Message.AnswerMessage = AllActivePoll.TrueMessage;
                    // The value returned by the send is kept as the tracking code, and
                    // StateSendMessage turns it into a status text.
                    Message.CodePaygiriSend = sms.Sms_Send(Message.AnswerMessage, Message.Mobile);
                    Message.Status = StateSendMessage(Message.CodePaygiriSend);
                    // Success is judged by comparing that status with the localized sent text, so
                    // both must come from the same language entry.
                    if (Message.Status == Lang.ChangLanguage("Message.MessageSent", "پیام ارسال شد"))
                    {
                        Message.Result = true;
                        Message.Refer = 0;
                    }
                    else
                    {
                        Message.Result = false;
                        // A failed send is marked with Result false and Refer 90; a successful one
                        // with Result true and Refer 0.
                        Message.Refer = 90;
                    }
                    SaveSendMessage(Message);
                }
                return Message;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return Message;
            }
        }
        /// <summary>
        /// Mirrors SendTrueMessage with the poll's wrong-answer text: same blank check, same status
        /// test and the same Refer values 0 and 90.
        /// </summary>
        msgSMS SendFalseMessage(msgSMS Message, SendSMSRahyab sms, Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage AllActivePoll)
        {
            try
            {
                if (AllActivePoll.FalseMessage.Trim() != "")
                {
                    Message.AnswerMessage = AllActivePoll.FalseMessage;
                    Message.CodePaygiriSend = sms.Sms_Send(Message.AnswerMessage, Message.Mobile);
                    Message.Status = StateSendMessage(Message.CodePaygiriSend);
                    if (Message.Status == Lang.ChangLanguage("Message.MessageSent", "پیام ارسال شد"))
                    {
                        Message.Result = true;
                        Message.Refer = 0;
                    }
                    else
                    {
                        Message.Result = false;
                        Message.Refer = 90;
                    }
                    SaveSendMessage(Message);
                }
                return Message;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return Message;
            }
        }

        /// <summary>
        /// Writes the poll result back to the saved received-message row, using its own data
        /// context, and submits at once.
        /// </summary>
        void UpdateReciveMessage(msgSMS Message)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext Context = (AccountingDataContext.AccountingDataContextDataContext)new GetContaxt().GetContaxta(1, ""))
                {
                    // The row is found by MessageReciveID; if none matches, the next line throws
                    // and the localized storage error is logged, so nothing is written.
                    AccountingDataContext.ReciveMessage reciveMessage = Context.ReciveMessages.Where(p => p.ReciveMessage_id == Message.MessageReciveID).FirstOrDefault();
                    reciveMessage.ReciveMessage_FlagTruRecivePoll = Message.FlagTrueRecivePoll;
                    // Refer is set to 9 on every row updated here, for a correct or a wrong answer
                    // alike.
                    reciveMessage.ReciveMessage_Refer = 9;
                    reciveMessage.ReciveMessage_SecretaryIdPoll = Message.SecretaryId;
                    Context.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorStoringIncomingMessages", "خطا در ذخیره پیام های دریافتی"));
            }
        }

        /// <summary>
        /// Sends every catch-all entry in list order, with no condition, passing the message
        /// returned by each send on to the next.
        /// </summary>
        msgSMS AnswerToStaticAll(List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> Answer, msgSMS Message)
        {
            try
            {
                foreach (Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage SMSAnswer in Answer)
                {
                    Message = SendAndSaveSecretaryMessage(Message, SMSAnswer);
                }
                return Message;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return Message;
            }
        }
        /// <summary>
        /// Sends each product entry only when the message carries a product code equal to the
        /// received code.
        /// </summary>
        msgSMS AnswerProductPass(List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> ProductPass, msgSMS Message)
        {
            try
            {
                foreach (Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage SMSAnswer in ProductPass)
                {
                    // The test reads only the message, not the entry, so it gives the same result
                    // for every entry unless a send changes the message. Only the product code is
                    // lowered, so a received code with capitals never matches.
                    if (Message.ProductCode != null && Message.ProductCode.ToString().ToLower() == Message.MessagePswRecive.ToString())
                    {
                        Message = SendAndSaveSecretaryMessage(Message, SMSAnswer);
                    }
                }
                return Message;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return Message;
            }
        }
        /// <summary>
        /// Like AnswerToStaticAll, sends every entry in the group with no condition; an exception
        /// stops the loop and returns the message as it stood.
        /// </summary>
        msgSMS AnswerNonPass(List<Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage> NonCodePass, msgSMS Message)
        {
            try
            {
                foreach (Design.DefinitionsWindows.fld_MessageProject.Classes.csManageMessage SMSAnswer in NonCodePass)
                {
                    Message = SendAndSaveSecretaryMessage(Message, SMSAnswer);
                }
                return Message;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return Message;
            }
        }
    }
}
