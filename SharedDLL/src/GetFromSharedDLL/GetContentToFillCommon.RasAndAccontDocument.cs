/*
 * Builds display and summary values for accounting screens: description text for an entry from its
 * reference code and a cash or bank record, an amount-weighted average due date for a list of
 * customer or owner cheques, a label for a pre-invoice status, the list of a product's units, and
 * an accounting document header with its detail rows. Every method except the status mapper
 * catches its exceptions, passes them to ClassExceptions.exeption and returns whatever it had
 * built so far. That value is an empty string, a default DateTime with zero outputs, an empty list
 * or an unfilled document. Cash and bank lookups create a new RepositoryService per call. The
 * document loader opens its own data context and hands detail loading to
 * GetAccountDocumentOperation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using System.Linq.Dynamic;
using AccountingDataContext;
using Intek.PcPosLibrary;
using Kiccc.Ing.PcPos;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using static SharedDLL.fld_ControlClass.fld_JournalClass.ClassFactorDetail;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace SharedDLL.GetFromSharedDLL
{
   public partial class GetContentToFillCommon
   {
       #region کامپلت بوتن کد سند
       /// <summary>
       /// Refer selects the kind of entry and ID is used only by codes 6 and 9 (cash record) and 8
       /// (bank record). Any other Refer value, including null, leaves the text empty. If building
       /// the text throws, the exception is logged and the empty text is returned.
       /// </summary>
       private string CreateDesc(int? Refer, int? ID)
       {
           string DescText = "";
           try
           {
               switch (Refer)
               {
                   // Codes 6 and 9 both read the cash record with the matching Cash_ID and differ
                   // only in the prefix placed before its name.
                   case 6://نقدی
                       Cash FirstOrd = new RepositoryService().GetCash().FirstOrDefault(w => w.Cash_ID == ID);
                       DescText = "دریافت نقدی به " + FirstOrd.Cash_Name;
                       break;
                   case 8://بانک
                       // The bank text joins the bank name and its branch after a fixed prefix and
                       // a fixed separator word.
                       Bank FirstBank = new RepositoryService().GetBank().FirstOrDefault(w => w.Bank_ID == ID);
                       DescText = "پرداخت از بانک " + FirstBank.Bank_Name + " شعبه " + FirstBank.Bank_Branch;
                       break;
                   case 9:
                       Cash FirstPay = new RepositoryService().GetCash().FirstOrDefault(w => w.Cash_ID == ID);
                       DescText = "پرداخت نقدی از " + FirstPay.Cash_Name;
                       break;
                   // Codes 7 and 10 share one fixed text and need no record lookup.
                   case 7://تخفیف
                   case 10:
                       DescText = "تخفیف";
                       break;
                   case 26:
                       DescText = " برگشتی مشتری";
                       break;
                   case 27:
                       DescText = " برگشتی خودمان";
                       break;
               }
           }
           catch (Exception ex)
           {
               ClassExceptions.exeption(ex, "");
           }
           return DescText;
       }
       #endregion
      
      #region محاسبه تاریخ سررسید
      /// <summary>
      /// With one cheque, its own amount and due date are returned unchanged and Days stays 0. With
      /// none, the default DateTime and zeros come back. With several, Days is the amount-weighted
      /// mean of days until due and the date is dateNow plus that mean rounded. Example: 1000 due
      /// in 10 days and 3000 due in 30 days give (10000 + 90000) / 4000 = 25, so the result is
      /// dateNow + 25 days.
      /// </summary>
      public DateTime CalculateRas(List<csCustomerDocumnet> _lstSaveCheck, DateTime dateNow, out decimal Days, out decimal SumPriceRas)
      {
          DateTime dateRas = new DateTime();
          Days = 0;
          SumPriceRas = 0;
        
          try
          {
              if (_lstSaveCheck.Count == 1)
              {
                  SumPriceRas = _lstSaveCheck.FirstOrDefault().Amount;
                  dateRas = _lstSaveCheck.FirstOrDefault().DateClandar;
              }
              if (_lstSaveCheck.Count > 1)
              {

                  int[] days = new int[_lstSaveCheck.Count];
                  decimal[] price = new decimal[_lstSaveCheck.Count];

                  for (int i = 0; i < _lstSaveCheck.Count; i++)
                  {
                      // Subtracting from dateNow.Date drops the time of day on dateNow. Cheques
                      // already past due count as 0 days, which pulls the average toward today
                      // instead of before it.
                      TimeSpan t = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                      if (t.Days < 0)
                          days[i] = 0;
                      else
                          days[i] = Convert.ToInt32(t.Days);
                      price[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                  }
                  decimal number = 0;
                  decimal numberr = 0;
                  for (int i = 0; i < _lstSaveCheck.Count; i++)
                  {
                      number += days[i] * price[i];
                      numberr += price[i];
                  }
                  decimal dis = 0;
                  // This guard avoids dividing by a zero total. When every cheque is due today or
                  // earlier, number is 0 and the mean stays 0, so the date is dateNow itself.
                  if (numberr != 0 && number != 0)
                      dis = number / numberr;

                  Days = dis;
                  SumPriceRas = numberr;
                  // Convert.ToInt32 on a decimal rounds to the nearest integer and sends halves to
                  // the even neighbour, so 12.5 becomes 12 and 13.5 becomes 14.
                  int k = Convert.ToInt32((dis));

                  // The days are clamped at zero, so Days goes negative only when the amounts sum
                  // negative. In that case both outputs reset to 0 and the returned date stays
                  // default.
                  if (Days >= 0)
                  {
                      dateRas = dateNow.AddDays(k);
                  }
                  else
                  {
                      SumPriceRas = 0;
                      Days = 0;
                  }


              }
          }
          catch (Exception ex)
          {
              ClassExceptions.exeption(ex, "");
          }
          return dateRas;
      }

      /// <summary>
      /// Unlike the customer overload, a single cheque also goes through the weighted path. Its
      /// result is therefore dateNow plus its clamped day count, keeping dateNow's time of day,
      /// rather than the cheque's own date. Example: one cheque of 500 due in 7 days gives 3500 /
      /// 500 = 7 and dateNow + 7 days. An empty list returns the default date with zeros.
      /// </summary>
      public DateTime CalculateRas(List<csOwnerDocument> _lstSaveCheck, DateTime dateNow, out decimal Days, out decimal SumPriceRas)
      {
          DateTime dateRas = new DateTime();
          Days = 0;
          SumPriceRas = 0;

          try
          {

              if (_lstSaveCheck.Count > 0)
              {

                  int[] days = new int[_lstSaveCheck.Count];
                  decimal[] price = new decimal[_lstSaveCheck.Count];

                  for (int i = 0; i < _lstSaveCheck.Count; i++)
                  {
                      TimeSpan t = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                      if (t.Days < 0)
                          days[i] = 0;
                      else
                          days[i] = Convert.ToInt32(t.Days);
                      price[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                  }
                  decimal number = 0;
                  decimal numberr = 0;
                  for (int i = 0; i < _lstSaveCheck.Count; i++)
                  {
                      number += days[i] * price[i];
                      numberr += price[i];
                  }
                  decimal dis = 0;
                  if (numberr != 0 && number != 0)
                      dis = number / numberr;

                  Days = dis;
                  SumPriceRas = numberr;
                  int k = Convert.ToInt32((dis));

                  if (Days >= 0)
                  {
                      dateRas = dateNow.AddDays(k);
                  }
                  else
                  {
                      SumPriceRas = 0;
                      Days = 0;
                  }


              }
          }
          catch (Exception ex)
          {
              ClassExceptions.exeption(ex, "");
          }
          return dateRas;
      }
      #endregion
      #region وضعیت پیش فاکتور ها
      private string SetPishFactorStatusString(int? StatusID)
      {
          string res = "";
          // A null status and 0 map to the same label, 1 and 2 have their own labels, and any
          // other value yields an empty string.
          if (StatusID == null || StatusID == 0)
              res = "تایید نشده";
          else if (StatusID == 1)
              res = "تایید شده";
          else if (StatusID == 2)
              res = "قطعی شده";
          return res;
      }
      #endregion
      //واحد های کالاو خدمات
      #region set Unit
      private List<csSelectUnit> SetUnitList(Product product, List<Unit> lstAllUnit)
      {
          // Units are added in first, second, third order, and a slot holding null or 0 is
          // skipped, so the list has zero to three entries. A title is null when lstAllUnit has no
          // matching Unit_ID. Equal ids in two slots produce two entries.
          List<csSelectUnit> lstUnit = new List<csSelectUnit>();
          try
          {
              if (product.Product_UnitFirst_ID != null && product.Product_UnitFirst_ID != 0)
              {
                  lstUnit.Add(new csSelectUnit
                  {
                      idUnit = product.Product_UnitFirst_ID ?? 0,
                      unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitFirst_ID).Select(s => s.Unit_Unit).FirstOrDefault()
                  });
              }
              if (product.Product_UnitSecond != null && product.Product_UnitSecond != 0)
              {
                  lstUnit.Add(new csSelectUnit
                  {
                      idUnit = product.Product_UnitSecond ?? 0,
                      unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitSecond).Select(s => s.Unit_Unit).FirstOrDefault()
                  });
              }
              if (product.Product_UnitThird != null && product.Product_UnitThird != 0)
              {
                  lstUnit.Add(new csSelectUnit
                  {
                      idUnit = product.Product_UnitThird ?? 0,
                      unitTitle = lstAllUnit.Where(w => w.Unit_ID == product.Product_UnitThird).Select(s => s.Unit_Unit).FirstOrDefault()
                  });
              }
          }
          catch (Exception ex)
          {
              ClassExceptions.exeption(ex, "");
          }
          return lstUnit;
      }
      #endregion
     //دریافت سند حسابداری

      public csAccontDocument FillAccontDocument(int? DocumentID)
      {
          // This instance is returned unfilled when no document has the given ID, including a null
          // ID, or when loading throws.
          csAccontDocument _csAccontDocument = new csAccontDocument();
          try
          {
              // The data context is disposed when the using block ends, so every value is copied
              // out inside it, including the lazily reached User and AccountingDocDetails.
              using (AccountingDataContextDataContext _DbAccounting = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
              {
                  AccountingDocument asd = _DbAccounting.AccountingDocuments.FirstOrDefault(w => w.AccountingDocument_ID == DocumentID);
                  if (asd != null)
                  {
                      _csAccontDocument.DateSet = asd.AccountingDocument_DateSet;
                      _csAccontDocument.DocumentDate = asd.AccountingDocument_DateDoc;
                      _csAccontDocument.DocumentDescription = asd.AccountingDocument_Description;
                      _csAccontDocument.DocumentID = asd.AccountingDocument_ID;
                      _csAccontDocument.FishID = asd.AccountingDocument_Number;
                      _csAccontDocument.IDCode = asd.AccountingDocument_IDCode;
                      _csAccontDocument.UserId = asd.AccountingDocument_USID;
                      // The user text reads first name, family name, then the user name in
                      // parentheses with a trailing space. It is empty when the document has no
                      // linked user.
                      _csAccontDocument.UserName = asd.User != null ? asd.User.Users_Name + " " + asd.User.Users_Family + " (" + asd.User.Users_UserName + ") " : "";

                      // Null creditor or debtor amounts count as zero, so a document with no
                      // detail rows sums to 0 on both sides.
                      _csAccontDocument.SumCreditorAmounts = asd.AccountingDocDetails.Sum(w => w.AccountingDocDetail_CreditorAmount ?? 0);
                      _csAccontDocument.SumDeptorAmounts = asd.AccountingDocDetails.Sum(w => w.AccountingDocDetail_DebtorAmount ?? 0);

                      GetAccountDocumentOperation dd = new GetAccountDocumentOperation();
                      // Detail rows are loaded by a separate operation with the same ID, using 0
                      // in place of null, and a false flag.
                      _csAccontDocument.ListDocumentDetail = dd.Load_Accounting_Documents_Detail_Edit(DocumentID ?? 0, false);
                  }
              }
          }
          catch (Exception ex)
          {
              ClassExceptions.exeption(ex, "");
          }
          return _csAccontDocument;
      }
   }
}
