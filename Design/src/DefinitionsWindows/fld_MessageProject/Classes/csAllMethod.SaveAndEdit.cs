/*
 * Reads and writes the records of the messaging module through a LINQ to SQL data context:
 * contacts and customers, polls, message frames, secretaries, admin secretaries, unsent messages
 * and products. Every method opens its own context from SharedDLL.DatabaseContext and disposes it
 * before returning, so no entity outlives a call. Every method also runs inside a try block. Any
 * exception goes to ClassExceptions.exeption, and the method then returns an empty list, 0, or
 * nothing. Writes stamp DateTime.Now and DataBase.ClassDataBaseAsan7.USID and then call
 * SubmitChanges. Several of them then log through ClassSettings.SaveLog with a numeric module code
 * and show a translated confirmation box.
 */
using DataBase;
using SharedDLL;
using SharedDLL.TranslateLanguage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        /// <summary>
        /// Returns one list holding phone book contacts first and customers after them. A row is
        /// skipped only when its recycle flag is true; a null flag counts as not recycled. On
        /// failure it returns an empty list instead of null.
        /// </summary>
        public List<csManageMessage> AllPrivatePhoneBook()
        {
            try
            {
                // The as cast gives null for any other context type. The first member access then
                // throws, which lands in the catch block below.
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<csManageMessage> AllPhoneBook = new List<csManageMessage>();
                    List<csManageMessage> General = new List<csManageMessage>();
                    List<csManageMessage> Customer = new List<csManageMessage>();
                    // Both projections share this counter, so Row numbering runs on from contacts
                    // into customers. For example, three contacts get rows 1 to 3 and the first
                    // customer gets row 4. This holds only because each Select is run to
                    // completion by ToList, in order.
                    int Cnt = 1;
                    // Customer types, groups and users are each loaded into memory once. The
                    // per-row lookups below then search these lists instead of querying the
                    // database for every contact.
                    var cusJen = db.CustomerTypes.ToList();
                    var GrPhBk = db.GroupPhoneBookMessages.Where(p => p.PhoneBookGroup_Recycle == false || p.PhoneBookGroup_Recycle == null).ToList();
                    var User = db.Users.Where(p => p.Users_Recycle == false || p.Users_Recycle == null).ToList();
                    // ToList before Select pulls the contacts into memory, so the projection runs
                    // as ordinary C#; Cnt++ and the list lookups need that. GroupName,
                    // CustomerJender and both user names are null when no match is found. A user
                    // name is the first match's name and family joined by one space. DateEdit and
                    // UserNameEdit are taken from the PhoneBook_Delete fields.
                    General = db.ContactMessages.Where(a => a.PhoneBook_Recycle == false || a.PhoneBook_Recycle == null).ToList().Select(a => new csManageMessage
                    {
                        Row = Cnt++,
                        Id = a.PhoneBook_id,
                        GroupName = GrPhBk.Where(p => p.PhoneBookGroup_Id == a.PhoneBook_GroupID).FirstOrDefault()?.PhoneBookGroup_GroupName.ToString(),
                        CustomerName = a.PhoneBook_Name,
                        CustomerJender = cusJen.Where(p => p.CustomerType_ID == a.PhoneBook_JenderId).FirstOrDefault()?.CustomerType_Title.ToString(),
                        WebSiteCustomer = a.PhoneBook_WebSite,
                        CustomerEmail = a.PhoneBook_Email,
                        Mobile = a.PhoneBook_Mob1,
                        CustomerMob2 = a.PhoneBook_Mob2,
                        CustomerTell = a.PhoneBook_Tell,
                        CustomerFaxNumber = a.PhoneBook_Fax,
                        CustomerBirthDate = a.PhoneBook_BirthDate,
                        CustomerPostallCode = a.PhoneBook_PostallCode,
                        CustomerAddress = a.PhoneBook_Address,
                        UserName = User.Where(p => p.Users_ID == a.PhoneBook_UserId).Select(z => z.Users_Name + " " + z.Users_Family).FirstOrDefault(),
                        DateSet = a.PhoneBook_DateSet,
                        DateEdit = a.PhoneBook_DeleteDateSet,
                        UserNameEdit = User.Where(p => p.Users_ID == a.PhoneBook_DeleteUserID).Select(z => z.Users_Name + " " + z.Users_Family).FirstOrDefault(),
                        Recycle = false
                    }).ToList();
                    // Customers carry the fixed GroupName "0" and a name built from Customer_Name,
                    // a space and Customer_family. DateEdit is not assigned, so it keeps the
                    // default of csManageMessage. UserNameEdit is looked up from
                    // Customer_RecycleUSID.
                    Customer = db.Customers.Where(a => a.Customer_Recycle == false || a.Customer_Recycle == null).ToList().Select(a => new csManageMessage()
                    {
                        Row = Cnt++,
                        Id = a.Customer_ID,
                        GroupName = "0",
                        CustomerName = a.Customer_Name + " " + a.Customer_family,
                        CustomerJender = cusJen.Where(p => p.CustomerType_ID == a.Customer_CustomerType_ID).FirstOrDefault()?.CustomerType_Title.ToString(),
                        WebSiteCustomer = a.Customer_WebSite,
                        CustomerEmail = a.Customer_Email,
                        Mobile = a.Customer_Mobile,
                        CustomerMob2 = a.Customer_MobileTwo,
                        CustomerTell = a.Customer_Tell,
                        CustomerFaxNumber = a.Customer_Fax,
                        CustomerBirthDate = a.Customer_BirthDate,
                        CustomerPostallCode = a.Customer_Postal_Code,
                        CustomerAddress = a.Customer_Address,
                        UserName = User.Where(p => p.Users_ID == a.Customer_USID).Select(z => z.Users_Name + " " + z.Users_Family).FirstOrDefault(),
                        DateSet = a.Customer_DateSet,
                        UserNameEdit = User.Where(p => p.Users_ID == a.Customer_RecycleUSID).Select(z => z.Users_Name + " " + z.Users_Family).FirstOrDefault(),
                        Recycle = false
                    }).ToList();
                    // Contacts are added before customers, which keeps list order the same as Row
                    // order.
                    AllPhoneBook.AddRange(General);
                    AllPhoneBook.AddRange(Customer);
                    return AllPhoneBook;
                }
            }
            catch (Exception ex)
            {
                // The exception is passed on with an empty message. The caller still gets an empty
                // list it can bind without a null check.
                ClassExceptions.exeption(ex, "");
                return new List<csManageMessage>();
            }

        }
        /// <summary>
        /// Overwrites every editable field of the poll with the given id and forces its recycle
        /// flag back to false. The edit time and user are stamped; the original creation fields are
        /// left alone. If no row matches, ct is null and the first assignment throws. The catch
        /// then reports the translated edit error, and nothing is saved.
        /// </summary>
        public void EditPoll(int? id, bool active, string TextTrue, DateTime Expire, bool Mult, string Name, string Opt, string TextFalse)
        {
            try
            {
                // Module code passed to SaveLog for poll edits. SavePoll passes 534 for inserts.
                int ConfigModule = 535;
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var ct = db.PollMessages.Where(p => p.PollMessage_Id == id).FirstOrDefault();
                    ct.PollMessage_Active = active;
                    ct.PollMessage_ConfirmTextTrue = TextTrue;
                    ct.PollMessage_EditDateSet = DateTime.Now;
                    ct.PollMessage_EditUserId = DataBase.ClassDataBaseAsan7.USID;
                    ct.PollMessage_ExpireDate = Expire;
                    ct.PollMessage_MultiAnswer = Mult;
                    ct.PollMessage_Name = Name;
                    ct.PollMessage_Option = Opt;
                    ct.PollMessage_Recycle = false;
                    ct.PollMessage_SenderTextForFalse = TextFalse;
                    ClassSettings set = new ClassSettings();
                    // The log call receives the same context, and it runs before SubmitChanges,
                    // unlike in SavePoll, where logging comes after the submit.
                    set.SaveLog(ConfigModule, id ?? 0, null, null, null, null, db);
                    db.SubmitChanges();
                    // The confirmation is shown only after SubmitChanges succeeds. Each
                    // Lang.ChangLanguage call takes a resource key and a fallback text.
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSurveySuccess", "ویرایش نظر سنجی با موفقیت انجام شد") + "\n" + Lang.ChangLanguage("Message.DesAlarmPollSms", "توجه : کاربر عزیز در صورت فعال بودن مسابقه نظر سنجی منشی های شما تا اتمام تاریخ اعتبار مسابقه غیر فعال میشوند"), Lang.ChangLanguage("General.Poll", "نظر سنجي / مسابقه"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorEditedPoll", "خطا در ویرایش مسابقه نظر سنجی"));
            }
        }
        /// <summary>
        /// Inserts a new poll with a creation time and creator id, and no edit fields. Nothing is
        /// returned to the caller. Failures are reported with the translated save error.
        /// </summary>
        public void SavePoll(bool Active, string TextTrue, DateTime Expire, bool MultiAnswer, string Name, string Option, string TextFalse)
        {
            try
            {
                // Module code passed to SaveLog for new polls.
                int ConfigModule = 534;
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.PollMessage pl = new AccountingDataContext.PollMessage();
                    pl.PollMessage_Active = Active;
                    pl.PollMessage_ConfirmTextTrue = TextTrue;
                    pl.PollMessage_DateSet = DateTime.Now;
                    pl.PollMessage_ExpireDate = Expire;
                    pl.PollMessage_MultiAnswer = MultiAnswer;
                    pl.PollMessage_Name = Name;
                    pl.PollMessage_Option = Option;
                    pl.PollMessage_SenderTextForFalse = TextFalse;
                    pl.PollMessage_UserId = DataBase.ClassDataBaseAsan7.USID;
                    pl.PollMessage_Recycle = false;


                    db.PollMessages.InsertOnSubmit(pl);
                    // Submitting first lets LINQ to SQL write back any database-generated key. The
                    // log call below therefore reads the stored PollMessage_Id and not the unset
                    // default.
                    db.SubmitChanges();
                    ClassSettings set = new ClassSettings();
                    set.SaveLog(ConfigModule, pl.PollMessage_Id, null, null, null, null, db);
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SavePollSucssesful", "ذخیره مسابقه و نظر سنجی با موفقیت انجام شد") + "\n" + Lang.ChangLanguage("Message.DesAlarmPollSms", "توجه : کاربر عزیز در صورت فعال بودن مسابقه نظر سنجی منشی های شما تا اتمام تاریخ اعتبار مسابقه غیر فعال میشوند"), Lang.ChangLanguage("General.Poll", "نظر سنجي / مسابقه"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorSavePoll", "خطا در ذخیره مسابقه و نظر سنجی"));
            }
        }
        /// <summary>
        /// Writes one SendMessage row for each entry in cusdet. Each row is marked with a failed
        /// result and a translated status saying sending was stopped. All rows are queued on one
        /// context and stored by a single SubmitChanges after the loop. An empty list inserts
        /// nothing.
        /// </summary>
        public void SaveNotSendMessage(List<csManageMessage> cusdet)
        {
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    foreach (var p in cusdet)
                    {
                        {
                            AccountingDataContext.SendMessage msg = new AccountingDataContext.SendMessage();
                            // The payment tracking code is stored as an empty string, not null,
                            // for every row.
                            msg.SendMessage_CodePayGiri = "";
                            msg.SendMessage_MessageText = p.Message;
                            msg.SendMessage_ReciveName = p.CustomerName;
                            msg.SendMessage_ReciveNumber = p.SendNumber;
                            // Every row gets the same refer value, 9.
                            msg.SendMessage_Refer = 9;
                            msg.SendMessage_Result = false;
                            msg.SendMessage_Status = Lang.ChangLanguage("Message.StopMessageSend", "ارسال پیام ها متوقف شد");
                            msg.SendMessage_UserId = DataBase.ClassDataBaseAsan7.USID;
                            msg.SendMessage_Recycle = false;
                            db.SendMessages.InsertOnSubmit(msg);
                        }
                    }
                    // One submit for the whole batch: if it throws, the exception is logged with
                    // an empty message.
                    db.SubmitChanges();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Updates the text, title, edit time and editing user of an existing message frame. It
        /// returns that frame's id, or 0 if anything fails. A missing frame leaves frame null, so
        /// the first assignment throws and the method returns 0. Unlike the other edits, it does
        /// not touch the recycle flag.
        /// </summary>
        public int EditMessageFrame(int? id, string Message, string Title)
        {
            int Id = 0;
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var frame = db.MessageFrames.Where(p => p.FrameMessage_Id == id).FirstOrDefault();
                    frame.FrameMessage_Message = Message;
                    frame.FrameMessage_EditDateSet = DateTime.Now; ;
                    frame.FrameMessage_Title = Title;
                    frame.FrameMessage_UserIdEdit = DataBase.ClassDataBaseAsan7.USID;
                    db.SubmitChanges();
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditFrameMessageSuccesfull", "ویرایش قالب پیام با موفقیت انجام شد"), Lang.ChangLanguage("General.FrameMessage", "قالب پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                    // Read from the loaded row, so on success it equals the requested id.
                    Id = frame.FrameMessage_Id;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorEditedMessageFrame", "خطا در ویرایش قالب پیام"));
            }
            return Id;
        }
        /// <summary>
        /// Inserts a new message frame. It returns the new frame's id, or 0 when the insert fails.
        /// </summary>
        public int SaveFrameMessage(string title, string frame)
        {
            int Id = 0;
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.MessageFrame frm = new AccountingDataContext.MessageFrame();
                    frm.FrameMessage_Message = frame;
                    frm.FrameMessage_Title = title;
                    frm.FrameMessage_DateSet = DateTime.Now;
                    frm.FrameMessage_UserId = DataBase.ClassDataBaseAsan7.USID;
                    frm.FrameMessage_Recycle = false;
                    db.MessageFrames.InsertOnSubmit(frm);
                    db.SubmitChanges();

                    // Read after SubmitChanges so that any generated key has been written back to
                    // frm.
                    Id = frm.FrameMessage_Id;
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SaveMessageFrameSuccessfull", "ذخیره قالب پیام با موفقیت انجام شد"), "قالب پیام", MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorInSaveMessageFrame", "خطا در ذخیره قالب پیام"));
            }
            return Id;
        }

        /// <summary>
        /// Overwrites the name, active flag, answer text and password of an existing secretary, and
        /// clears its recycle flag. A missing row throws on the first assignment and is reported
        /// with the translated edit error.
        /// </summary>
        public void EditSecretary(int? id, string Name, bool Active, string Ansmsg, string psw)
        {
            try
            {
                // Module code passed to SaveLog for secretary edits.
                int ConfigModule = 531;
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var se = db.SecretaryMessages.Where(p => p.SecretaryMessage_id == id).FirstOrDefault();
                    se.SecretaryMessage_Name = Name;
                    se.SecretaryMessage_Active = Active;
                    se.SecretaryMessage_AnswerMsg = Ansmsg;
                    se.SecretaryMessage_PSW = psw;
                    se.SecretaryMessage_Recycle = false;
                    se.SecretaryMessage_EditDateTime = DateTime.Now;
                    se.SecretaryMessage_EditUsid = DataBase.ClassDataBaseAsan7.USID;
                    db.SubmitChanges();
                    ClassSettings set = new ClassSettings();
                    // Logged after SubmitChanges. The id appears twice: id ?? 0 in the second slot
                    // and the loaded row's id in the fourth.
                    set.SaveLog(ConfigModule, id ?? 0, null, se.SecretaryMessage_id, null, null, db);
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSecretarySuccessfull", "ویرایش منشی هوشمند با موفقیت انجام شد"), Lang.ChangLanguage("General.Secretary", "منشی هوشمند"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorInEditSecretary", "خطا در ویرایش منشی هوشمند"));
            }
        }
        /// <summary>
        /// Inserts a secretary and returns its id, or 0 on failure. Unlike the admin variant, this
        /// method writes no log entry.
        /// </summary>
        public int SaveSecretary(bool Active, string AnsMsg, string SecretaryName, string PSW)
        {
            int Id = 0;
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.SecretaryMessage se = new AccountingDataContext.SecretaryMessage();
                    se.SecretaryMessage_Active = Active;
                    se.SecretaryMessage_AnswerMsg = AnsMsg;
                    se.SecretaryMessage_DateSet = DateTime.Now;
                    se.SecretaryMessage_Name = SecretaryName;
                    se.SecretaryMessage_PSW = PSW;
                    se.SecretaryMessage_Recycle = false;
                    se.SecretaryMessage_UserId = DataBase.ClassDataBaseAsan7.USID;
                    db.SecretaryMessages.InsertOnSubmit(se);
                    db.SubmitChanges();
                    // Taken after SubmitChanges so the caller receives the stored key.
                    Id = se.SecretaryMessage_id;
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SaveSecretarySuccessfull", "ذخیره منشی هوشمند با موفقیت انجام شد"), Lang.ChangLanguage("General.Secretary", "منشی هوشمند"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorInSaveSecretary", "خطا در ذخیره منشی هوشمند"));
            }
            return Id;
        }

        /// <summary>
        /// Overwrites every field of an existing admin secretary, including the bank or cash id
        /// string, and clears its recycle flag. No log entry is written for this edit. A missing
        /// row throws on the first assignment and is reported through the catch.
        /// </summary>
        public void EditSecretaryAdmin(int? id, bool Active, string AdMob, string Bankid, string Name, string psw)
        {
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var se = db.SecretaryAdminMessages.Where(p => p.SecretaryAdmin_id == id).FirstOrDefault();
                    se.SecretaryAdmin_Active = Active;
                    se.SecretaryAdmin_AdminMob = AdMob;
                    se.SecretaryAdmin_BankOrCashId = Bankid;
                    se.SecretaryAdmin_EditDateSet = DateTime.Now;
                    se.SecretaryAdmin_EditUserId = DataBase.ClassDataBaseAsan7.USID;
                    se.SecretaryAdmin_Name = Name;
                    se.SecretaryAdmin_PSW = psw;
                    se.SecretaryAdmin_Recycle = false;

                    db.SubmitChanges();
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.EditSecretaryAdminSuccessfull", "ویرایش منشی هوشمند مدیر با موفقیت انجام شد"), Lang.ChangLanguage("General.SecretaryAdmin", "منشی هوشمند مدیر"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorInEditSecretaryAdmin", "خطا در ویرایش منشی هوشمند مدیر"));
            }
        }
        /// <summary>
        /// Inserts an admin secretary and logs the insert, but returns nothing, so the caller
        /// cannot get the new id here.
        /// </summary>
        public void SaveAdminSecretary(bool _Active, string Mob, string Name, string psw, string BankId)
        {
            try
            {
                // Module code passed to SaveLog for new admin secretaries.
                int ConfigModule = 532;
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    AccountingDataContext.SecretaryAdminMessage se = new AccountingDataContext.SecretaryAdminMessage();
                    se.SecretaryAdmin_Active = _Active;
                    se.SecretaryAdmin_AdminMob = Mob;
                    se.SecretaryAdmin_DateSet = DateTime.Now;
                    se.SecretaryAdmin_Name = Name;
                    se.SecretaryAdmin_PSW = psw;
                    se.SecretaryAdmin_Recycle = false;
                    se.SecretaryAdmin_UserId = DataBase.ClassDataBaseAsan7.USID;
                    se.SecretaryAdmin_BankOrCashId = BankId;

                    db.SecretaryAdminMessages.InsertOnSubmit(se);
                    db.SubmitChanges();
                    ClassSettings set = new ClassSettings();
                    // Runs after SubmitChanges so the log receives SecretaryAdmin_id as written
                    // back by the submit.
                    set.SaveLog(ConfigModule, se.SecretaryAdmin_id, null, null, null, null, db);
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.SaveSecretaryAdminSuccessfull", "ذخیره منشی هوشمند مدیر با موفقیت انجام شد"), Lang.ChangLanguage("General.SecretaryAdmin", "منشی هوشمند مدیر"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, Lang.ChangLanguage("Message.ErrorInSaveSecretaryAdmin", "خطا در ذخیره منشی هوشمند مدیر"));
            }
        }
        /// <summary>
        /// Returns every product whose recycle flag is false or null, with Active set to false on
        /// each item.
        /// </summary>
        public List<csManageMessage> LoadAllProduct()
        {
            try
            {
                using (var db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Here the projection comes before ToList, so LINQ to SQL turns it into SQL.
                    // Only the id, code, name and primary serial columns are fetched.
                    var pro = db.Products.Where(b => b.Product_Recycle == false || b.Product_Recycle == null).Select(a => new csManageMessage
                    {
                        Id = a.Product_ID,
                        ProductCode = a.Product_Code,
                        ProductName = a.Product_Name,
                        ProductSerial = a.Product_PrimerySerial,
                        Active = false
                    }).ToList();
                    return pro;
                }
            }
            catch (Exception ex)
            {
                // Failure returns an empty list, the same way AllPrivatePhoneBook does.
                ClassExceptions.exeption(ex, "");
                return new List<csManageMessage>();
            }
        }
    }
}
