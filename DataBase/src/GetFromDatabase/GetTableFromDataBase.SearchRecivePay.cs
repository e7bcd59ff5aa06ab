/*
 * Produces description texts for accounting events and pages of receive/payment records.
 * GetSerachRecivePay opens a data context and selects RecivePayments by recycle state and ReferID.
 * It then applies an in-memory access check and an optional dynamic query bounded by the two
 * dates. Finally it counts the matches, takes one page and joins each row to its non-recycled
 * customer before mapping it with CopyClassRecivePayWihoutChild. CreateDesc appends either a name
 * and a localized date range or a number to a given description, looking names up by ID in
 * in-memory customer, user or product lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static DataBase.Class.DynamicQueryable;
using System.Windows;
using SharedDLL.fld_ControlClass.fld_RecivePay;
using System.Data;
using System.Windows.Markup;
using System.Windows.Controls;
using System.Data.Linq.SqlClient;
using System.Data.Linq.Mapping;
using System.Data.Common;
using System.Transactions;
using System.Data.Linq;
using System.Data.SqlClient;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL;
using AccountingDataContext;
using SharedDLL.TranslateLanguage;

using DataVirtualization;
using SharedDLL.DatabaseContext;
using SharedDLL.Properties;

using Telerik.Windows.Controls;
using AutoMapper;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {


        #region کلاس بودجه
        #region تابع ساخت عنوان
        /// <summary>
        /// The caller passes the customer, user and product lists, so this method makes no database
        /// calls; ID is matched against whichever list the EventID selects.
        /// </summary>
        string CreateDesc(string Descrioption, decimal FishID, DateTime? StartD, DateTime? EndD, int? ID, int EventID,
            List<Customer> customerMem, List<Product> productMem, List<User> userMem)
        {
            var Desc = "";
            // When EventID matches none of the listed codes, FishID decides the result: 0 leaves
            // the description bare; otherwise the localized number word and FishID formatted with
            // "#.##" are appended. For example, 125 gives "125" and 12.3 gives "12.3".
            try
            {

                // These event codes describe a customer. Each date-range branch uses the localized
                // beginning or end word when StartD or EndD is null, and ToShortDateString for
                // dates, so the date text follows the current culture.
                if (EventID == 88 || EventID == 89 || EventID == 90 || EventID == 91 || EventID == 251 || EventID == 253 || EventID == 254 || EventID == 255 || EventID == 256 || EventID == 257)
                {
                    // First name and family are fetched by two separate lookups. If no customer
                    // has this ID, both are null and concatenate as empty strings, leaving Name as
                    // a single space.
                    string Name = customerMem.Where(w => w.Customer_ID == ID).Select(s => s.Customer_Name).FirstOrDefault() + " " + customerMem.Where(w => w.Customer_ID == ID).Select(s => s.Customer_family).FirstOrDefault();
                    Desc = Descrioption + " " + Name + " " + Lang.ChangLanguage("General.AsDate", "از تاریخ") + " " + (StartD.HasValue ? StartD.Value.Date.ToShortDateString() : Lang.ChangLanguage("Message.Beginning", "ابتدا")) + " " + Lang.ChangLanguage("General.ToDate", "تا تاریخ") + " " + (EndD.HasValue ? EndD.Value.Date.ToShortDateString() : Lang.ChangLanguage("Message.End", "انتها"));
                }

                else if (EventID == 105)
                {
                    // If no user matches, Name is null, and the description simply gets an empty
                    // slot between spaces.
                    string Name = userMem.Where(w => w.Users_ID == ID).Select(s => s.Users_UserName).FirstOrDefault();
                    Desc = Descrioption + " " + Name + " " + Lang.ChangLanguage("General.AsDate", "از تاریخ") + " " + (StartD.HasValue ? StartD.Value.Date.ToShortDateString() : Lang.ChangLanguage("Message.Beginning", "ابتدا")) + " " + Lang.ChangLanguage("General.ToDate", "تا تاریخ") + " " + (EndD.HasValue ? EndD.Value.Date.ToShortDateString() : Lang.ChangLanguage("Message.End", "انتها"));
                }
                else if (EventID == 92 || EventID == 258)
                {
                    // These two codes take the product name. A missing product behaves like a
                    // missing user: an empty slot in the text.
                    string ProName = productMem.Where(w => w.Product_ID == ID).Select(s => s.Product_Name).FirstOrDefault();
                    Desc = Descrioption + " " + ProName + " " + Lang.ChangLanguage("General.AsDate", "از تاریخ") + " " + (StartD.HasValue ? StartD.Value.Date.ToShortDateString() : Lang.ChangLanguage("Message.Beginning", "ابتدا")) + " " + Lang.ChangLanguage("General.ToDate", "تا تاریخ") + " " + (EndD.HasValue ? EndD.Value.Date.ToShortDateString() : Lang.ChangLanguage("Message.End", "انتها"));
                }
                else
                    if (FishID == 0)
                        Desc = Descrioption;
                    else Desc = Descrioption + " " + Lang.ChangLanguage("General.Number", "شماره") + " " + FishID.ToString("#.##");
            }
            catch (Exception ex)
            {
                //تابع خطایابی
                ClassExceptions.exeption(ex, "");
            }
            // If an exception is raised, the error handler runs and Desc is returned as it stood,
            // which is an empty string if the failure came before it was assigned.
            return Desc;
        }

        #endregion
        #region جستجو دریافتی و پرداختی با استفاده از فیلترینگ
        /// <summary>
        /// TotalRowCount is the match count before paging. The returned list holds at most RowCount
        /// rows starting at initialRow; for example, initialRow 40 and RowCount 20 give matches 41
        /// to 60. Returns null if any step throws.
        /// </summary>
        public List<ClassRecivePay> GetSerachRecivePay(bool? chkShowDeleted,
            List<int> lstNoAccessCustomerID, bool ShowNoAccessOption, string query,
            out int TotalRowCount, int Referid, DateTime StartDate, DateTime EndDate,
            int initialRow, int RowCount)
        {
            // The out parameter is set before the try so it already holds 0 when the catch path
            // returns null.
            TotalRowCount = 0;
            try
            {
                // The using block disposes the context after the page has been materialized with
                // ToList and joined.
                using (AccountingDataContextDataContext dbCon =
                    new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                //با استفاده از کانکشن به دیتابیس متصل می شویم
                {

                    List<ClassRecivePay> lstClassRecivePay =
                        new List<ClassRecivePay>();

                    #region ایجاد لیست دریافت و پرداخت نهایی
                    // Because the flag is nullable, a null value takes the same path as false.
                    if (chkShowDeleted == true)
                    {
                        // Recycled records are included only when no record's RecivePayment_EditID
                        // points to them. A Referid of 0 disables the ReferID filter.
                        IEnumerable<RecivePayment> lstRecivePayment = (from w in dbCon.RecivePayments
                                                where
                                                    (w.RecivePayment_Recycle == null ||
                                                     w.RecivePayment_Recycle == false ||
                                                     (w.RecivePayment_Recycle == true &&
                                                      !dbCon.RecivePayments.Any(a => a.RecivePayment_EditID == w.RecivePayment_ID))) &&
                                                    (Referid == 0 ? true : w.RecivePayment_ReferID == Referid)
                                                select w);
                        // CanAccessTransAction is a C# method, so the rows are loaded with ToList
                        // first and filtered in memory. From here on, counting and paging run on
                        // objects rather than SQL.
                        if (lstNoAccessCustomerID != null && !ShowNoAccessOption)
                        {
                            lstRecivePayment = from w in lstRecivePayment.ToList()
                                               where
                                                   CanAccessTransAction(lstNoAccessCustomerID,
                                                       w.RecivePayment_ItemID, w.RecivePayment_ModuleID,
                                                       w.RecivePayment_Amonat)
                                               select w;
                        }



                        //در صورتی که عنوان خاصی جستجو شود
                        if (query != "")
                        {
                            // The dynamic predicate string is applied with StartDate and EndDate
                            // as its parameters. It is evaluated once here for the count and again
                            // below for the page.
                            TotalRowCount = lstRecivePayment.AsQueryable().Where(query, StartDate, EndDate).Count();

                            // Sorting newest first by RecivePayment_Date happens before Skip/Take,
                            // so pages are stable by date only in this query branch.
                            var tmpLstRecivePayment = lstRecivePayment.AsQueryable().Where(query, StartDate, EndDate)
                                .OrderByDescending(y => y.RecivePayment_Date)
                                .Skip(initialRow).Take(RowCount).ToList();

                            // The inner join drops page rows whose customer is recycled or
                            // missing. A page can therefore contain fewer than RowCount items
                            // while TotalRowCount still counts those rows.
                            lstClassRecivePay =
                                (from f in tmpLstRecivePayment
                                 join c in dbCon.Customers.Where(x => x.Customer_Recycle == false || x.Customer_Recycle == null)
                                     on f.RecivePayment_CustomerID equals c.Customer_ID
                                 select CopyClassRecivePayWihoutChild(f, c)).ToList();
                        }
                        else
                        {
                            // With no query string there is no date filter and no ordering, so the
                            // page follows the source order of the records.
                            TotalRowCount = lstRecivePayment.Count();

                            var tmpLstRecivePayment = lstRecivePayment.Skip(initialRow).Take(RowCount).ToList();

                            lstClassRecivePay =
                                (from f in tmpLstRecivePayment
                                 join c in dbCon.Customers.Where(x => x.Customer_Recycle == false || x.Customer_Recycle == null)
                                     on f.RecivePayment_CustomerID equals c.Customer_ID
                                 select CopyClassRecivePayWihoutChild(f, c)).ToList();
                        }

                    }
                    else
                    {
                        // When deleted records are not requested, every recycled record is
                        // excluded, whether or not another record edits it.
                        IEnumerable<RecivePayment> lstRecivePayment = (from w in dbCon.RecivePayments
                                                where
                                                    (w.RecivePayment_Recycle == null ||
                                                     w.RecivePayment_Recycle == false) &&
                                                    (Referid == 0 ? true : w.RecivePayment_ReferID == Referid)
                                                select w);


                        // The access filter is skipped when no list is given or when
                        // ShowNoAccessOption is true.
                        if (lstNoAccessCustomerID != null && !ShowNoAccessOption)
                        {
                            lstRecivePayment = from w in lstRecivePayment.ToList()
                                               where
                                                   CanAccessTransAction(lstNoAccessCustomerID,
                                                       w.RecivePayment_ItemID, w.RecivePayment_ModuleID,
                                                       w.RecivePayment_Amonat)
                                               select w;
                        }


                        //در صورتی که عنوان خاصی جستجو شود
                        if (query != "")
                        {
                            // Same count-then-page pattern as the deleted branch: the dynamic
                            // predicate runs twice.
                            TotalRowCount = lstRecivePayment.AsQueryable().Where(query, StartDate, EndDate).Count();

                            var tmpLstRecivePayment = lstRecivePayment.AsQueryable().Where(query, StartDate, EndDate)
                                .OrderByDescending(y => y.RecivePayment_Date)
                                .Skip(initialRow).Take(RowCount).ToList();

                            lstClassRecivePay =
                                (from f in tmpLstRecivePayment
                                 join c in dbCon.Customers.Where(x => x.Customer_Recycle == false || x.Customer_Recycle == null)
                                     on f.RecivePayment_CustomerID equals c.Customer_ID
                                 select CopyClassRecivePayWihoutChild(f, c)).ToList();

                        }
                        else
                        {
                            // This count includes rows the customer join below may later drop.
                            TotalRowCount = lstRecivePayment.Count();

                            var tmpLstRecivePayment = lstRecivePayment.Skip(initialRow).Take(RowCount).ToList();

                            lstClassRecivePay =
                                (from f in tmpLstRecivePayment
                                 join c in dbCon.Customers.Where(x => x.Customer_Recycle == false || x.Customer_Recycle == null)
                                     on f.RecivePayment_CustomerID equals c.Customer_ID
                                 select CopyClassRecivePayWihoutChild(f, c)).ToList();

                        }

                    }
                    #endregion

                    //به خارج از بلوک ارسال می شود
                    return lstClassRecivePay;
                }
            }
            catch (Exception ex)
            {
                //تابع خطایابی
                ClassExceptions.exeption(ex, "");
            }

            // A null return signals a failure that the handler has already logged. It is distinct
            // from an empty page, which is returned as an empty list.
            return null;
        }
        #endregion

        #endregion
    }

}
