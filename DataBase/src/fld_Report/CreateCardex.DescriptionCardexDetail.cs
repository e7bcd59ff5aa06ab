/*
 * Builds the text and rows for a cardex (card index) view. It produces a description for each
 * accounting reference code, a parent row with item children for one grouped invoice, a customer's
 * balance up to a date, and a customer's five latest non-recycled invoices.
 * CreateDescriptionCardexDetail reads check data from ChechMem and from the shared
 * gartevel_dbGartevel7 context. CalcuteRemainToDate also uses that shared context, while
 * ShowLastFactor opens and disposes its own context. Every method except CreateCardexDetail
 * catches its exceptions, passes them to SharedDLL.ClassExceptions.exeption and returns a fallback
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataBase.Class;
using _Factor = AccountingDataContext.Factor;

namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
        /// <summary>
        /// Translates a resource key into the current language, falling back to the Persian text
        /// given with each key.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex> lstChildss = new List<SharedDLL.fld_ControlClass.fla_CardIndex.csCardex>();

        /// <summary>
        /// گرفتن توضیحات کارت تردد 
        /// هم برای نمایش و هم برای ذخیره سازی در سند حسابداری
        /// </summary>
        /// <param name="refer">نوع ارجاع عملیات</param>
        /// <param name="FishID">شماره فاکتور ،چک ،سند بانکی یا نقدی</param>
        /// <param name="idOperation">ایدی های کارت تردد در حالت چک موقت</param>
        /// <param name="bankid">ایدی بانک</param>
        /// <param name="Checkid">ایدی چک</param>
        /// <param name="Cashid">ایدی صندوق</param>
        /// <returns>توضیحات</returns>
        private string CreateDescriptionCardexDetail(int refer, decimal FishID, int idOperation = 0, int bankid = 0, int Checkid = 0, int Cashid = 0)
        {
            // Each case appends to this empty string at most once, so the result is one prefix
            // plus its number or check details; if an exception is thrown, whatever was built
            // before it is returned.
            string strDescription = "";
            try
            {
                // The refer code picks the text. For example, refer 2 with FishID 125.50 gives the
                // localized sales-invoice text followed directly by "125.5", because the "#.##"
                // format drops trailing zeros and keeps at most two decimals.
                switch (refer)
                {
                    case 1: //فاکتور خرید
                        strDescription += Lang.ChangLanguage("DataBase.AccountingForPurchaseInvoiceDocumentNumber", "سند حسابداری بابت فاکتور خرید شماره") + FishID.ToString("#.##");
                        break;
                    case 2://فاکتور فروش
                        strDescription += Lang.ChangLanguage("DataBase.AccountingForSalesInvoiceDocumentNumber", "سند حسابداری بابت فاکتور فروش شماره") + FishID.ToString("#.##");
                        break;
                    case 31: //برگشت از خرید
                        strDescription += Lang.ChangLanguage("DataBase.ForTheReturnPurchaseAccountingDocumentNumber", "سند حسابداری بابت برگشت از خرید شماره") + FishID.ToString("#.##");
                        break;
                    case 32://برگشت از فروش
                        strDescription += Lang.ChangLanguage("DataBase.AccountingDocumentNumberForSalesReturns", "سند حسابداری بابت برگشت از فروش شماره") + FishID.ToString("#.##");
                        break;
                    case 40://فروش اقساطی
                        strDescription += Lang.ChangLanguage("DataBase.AccountingForInstallmentSalesDocumentNumber", "سند حسابداری بابت فروش اقساطی شماره") + FishID.ToString("#.##");
                        break;
                    case 3: //رسید
                        strDescription += Lang.ChangLanguage("DataBase.AccountingTheDocumentNumber", "سند حسابداری بابت دریافت شماره") + FishID.ToString("#.##");
                        break;
                    case 4: //پرداخت
                        strDescription += Lang.ChangLanguage("DataBase.PaymentAccountingDocumentNumberFor", "سند حسابداری بابت پرداخت شماره") + FishID.ToString("#.##");
                        break;
                    case 0: //سند دستی
                        strDescription += Lang.ChangLanguage("Message.DocumentNumber", "سند حسابداری شماره") + FishID.ToString("#.##");
                        break;
                    // Instalment profit text does not include FishID.
                    case 45: //سود قسط
                        strDescription += Lang.ChangLanguage("DataBase.Profitinstallment", "بابت سود قسط");
                        break;

                    // Check cases look the check up by idOperation, not FishID, and take the first
                    // match in ChechMem. If the maturity date has no value, .Value throws before
                    // the append, so the catch returns an empty description.
                    case 21: //چک وصول شده
                        var Cheks = ChechMem.Where(w => w.Check_ID == idOperation).FirstOrDefault();
                        if (Cheks != null) strDescription += Lang.ChangLanguage("Message.ChequePaymentNumber", "پرداخت چک به شماره"
                           ) + " " + Cheks.Check_SerialID + " " +
                           Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " +
                               Cheks.Check_CalendarDate.Value.ToShortDateString();

                        break;
                    // Builds the same wording as case 21, but with fixed Persian text that is not
                    // passed through Lang, so it stays Persian in every language.
                    case 22: //چک پاس شده
                        var Cheks_ = ChechMem.Where(w => w.Check_ID == idOperation).FirstOrDefault();
                        if (Cheks_ != null)
                            strDescription += "پرداخت چک به شماره " + Cheks_.Check_SerialID + " " +
                            "تاریخ سررسید" + " " + Cheks_.Check_CalendarDate.Value.ToShortDateString();


                        break;
                    // Cases 26 and 27 find the check performance record by idOperation and read
                    // the serial and maturity date from its linked Check. They differ only in the
                    // paid versus received wording.
                    case 26://چک برگشتی
                        var cPer1 = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.Where(w => w.CheckPerformance_ID == idOperation).FirstOrDefault();
                        if (cPer1 != null)
                            strDescription += Lang.ChangLanguage("Message.ReturnsTheNumberOfCheque", "پرداخت چک برگشتی شماره") + " "
                                + cPer1.Check.Check_SerialID + " " +
                                Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " +
                                cPer1.Check.Check_CalendarDate.Value.ToShortDateString();
                        break;


                    case 27://چک برگشتی دریافتی

                        var cPer = ClassDataBaseGartevel7.gartevel_dbGartevel7.CheckPerformances.Where(w => w.CheckPerformance_ID == idOperation).FirstOrDefault();
                        if (cPer != null)
                            strDescription +=
                                Lang.ChangLanguage("DataBase.ChequeReceiveReturnNumber", "دریافت چک برگشتی شماره") + " " + cPer.Check.Check_SerialID + " "
                                + Lang.ChangLanguage("General.DateMaturity", "تاریخ سررسید") + " " + cPer.Check.Check_CalendarDate.Value.ToShortDateString();
                        break;
                    
                    // Codes 54 to 60 use fixed Persian prefixes plus the formatted number, without
                    // translation.
                    case 54://حقوق
                        strDescription +="سند حقوق پرسنل "+
                    FishID.ToString("#.##");
                        break;
                    case 57://وام
                        strDescription +="سند وام پرسنل "+
                    FishID.ToString("#.##");
                        break;
                    case 58://تسویه سنوات
                       strDescription +="سند تسویه سنوات " +
                    FishID.ToString("#.##");
                        break;
					 case 59://تسویه مرخصی
                       strDescription +="سند تسویه مرخصی " +
                    FishID.ToString("#.##");
                        break;
					  case 60://تسویه عیدی
                       strDescription +="سند تسویه عیدی " +
                    FishID.ToString("#.##");
                        break;
                    // Unknown refer codes replace the text with the localized display-error
                    // message rather than appending to it.
                    default:
                        strDescription = Lang.ChangLanguage("Message.ErrorDisplay", "خطا در نمایش");
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty context string and the partial description
                // is still returned.
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return strDescription;
        }

        /// <summary>
        /// Turns one invoice group, keyed by the invoice with its item rows as elements, into a
        /// parent cardex row with one child row per item. It has no try block, so exceptions reach
        /// the caller.
        /// </summary>
        private SharedDLL.fld_ControlClass.fla_CardIndex.csCardex CreateCardexDetail(
            IGrouping<_Factor, csProductCardex> c)
        {
            SharedDLL.fld_ControlClass.fla_CardIndex.csCardex cr = new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex();
            // Refer 2 or 31 fills the debit column and refer 1 or 32 fills the credit column. Any
            // other refer, such as 40, leaves both null, while Total still holds the amount.
            cr.Bedehkar = c.Key.Factor_ReferID == 2 || c.Key.Factor_ReferID == 31 ? c.Key.Factor_TotalAmount : null;
            cr.Bestankar = c.Key.Factor_ReferID == 1 || c.Key.Factor_ReferID == 32 ? c.Key.Factor_TotalAmount : null;
            // The count sums the items but skips detail rows with refer 42, 43 or 44. For example,
            // rows counting 3 and 2 plus a refer-42 row counting 1 give 5.
            cr.Count = c.Where(w => w.FactorDetail_ReferFactoDetailID != 42 &&
                    w.FactorDetail_ReferFactoDetailID != 43 &&
                    w.FactorDetail_ReferFactoDetailID != 44).Sum(s => s.FactorDetail_Count);
            cr.Date = c.Key.Factor_FactorDate;
            // The header text comes from CreateDescription using the invoice refer code and the
            // invoice number converted to decimal.
            cr.Description = CreateDescription(c.Key.Factor_ReferID, Convert.ToDecimal(c.Key.Factor_FactorNum), 0, "", 0L);
            cr.Refer = c.Key.Factor_ReferID;
            cr.Total = c.Key.Factor_TotalAmount;
            cr.Number = c.Key.Factor_FactorNum;

            // One child per item row. The discount percent and discount amount are each the sum of
            // the two stored parts. For example, 5 + 0 shows the discount, 0 + 0 collapses it, and
            // a null sum also collapses it.
            cr.Children = c.Select(s => new SharedDLL.fld_ControlClass.fla_CardIndex.csCardex()
            {
                TotalAmount = s.FactorDetail_TotalAmount,
                fee = s.FactorDetail_FeeAmount,
                Count = s.FactorDetail_Count,
                Date = s.Factor_FactorDate,
                Description = s.Product_Name,
                DiscountPer = (double?)(s.FactorDetail_DiscountPercent1 + s.FactorDetail_DiscountPercent12),
                DiscountAmount = s.FactorDetail_DiscountAmount1 + s.FactorDetail_DiscountAmount12,
                DiscountVisible =
                    s.FactorDetail_DiscountPercent1 + s.FactorDetail_DiscountPercent12 == 0 ||
                    (s.FactorDetail_DiscountPercent1 + s.FactorDetail_DiscountPercent12) == null
                        ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible,
            }).ToList();
            return cr;
        }

        /// <summary>
        /// محاسبه مانده بدهکاری مشتری با کد کاربر
        /// </summary>
        /// <param name="Date">تا تاریخ</param>
        /// <param name="CustomerCoding">کاربر</param>
        /// <returns>مانده</returns>
        public decimal CalcuteRemainToDate(DateTime Date, long CustomerCoding)
        {
            // Stays 0 when the coding is not positive or a query throws, because it is assigned
            // only after both sums succeed.
            decimal uRemin = 0; //مانده نهایی

            try
            {
                if (CustomerCoding > 0)
                {
                    // Sums debit amounts of detail rows with this coding, counting only documents
                    // dated strictly before Date whose recycle flag is false or null. The ?? 0
                    // turns a sum over no rows into 0.
                    decimal UPeymentTotal = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == CustomerCoding &&
                        (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null)
                        && w.AccountingDocument.AccountingDocument_DateDoc < Date)
                        .Sum(s => s.AccountingDocDetail_DebtorAmount) ?? 0;

                    //مجموع مبالغ بستانکار حسابی با آن کد
                    decimal UBedTotal = ClassDataBaseGartevel7.gartevel_dbGartevel7.AccountingDocDetails.Where(w => w.AccountingDocDetail_Coding == CustomerCoding &&
                         (w.AccountingDocument.AccountingDocument_Recycle == false || w.AccountingDocument.AccountingDocument_Recycle == null)
                        && w.AccountingDocument.AccountingDocument_DateDoc < Date)
                        .Sum(s => s.AccountingDocDetail_CreditorAmount) ?? 0;

                    // Debit minus credit. For example, 1,500,000 debit and 400,000 credit give
                    // 1,100,000; a negative result means credits exceed debits.
                    uRemin = UPeymentTotal - UBedTotal;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return uRemin;
        }

        /// <summary>
        /// آخرین فاکتورهای فعال مشتری (فعلا پنج قلم آخر)
        /// </summary>
        /// <param name="CustomerId">کد مشتری</param>
        /// <returns>لیست فاکتور ها</returns>
        public List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> ShowLastFactor(int? CustomerId)
        {
            try
            {
                // Opens a separate context from GetContaxta(1, ""), which the using block disposes
                // when the method leaves. It does not use the shared gartevel_dbGartevel7 context.
                using (AccountingDataContext.AccountingDataContextDataContext gartevel_dbGartevel7 = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail> lstFact = new List<SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail>();

                    // A null or non-positive id returns the empty list. Null is returned only when
                    // an exception is caught.
                    if (CustomerId > 0 && CustomerId != null)
                    {
                        // Takes the five non-recycled invoices with the largest Factor_ID. ToList
                        // runs the query in the database, so the following projection runs in
                        // memory.
                        var LstFactor = gartevel_dbGartevel7.Factors.Where(w => (w.Factor_USID == CustomerId) &&
                    (w.Factor_Recycle == false || w.Factor_Recycle == null))
                        .OrderByDescending(w => w.Factor_ID).Take(5).ToList();

                        // Maps each invoice to a journal row, labelling refer 1, 2, 31, 32 and 40
                        // with Persian names and leaving other codes with an empty label. A null
                        // number or total becomes 0.
                        lstFact = LstFactor.Select(s => new SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail()
                        {
                            FactorNumber = s.Factor_FactorNum ?? 0,
                            FactorDetail_ID = s.Factor_ID,
                            FactorDetail_ReferFactoDetailID = s.Factor_ReferID,
                            FactorDetail_Description = (s.Factor_ReferID == 1 ? "خرید" : (s.Factor_ReferID == 2 ? "فروش" :
                            (s.Factor_ReferID == 31 ? "برگشت از خرید" : (s.Factor_ReferID == 32 ? "برگشت از فروش" :
                            (s.Factor_ReferID == 40 ? "فروش اقساطی" : ""))))),
                            FactorDetail_TotalAmount = s.Factor_TotalAmount ?? 0,
                        }).ToList();
                       
                    }
                   
                    return lstFact;

                }

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return null;
        }

        public class alakiDetails
        {
            public decimal fee { get; set; }
            public decimal count { get; set; }
        }

    }
}
