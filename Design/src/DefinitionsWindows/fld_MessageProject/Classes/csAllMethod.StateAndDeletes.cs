/*
 * Maps send status codes to display text, opens message-related controls as new closable tabs, and
 * reads and soft-deletes phone book groups, contacts, message frames, admin secretary entries and
 * received messages. Each data method opens its own data context through GetContaxt with the same
 * arguments inside a using block. It changes tracked entities and writes them with a single
 * SubmitChanges call, so one method's changes are saved together or not at all. Deletes never
 * remove rows: they set a Recycle flag plus a time and the current user id from
 * ClassDataBaseGartevel7.USID, and the queries that filter on that flag treat null as not deleted.
 * Every write method catches its own failures, logs them through ClassExceptions and returns
 * false.
 */
using AccountingDataContext;
using DataBase;
using Design.Classes;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        /// <summary>
        /// Turns the status string from a message send into text for the user. Each known code is
        /// looked up through Lang.ChangLanguage with a translation key and a Persian default text.
        /// The result is only a display string, not a success flag.
        /// </summary>
        public string StateSendMessage(string CodePayGiri)
        {
            try
            {
                string res = "";
                // Codes are compared as exact strings, so "01" or " 1" do not match "1" and fall
                // through to the default. Positive codes, negative codes and the literal "IP
                // BLOCK" all share this one switch.
                switch (CodePayGiri)
                {
                    case "1":
                        res = Lang.ChangLanguage("Message.ReciveNumberNotValid",
                            "شماره دریافت کننده معتبر نیست");
                        break;
                    case "2":
                        res = Lang.ChangLanguage("FixedText.LineNotValid",
                            "شماره خط نا معتبر است");
                        break;
                    case "3":
                        res = Lang.ChangLanguage("FixedText.EncodingNotValid",
                            "پارامتر Encoding نا معتبر است");
                        break;
                    case "4":
                        res = Lang.ChangLanguage("FixedText.MessageClassNotValid",
                            "پارامتر MessageClass نا معتبر است");
                        break;
                    case "6":
                        res = Lang.ChangLanguage("FixedText.UdhNotValid",
                            "پارامتر UDH نا معتبر است");
                        break;
                    case "13":
                        res = Lang.ChangLanguage("FixedText.MessageSpace",
                            "پیامک خالی است");
                        break;
                    case "14":
                        res = Lang.ChangLanguage("",
                            "مشکل نامشخص رخ داده است");
                        break;
                    case "15":
                        res = Lang.ChangLanguage("",
                            "سرور در هنگام ارسال پیام , مشغول بر طرف نمودن ایراد داخلی بوده است, پیام هادوباره ارسال شوند");
                        break;
                    case "16":
                        res = Lang.ChangLanguage("",
                            "حساب غیر فعال میباشد");
                        break;
                    case "17":
                        res = Lang.ChangLanguage("",
                            "حساب منقضی شده است");
                        break;
                    case "19":
                        res = Lang.ChangLanguage("",
                            "درخواست دارای اعتبار نمی باشد");
                        break;
                    case "22":
                        res = Lang.ChangLanguage("",
                            "استفاده از این سرویس برای این حساب مقدور نمی باشد");
                        break;
                    case "23":
                        res = Lang.ChangLanguage("",
                            "به دلیل ترافیک بالا سرور آمادگی دریافت پیام جدید را ندار دوباره سعی کنید");
                        break;
                    case "24":
                        res = Lang.ChangLanguage("",
                            "شناسه پیامک معتبر نمی باشد");
                        break;
                    case "25":
                        res = Lang.ChangLanguage("",
                            "نوع سرویس درخواستی نامعتبر است");
                        break;
                    case "27":
                        res = Lang.ChangLanguage("",
                            "شماره فرستنده در لیست غیر فعال شرکت همراه اول قرار دارد (ارسال پیامک تبلیغاتی برای این شماره امکان پذیر نمی باشد)");
                        break;
                    case "106":
                        res = Lang.ChangLanguage("",
                            "آرایه گیرندگان خالی می باشد");
                        break;
                    case "107":
                        res = Lang.ChangLanguage("",
                            "طول آرایه پارامتر گیرندگان بیشتراز حد مجاز است");
                        break;
                    case "108":
                        res = Lang.ChangLanguage("",
                            "فیلد شماره فرستنده خالی میباشد");
                        break;
                    case "-1":
                        res = Lang.ChangLanguage("",
                            "نام کاربری وب سرویس یا کلمه عبور وب سرویس اشتباه است");
                        break;
                    case "-2":
                        res = Lang.ChangLanguage("",
                            "شماره گیرنده مجاز نمی باشدیا متن SMS خالی میباشد");
                        break;
                    case "-3":
                        res = Lang.ChangLanguage("",
                            "اعتبار خط کافی نیست");
                        break;
                    case "-4":
                        res = Lang.ChangLanguage("",
                            "خطا در برقراری ارتباط با وب سرویس");
                        break;
                    case "-5":
                        res = Lang.ChangLanguage("",
                            "خطا در تراکنش های مالی");
                        break;
                    case "-11":
                        res = Lang.ChangLanguage("",
                            "خطا در مشخصات ثبت شده");
                        break;
                    case "-15":
                        res = Lang.ChangLanguage("",
                            "کاربر حق دسترسی ندارد");
                        break;
                    case "-100":
                        res = Lang.ChangLanguage("",
                            "در حال حاضر امکان ارسال پیام وجود ندارد");
                        break;
                    case "IP BLOCK":
                        res = Lang.ChangLanguage("",
                            "به دلیل ورود نادرست نام کاربری یا رمز عبور خط شما ظرف 24 ساعت مسدود می باشد");
                        break;
                    // An empty code is the only value reported as a failed send without a specific
                    // reason.
                    case "":
                        res = Lang.ChangLanguage("",
                            "ارسال انجام نشد");
                        break;
                    // Any other value is reported as a successful send. This includes a null
                    // argument, because a null string matches no case label. For example, "5" or
                    // "20" land here because neither has a case.
                    default:
                        res = Lang.ChangLanguage("",
                            "پیام ارسال شد");
                        break;
                }

                return res;
            }
            catch (Exception)
            {
                // The fallback is the same fixed Persian text used by case "-100", but it is
                // returned directly, without going through Lang.ChangLanguage.
                return "در حال حاضر امکان ارسال پیام وجود ندارد";
            }
        }

        /// <summary>
        /// Builds one new tab in tbcMain around the control chosen by atf: 1 frame message, 2
        /// secretary, 3 secretary admin, 4 poll, 5 private phone book, 6 chart. Only the chosen
        /// control is read; the other control arguments are ignored.
        /// </summary>
        public void TabReport(ucChart chr,
            ucPrivatePhoneBook phn, ucFrameMessage frm, ucSecretary sec, ucSecretaryAdmin secA,
            ucpoll Poll
            , TabControl tbcMain, csManageMessage title, int atf)
        {
            try
            {
                // The TabItem is created before the switch because each ucRemoveTabItem header is
                // given both tbcMain and this same item.
                TabItem tbi = new TabItem();
                ucRemoveTabItem ucTab;
                switch (atf)
                {
                    // Cases 1 and 2 also activate the main window's message pane and show and
                    // expand their ribbon items. They reach these through
                    // StaticVariable.mainWindows, so that window must already be set.
                    case 1://Frame Message
                        tbi.Content = frm;
                        StaticVariable.mainWindows.RadPaneMessage.IsActive = true;
                        StaticVariable.mainWindows.rpbiRawData.Visibility = Visibility.Visible;
                        StaticVariable.mainWindows.rpbiRawData.Expanded = true;
                        ucTab = new ucRemoveTabItem(tbcMain, tbi, 1);
                        ucTab.lblName.Text = title.Title;
                        tbi.Header = ucTab;
                        break;
                    case 2://Secretary
                        StaticVariable.mainWindows.RadPaneMessage.IsActive = true;
                        StaticVariable.mainWindows.rpbiSeretary.Visibility = Visibility.Visible;
                        StaticVariable.mainWindows.rpbiSeretary.Expanded = true;
                        ucTab = new ucRemoveTabItem(tbcMain, tbi, 2);
                        tbi.Header = ucTab;
                        ucTab.lblName.Text = title.Title;
                        tbi.Content = sec;
                        break;
                    case 3://Secretary Admin
                        ucTab = new ucRemoveTabItem(tbcMain, tbi, 3);
                        tbi.Header = ucTab;
                        ucTab.lblName.Text = title.Title;
                        tbi.Content = secA;
                        break;
                    case 4://Poll
                        ucTab = new ucRemoveTabItem(tbcMain, tbi, 4);
                        tbi.Header = ucTab;
                        ucTab.lblName.Text = title.Title;
                        tbi.Content = Poll;    
                        break;
                    case 5://Private
                        ucTab = new ucRemoveTabItem(tbcMain, tbi, 5);
                        tbi.Header = ucTab;
                        // The private phone book tab is labeled with title.CustomerName, while
                        // every other case uses title.Title.
                        ucTab.lblName.Text = title.CustomerName;
                        tbi.Content = phn;
                        break;
                    case 6:
                        ucTab = new ucRemoveTabItem(tbcMain, tbi, 5);
                        tbi.Header = ucTab;
                        ucTab.lblName.Text = title.Title;
                        tbi.Content = chr;
                        break;
                }
                tbi.VerticalAlignment = VerticalAlignment.Center;
                tbi.HorizontalAlignment = HorizontalAlignment.Center;
                // Marking the item selected before adding it makes the new tab the current one as
                // soon as it joins tbcMain.
                tbi.IsSelected = true;
                tbcMain.Items.Add(tbi);
            }
            catch (Exception ex)
            {
                // If anything above throws before Items.Add, the exception is logged and no tab is
                // added.
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Always returns true; there is no condition to check.
        /// </summary>
        public bool ActiveMessage()
        {
            return true;
        }

        /// <summary>
        /// لیست داخلی کاربر برای دفتر تلفن
        /// </summary>
        public List<csManageMessage> PhoneBookGroupList()
        {
            try
            {
                using (var rd = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // All non-deleted contacts are loaded into memory once, so each group's count
                    // below comes from this list instead of a separate query per group.
                    var cn =
                        rd.ContactMessages.Where(
                            p => p.PhoneBook_Recycle == false || p.PhoneBook_Recycle == null).ToList();
                    // Groups are also materialized with ToList before projecting, so the counting
                    // runs in memory. A null Recycle flag counts as not deleted, the same as
                    // false.
                    return (from ph in (from p in rd.GroupPhoneBookMessages
                            where p.PhoneBookGroup_Recycle == false || p.PhoneBookGroup_Recycle == null
                                    select p).ToList()
                            select new csManageMessage
                            {
                                // ActiveNumber is the group's live contact count formatted with
                                // "n0". For example, 1234 becomes "1,234" under a culture whose
                                // group separator is a comma, and a group with no contacts shows
                                // "0".
                                Id = ph.PhoneBookGroup_Id,
                                Title = ph.PhoneBookGroup_GroupName,
                                ActiveNumber = cn.Where(p => p.PhoneBook_GroupID == ph.PhoneBookGroup_Id).ToList().Count()
                                    .ToString("n0")
                            }).ToList();
                }
            }
            catch (Exception)
            {
                // Any failure yields an empty list and is not logged, so callers cannot tell an
                // error from having no groups.
                return new List<csManageMessage>();
            }
        }

        /// <summary>
        /// Inserts a new phone book group owned by the current user and returns true once it is
        /// written. Nothing here checks for an existing group with the same name.
        /// </summary>
        public bool SaveAddGroup(string GroupName)
        {
            try
            {
                using (var rd = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var data = new GroupPhoneBookMessage();
                    data.PhoneBookGroup_GroupName =
                        GroupName;
                    data.PhoneBookGroup_Recycle =
                        false;
                    data.PhoneBookGroup_DateSet = DateTime.Now;
                    data.PhoneBookGroup_UserId =
                        ClassDataBaseGartevel7.USID;

                    rd.GroupPhoneBookMessages.InsertOnSubmit(data);
                    // If SubmitChanges throws, the catch logs it and the method returns false with
                    // no new row written.
                    rd.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Soft-deletes a group and every still-active contact in it with one SubmitChanges, so the
        /// group and its contacts are marked together or not at all.
        /// </summary>
        public bool DeleteGroup(int? _ID)
        {
            try
            {
                using (var rd = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // If no group has this id, IdD is null and the next line throws. The catch
                    // then logs it and returns false without saving anything.
                    var IdD =
                        rd.GroupPhoneBookMessages.Where(
                            a => a.PhoneBookGroup_Id == _ID).FirstOrDefault();
                    IdD.PhoneBookGroup_Recycle = true;

                    IdD.PhoneBookGroup_DeleteDateTime =
                        DateTime.Now;
                    IdD.PhoneBookGroup_DeleteUserId =
                        ClassDataBaseGartevel7.USID;
                    // The contact filter uses the same null-or-false test as PhoneBookGroupList.
                    // Contacts already recycled are left out, so they keep their earlier delete
                    // time and user.
                    var cn = rd.ContactMessages.Where(
                        p => p.PhoneBook_GroupID == IdD.PhoneBookGroup_Id &&
                             (p.PhoneBook_Recycle == false || p.PhoneBook_Recycle == null)).ToList();
                    foreach (var item in cn)
                    {
                        item.PhoneBook_Recycle = true;
                        item.PhoneBook_DeleteDateSet = DateTime.Now;
                        item.PhoneBook_DeleteUserID = ClassDataBaseGartevel7.USID;
                    }

                    rd.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Soft-deletes each listed contact matched by csManageMessage.Id, running one query per
        /// id.
        /// </summary>
        public bool DeletePhoneBookPrivate(List<csManageMessage> DelList)
        {
            try
            {
                using (var rd = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (var item in DelList)
                    {
                        // An id with no matching contact makes IdD null and throws. Because
                        // SubmitChanges has not run yet, none of the list's changes are saved and
                        // the method returns false.
                        var IdD = rd.ContactMessages.Where(a => a.PhoneBook_id == item.Id).FirstOrDefault();
                        IdD.PhoneBook_Recycle = true;
                        IdD.PhoneBook_DeleteDateSet = DateTime.Now;
                        IdD.PhoneBook_DeleteUserID = ClassDataBaseGartevel7.USID;
                    }

                    // An empty list submits no changes and still returns true.
                    rd.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Soft-deletes message frames. Unlike the phone book deletes, it writes the time and user
        /// into the frame's edit fields rather than delete fields.
        /// </summary>
        public bool DeleteReportFrame(IEnumerable<csManageMessage> DelList)
        {
            try
            {
                using (var rd = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (var item in DelList)
                    {
                        // A missing id throws on the next line, so the whole batch is dropped and
                        // the catch returns false.
                        MessageFrame IdD =
                            rd.MessageFrames.Where(a => a.FrameMessage_Id == item.Id).FirstOrDefault();
                        IdD.FrameMessage_Recycle = true;
                        IdD.FrameMessage_EditDateSet = DateTime.Now;
                        IdD.FrameMessage_UserIdEdit = ClassDataBaseGartevel7.USID;
                    }

                    rd.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Applies the same soft-delete pattern to admin secretary entries, with time and user
        /// written into the edit fields. A missing id aborts the whole batch through the catch.
        /// </summary>
        public bool DeleteReportAdminSecretary(IEnumerable<csManageMessage> DelList)
        {
            try
            {
                using (var rd = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (var item in DelList)
                    {
                        SecretaryAdminMessage IdD =
                            rd.SecretaryAdminMessages.Where(a => a.SecretaryAdmin_id == item.Id).FirstOrDefault();
                        IdD.SecretaryAdmin_Recycle = true;
                        IdD.SecretaryAdmin_EditDateSet = DateTime.Now;
                        IdD.SecretaryAdmin_EditUserId = ClassDataBaseGartevel7.USID;
                    }

                    rd.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }

        /// <summary>
        /// Soft-deletes received messages, skipping ids that match no row instead of failing the
        /// whole batch as the other delete methods do.
        /// </summary>
        public bool DeleteRecieveMessage(IEnumerable<csManageMessage> DelList)
        {
            try
            {
                using (var rd = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (var item in DelList)
                    {
                        ReciveMessage IdD =
                            rd.ReciveMessages.Where(a => a.ReciveMessage_id == item.Id).FirstOrDefault();
                        if (IdD != null)
                        {
                            IdD.ReciveMessage_Recycle = true;
                            IdD.ReciveMessage_DeleteTime = DateTime.Now;
                            IdD.ReciveMessage_DeleteUserId = ClassDataBaseGartevel7.USID;
                            // Writes one log entry per deleted message through
                            // ClassSettings.SaveLog with code 543 and the message id; a null id is
                            // logged as 0. The same context rd is passed in, so the log call works
                            // inside this method's open context.
                            new ClassSettings().SaveLog(543, item.Id ?? 0, null, null, null, null, rd);
                        }
                    }

                    // Returns true even when none of the listed ids matched a row.
                    rd.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }
    }
}
