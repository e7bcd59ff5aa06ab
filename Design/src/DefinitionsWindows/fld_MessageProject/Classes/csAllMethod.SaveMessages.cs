/*
 * Records SMS traffic and enriches incoming messages with customer and product data from the
 * accounting database. ExistingThePersonWithPhoneNumber finds the customer behind a message's
 * mobile number and copies their details, and stock for a matching product code, onto the msgSMS.
 * SaveReciveMessage stores an incoming message and writes the new row's id back into the message.
 * SaveSendMessage stores an outgoing reply and links it to that received row through
 * MessageReciveID, so SaveReciveMessage must run first for the link to be set. Each method opens
 * its own short-lived context and, on any exception, logs it and carries on.
 */
using System;
using System.Linq;
using SharedDLL.TranslateLanguage.Classes;
namespace Design.DefinitionsWindows.fld_MessageProject.Classes
{
    public partial class csAllMethod
    {
        /// <summary>
        /// Fills customer and product fields of Message in place and returns the same instance; if
        /// no customer matches, it comes back unchanged.
        /// </summary>
        private msgSMS ExistingThePersonWithPhoneNumber(msgSMS Message)
        {
            try
            {
                // If GetContaxta returns something other than this context type, the as-cast gives
                // null and the query throws, which the catch below logs.
                using (var acc = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // A customer matches when a non-recycled customer has Message.Mobile as main
                    // mobile, or when any of a customer's extra phone numbers equals it. Only the
                    // first match is used.
                    var c = acc.Customers
                        .Where(cc => ((cc.Customer_Recycle == false || cc.Customer_Recycle == null) && cc.Customer_Mobile == Message.Mobile) || cc.CustomerTells.Where(t => t.CustomerTell_Tell == Message.Mobile).Any())
                        .Select(cc => new csManageMessage()
                                          {
                                              Mobile = Message.MessagePswRecive == cc.Customer_Mobile
                                                           ? cc.Customer_Mobile
                                                           : (cc.CustomerTells != null
                                                                  ? cc.CustomerTells
                                                                        .Where(
                                                                            t =>
                                                                            t.CustomerTell_Tell == Message.MessagePswRecive).Select(
                                                                                p => p.CustomerTell_Tell)
                                                                        .FirstOrDefault().ToString()
                                                                  : ""),
                                              Id = cc.Customer_ID,
                                              CustomerName = (cc.Customer_Name ?? "") + " " + (cc.Customer_family ?? ""),
                                              Remain = cc.Customer_Remained ?? 0,
                                              CustomerJender =
                                                  cc.CustomerType != null ? cc.CustomerType.CustomerType_Title.ToString() : "",
                                              Title =
                                                  cc.Customer_Remained < 0 ? Lang.ChangLanguage("General.Bes", "بستانکار") :
                                                  (cc.Customer_Remained > 0 ? Lang.ChangLanguage("General.Bed", "بدهکار") :
                                                  (Lang.ChangLanguage("Message.Settlement", "تسویه"))),
                                              CustomerEmail = cc.Customer_Email,
                                              CustomerFaxNumber = cc.Customer_Fax,
                                              CustomerPostallCode = cc.Customer_Postal_Code,
                                              CustomerNationalCode = cc.Customer_National_Code,
                                          }).FirstOrDefault();

                    // The received message text is also tried as a product code by comparing it
                    // with the code's string form, so a customer can text a code to ask about that
                    // product.
                    var product = acc.Products.Where(p => (p.Product_Recycle == null || p.Product_Recycle == false) && p.Product_Code.ToString() == Message.MessagePswRecive).FirstOrDefault();

                    if (c != null)
                    {
                        Message.MobTell = c.Mobile;
                        Message.id = c.Id;
                        Message.CustomerName = c.CustomerName;
                        Message.CustomerRemain = c != null ? c.Remain : new decimal();
                        Message.CustomerType = c.CustomerJender;
                        Message.DeptorCreditor = c.Title;
                        Message.CustomerEmail = c.CustomerEmail;
                        Message.CustomerFax = c.CustomerFaxNumber;
                        Message.CustomerPostallCode = c.CustomerPostallCode;
                        Message.CustomerNationalCode = c.CustomerNationalCode;

                        // Product details are copied only when a customer was also found.
                        if (product != null)
                        {
                            Message.ProductCode = product.Product_Code;
                            Message.PoductName = product.Product_Name;
                            Message.ProductAmount = product.Product_PrimeryFiSale;
                            // Stock is the sum of StoreProduct_Count across all store rows for the
                            // product.
                            Message.ProductCount = product.StoreProducts.Sum(s => s.StoreProduct_Count);
                        }
                    }
                    return Message;
                }
            }
            catch (Exception Ex)
            {
                // The error is logged and Message is returned with whatever fields were already
                // set, so callers cannot tell a failure from a miss.
                SharedDLL.ClassExceptions.exeption(Ex, "");
                return Message;
            }
        }

        /// <summary>
        /// Inserts one SendMessage row for the reply in Message; errors are logged and swallowed,
        /// and nothing tells the caller whether the insert succeeded.
        /// </summary>
        private void SaveSendMessage(msgSMS Message)
        {
            try
            {
                using (var acc = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var d = new AccountingDataContext.SendMessage();
                    d.SendMessage_CodePayGiri = Message.CodePaygiriSend;
                    // The send time is the local clock at save time. The received row instead
                    // takes its date from the message.
                    d.SendMessage_DateSend = DateTime.Now;
                    d.SendMessage_MessageText = Message.AnswerMessage;
                    d.SendMessage_ReciveName = Message.CustomerName;
                    d.SendMessage_ReciveNumber = Message.Mobile;
                    d.SendMessage_Refer = Message.Refer;
                    d.SendMessage_Result = Message.Result;
                    d.SendMessage_SecretaryId = Message.SecretaryId;
                    d.SendMessage_Status = Message.Status;
                    d.SendMessage_UserId = DataBase.ClassDataBaseAsan7.USID;
                    // This is the id that SaveReciveMessage wrote into Message; it remains unset
                    // if that call was skipped or failed.
                    d.SendMessage_ReciveMessageId = Message.MessageReciveID;
                    d.SendMessage_Recycle = false;

                    acc.SendMessages.InsertOnSubmit(d);
                    acc.SubmitChanges();

                }
            }
            catch (Exception Ex)
            {
                SharedDLL.ClassExceptions.exeption(Ex, "");
            }
        }
        /// <summary>
        /// Inserts the incoming message as a ReciveMessage row and returns Message carrying the new
        /// row's id.
        /// </summary>
        private msgSMS SaveReciveMessage(msgSMS Message)
        {
            try
            {
                using (var acc = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    var d = new AccountingDataContext.ReciveMessage();
                    d.ReciveMessage_CodePayGiri = Message.CodePeygiriReciver;
                    d.ReciveMessage_DateRecive = Message.DateReciveSite;
                    d.ReciveMessage_FlagTruRecivePoll = Message.FlagTrueRecivePoll;
                    d.ReciveMessage_MessageText = Message.MessagePswRecive;
                    d.ReciveMessage_Recycle = false;
                    // A newly received message starts with Refer set to 0.
                    d.ReciveMessage_Refer = 0;
                    d.ReciveMessage_SecretaryIdPoll = Message.SecretaryId;
                    d.ReciveMessage_SenderName = Message.CustomerName;
                    d.ReciveMessage_SenderNumber = Message.Mobile;
                    d.ReciveMessage_UserId = DataBase.ClassDataBaseAsan7.USID;
                    acc.ReciveMessages.InsertOnSubmit(d);
                    acc.SubmitChanges();
                    // This is read after SubmitChanges because the row's id is only filled in once
                    // the insert has run.
                    Message.MessageReciveID = d.ReciveMessage_id;
                    return Message;
                }
            }
            catch (Exception Ex)
            {
                // On failure MessageReciveID keeps its previous value, which SaveSendMessage will
                // then store.
                SharedDLL.ClassExceptions.exeption(Ex, "");
                return Message;
            }
        }
    }
}
