/*
 * Builds SMS messages for a list of recipients and sends them, recording each attempt.
 * CreateListCustomer clears the shared lstWizard buffer and uses Refer to pick the recipients:
 * customers selected by ReferReadyGroup, an SMS customer group, or customers plus a phone book. It
 * passes them to AddFrameMessageInClass, which fills each recipient's Message from a template
 * through CreateFrame and rebinds the list in the ucCustomerListSend controls on the main window.
 * SendMessage and SendMessageDelay check a recipient's number, send now or with a delay through
 * sms, set Atf, State, SendResult and CodePayGiri, and queue the record with
 * csSaveMessage.AddQueueList. The shared fields row, lstWizard, StartDate, EndDate, TimeSend and
 * DaOrYesterDaypb carry state between these calls, and errors are logged and swallowed instead of
 * reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading;
using SharedDLL.TranslateLanguage.Classes;
using DataBase.Class;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        /// <summary>
        /// ارسال پیامک
        /// </summary>
        /// <param name="CusDetail">پیام مورد نظر ، شماره موبایل مورد نظر و دیگایلس مربوط به درخواست پیامک</param>
        public csManageMessage SendMessageDelay(csManageMessage CusDetail, int Delaytime, System.Nullable<System.DateTime> DateDelay)
        {
            // A number passes only if it has 11 digits starting with 091, 092, 093 or 0902. For
            // example, 09121234567 passes, while a number with +98 or spaces fails and is
            // recorded with Atf 94 without being sent.
            try
            {
                //متن و پارامر های وارد شده کنترل می شود اگر پارامتر ها صحیع بود ارسال صورت میگیرد
                if (System.Text.RegularExpressions.Regex.IsMatch(CusDetail.SendNumber, "^(((091)|(093)|(092))\\d{8}|(0902)\\d{7})$"))
                {
                    //ارسال پیامک در زمان زمانبندی شده
                    System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
                    // The delayed request is made before any result field is set, so if it throws,
                    // the catch returns CusDetail with State and Atf untouched and nothing queued.
                    // The culture set just above stays on the current thread after the method
                    // returns.
                    sms.Sms_Send_with_Delay(CusDetail.Message, CusDetail.SendNumber, Convert.ToInt32(Delaytime), "");
                    //وضعیت پیام بروز رسانی می شود
                    CusDetail.CodePayGiri = Lang.ChangLanguage("Message.MessageWhen", "پیام زمانی");
                    // This text is built before DateDoc is overwritten below, so when DateDelay is
                    // null it shows the DateDoc the caller passed in; otherwise the scheduled
                    // DateDelay is appended.
                    CusDetail.State = Lang.ChangLanguage("Message.DesTimerMessageSite", "پیام های زمانی فاقد کد پیگیری می باشند جهت مشاهده وضعیت ارسال به سایت مراجعه شود تاریخ ارسال") + " " + (DateDelay == null ? CusDetail.DateDoc.ToString() : DateDelay.ToString());
                    CusDetail.SendResult = true;
                    CusDetail.Mob = CusDetail.SendNumber;
                    // Atf 4 marks an accepted scheduled send and 94 a scheduled send rejected for
                    // its number; SendMessage uses 3 and 93 for immediate success and failure.
                    CusDetail.Atf = 4;
                    CusDetail.DateDoc = DateDelay;
                }
                else//در ارسال پیام ارسال شکست خورده بوده است
                {
                    // CodePayGiri receives the localized timed-message label rather than a
                    // tracking code, because no request went out.
                    CusDetail.CodePayGiri = Lang.ChangLanguage("Message.MessageWhen", "پیام زمانی");
                    CusDetail.State = Lang.ChangLanguage("Message.FreeMobile", "فاقد موبایل");
                    CusDetail.SendResult = false;
                    CusDetail.Mob = CusDetail.SendNumber;
                    CusDetail.Atf = 94;
                    CusDetail.DateDoc = DateDelay;
                }
                // Both branches already set DateDoc to DateDelay, so after these two lines DateDoc
                // and DateSet both equal DateDelay, a null DateDelay included.
                CusDetail.DateDoc = (DateDelay == null) ? CusDetail.DateDoc : DateDelay;
                CusDetail.DateSet = (DateDelay == null) ? CusDetail.DateDoc : DateDelay;
                //ارسال پیام زمان بندی امه را ذخیره میکند
                csSaveMessage.AddQueueList(CusDetail);
                //نتیجه بازگشت داده می شود

                return CusDetail;
            }
            catch (Exception exp)
            {
                // The returned object may be partly updated and has not been queued.
                SharedDLL.ClassExceptions.exeption(exp, "");
                //نتیجه بازگشت داده می شود
                return CusDetail;
            }
        }
        /// <summary>
        /// Sends one message immediately and records the outcome. Unlike SendMessageDelay, it
        /// stamps DateSet with the current time and derives State from the tracking code returned
        /// by the provider. A rejected number is not sent but is still queued.
        /// </summary>
        public csManageMessage SendMessage(csManageMessage CusDetail)
        {
            try
            {
                //متن و پارامر های وارد شده کنترل می شود اگر پارامتر ها صحیع بود ارسال صورت میگیرد
                if (System.Text.RegularExpressions.Regex.IsMatch(CusDetail.SendNumber, "^(((091)|(093)|(092))\\d{8}|(0902)\\d{7})$"))
                {
                    // The value returned by Sms_Send is kept as the tracking code and is the only
                    // input StateSendMessage gets.
                    CusDetail.CodePayGiri = sms.Sms_Send(CusDetail.Message, CusDetail.SendNumber);
                    ////نتیجه بازگشت داده می شود
                    CusDetail.DateSet = DateTime.Now;
                    CusDetail.Mob = CusDetail.SendNumber;
                    // StateSendMessage is called on a new csAllMethod instance, not on this one.
                    CusDetail.State = new csAllMethod().StateSendMessage(CusDetail.CodePayGiri);
                    // Success is detected by exact string equality with the localized sent text,
                    // so any other state text gives Atf 93 and SendResult false.
                    if (CusDetail.State == Lang.ChangLanguage("Message.MessageSent", "پیام ارسال شد"))
                    {
                        CusDetail.Atf = 3;
                        CusDetail.SendResult = true;

                    }
                    else
                    {
                        CusDetail.Atf = 93;
                        CusDetail.SendResult = false;
                    }
               }
                else
                {
                    // For a rejected number the no-mobile label goes into CodePayGiri and the
                    // reason into State, the reverse of SendMessageDelay's rejection branch.
                    // DateSet is left as it was.
                    CusDetail.CodePayGiri = Lang.ChangLanguage("Message.FreeMobile", "فاقد موبایل");
                    CusDetail.State = Lang.ChangLanguage("Message.NumberIsNotValid", "شماره معتبر نمی باشد");
                    CusDetail.SendResult = false;
                    CusDetail.Mob = CusDetail.SendNumber;
                    CusDetail.Atf = 93;
                }
                // Every attempt that gets this far is queued, successes and rejections alike.
                csSaveMessage.AddQueueList(CusDetail);
                return CusDetail;
            }
            catch (Exception exp)
            {
                // If the send, the state lookup or the queuing throws, the record is returned as
                // it stands after logging.
                SharedDLL.ClassExceptions.exeption(exp, "");
                //نتیجه بازگشت داده می شود
                return CusDetail;
            }
        }
        /// <summary>
        /// ایجاد پیام ارسال پشتبیتی 
        /// </summary>
        public void CreateListCustomer(string Frame, System.Nullable<int> ReferReadyGroup, System.Nullable<int> Refer, System.Nullable<int> PhoneBookId)
        {
            try
            {
                //delete Buffer
                lstWizard.Clear();
                // The buffer is emptied before the switch, so a Refer other than 1, 2 or 3, null
                // included, leaves lstWizard empty; AddFrameMessageInClass is not called and the
                // controls are not rebound.
                switch (Refer)
                {
                    default:
                        break;
                    case 1:
                        // For groups 0, 1, 2, 5 and 6 all four filter fields are reset, so values
                        // from an earlier selection are not applied. Group 7 keeps StartDate and
                        // EndDate and clears only TimeSend and DaOrYesterDaypb. Groups 3, 4, 8 and
                        // 9 keep all four, which is how group 8 reads its date range from
                        // StartDate and EndDate in allCustomer.
                        if (ReferReadyGroup == 0 || ReferReadyGroup == 1 || ReferReadyGroup == 2 || ReferReadyGroup == 5 || ReferReadyGroup == 6)
                        {
                            StartDate = null;
                            EndDate = null;
                            TimeSend = null;
                            DaOrYesterDaypb = null;
                        }
                        if (ReferReadyGroup == 7)
                        {
                            TimeSend = null;
                            DaOrYesterDaypb = null;

                        }
                        List<csManageMessage> _Customer = new List<csManageMessage>();
                        _Customer = allCustomer(ReferReadyGroup);
                        AddFrameMessageInClass(_Customer, Frame);
                        break;
                    case 2:
                        // With Refer 2, ReferReadyGroup is used as the SMS customer group id
                        // rather than as a customer group code.
                        List<csManageMessage> _SMSCustomerGroup = SMSCustomerGroup(ReferReadyGroup);
                        AddFrameMessageInClass(_SMSCustomerGroup, Frame);
                        break;
                    case 3:
                        // These are the same resets as for Refer 1, since this case also goes
                        // through allCustomer.
                        if (ReferReadyGroup == 0 || ReferReadyGroup == 1 || ReferReadyGroup == 2 || ReferReadyGroup == 5 || ReferReadyGroup == 6)
                        {
                            StartDate = null;
                            EndDate = null;
                            TimeSend = null;
                            DaOrYesterDaypb = null;
                        }
                        if (ReferReadyGroup == 7)
                        {
                            TimeSend = null;
                            DaOrYesterDaypb = null;
                        }
                        List<csManageMessage> _Customerx = allCustomer(ReferReadyGroup);
                        List<csManageMessage> _PhoneBook = CustomerPhoneBook(PhoneBookId);
                        // Phone book contacts are appended after the customers, so they are
                        // numbered after them; a number present in both lists is kept twice.
                        _Customerx.AddRange(_PhoneBook);
                        AddFrameMessageInClass(_Customerx, Frame);
                        break;

                }
            }
            catch (Exception exp)
            {
                // Errors are only logged, so lstWizard may be left empty or partly filled.
                SharedDLL.ClassExceptions.exeption(exp, "");
            }
        }
        private List<csManageMessage> CustomerPhoneBook(int? PhoneBookId)
        {
            try
            {
                // GetContaxta's result is cast with as, and the using block disposes the context
                // once the list is built.
                using (AccountingDataContext.AccountingDataContextDataContext _db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // user stays an unexecuted query, so each contact's user-name lookup inside
                    // the projection runs against the open context; jender is loaded once with
                    // ToList and searched in memory.
                    var user = _db.Users.Where(p => p.Users_Recycle == false || p.Users_Recycle == null);
                    // A row counts as live when its Recycle flag is false or null, here and in the
                    // other queries.
                    AccountingDataContext.GroupPhoneBookMessage groupSelect = _db.GroupPhoneBookMessages.Where(p => (p.PhoneBookGroup_Recycle == false || p.PhoneBookGroup_Recycle == null) && p.PhoneBookGroup_Id == PhoneBookId).FirstOrDefault();
                    var jender = _db.CustomerTypes.ToList();
                    // Contacts are loaded with ToList before the projection, so the lookups and
                    // Convert calls run in memory. If no live group matches PhoneBookId,
                    // groupSelect is null and reading its name throws on the first contact;
                    // control then goes to the catch, which returns an empty list.
                    List<csManageMessage> _listResult = _db.ContactMessages.Where(p => (p.PhoneBook_Recycle == false || p.PhoneBook_Recycle == null) && p.PhoneBook_GroupID == PhoneBookId).ToList().Select(a => new csManageMessage
                    {
                        Id = a.PhoneBook_id,
                        GroupName = groupSelect.PhoneBookGroup_GroupName,
                        CustomerName = a.PhoneBook_Name,
                        CustomerJender = Convert.ToString(jender.Where(p => p.CustomerType_ID == a.PhoneBook_JenderId).Select(p => p.CustomerType_Title).FirstOrDefault()),
                        WebSiteCustomer = a.PhoneBook_WebSite,
                        CustomerEmail = a.PhoneBook_Email,
                        Mobile = a.PhoneBook_Mob1,
                        CustomerMob2 = a.PhoneBook_Mob2,
                        CustomerTell = a.PhoneBook_Tell,
                        CustomerFaxNumber = a.PhoneBook_Fax,
                        CustomerBirthDate = a.PhoneBook_BirthDate,
                        CustomerPostallCode = a.PhoneBook_PostallCode,
                        CustomerAddress = a.PhoneBook_Address,

                        UserName = Convert.ToString(user.Where(p => p.Users_ID == a.PhoneBook_UserId).Select(p => p.Users_UserName).FirstOrDefault()),
                        DateSet = a.PhoneBook_DateSet
                    }).ToList();
                    return _listResult;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
                // Because an empty list comes back on any error, Refer 3 in CreateListCustomer
                // still frames the customers alone.
                return new List<csManageMessage>();
            }
        }
        private List<csManageMessage> SMSCustomerGroup(int? _SMSGroupId)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext _db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var user = _db.Users.Where(p => p.Users_Recycle == false || p.Users_Recycle == null);
                    AccountingDataContext.SMSCustomerGroup groupSelect = _db.SMSCustomerGroups.Where(p => (p.SMSCustomerGroup_Recycle == false || p.SMSCustomerGroup_Recycle == null) && p.SMSCustomerGroup_Id == _SMSGroupId).FirstOrDefault();
                    var jender = _db.CustomerTypes.ToList();

                    // Customers are joined to the group's detail rows on customer code, so a
                    // customer listed twice in the group appears twice. Id holds the detail row's
                    // id, not the customer's, and UserName and CustomerJender are not filled here.
                    List<csManageMessage> _listResult = _db.Customers.Join(_db.SMSCustomerGroupDetails.Where(a => a.SMSCustomerGroupDetail_SMSCustomerGroupId == _SMSGroupId),
                                                                            c => c.Customer_CustomerCode,
                                                                            a => a.SMSCustomerGroupDetail_CustomerCode,
                                                                            (c, a) => new csManageMessage
                                                                            {
                                                                                Id = a.SMSCustomerGroupDetail_Id,
                                                                                CustomerCode = c.Customer_CustomerCode,
                                                                                GroupName = groupSelect.SMSCustomerGroup_Title,
                                                                                CustomerName = (c.Customer_Name + " " + c.Customer_family),
                                                                                WebSiteCustomer = c.Customer_WebSite,
                                                                                CustomerEmail = c.Customer_Email,
                                                                                Mobile = c.Customer_Mobile,
                                                                                CustomerMob2 = c.Customer_MobileTwo,
                                                                                CustomerTell = c.Customer_Tell,
                                                                                CustomerFaxNumber = c.Customer_Fax,
                                                                                CustomerBirthDate = c.Customer_BirthDate,
                                                                                CustomerPostallCode = c.Customer_Postal_Code,
                                                                                CustomerAddress = c.Customer_Address,
                                                                            }).ToList();
                    return _listResult;
                }
            }
            catch (Exception exp)
            {
                SharedDLL.ClassExceptions.exeption(exp, "");
                return new List<csManageMessage>();
            }
        }


        private void AddFrameMessageInClass(List<csManageMessage> lstCustomer, string Frame)
        {
            // count is the first row number shown in txtStartRow, and row is reset to 0 below so
            // CreateFrame numbers this batch from 1.
            int count = 1;
            try
            {
                row = 0;
                foreach (csManageMessage item in lstCustomer)
                {
                    // Each framed item is appended in input order.
                    lstWizard.Add(CreateFrame(item, Frame));
                }

                // The code touches WPF controls in dkpCenter, so it must run on the thread that
                // owns the main window.
                foreach (UIElement uiel in Design.Classes.StaticVariable.mainWindows.dkpCenter.Children)
                {

                    // ItemsSource is set to null before the same lstWizard instance is assigned
                    // again, so that the control reloads the changed contents. With 25 items,
                    // txtEndRow gets maximum 25 and value 25, and txtStartRow gets maximum 24 and
                    // value 1. With no items, txtEndRow's maximum falls back to 1 and
                    // txtStartRow's maximum becomes -1.
                    if (uiel is fld_MessageProject.ucCustomerListSend)
                    {
                        (uiel as fld_MessageProject.ucCustomerListSend).lstWizardMessage.ItemsSource = null;
                        (uiel as fld_MessageProject.ucCustomerListSend).lstWizardMessage.ItemsSource = lstWizard;
                        (uiel as fld_MessageProject.ucCustomerListSend).txtEndRow.Maximum = lstWizard.Count == 0 ? 1 : lstWizard.Count;
                        (uiel as fld_MessageProject.ucCustomerListSend).txtStartRow.Maximum = lstWizard.Count - 1;
                        (uiel as fld_MessageProject.ucCustomerListSend).txtStartRow.Value = count;
                        (uiel as fld_MessageProject.ucCustomerListSend).txtEndRow.Value = lstWizard.Count;


                    }


                }


            }
            catch (Exception exp)
            {
                // A failure here leaves lstWizard partly filled and the controls not updated or
                // only partly updated.
                SharedDLL.ClassExceptions.exeption(exp, "");

            }
        }


        private csManageMessage CreateFrame(csManageMessage item, string Frm)
        {
            try
            {
                // The Persian culture set on the thread governs how the n0 amounts, the short
                // dates and the [Date] and [Hour] values are formatted, and it stays set after the
                // method returns.
                System.Threading.Thread.CurrentThread.CurrentCulture = new PersianCulture();
                // row is shared and advances before the replacements run, so numbering stays
                // continuous even when an item fails.
                row = row + 1;
                csManageMessage CFrame = item;

                CFrame.Row = row;
                // Replace works literally and in this order, so text inserted for an earlier
                // placeholder, such as a name containing "[Remain]", is itself replaced by a later
                // one.
                Frm = Frm.Replace("[code]", (item.CustomerCode == null) ? "" : item.CustomerCode.ToString());
                Frm = Frm.Replace("[Name]", (item.CustomerName == null) ? "" : (item.CustomerName).ToString());
                Frm = Frm.Replace("[Remain]", (item.CustomerRemain == null) ? "0" : (item.CustomerRemain ?? 0).ToString("n0"));
                // CustomerJender, and CustomerVaziatHesab below, go in without a null check;
                // String.Replace with a null replacement removes the placeholder.
                Frm = Frm.Replace("[Type]", item.CustomerJender);
                


                Frm = Frm.Replace("[Date]", DateTime.Now.ToString("yyyy-MM-dd"));
                // hh:mm tt gives a 12-hour clock with the culture's AM/PM designator.
                Frm = Frm.Replace("[Hour]", DateTime.Now.ToString("hh:mm tt"));
                Frm = Frm.Replace("[P-Type]", item.CustomerVaziatHesab);
                Frm = Frm.Replace("[GestDate]", item.InstallMentDate == null ? "" : item.InstallMentDate.Value.ToShortDateString());
                Frm = Frm.Replace("[GestMab]", (item.InstallMentAmount == null) ? "0" : (item.InstallMentAmount ?? 0).ToString("n0"));
                // The "#.##" format writes at most two decimals and nothing for zero: 12.5 gives
                // "12.5", 3 gives "3", a value of 0 gives an empty string, and only null gives
                // "0". [numbersProduct] behaves the same way.
                Frm = Frm.Replace("[GestNumber]", (item.InstallMentFactorNumber == null) ? "0" : (item.InstallMentFactorNumber ?? 0).ToString("#.##"));
                Frm = Frm.Replace("[Agsat_Short_Message]", item.InstallMentDes == null ? "" : item.InstallMentDes.ToString());
                Frm = Frm.Replace("[Agsat_Long_Message]", item.InstallMentDescription == null ? "" : item.InstallMentDescription);
                Frm = Frm.Replace("[ChkBank]", item.CustomerBankName == null ? "" : item.CustomerBankName);
                Frm = Frm.Replace("[ChkBranch]", item.CustomerBankBranch == null ? "" : item.CustomerBankBranch);
                Frm = Frm.Replace("[ChkDate]", item.CustomerDateCheck == null ? "" : item.CustomerDateCheck.Value.ToShortDateString());
                Frm = Frm.Replace("[ChkAccountNumber]", item.CustomerAccountNumber == null ? ""  : item.CustomerAccountNumber.ToString());
                // n0 rounds to whole units with digit grouping, so 1234567.6 becomes "1,234,568"
                // when the culture groups with commas.
                Frm = Frm.Replace("[ChkAmount]", item.CustomerCheckAmount == null ? "" : (item.CustomerCheckAmount ?? 0).ToString("n0"));
                Frm = Frm.Replace("[ChkNumber]", item.CustomerCheckNumber == null ? "" : item.CustomerCheckNumber);
                Frm = Frm.Replace("[productName]", item.ProductName == null ? "" : (item.ProductName ?? "").ToString());
                Frm = Frm.Replace("[feeProduct]", (item.ProductFee).ToString("n0"));
                Frm = Frm.Replace("[numbersProduct]", (item.ProductCount == null) ? "0" : (item.ProductCount ?? 0).ToString("#.##")); 
                // A null, zero or negative ProductCount gives the not-in-stock text, and only a
                // positive count gives the in-stock text.
                Frm = Frm.Replace("[ExistProduct]", (item.ProductCount != null) ? (((item.ProductCount == 0) || (item.ProductCount <= 0)) ? Lang.ChangLanguage("Message.GoodsIsInStock", "کالا در انبار موجود نمی باشد") : Lang.ChangLanguage("Message.GoodsExistInStock", "کالا در انبار موجود است")) : Lang.ChangLanguage("Message.GoodsIsInStock", "کالا در انبار موجود نمی باشد")); 
                CFrame.Message = Frm;
                return CFrame;
            }
            catch (Exception exp)
            {
                // A null template or any failing replacement shows a message box for this item and
                // sets its Message to the localized error text, so a bad template shows one box
                // per recipient.
                System.Windows.Forms.MessageBox.Show(exp.Message);
                csManageMessage CFrame = item;
                CFrame.Message = Lang.ChangLanguage("Message.Error", "خطا");

                return CFrame;

            }
        }
        //رفرنس های مربوط به مشتریان می باشند
        private List<csManageMessage> allCustomer(int? Refer)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext _db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<csManageMessage> _Customer = new List<csManageMessage>();
                    List<AccountingDataContext.AllBank> jender = _db.AllBanks.ToList();
                    switch (Refer)
                    {
                        // Refer here receives ReferReadyGroup from CreateListCustomer. Group 6 and
                        // any value not listed, null included, match no case and return an empty
                        // list.
                        case 0:
                            // همه مشتریان
                            _Customer = AllCustomer(_Customer);
                            break;
                        case 1:
                            // Groups 1 and 2 keep customers with positive and with negative
                            // Remain, so a Remain of exactly zero appears only in group 0.
                            _Customer = AllCustomer(_Customer).Where(p => p.Remain > 0).ToList();
                            break;
                        case 2:
                            _Customer = AllCustomer(_Customer).Where(p => p.Remain < 0).ToList();
                            break;
                        case 3:
                            {
                                // Groups 3, 4 and 5 differ only in the status value passed to
                                // GetCheck.
                                int Status = 20;
                                _Customer = GetCheck(_Customer, Status);
                            }
                            break;
                        case 4:
                            {
                                int Status = 23;
                                _Customer = GetCheck(_Customer, Status);
                            }
                            break;
                        case 5:
                            {
                                int Status = 26;
                                _Customer = GetCheck(_Customer, Status);
                            }
                            break;
                        case 7:
                            _Customer = ProductCustomer(_Customer);
                            break;
                        // The bounds are put in order first: if both dates are set and EndDate is
                        // not after StartDate, they are swapped, so StartDate day 10 and EndDate
                        // day 1 give a range from day 1 to day 10. A missing StartDate becomes the
                        // fixed early date and a missing EndDate becomes DateTime.MaxValue, which
                        // leaves that side open.
                        case 8:
                            //Move Customer To Move Buy
                            CreateStartAndEndDate _SetTime = new CreateStartAndEndDate()
                            {
                                start = StartDate != null && EndDate != null && EndDate <= StartDate ? EndDate ?? new DateTime(1800, 1, 1) : StartDate ?? new DateTime(1800, 1, 1),
                                end = StartDate != null && EndDate != null && EndDate <= StartDate ? StartDate ?? DateTime.MaxValue : EndDate ?? DateTime.MaxValue,
                            };
                            // The range object's mjs member is passed to Where as the filter over
                            // AllCustomer's results.
                            _Customer = AllCustomer(_Customer).Where(_SetTime.mjs).ToList();
                            break;
                        case 9:
                            _Customer = GetAghsat(_Customer);
                            
                            
                            
                            break; 
                    }

                    return _Customer;
                }
            }
            catch (Exception exp)
            {
                // On any failure the caller gets an empty list, which CreateListCustomer frames
                // and binds like an empty selection.
                SharedDLL.ClassExceptions.exeption(exp, "");
                return new List<csManageMessage>();
            }

        }
    }
}
