/*
 * Builds display text for accounting reports. CreateHeaderDescription composes a one-line
 * description for a journal header from bank, check, customer or cash records, with the template
 * chosen by the refer code. The other three methods call paged stored procedures on the shared
 * static context SharedClassStatic.asan_dbAsan7_Shared and map each returned row into a
 * ClassFactor. The two pish-factor methods also call a matching row-count procedure with the same
 * arguments and return that total through RowCountAll. User-facing labels come from
 * Lang.ChangLanguage, which is given a key and fixed Persian fallback text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharedDLL;
using SharedDLL.DatabaseContext;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.TranslateLanguage.Classes;
using AccountingDataContext;

namespace Report.SQLReport.Classess
{
   public partial class ClassFillMyForm
   {

       #region CreateHeaderDescription
       /// <summary>
       /// Returns the description text, or an empty string when a required bank or customer is not
       /// found or when any step throws. Only the refer code decides which lookups run and which
       /// template is used. BankId, CheckId and CustomerId are matched against primary-key columns,
       /// and transactionNumber is used only as text.
       /// </summary>
       public string CreateHeaderDescription(int refer, int BankId, string transactionNumber, int CheckId, int CustomerId, decimal Number)
       {
           // Every assignment to result is the last step of its case, so a failure before that
           // point leaves this empty string as the return value.
           var result = "";
           try
           {
               // The context is opened for this call only and disposed by the using block. If
               // GetContaxta returns something of another type, the as cast yields null, the first
               // property access below throws, and the catch returns an empty string.
               using (AccountingDataContextDataContext contaxt_Temp = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
               {
                   // These are deferred queries. Each case's FirstOrDefault sends its own lookup
                   // to the database. Customers and checks skip rows whose Recycle flag is true,
                   // while banks and cashes are not filtered.
                   var banksTemp = contaxt_Temp.Banks;
                   var cashes = contaxt_Temp.Cashes;
                   var customersTemp = contaxt_Temp.Customers.Where(c => c.Customer_Recycle == null || c.Customer_Recycle == false);
                   var ChecksTemp = contaxt_Temp.Checks.Where(c => c.Check_Recycle == null || c.Check_Recycle == false);

                  
                   // refer is compared against PublicEnums.Refer values cast to int, so an
                   // unlisted code falls through to the default error label.
                   switch (refer)
                   {
                       //جاری
                       case (int)PublicEnums.Refer.JansatMali:
                           {
                               // This case has no null check, so an unknown BankId throws on the
                               // next line and the method returns an empty string through the
                               // catch.
                               var bankLocal = banksTemp.Where(w => w.Bank_ID == BankId).FirstOrDefault();

                               // A branch is printed only when Bank_Branch differs from "". A null
                               // branch also counts as different, so it is formatted into an empty
                               // branch slot. Example: bank "X" with branch "5" gives "<Bank> X
                               // <Branch> 5 ----- <CashBank>".
                               result = bankLocal.Bank_Branch != "" ? string.Format(Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1} ----- "+Lang.ChangLanguage("Message.CashBank", "نقدي به بانک"), bankLocal.Bank_Name, bankLocal.Bank_Branch) : string.Format(Lang.ChangLanguage("General.Bank", "بانک") + " {0} ----- " + Lang.ChangLanguage("Message.CashBank", "نقدي به بانک"), bankLocal.Bank_Name);
                               break;
                           }
                       //هزینه بانکی
                       case (int)PublicEnums.Refer.ExpenseCharges:
                           {
                               // The comparison is on text, so only the exact string "0" selects
                               // the form without a number. That form repeats the bank-fees label
                               // on both sides of the separator. A null transactionNumber throws
                               // here and yields an empty string.
                               result = transactionNumber.ToString() != "0" ? string.Format(Lang.ChangLanguage("Message.NoBankTransactionCosts", "هزينه بانک شماره تراکنش") + " {0} ----- " + Lang.ChangLanguage("Message.BankFees", "هزينه بانک"), transactionNumber.ToString()) : string.Format(Lang.ChangLanguage("Message.BankFees", "هزينه بانک") + " ----- " + Lang.ChangLanguage("Message.BankFees", "هزينه بانک"));
                               break;
                           }
                       //وصول چک
                       case (int)PublicEnums.Refer.CheckJame:
                           {
                               var bankLocal = banksTemp.Where(w => w.Bank_ID == BankId).FirstOrDefault();
                               // CheckId is already an int, so Convert.ToInt32 leaves it
                               // unchanged. The lookup skips checks marked recycled.
                               var checkLocal = ChecksTemp.Where(w => w.Check_ID == Convert.ToInt32(CheckId)).FirstOrDefault();
                               // Both the bank and the check must be found, otherwise result stays
                               // empty. With a branch, the serial is appended after a dash only
                               // when Check_SerialID is non-empty. Without a branch, the serial is
                               // always appended, even when it is empty.
                               if (bankLocal != null)
                                   if (checkLocal != null)
                                       result = bankLocal.Bank_Branch != "" ? checkLocal.Check_SerialID != "" ? string.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- "+Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1}-{2} " + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک"), bankLocal.Bank_Name, bankLocal.Bank_Branch, checkLocal.Check_SerialID) : string.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1}-" + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک"), bankLocal.Bank_Name, bankLocal.Bank_Branch) : string.Format(Lang.ChangLanguage("General.DarJaryan", "اسناد در جريان وصول") + " ----- "+Lang.ChangLanguage("General.Bank", "بانک") + " {0} {1}-" + Lang.ChangLanguage("Message.BankReceipt", "وصولي بانک"), bankLocal.Bank_Name, checkLocal.Check_SerialID);
                               break;
                           }
                       //پاس کردن چک
                       case (int)PublicEnums.Refer.ChequePass:
                           {
                               // The bank and the customer are both looked up for the
                               // cheque-passing text, which places the customer's Customer_Name
                               // and Customer_family before the passing label.
                               var bankLocal = banksTemp.Where(w => w.Bank_ID == BankId).FirstOrDefault();
                               var customerTemp = customersTemp.Where(c => c.Customer_ID == CustomerId).FirstOrDefault();
                               // Either lookup returning null leaves result empty. A leading space
                               // is part of both templates.
                               if (bankLocal != null)
                                   if (customerTemp != null)
                                       result = bankLocal.Bank_Branch != "" ? string.Format(" " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {1} ----- {2} {3}-" + Lang.ChangLanguage("Message.PassingTheCheque", "پاس کردن چک"), bankLocal.Bank_Name, bankLocal.Bank_Branch, customerTemp.Customer_Name, customerTemp.Customer_family) : string.Format(" " + Lang.ChangLanguage("General.Bank", "بانک") + " {0} ----- {1} {2}-" + Lang.ChangLanguage("Message.PassingTheCheque", "پاس کردن چک"), bankLocal.Bank_Name, customerTemp.Customer_Name, customerTemp.Customer_family);

                               break;
                           }//فاکتور خودکار-اسناد در جریان وصول(جاری)
                       // MccFactor and FactorSaveJary share one template. Both arms of the ternary
                       // are identical, so an empty branch still prints the branch label followed
                       // by an empty value.
                       case (int)PublicEnums.Refer.MccFactor:
                       case (int)PublicEnums.Refer.FactorSaveJary:
                           {
                              
                               var bankLocal = banksTemp.Where(w => w.Bank_ID == BankId).FirstOrDefault();
                               var customerTemp = customersTemp.Where(c => c.Customer_ID == CustomerId).FirstOrDefault();
                               if (bankLocal != null)
                                   if (customerTemp != null)
                                       result = bankLocal.Bank_Branch != "" ? string.Format("{0} {1} ----- "+Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customerTemp.Customer_Name, customerTemp.Customer_family, bankLocal.Bank_Name, bankLocal.Bank_Branch) : string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customerTemp.Customer_Name, customerTemp.Customer_family, bankLocal.Bank_Name, bankLocal.Bank_Branch);
                               break;
                           }
                       //برگشت وصول چک
                       case (int)PublicEnums.Refer.ReturnCheckReceipt:
                           {
                               // The shape is customer name and family, the separator, then the
                               // bank. When Bank_Branch is "", the shorter template ignores the
                               // fourth argument and drops the branch part.
                               var bankLocal = banksTemp.Where(w => w.Bank_ID == BankId).FirstOrDefault();
                               var customerTemp = customersTemp.Where(c => c.Customer_ID == CustomerId).FirstOrDefault();
                               if (bankLocal != null)
                                   if (customerTemp != null)
                                       result = bankLocal.Bank_Branch != "" ? string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customerTemp.Customer_Name, customerTemp.Customer_family, bankLocal.Bank_Name, bankLocal.Bank_Branch) : string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " , customerTemp.Customer_Name, customerTemp.Customer_family, bankLocal.Bank_Name);
                               break;
                           }
                       //برگشت پاس کردن
                       case (int)PublicEnums.Refer.ReturnPassingCheque:
                           {
                               // Produces the same text as ReturnCheckReceipt for the same bank
                               // and customer, including the trailing space when there is no
                               // branch.
                               var bankLocal = banksTemp.Where(w => w.Bank_ID == BankId).FirstOrDefault();
                               var customerTemp = customersTemp.Where(c => c.Customer_ID == CustomerId).FirstOrDefault();
                               if (bankLocal != null)
                                   if (customerTemp != null)
                                       result = bankLocal.Bank_Branch != "" ? string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customerTemp.Customer_Name, customerTemp.Customer_family, bankLocal.Bank_Name, bankLocal.Bank_Branch) : string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} ", customerTemp.Customer_Name, customerTemp.Customer_family, bankLocal.Bank_Name);
                               break;

                           }
                       //دریافت وجه نقد
                       case (int)PublicEnums.Refer.ReceivingAtPrice:
                           {
                               // In this case the CustomerId argument is matched against Cash_ID,
                               // so callers pass a cash id in that parameter. The text is the cash
                               // name followed by the label stored under the
                               // General.HarvestingBank key.
                               var cashLocal = cashes.Where(c => c.Cash_ID == CustomerId).FirstOrDefault();
                               if (cashLocal != null)
                                   result = string.Format("{0} ----- " + Lang.ChangLanguage("General.HarvestingBank", "برداشت از بانک"), cashLocal.Cash_Name);
                               break;

                           }
                       //برداشت از بانک
                       case (int)PublicEnums.Refer.HarvestingBank:
                           {
                               // The bank and customer lookups and templates match
                               // ReturnCheckReceipt except that the no-branch form has no trailing
                               // space.
                               var bankLocal = banksTemp.Where(w => w.Bank_ID == BankId).FirstOrDefault();
                               var customerTemp = customersTemp.Where(c => c.Customer_ID == CustomerId).FirstOrDefault();
                               if (bankLocal != null)
                                   if (customerTemp != null)
                                       result = bankLocal.Bank_Branch != "" ? string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2} " + Lang.ChangLanguage("Message.Branch", "شعبه") + " {3}", customerTemp.Customer_Name, customerTemp.Customer_family, bankLocal.Bank_Name, bankLocal.Bank_Branch) : string.Format("{0} {1} ----- " + Lang.ChangLanguage("General.Bank", "بانک") + " {2}", customerTemp.Customer_Name, customerTemp.Customer_family, bankLocal.Bank_Name);
                               break;

                           }
                       //واریز نقدی/تراز افتتاحیه 
                       case (int)PublicEnums.Refer.CashDeposit:
                       // CashDeposit and Trans share one template keyed only on transactionNumber.
                       case (int)PublicEnums.Refer.Trans:
                           {
                               // A non-empty transactionNumber is parsed as Int64 and formatted
                               // with "#.##". For example, "1234" gives "1234", while "0" gives an
                               // empty number because # prints no digits for zero. Non-numeric
                               // text throws a FormatException, and a null value throws before the
                               // comparison. Both reach the catch and return an empty string.
                               result = transactionNumber.ToString() != "" ? string.Format(Lang.ChangLanguage("Message.TransferTheNumberTransactions", "انتقالي به شماره تراکنش") + " {0}", Convert.ToInt64(transactionNumber).ToString("#.##")) : Lang.ChangLanguage("General.Trans", "انتقالي");
                               break;
                           }
                       default:
                           {
                               // Any refer code not listed above gets the error-display label
                               // instead of an empty string.
                               result = Lang.ChangLanguage("Message.ErrorDisplay", "خطا در نمايش");
                               break;
                           }

                   }

               }
           }
           catch (Exception ex)
           {
               // The exception is passed to ClassExceptions.exeption with an empty second
               // argument. The method then returns whatever result held, which is the empty string
               // for failures inside a case.
               ClassExceptions.exeption(ex, "");
           }
           return result;
       }
       #endregion
       #region دریافت مدارک حواله شده به تاریخ واریز
       /// <summary>
       ///  دریافت مدارک حواله شده به تاریخ واریز
       /// </summary>
       /// <param name="_USID">پذیرنده جاری</param>
       /// <param name="_users">همشاهده</param>
       /// <param name="_CustomerId">شناسه مشتری</param>
       /// <param name="_FromDate">از تاریخ</param>
       /// <param name="_ToDate">تا تاریخ</param>
       /// <param name="_fromtime">از زمان</param>
       /// <param name="_toTime">تازمان</param>
       /// <param name="_FromNumber">از شماره</param>
       /// <param name="_ToNumber">تا شماره</param>
       /// <param name="_referId">شماره ارجاع</param>
       /// <param name="_StartPage">شماره صفحه</param>
       /// <param name="_PageCount">تعدا ررده در هر صفحه</param>
       /// <param name="RowCountAll"> تعدادکل سطر ردیف ها</param>
       /// <returns></returns>
       public List<ClassFactor> GetFactorClearinhDate(int? _USID, int? _users, int? _CustomerId, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime
      , TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _referId, int? _StartPage, int? _PageCount, out int RowCountAll)
       {
           // RowCountAll is set to 0 here and never changed, unlike the pish-factor methods, which
           // call a separate count procedure.
           List<ClassFactor> list = new List<ClassFactor>();
           RowCountAll = 0;


           // All filters and paging values are passed to the procedure unchanged, including nulls.
           // This method has no try/catch, so database errors reach the caller.
           var model = SharedClassStatic.asan_dbAsan7_Shared.sp_FacrorsClearingDate(_USID, _users, _CustomerId, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _StartPage, _PageCount);
           // ToList enumerates the result once and builds one ClassFactor per row.
           // Factor_Description maps buy, sell and buy-return refer ids to fixed labels, and every
           // other value, null included, gets the sell-return label. Remain takes Coding_Remained
           // when it has a non-zero value and otherwise falls back to Customer_Remained. For
           // example, Coding_Remained 0 and Customer_Remained 500 give 500.
           list = model.Select(c => new ClassFactor()
           {

               row = c.RowNum,
               CustomerName = c.CustomerNameFamily,
               Factor_FactorDate = c.Factor_FactorDate,
               Factor_ID = c.Factor_ID,
               Factor_FactorNum = c.Factor_FactorNum,
               Factor_DateSet = c.Factor_DateSet,
               Factor_Description = c.Factor_ReferID == (int)PublicEnums.FactorTypes.BuyFactor ? "خرید" : c.Factor_ReferID == (int)PublicEnums.FactorTypes.SellFactor ? "فروش" : c.Factor_ReferID == (int)PublicEnums.FactorTypes.BackTheBuyFactor ? "برگشت از خرید" : "برگشت از فروش",
               Factor_ReferID = c.Factor_ReferID ?? 0,
               Factor_TotalAmount = c.Factor_TotalAmount,
               Remain = c.Coding_Remained.HasValue && c.Coding_Remained != 0 ? c.Coding_Remained : c.Customer_Remained,
               Factor_Recycle = c.Factor_Recycle,
               Factor_ClearingDate = c.Factor_ClearingDate

           }).ToList();

           return list;
       }
       #endregion
       #region ShowPishFactor
       /// <summary>
       /// دریافت فاکتور سفارش
       /// </summary>
       /// <param name="_USID">پذیرنده جاری</param>
       /// <param name="_users">همشاهده</param>
       /// <param name="_CustomerId">شماره مشتری</param>
       /// <param name="_VisitorId">شماره ویزیتور</param>
       /// <param name="TypeDocumentId">شماره سند</param>
       /// <param name="_FromDate">از تاریخ</param>
       /// <param name="_ToDate">تا تاریخ</param>
       /// <param name="_fromtime">از ساعت</param>
       /// <param name="_toTime">تا ساعت</param>
       /// <param name="_FromNumber">از شماره</param>
       /// <param name="_ToNumber">تا شماره</param>
       /// <param name="_referId">مرجع فاکتور</param>
       /// <param name="_StartPage">شماره صفحه</param>
       /// <param name="_PageCount">تعدا ردیف در هر صفحه</param>
       /// <param name="RowCountAll"></param>
       /// <returns></returns>
       public List<ClassFactor> GetShowPishFactor(int? _USID, int? _users, int? _CustomerId, int? _VisitorId, int? TypeDocumentId, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime
      , TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _referId, bool? _Recycle, string _referStatus, decimal? RequestFirstNum, decimal? RequestEndNum, int? _StartPage, int? _PageCount, out int RowCountAll)
       {
           // Fetches one page of order factors and, with a second query, the total row count used
           // for paging.
           List<ClassFactor> list = new List<ClassFactor>();
           // The page is materialized before the count query runs, so the two procedure calls
           // execute one after the other on the shared context.
           var model = SharedClassStatic.asan_dbAsan7_Shared.sp_SeePishFacrorsList(_USID, _users, _CustomerId, _VisitorId, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _Recycle, _referStatus, RequestFirstNum, RequestEndNum, _StartPage, _PageCount).ToList();
           // The count procedure receives the same arguments as the list procedure and is expected
           // to return at least one row. An empty result makes FirstOrDefault return null, and
           // reading RowCountAll then throws to the caller.
           var model2 = SharedClassStatic.asan_dbAsan7_Shared.sp_SeePishFacrorsListRowCount(_USID, _users, _CustomerId, _VisitorId, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _Recycle, _referStatus, RequestFirstNum, RequestEndNum, _StartPage, _PageCount).ToList().FirstOrDefault().RowCountAll;
           // A null count becomes 0.
           RowCountAll = model2 ?? 0;
           // Factor_Description is the deleted label only when PishFactor_Recycle equals 1. Status
           // maps 0 and 1 to the first two labels and any other value, null included, to the
           // third. StatusID turns a null status into 0, and a null refer id also becomes 0.
           list = model.Select(c => new ClassFactor()
           {

               row = c.RowNum,
               CustomerName = c.CustomerNameFamily,
               Factor_FactorDate = c.PishFactor_FactorDate,
               Factor_ID = c.PishFactor_ID,
               Factor_FactorNum = c.PishFactor_FactorNum,
               Factor_DateSet = c.PishFactor_DateSet,
               VisitorName = c.visitor,
               Factor_Description = c.PishFactor_Recycle == 1 ? "حذف شده" : "",
               Factor_ReferID = c.PishFactor_ReferID == null ? 0 : (int)c.PishFactor_ReferID,
               Factor_TotalAmount = c.PishFactor_TotalAmount,
               Remain = c.Coding_Remained,
               CurrencyName=c.CurrencyUnit_Title,
               RequestNumber=c.PishFactor_RequestNumber,
               Status = c.PishFactor_Status == 0 ? "تایید نشده" : c.PishFactor_Status == 1 ? "تایید شده" : "قطعی شده",
               Factor_CustomerID = c.Customer_ID,
               Factor_USID = c.PishFactor_USID,
               StatusID = c.PishFactor_Status == null ? 0 : (int)c.PishFactor_Status


           }).ToList();

           return list;
       }
       #endregion
       #region ShowPishFactor
       /// <summary>
       /// دریافت فاکتور سفارش
       /// </summary>
       /// <param name="_USID">پذیرنده جاری</param>
       /// <param name="_users">همشاهده</param>
       /// <param name="_CustomerId">شماره مشتری</param>
       /// <param name="_VisitorId">شماره ویزیتور</param>
       /// <param name="TypeDocumentId">شماره سند</param>
       /// <param name="_FromDate">از تاریخ</param>
       /// <param name="_ToDate">تا تاریخ</param>
       /// <param name="_fromtime">از ساعت</param>
       /// <param name="_toTime">تا ساعت</param>
       /// <param name="_FromNumber">از شماره</param>
       /// <param name="_ToNumber">تا شماره</param>
       /// <param name="_referId">مرجع فاکتور</param>
       /// <param name="_StartPage">شماره صفحه</param>
       /// <param name="_PageCount">تعدا ردیف در هر صفحه</param>
       /// <param name="RowCountAll"></param>
       /// <returns></returns>
       public List<ClassFactor> GetDashBoardPishFactor(int? _USID, int? _users, int? _CustomerId, int? _VisitorId, int? TypeDocumentId, DateTime? _FromDate, DateTime? _ToDate, TimeSpan? _fromtime
       , TimeSpan? _toTime, int? _FromNumber, int? _ToNumber, int? _referId, bool? _Recycle, string _referStatus, decimal? RequestFirstNum, decimal? RequestEndNum, int? _StartPage, int? _PageCount, out int RowCountAll)
       {
           // Has the same shape as GetShowPishFactor but reads the dashboard procedures. Callers
           // get the same ClassFactor fields and the same paging contract.
           List<ClassFactor> list = new List<ClassFactor>();
           // The page of rows is materialized first, and the count procedure below is then called
           // with identical arguments.
           var model = SharedClassStatic.asan_dbAsan7_Shared.usp_DashBoardPishFactorsList(_USID, _users, _CustomerId, _VisitorId, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _Recycle, _referStatus, RequestFirstNum, RequestEndNum, _StartPage, _PageCount).ToList();
           // As in GetShowPishFactor, an empty count result throws on the RowCountAll access,
           // because this method has no try/catch.
           var model2 = SharedClassStatic.asan_dbAsan7_Shared.usp_DashBoardPishFactorsListRowCount(_USID, _users, _CustomerId, _VisitorId, _FromDate, _ToDate, _fromtime, _toTime, _FromNumber, _ToNumber, _referId, _Recycle, _referStatus, RequestFirstNum, RequestEndNum, _StartPage, _PageCount).ToList().FirstOrDefault().RowCountAll;
           // A null count from the procedure is reported as 0.
           RowCountAll = model2 ?? 0;
           // The mapping matches GetShowPishFactor field for field, so a change to one mapping
           // usually needs the same change in the other.
           list = model.Select(c => new ClassFactor()
           {

               row = c.RowNum,
               CustomerName = c.CustomerNameFamily,
               Factor_FactorDate = c.PishFactor_FactorDate,
               Factor_ID = c.PishFactor_ID,
               Factor_FactorNum = c.PishFactor_FactorNum,
               Factor_DateSet = c.PishFactor_DateSet,
               VisitorName = c.visitor,
               Factor_Description = c.PishFactor_Recycle == 1 ? "حذف شده" : "",
               Factor_ReferID = c.PishFactor_ReferID == null ? 0 : (int)c.PishFactor_ReferID,
               Factor_TotalAmount = c.PishFactor_TotalAmount,
               Remain = c.Coding_Remained,
               CurrencyName = c.CurrencyUnit_Title,

               RequestNumber = c.PishFactor_RequestNumber,
               Status = c.PishFactor_Status == 0 ? "تایید نشده" : c.PishFactor_Status == 1 ? "تایید شده" : "قطعی شده",
               Factor_CustomerID = c.Customer_ID,
               Factor_USID = c.PishFactor_USID,
               StatusID = c.PishFactor_Status == null ? 0 : (int)c.PishFactor_Status


           }).ToList();

           return list;
       }
       #endregion
   }
}
