/*
 * Builds and sends SMS replies to incoming messages that carry a code, using templates or figures
 * from the accounting database. The customer Answer methods compare the received code, lowercased,
 * with a customer field or with part of an entry's PSW. On a match they hand the message and entry
 * to SendAndSaveSecretaryMessage, which fills the template through ConvertCsMessageAndCreateFrame
 * and CreateFrame, sends it with sms.Sms_Send, records the status and saves it. The admin methods
 * also require the sender's mobile to match the entry, query today's payments, today's sales, or
 * cash and bank balances, and compose the reply text themselves. Every method returns the same
 * msgSMS it was given, updated in place, and on an exception passes the exception to
 * ClassExceptions.exeption and returns the message as it stands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        #region SendPSW

        /// <summary>
        /// پاسخ درخواست ایمیل ماندی
        /// </summary>
        msgSMS AnswerEmailPass(List<csManageMessage> EmailCodePass, msgSMS Message)
        {
            // The match test reads only Message, not item. So when the received code equals the
            // customer's email (case ignored on both sides), every entry in EmailCodePass is sent
            // and saved in turn, and Message ends up carrying the last entry's SecretaryId, text
            // and status.
            try
            {
                foreach (var item in EmailCodePass)
                {
                    if (Message.MessagePswRecive.ToLower() == Message.CustomerEmail.ToLower())
                    {
                        Message = SendAndSaveSecretaryMessage(Message, item);
                    }
                }
                return Message;
            }
            catch (Exception exp)
            {
                // SendAndSaveSecretaryMessage catches its own failures, so what lands here comes
                // from the comparison, such as a null MessagePswRecive or CustomerEmail at
                // ToLower; the message is returned with whatever earlier loop passes set.
                ClassExceptions.exeption(exp, "");
                return Message;
            }
        }
        /// <summary>
        /// پاسخ درخواست کد ملی ماندی
        /// </summary>
        msgSMS AnswerNationalCodePass(List<csManageMessage> NationalCodePass, msgSMS Message)
        {
            // Same pattern as the email answer, but the received code is compared with
            // CustomerNationalCode; an empty list sends nothing and returns Message unchanged.
            try
            {
                foreach (var item in NationalCodePass)
                {
                    if (Message.MessagePswRecive.ToLower() == Message.CustomerNationalCode.ToLower())
                    {
                        Message = SendAndSaveSecretaryMessage(Message, item);
                    }
                }
                return Message;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return Message;
            }
        }
        /// <summary>
        /// پاسخ درخواست کد پستی
        /// </summary>
        msgSMS AnswerPostallCode(List<csManageMessage> PostallCodePass, msgSMS Message)
        {
            // Both sides are lowercased, so a received "AB12" matches a stored "ab12"; a null
            // CustomerPostallCode throws and ends in the catch with no reply.
            try
            {
                foreach (var item in PostallCodePass)
                {
                    if (Message.MessagePswRecive.ToLower() == Message.CustomerPostallCode.ToLower())
                    {
                        Message = SendAndSaveSecretaryMessage(Message, item);
                    }
                }
                return Message;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return Message;
            }
        }
        /// <summary>
        /// پاسخ درخواست فکس ماندی
        /// </summary>
        msgSMS AnswerFaxPass(List<csManageMessage> FaxPass, msgSMS Message)
        {
            // Compared with CustomerFax in the same way; each list entry is sent when the fax
            // matches, since the test does not depend on the entry.
            try
            {
                foreach (var item in FaxPass)
                {
                    if (Message.MessagePswRecive.ToLower() == Message.CustomerFax.ToLower())
                    {
                        Message = SendAndSaveSecretaryMessage(Message, item);
                    }
                }
                return Message;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return Message;
            }
        }
        /// <summary>
        /// پاسخ درخواست موبایل ماندی
        /// </summary>
        msgSMS AnswerMobilePass(List<csManageMessage> MobilePass, msgSMS Message)
        {
            try
            {
                foreach (var item in MobilePass)
                {
                    // Only the received code is lowercased here, while Mobile and MobTell are
                    // compared as stored; a match with either number is enough to answer.
                    if (Message.MessagePswRecive.ToLower() == Message.Mobile || Message.MessagePswRecive.ToLower() == Message.MobTell)
                    {
                        Message = SendAndSaveSecretaryMessage(Message, item);
                    }
                }
                return Message;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return Message;
            }
        }
        /// <summary>
        /// ارسال متن کامل پیام تعرفه شده به تفسیرگر پیام
        /// </summary>
        msgSMS AnswerStatic(List<csManageMessage> answerStaticMessage, msgSMS Message)
        {
            try
            {
                foreach (var item in answerStaticMessage)
                {
                    // Here the match is per entry: Substring(7) drops the first seven characters
                    // of the entry's PSW, so a PSW of "ABCDEFGxyz" answers the code "xyz". A PSW
                    // shorter than seven characters throws ArgumentOutOfRangeException, which ends
                    // the loop in the catch and leaves later entries unanswered.
                    if (Message.MessagePswRecive.ToLower() == item.PSW.Substring(7).ToLower())
                    {
                        Message = SendAndSaveSecretaryMessage(Message, item);
                    }
                }
                return Message;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return Message;

            }
        }
        #endregion

        #region AdminSendPass

        /// <summary>
        /// مجموع دریافت و پرداحت های روزانه مدیر
        /// </summary>
        msgSMS AnswerPayDayAdminMethod(List<csManageMessage> AnswerPayDayAdmin, msgSMS Message)
        {
            try
            {
                // One data context from GetContaxt serves every entry in the loop and is disposed
                // when the method leaves, including on the return from inside the using.
                using (AccountingDataContextDataContext aacc = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Every entry whose code and mobile both match triggers its own query, SMS and
                    // save, so two matching entries send two replies.
                    foreach (var item in AnswerPayDayAdmin)
                    {
                        // The code must equal PSW without its first four characters and the
                        // sender's mobile must equal the entry's, so the right code from another
                        // phone gets no reply.
                        if (Message.MessagePswRecive.ToLower() == item.PSW.Substring(4).ToLower() && Message.Mobile == item.Mobile)
                        {
                            // Sums today's detail amounts whose parent payment is not recycled (a
                            // null flag counts as not recycled) and whose ReferID is 9, in one
                            // database query. With no matching rows Sum yields null, which the ??
                            // 0 below turns into 0.
                            var sumprice = aacc.RecivePaymentDetails.Where(p => p.RecivePayment.RecivePayment_Date == DateTime.Now.Date && (p.RecivePayment.RecivePayment_Recycle == false || p.RecivePayment.RecivePayment_Recycle == null) && p.RecivePaymentDetail_ReferID == 9).Sum(s => s.RecivePaymentDetail_Amount);

                            // N0 prints group separators and no decimals, for example 1234567
                            // becomes 1,234,567 under an English culture; the separator, short
                            // date and short time all follow the current culture.
                            Message.AnswerMessage = Lang.ChangLanguage("Message.GatherYourFund", "جمع پرداختی صندوق شما") + " " + Lang.ChangLanguage("FixedText.InDate", "در تاریخ") + " " + DateTime.Now.ToShortDateString() + " " + Lang.ChangLanguage("General.Hour", "ساعت") + " " + DateTime.Now.ToShortTimeString() + " " + Lang.ChangLanguage("General.Amount", "مبلغ") + "\n" + (sumprice ?? 0).ToString("N0") + Lang.ChangLanguage("Message.IRRIs", "ریال می باشد");
                            Message.CodePaygiriSend = sms.Sms_Send(Message.AnswerMessage, Message.Mobile);
                            Message.Answer = true;
                            Message.Status = StateSendMessage(Message.CodePaygiriSend);

                            // Success is judged by comparing the status text with the translated
                            // "MessageSent" text, so StateSendMessage and this check must resolve
                            // the same translation or every send is treated as failed.
                            if (Message.Status == Lang.ChangLanguage("Message.MessageSent", "پیام ارسال شد"))
                            {
                                // Admin replies record Refer 8 on success or 98 otherwise, while
                                // replies built by SendAndSaveSecretaryMessage record 7 or 97.
                                Message.Result = true;
                                Message.Refer = 8;
                            }
                            else
                            {
                                Message.Result = false;
                                Message.Refer = 98;
                            }
                            // The record is saved whether or not the send succeeded; this method
                            // does not set SecretaryId, so the saved record keeps whatever value
                            // Message arrived with.
                            SaveSendMessage(Message);
                        }
                    }
                    return Message;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return Message;
            }
        }
        /// <summary>
        /// فروش روزانه مدیر
        /// </summary>
        msgSMS AnswerSellDayAdminMethod(List<csManageMessage> AnswerSellDayAdmin, msgSMS Message)
        {
            try
            {
                using (AccountingDataContextDataContext aacc = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (var item in AnswerSellDayAdmin)
                    {
                        // The code here is PSW without its first eight characters, and the
                        // sender's mobile must match too.
                        if (Message.MessagePswRecive.ToLower() == item.PSW.Substring(8).ToLower() && Message.Mobile == item.Mobile)
                        {
                            // Totals today's non-recycled factors whose ReferID is 2, summed in
                            // the database; an empty set gives null, shown as 0 below.
                            var sumprice = aacc.Factors.Where(p => p.Factor_FactorDate == DateTime.Now.Date && (p.Factor_Recycle == false || p.Factor_Recycle == null) && p.Factor_ReferID == 2).Sum(s => s.Factor_TotalAmount);

                            Message.AnswerMessage = Lang.ChangLanguage("Message.YourTotalDailySales", "جمع فروش روزانه شما") + " " + Lang.ChangLanguage("FixedText.InDate", "در تاریخ") + " " + DateTime.Now.ToShortDateString() + " " + Lang.ChangLanguage("General.Hour", "ساعت") + " " + DateTime.Now.ToShortTimeString() + " " + Lang.ChangLanguage("General.Amount", "مبلغ") + "\n" + (sumprice ?? 0).ToString("N0") + Lang.ChangLanguage("Message.IRRIs", "ریال می باشد");
                            Message.CodePaygiriSend = sms.Sms_Send(Message.AnswerMessage, Message.Mobile);
                            Message.Answer = true;
                            // Unlike the cash and bank answers, which store item.Id, this stores
                            // the entry's own SecretaryId field.
                            Message.SecretaryId = item.SecretaryId;
                            Message.Status = StateSendMessage(Message.CodePaygiriSend);

                            if (Message.Status == Lang.ChangLanguage("Message.MessageSent", "پیام ارسال شد"))
                            {
                                Message.Result = true;
                                Message.Refer = 8;
                            }
                            else
                            {
                                Message.Result = false;
                                Message.Refer = 98;
                            }
                            SaveSendMessage(Message);
                        }
                    }
                    return Message;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return Message;
            }
        }
        /// <summary>
        /// موجودی صندوق های مدیر
        /// </summary>
        msgSMS AnswerCashAdminMethod(List<csManageMessage> AnswerCashAdmin, msgSMS Message)
        {
            try
            {
                using (AccountingDataContextDataContext aacc = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (var item in AnswerCashAdmin)
                    {
                        // One entry accepts two codes: PSW without its first five characters asks
                        // for a total, and PSW without its first seven asks for a per-cash list.
                        // When the first test fails the second Substring still runs, so a PSW
                        // shorter than seven characters throws and the catch ends the method with
                        // nothing sent.
                        if ((Message.MessagePswRecive.ToLower() == item.PSW.Substring(5).ToLower() || Message.MessagePswRecive.ToLower() == item.PSW.Substring(7).ToLower()) && Message.Mobile == item.Mobile)
                        {
                            Message.SecretaryId = item.Id;
                            var itemsss = new List<int>();

                            // BankId holds comma-separated cash IDs and empty pieces are skipped,
                            // so "3,5," yields [3, 5]; a non-numeric piece makes Convert.ToInt32
                            // throw, and the catch ends the method without a reply.
                            var BankIDList = item.BankId.Split(',').ToList();
                            foreach (var id in BankIDList)
                            {
                                if (id != "")
                                {
                                    itemsss.Add(Convert.ToInt32(id));
                                }
                            }


                            // Cashes and Codings are both loaded whole with ToList, so this join
                            // and filter run in memory, not in SQL. Only codings with
                            // Coding_Recycle false or null are kept here, counting a null flag
                            // as not recycled.
                            var AllCash = (from a in aacc.Cashes.ToList()
                                           from b in itemsss
                                           where a.Cash_ID == b
                                           join co in aacc.Codings.ToList() on a.Cash_Coding equals co.Coding_Coding
                                           where co.Coding_Recycle == false || co.Coding_Recycle == null
                                           select new csManageMessage
                                           {
                                               Id = a.Cash_ID,
                                               Title = a.Cash_Name,
                                               Active = false,
                                               Remain = co.Coding_Remained
                                           }).ToList();

                            // The five-character form is tested first, so if both forms happen to
                            // equal the received code, the total wins. This total covers only
                            // the cashes listed in BankId, the same ones as the per-cash list.
                            if (Message.MessagePswRecive.ToLower() == item.PSW.Substring(5).ToLower())
                            {
                                // Null remains count as 0, so remains of 100, null and 250 give
                                // 350.
                                var TotalRemain = (from a in AllCash
                                                   select (a.Remain ?? 0)).Sum();

                                Message.AnswerMessage = Lang.ChangLanguage("Message.CollectionOfYourFunds", "جمع موجودی صندوق های شما") + " " + Lang.ChangLanguage("FixedText.InDate", "در تاریخ") + " " + DateTime.Now.ToShortDateString() + " " + Lang.ChangLanguage("General.Hour", "ساعت") + " " + DateTime.Now.ToShortTimeString() + " " + Lang.ChangLanguage("General.Amount", "مبلغ") + "\n" + TotalRemain.ToString("N0") + Lang.ChangLanguage("Message.IRRIs", "ریال می باشد");
                            }
                            else if (Message.MessagePswRecive.ToLower() == item.PSW.Substring(7).ToLower())
                            {
                                // Writes a header, then one line per cash with its title, amount
                                // and currency word, then a closing word; with no matching cashes
                                // only the header and the closing are sent.
                                Message.AnswerMessage = Lang.ChangLanguage("Message.YourBalanceOfFundsOn", "موجودی صندوق های شما در تاریخ") + " " + DateTime.Now.ToShortDateString() + " " + Lang.ChangLanguage("General.Hour", "ساعت") + " " + DateTime.Now.ToShortTimeString() + ":\n";
                                foreach (var b in AllCash)
                                {
                                    Message.AnswerMessage = Message.AnswerMessage + " " + b.Title + "= " + (b.Remain ?? 0).ToString("N0") + " " + Lang.ChangLanguage("Message.Rails", "ريال") + "\n";
                                }
                                Message.AnswerMessage = Message.AnswerMessage + " " + Lang.ChangLanguage("Message.Is", "می باشد") + ".";
                            }

                            // Reached for either code, because only those two codes pass the entry
                            // test above.
                            Message.CodePaygiriSend = sms.Sms_Send(Message.AnswerMessage, Message.Mobile);
                            Message.Answer = true;
                            Message.Status = StateSendMessage(Message.CodePaygiriSend);

                            if (Message.Status == Lang.ChangLanguage("Message.MessageSent", "پیام ارسال شد"))
                            {
                                Message.Result = true;
                                Message.Refer = 8;
                            }
                            else
                            {
                                Message.Result = false;
                                Message.Refer = 98;
                            }
                            SaveSendMessage(Message);
                        }
                    }
                    return Message;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return Message;
            }
        }
        /// <summary>
        /// موجودی بانک های مدیر
        /// </summary>
        msgSMS AnswerBankAdminMethod(List<csManageMessage> AnswerBankAdmin, msgSMS Message)
        {
            try
            {
                using (AccountingDataContextDataContext aacc = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    foreach (var item in AnswerBankAdmin)
                    {
                        // The code is PSW without its first five characters, and the sender's
                        // mobile must match the entry.
                        if (Message.MessagePswRecive.ToLower() == item.PSW.Substring(5).ToLower() && Message.Mobile == item.Mobile)
                        {
                            var itemsss = new List<int>();

                            var BankIDList = item.BankId.Split(',').ToList();
                            foreach (var id in BankIDList)
                            {
                                if (id != "")
                                {
                                    itemsss.Add(Convert.ToInt32(id));
                                }
                            }
                            // Codings are filtered by the recycle flag in the database and then
                            // joined with the banks in memory. The inner join drops any bank whose
                            // coding is missing or recycled, so such a bank is left out of the
                            // reply rather than shown as zero.
                            var AllBanck = (from a in aacc.Banks.ToList()
                                            from b in itemsss
                                            where a.Bank_ID == b
                                            join c in aacc.Codings.Where(p => p.Coding_Recycle == false || p.Coding_Recycle==null).ToList() on a.Bank_Coding equals c.Coding_Coding
                                            select new csManageMessage
                                            {
                                                Id = a.Bank_ID,
                                                Title = a.Bank_Name + " " + a.Bank_Branch,
                                                UserName = a.Bank_Branch,
                                                Active = false,
                                                Remain = c != null ? c.Coding_Remained : 0
                                            }).ToList();

                            // SecretaryId is set only after the ID parsing and the query, so if
                            // either throws, Message keeps its incoming SecretaryId.
                            Message.SecretaryId = item.Id;
                            Message.AnswerMessage = Lang.ChangLanguage("Message.YourBankBalanceDate", "موجودی بانک های شما در تاریخ") + " " + DateTime.Now.ToShortDateString() + " " + Lang.ChangLanguage("General.Hour", "ساعت") + " " + DateTime.Now.ToShortTimeString() + ":\n";
                            // Each line shows the bank name and branch, the remain formatted with
                            // N0, and the currency word; a null remain prints 0.
                            foreach (var v in AllBanck)
                            {
                                Message.AnswerMessage = Message.AnswerMessage + " " + v.Title + "=" + (v.Remain ?? 0).ToString("N0") + " " + Lang.ChangLanguage("Message.Rails", "ريال") + "\n";
                            }
                            Message.AnswerMessage = Message.AnswerMessage + " " + Lang.ChangLanguage("Message.Is", "می باشد") + ".";

                            Message.CodePaygiriSend = sms.Sms_Send(Message.AnswerMessage, Message.Mobile);
                            Message.Answer = true;
                            Message.Status = StateSendMessage(Message.CodePaygiriSend);

                            if (Message.Status == Lang.ChangLanguage("Message.MessageSent", "پیام ارسال شد"))
                            {
                                Message.Refer = 8;
                                Message.Result = true;
                            }
                            else
                            {
                                Message.Result = false;
                                Message.Refer = 98;
                            }
                            SaveSendMessage(Message);
                        }
                    }
                    return Message;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return Message;
            }

        }
        #endregion

        #region CreateMessage
        /// <summary>
        /// تفسیر متن پیام ورودی
        /// </summary>
        csManageMessage ConvertCsMessageAndCreateFrame(msgSMS Message, csManageMessage item)
        {
            try
            {
                // Copies the customer and product fields into a fresh csManageMessage and maps
                // null remain, count and fee to 0, so CreateFrame always receives numbers.
                csManageMessage col = new csManageMessage();
                col.Id = Message.id;
                col.CustomerName = Message.CustomerName;
                col.CustomerRemain = Message.CustomerRemain ?? 0;
                col.CustomerJender = Message.CustomerType;
                col.CustomerVaziatHesab = Message.DeptorCreditor;
                col.ProductName = Message.PoductName;
                col.ProductCount = Message.ProductCount ?? 0;
                col.ProductFee = Message.ProductAmount ?? 0;

                var cc = col;
                // CreateFrame receives this copy together with the template text from
                // item.Message, and its result supplies the reply text read by
                // SendAndSaveSecretaryMessage.
                var frm = CreateFrame(cc, item.Message);

                return frm;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                // Returning item on failure means the caller goes on to send the template's own
                // Message text, unfilled.
                return item;
            }
        }
        /// <summary>
        /// ساخت قالب و ارسال
        /// </summary>
        msgSMS SendAndSaveSecretaryMessage(msgSMS Message, csManageMessage item)
        {
            try
            {
                // SecretaryId is set first, so the record saved at the end names this entry even
                // when the send fails.
                Message.SecretaryId = item.Id;
                var col = ConvertCsMessageAndCreateFrame(Message, item);
                Message.AnswerMessage = col.Message;
                // The reply goes to Message.Mobile only, not to MobTell, even when
                // AnswerMobilePass matched on MobTell.
                Message.CodePaygiriSend = sms.Sms_Send(Message.AnswerMessage, Message.Mobile);
                Message.Status = StateSendMessage(Message.CodePaygiriSend);
                Message.Answer = true;
                if (Message.Status == Lang.ChangLanguage("Message.MessageSent", "پیام ارسال شد"))
                {
                    Message.Result = true;
                    Message.Refer = 7;
                }
                else
                {
                    Message.Result = false;
                    Message.Refer = 97;
                }
                // A record is saved for every send that returns, successful or not; an exception
                // before this line skips the save and returns Message partly updated.
                SaveSendMessage(Message);
                return Message;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
                return Message;
            }
        }
        #endregion

    }
}
