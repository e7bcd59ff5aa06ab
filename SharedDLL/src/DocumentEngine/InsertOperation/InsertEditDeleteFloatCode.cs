/*
 * Stores, edits and removes float codes and the links between float codes and coding accounts, and
 * reads customer and link lists for callers. Each public method opens its own data context from
 * GetContaxt, does one read or write, and disposes the context before returning. Writes take
 * effect only through SubmitChanges. Methods return true only after SubmitChanges finishes. Any
 * exception is passed to ClassExceptions.exeption and turns into a false or null result, never a
 * rethrow.
 */
using AccountingDataContext;
using SharedDLL.AsanMessageBox;
using SharedDLL.DatabaseContext;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;


namespace SharedDLL.DocumentEngine.InsertOperation
{
    public class InsertEditDeletefloatCode
    {
        /// <summary>
        /// Used only by the ID-based DeleteCodingfloatRefer overload, to get the caption of its
        /// warning box.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// ذخیره کردن کد شناور
        /// </summary>
        public bool SavefloatCode(floatCode _floatCode, int? _EditID = null)
        {
            // Stays false unless SubmitChanges returns without throwing, so false covers both a
            // failed save and a caught exception.
            bool flag = false;
            try
            {
                // The context lives only for this call. The entity passed in is attached to it for
                // the insert, so the caller's object is tied to a context that is already disposed
                // when the method returns.
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // A positive _EditID selects the edit path. Null, 0 or a negative value
                    // inserts _floatCode as a new row; for example, _EditID = 0 inserts.
                    if ((_EditID != null) && (_EditID > 0))
                    {
                        var Edited = context.floatCodes.Where(w => w.ID == _EditID).FirstOrDefault();
                        // Only description, title and order are copied onto the stored row. Every
                        // other field of _floatCode, its ID included, is ignored on the edit path.
                        Edited.floatCode_Description = _floatCode.floatCode_Description;
                        Edited.floatCode_Title = _floatCode.floatCode_Title;
                        Edited.floatCode_Order = _floatCode.floatCode_Order;
                        context.SubmitChanges();
                        flag = true;

                    }
                    else
                    {
                        // On the insert path the passed object itself becomes the new row.
                        context.floatCodes.InsertOnSubmit(_floatCode);
                        context.SubmitChanges();
                        flag = true;
                    }

                }
            }
            catch (Exception ex)
            {

                // After logging, flag is still false, which the caller sees as a failed save.
                ClassExceptions.exeption(ex, "");
            }

            return flag;
        }

        /// <summary>
        /// حذف کردن کد شناور 
        /// </summary>
        public bool DeletefloatCode(int _DeleteID)
        {
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // An ID of 0 or less skips the database work entirely and returns false.
                    if (_DeleteID > 0)
                    {
                        var target = context.floatCodes.Where(w => w.ID == _DeleteID).FirstOrDefault();
                        // Only floatCode_IsActive is changed, and the row stays in floatCodes.
                        target.floatCode_IsActive = true;
                        context.SubmitChanges();
                        flag = true;

                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return flag;
        }

        /// <summary>
        /// ذخیره کردن ارتباط شناور با حسابهای کدینگ
        /// </summary>
        public bool saveCodingfloatRefer(CodingfloatRefer _CodingfloatRefer)
        {
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {

                    // The link object is inserted as given, with no lookup of existing links.
                    context.CodingfloatRefers.InsertOnSubmit(_CodingfloatRefer);
                    context.SubmitChanges();
                    flag = true;


                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return flag;
        }

        /// <summary>
        /// حذف کردن ارتباط شناور با حسابهای کدینگ
        /// </summary>
        public bool DeleteCodingfloatRefer(long _Coding, int _FloatID)
        {
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {


                    // Looks for any detail line in a document that is not recycled (Recycle false
                    // or null) and uses this exact coding and float pair. The empty projection is
                    // there because only the existence of such a line matters.
                    var query =
                        (from a in context.AccountingDocuments
                         join ad in context.AccountingDocDetails
                         on a.AccountingDocument_ID equals ad.AccountingDocDetail_AccDocumentID
                         where (a.AccountingDocument_Recycle == false || a.AccountingDocument_Recycle == null) && ad.AccountingDocDetail_Coding == _Coding
                         && ad.AccountingDocDetail_floatCodeID == _FloatID
                         select new
                         {
                         }
                            ).FirstOrDefault();

                    // The link is removed only when no live document line uses the pair. Otherwise
                    // the method returns false without a message.
                    if (query == null)
                    {
                        var target = context.CodingfloatRefers.Where(w => w.CodingfloatRefer_Coding == _Coding
                        && w.CodingfloatRefer_floatCodeID == _FloatID).FirstOrDefault();

                        context.CodingfloatRefers.DeleteOnSubmit(target);
                        context.SubmitChanges();
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return flag;
        }

        /// <summary>
        ///  حذف کردن ارتباط شناور با حسابهای کدینگ
        /// </summary>
        public bool DeleteCodingfloatRefer(int _CodingfloatReferID)
        {
            bool flag = false;
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // This overload treats its argument as a float code ID. It refuses when any
                    // coding link still points at that float code, and otherwise deletes the
                    // floatCodes row itself rather than a link.
                    var query = context.CodingfloatRefers.Any(w => w.CodingfloatRefer_floatCodeID == _CodingfloatReferID);
                    if (query)
                    {
                        // The warning is shown on the calling thread, and false is returned before
                        // anything is deleted.
                        csAsanMessageBox.Show("قبلا از این شناور در سندی استفاده شده است و قابل حذف نمی باشد",
                            Lang.ChangLanguage("Message.Warning", "هشدار"), MessageBoxButton.OK, MessageBoxImage.Warning);
                        return false;
                    }
                    var target = context.floatCodes.Where(w => w.ID == _CodingfloatReferID).FirstOrDefault();
                    context.floatCodes.DeleteOnSubmit(target);
                    context.SubmitChanges();
                    flag = true;


                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return flag;
        }

        /// <summary>
        /// دریافت کلیه اشخاص
        /// </summary>
        public List<Customer> GetAllCustomer()
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Customers with Recycle false or null count as live; only a true value hides
                    // a customer.
                    var query = context.Customers.Where(w => w.Customer_Recycle == false || w.Customer_Recycle == null).ToList();
                    return query;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            // Reached only after an exception, so null means failure, while an empty list means no
            // live customers.
            return null;
        }

        /// <summary>
        /// دریافت کلیه ارتباط شناور با حسابهای کدینگ
        /// </summary>
        public List<CodingfloatRefer> GetAllCodingfloatRefer()
        {
            try
            {
                using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    // Returns every link row with no filtering, or null after an exception.
                    var query = context.CodingfloatRefers.ToList();
                    return query;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

            return null;
        }
    }
}
