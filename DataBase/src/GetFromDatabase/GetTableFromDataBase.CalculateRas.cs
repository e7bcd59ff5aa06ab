
/*
 * Handles several receipt and invoice tasks for GetTableFromDataBase. EditRecive asks the user for
 * a document type and float code choices, builds a RecivePayment that points back to the edited
 * receipt, and hands it to InsertRecivePayment; it then saves attachments and a log entry.
 * CalcuteAmount totals invoice detail lines into one formatted amount, and CreateDesc builds a
 * payment description from a bank or cash record. The CalculateRas overloads and CalculateRas1
 * find an amount-weighted average due date for a list of checks. The last three methods each open
 * their own data context and read a balance or a price.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data.SqlClient;
using AccountingDataContext;
using System.Data;
using System.Windows.Controls;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DatabaseContext;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Bank;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.AsanMessageBox;
using DataBase.GetFromDatabase;
using System.Data.Linq;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.fld_ClassAttachmentFile;
using SharedDLL.fld_ControlClass.classes;

namespace DataBase.GetFromDatabase
{
    public partial class GetTableFromDataBase
    {
        #region خدمات




        /// <summary>
        /// Saves an edited receipt as a new RecivePayment whose EditID is the old receipt id. It
        /// first gets float codes for the grid rows and checks, then calls
        /// InsertRecivePayment.EditReciveAndPay. Attachments and the log are written only when a
        /// positive new id comes back. Errors go to ClassExceptions and the method returns
        /// normally, so callers get no failure signal. Several parameters, such as type,
        /// lstSaveCheckCustomer, DocNumber and lstPrevCustomerDoc, are not read in this body.
        /// </summary>
        private void EditRecive(int type, List<csCustomerDocumnet> lstSaveCheckCustomer,
               List<csListCheckDocument> lstSaveCheck,
               int CustomerID, int DocNumber, int? requestnum, DateTime dtp, decimal fishid, int recieveid
               , string Desc, List<csCustomerDocumnet> lstPrevCustomerDoc
            , List<cslstShowReceive> grdshow, List<csFileAttach> lstFile)
        {
            try
            {
                decimal OutID = new decimal();
                string DescriptionExc = "";
                decimal famount = 0;
                List<csCodingfloatRefer> lstCodingfloatRefer = new List<csCodingfloatRefer>();
                List<ShowMessageAccounting> lstmessage = new List<ShowMessageAccounting>();
                // Builds the float code list from the grid rows and checks; the first argument 4
                // selects the kind of list GetListCodingfloatPayment returns.
                List<csCodingfloatReferWithDetail> lstfloat = new LoadfloatCodeAndReferfloat().GetListCodingfloatPayment(4, null,null, grdshow,lstSaveCheck);
                int inttype = 1;
                // User option 1431 forces the document type dialog to open even when there are no
                // float codes.
                var condition = new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(1431);
                if (lstfloat.Count > 0 || condition)
                {
                    foreach (var item in lstfloat)
                    {
                        var idFromCoding = lstCodingfloatRefer.Where(w => w.CodingfloatRefer_Coding == item.Coding).FirstOrDefault();
                        if (idFromCoding != null)
                        {
                            item.floatReferID = idFromCoding.CodingfloatRefer_floatCodeID;
                            item.lstcsCodingfloatRefer.Where(w => w.CodingfloatRefer_floatCodeID == idFromCoding.CodingfloatRefer_floatCodeID).FirstOrDefault().selectedID = idFromCoding.selectedID;
                        }

                    }
                    // The dialog edits the items of lstfloat in place, so floatReferID values
                    // chosen there are read back below.
                    var lstwinDocumenttype = new winDocumentType(condition, lstfloat, 1);
                    lstwinDocumenttype.ShowDialog();
                    // If the dialog returns 0 or less, inttype keeps its default of 1.
                    if (lstwinDocumenttype.DocumentTypeID > 0)
                    {
                        inttype = lstwinDocumenttype.DocumentTypeID;
                    }
                }

                // The list is rebuilt after the dialog so that it holds only the codes the user
                // gave a float reference, that is, items with floatReferID above 0.
                lstCodingfloatRefer = new List<csCodingfloatRefer>();
                foreach (var item in lstfloat)
                {
                    if (item.floatReferID > 0)
                        lstCodingfloatRefer.Add(new csCodingfloatRefer
                        {
                            CodingfloatRefer_Coding = item.Coding,
                            CodingfloatRefer_floatCodeID = item.floatReferID,
                        });
                }
               
                // ReferID 3 is also passed as the refer argument to EditReciveAndPay and to
                // EditFileAttach, so all three calls use the same value. RecycleDateSet and
                // RecycleUSID record when and by whom the old receipt was replaced.
                RecivePayment tbl= new RecivePayment
                {
                    RecivePayment_CustomerID = CustomerID,
                    RecivePayment_VisitorID = null,
                    RecivePayment_USID = SharedClassStatic.USID,
                    RecivePayment_FishID = fishid,
                    RecivePayment_RequestNumber = requestnum,
                    RecivePayment_Date = dtp,
                    RecivePayment_ReferID = 3,
                    RecivePayment_EditID = recieveid,
                    RecivePayment_RecycleDateSet = DateTime.Now,
                    RecivePayment_RecycleUSID = SharedClassStatic.USID,
                    RecivePayment_DateSet = DateTime.Now,
                    RecivePayment_Description = Desc
                };
                // The return value is the new receipt id. The out values famount, lstmessage and
                // DescriptionExc are not used afterwards, and OutID is passed as 0.
                int reciveid = new InsertRecivePayment().EditReciveAndPay(out famount, out lstmessage, 1040100004L, tbl,
                    null, grdshow, null, null, lstSaveCheck, 1,
                    OutID, 3, recieveid, out DescriptionExc, inttype, lstCodingfloatRefer, false);

                if (reciveid > 0)
                {

                    // Attachments are linked to the new id reciveid, not to the old recieveid.
                    new ClassAttachmentFile().EditFileAttach(lstFile, reciveid, 3, false);
                    // Log code 57 records the old receipt id, the fish id and the new id together,
                    // so the edit can be traced.
                    new ClassSettings().SaveLog(57, recieveid, fishid, reciveid);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }



        #endregion
        #region فاکتور فروش
      
        /// <summary>
        /// Reports progress at 90 when a progress bar is given, then calls LoadFactor with an
        /// account id of 0 and the given factor id. With the default id of 0, a zero factor id is
        /// passed through unchanged.
        /// </summary>
        public void LoadFactorEdit(UcProgressbar _ucprogressBar = null, int id=0)
        {
            try
            {
                if (_ucprogressBar!=null)
                _ucprogressBar.SetProgress(90, "بروز رسانی فونت حروف  ", true);

                decimal AccountID = new decimal();
                var FactorID = id;

                LoadFactor(AccountID, FactorID);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }
    
        #endregion

        /// <summary>
        /// Shared translator used by CreateDesc. Each call passes a key and a fallback text.
        /// </summary>
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        GetFactorForLoad LoadFactorItem = new GetFactorForLoad();
        #region محاسبه مبلغ از جدول جزًییات فاکتور
        /// <summary>
        /// Sums fee times DisplayCount over ordinary lines; lines of the condition-discount, duty
        /// and tax kinds are left out of this sum. Discount adds both per-line discount columns
        /// plus the Fee of condition-discount lines. Tax and duties add the per-line amounts plus
        /// the TotalAmount of the matching calculation lines. The result is Sum + Tax + Duties −
        /// Discount. Example: one line with fee 100, count 2, discount 10 and tax 9 gives 200 + 9 −
        /// 10 = 199, returned as "199".
        /// </summary>
        public string CalcuteAmount(List<ClassFactorDetail> lstDetail)
        {
            try
            {
                decimal SumAmount = (decimal)lstDetail.Where(w =>
                    w.FactorDetail_ReferFactoDetailID != (int)enumFactorDetailReferID.DiscountCoditiFactor
                    && w.FactorDetail_ReferFactoDetailID != (int)enumFactorDetailReferID.DutyCalculationFactor
                    && w.FactorDetail_ReferFactoDetailID != (int)enumFactorDetailReferID.TaxCalculationFactor).Sum(s =>
                        (s.FactorDetail_Fee * s.FactorDetail_DisplayCount));
                var sumbudget = SumAmount.ToString("#.##");

                decimal Discount = lstDetail.Sum(s => s.FactorDetail_DiscountAmount) +
                    lstDetail.Sum(s => s.FactorDetail_DiscountAmount2) +
                    lstDetail.Where(w => w.FactorDetail_ReferFactoDetailID == (int)enumFactorDetailReferID.DiscountCoditiFactor).Sum(s => s.FactorDetail_Fee);
                var sumdiscount = Discount.ToString("#.##");


                decimal Tax = (decimal)(lstDetail.Sum(s => s.FactorDetail_TaxAmount) +
                    lstDetail.Where(w => w.FactorDetail_ReferFactoDetailID == (int)enumFactorDetailReferID.TaxCalculationFactor).Sum(s => s.FactorDetail_TotalAmount));
                var sumTax = Tax.ToString("#.##");

                decimal Duties = (decimal)(lstDetail.Sum(s => s.FactorDetail_DuesAmount) +
                    lstDetail.Where(w => w.FactorDetail_ReferFactoDetailID == (int)enumFactorDetailReferID.DutyCalculationFactor).Sum(s => s.FactorDetail_TotalAmount));
                var sumDuties = Duties.ToString("#.##");

                var sumSent = lstDetail.Where(w => w.FactorDetail_ReferFactoDetailID == (int)enumFactorDetailReferID.SendCalculationFactor).Sum(w => w.DisplayCount).ToString("#.##");
                // The "#.##" format rounds to two decimals. It also gives an empty string for a
                // zero total, the same as the exception path below.
                var summaryMoney = (SumAmount + Tax + Duties - Discount).ToString("#.##");
                return summaryMoney;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
            return "";

        }
        #endregion
        #region محاسبه تاریخ پرداخت

         /// <summary>
         /// Returns "Pay from bank" with the bank name and branch for refer 8, the cash name for 9,
         /// and the discount text for 10. Any other refer gives an empty string. The bank and cash
         /// lists load outside the try, so a failure while loading them reaches the caller. If ID
         /// matches no record, the null dereference is caught and "" is returned.
         /// </summary>
         private string CreateDesc(int? Refer, int? ID)
        {
            string desc = "";
            List<Bank> lstBank = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetBank();
            List<Cash> lstCash = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetCash();

            try
            {
                switch (Refer)
                {
                    case 8:
                        var bank = lstBank.Where(w => w.Bank_ID == ID).FirstOrDefault();
                        desc = Lang.ChangLanguage("General.PayAsBank", "پرداخت از بانک") + " " + bank.Bank_Name + " " + Lang.ChangLanguage("Message.Branch", "شعبه") + " " + bank.Bank_Branch;
                        break;
                    case 9:
                        var cash = lstCash.Where(w => w.Cash_ID == ID).FirstOrDefault();
                        desc = Lang.ChangLanguage("Message.CashPayment", "پرداخت نقدی از") + " " + cash.Cash_Name;
                        break;
                    case 10:
                        desc = Lang.ChangLanguage("General.DisFac", "تخفیف");
                        break;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
            return desc;
        }
        #endregion

        #region محاسبه تاریخ رسید موجودی


         /// <summary>
         /// Returns today plus the amount-weighted average number of days until each document's
         /// DateClandar. Dates before dateNow.Date count as 0 days. Example: 1000 due in 10 days
         /// and 3000 due in 30 days give (10000 + 90000) / 4000 = 25, so the result is dateNow + 25
         /// days, with Days = 25 and SumPriceRas = 4000. An empty list returns default(DateTime)
         /// and zeros.
         /// </summary>
         public DateTime CalculateRas(List<csOwnerDocument> _lstSaveCheck, DateTime dateNow, out decimal Days, out decimal SumPriceRas)
         {
             DateTime dtCalcuteRas = new DateTime();
             Days = 0;
             SumPriceRas = 0;
             try
             {
                 if (_lstSaveCheck.Count > 0)
                 {

                     int[] ارز = new int[_lstSaveCheck.Count];
                     decimal[] price = new decimal[_lstSaveCheck.Count];

                     for (int i = 0; i < _lstSaveCheck.Count; i++)
                     {
                         // Days are counted from dateNow.Date, but AddDays below adds them to
                         // dateNow itself, so any time of day in dateNow stays in the result.
                         TimeSpan span1 = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                         if (span1.Days < 0)
                             ارز[i] = 0;
                         else
                             ارز[i] = Convert.ToInt32(span1.Days);
                         price[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                     }
                     decimal sumOfValue = 0;
                     decimal sumOfValue1 = 0;

                     for (int i = 0; i < _lstSaveCheck.Count; i++)
                     {
                         sumOfValue += ارز[i] * price[i];
                         sumOfValue1 += price[i];
                     }

                     decimal avg = 0;
                     // When every document is due today or earlier, sumOfValue is 0. avg then
                     // stays 0 and the result is dateNow.
                     if (sumOfValue1 != 0 && sumOfValue != 0)
                         avg = sumOfValue / sumOfValue1;
                     Days = avg;
                     SumPriceRas = sumOfValue1;
                     // Convert.ToInt32 rounds to the nearest whole day, and halves go to the even
                     // number. Days keeps the unrounded average.
                     int avg1 = Convert.ToInt32(avg);
                     // Day counts are never negative, so avg can drop below 0 only when amounts
                     // are negative. In that case the date stays default and both outputs are
                     // reset to 0.
                     if (Days >= 0)
                     {
                         dtCalcuteRas = dateNow.AddDays(avg1);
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
                 ClassExceptions.exeption(ex,"");
             }
             return dtCalcuteRas;
         }

        /// <summary>
        /// Works like the csOwnerDocument overload, except that a single document returns its own
        /// DateClandar and Amount directly. That date is not clamped to today and is not rebuilt
        /// from dateNow.
        /// </summary>
        public DateTime CalculateRas(List<csCustomerDocumnet> _lstSaveCheck, DateTime dateNow, out decimal Days, out decimal SumPriceRas)
        {
            DateTime dtCalcuteRas = new DateTime();
            Days = 0;
            SumPriceRas = 0;
            try
            {

                if (_lstSaveCheck.Count == 1)
                {
                    SumPriceRas = _lstSaveCheck.FirstOrDefault().Amount;
                    dtCalcuteRas = _lstSaveCheck.FirstOrDefault().DateClandar;
                }
                if (_lstSaveCheck.Count > 1)
                {
                    int[] ارز = new int[_lstSaveCheck.Count];
                    decimal[] price = new decimal[_lstSaveCheck.Count];

                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        TimeSpan span1 = _lstSaveCheck[i].DateClandar.Subtract(dateNow.Date);
                        if (span1.Days < 0)
                            ارز[i] = 0;
                        else
                            ارز[i] = Convert.ToInt32(span1.Days);
                        price[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                    }

                    decimal sumOfValue = 0;
                    decimal sumOfValue1 = 0;

                    for (int i = 0; i < _lstSaveCheck.Count; i++)
                    {
                        sumOfValue += ارز[i] * price[i];
                        sumOfValue1 += price[i];
                    }
                    decimal avg = 0;
                    if (sumOfValue1 != 0 && sumOfValue != 0)
                        avg = sumOfValue / sumOfValue1;
                    Days = avg;
                    SumPriceRas = sumOfValue1;
                    int avg1 = Convert.ToInt32(avg);

                    if (Days >= 0)
                    {
                        dtCalcuteRas = dateNow.AddDays(avg1);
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
                ClassExceptions.exeption(ex,"");
            }
            return dtCalcuteRas;
        }


        /// <summary>
        /// Same weighted average over the CalendarDate of each check, with the single-check
        /// shortcut. There is no try here, so exceptions reach the caller.
        /// </summary>
        public DateTime CalculateRas1(List<csListCheckDocument> _lstSaveCheck, DateTime dateNow, out decimal Days, out decimal SumPriceRas)
        {
            DateTime dtCalcuteRas = new DateTime();
            Days = 0;
            SumPriceRas = 0;
            if (_lstSaveCheck.Count == 1)
            {
                SumPriceRas = _lstSaveCheck.FirstOrDefault().Amount;
                dtCalcuteRas = _lstSaveCheck.FirstOrDefault().CalendarDate;
            }
            else if (_lstSaveCheck.Count > 1)
            {
                int[] ارز = new int[_lstSaveCheck.Count];
                decimal[] price = new decimal[_lstSaveCheck.Count];

                for (int i = 0; i < _lstSaveCheck.Count; i++)
                {
                    TimeSpan span1 = _lstSaveCheck[i].CalendarDate.Subtract(dateNow.Date);
                    if (span1.Days < 0)
                        ارز[i] = 0;
                    else
                        ارز[i] = Convert.ToInt32(span1.Days);
                    price[i] = Convert.ToDecimal(_lstSaveCheck[i].Amount);
                }

                decimal sumOfValue = 0;
                decimal sumOfValue1 = 0;

                for (int i = 0; i < _lstSaveCheck.Count; i++)
                {
                    sumOfValue += ارز[i] * price[i];
                    sumOfValue1 += price[i];
                }
                decimal avg = 0;
                // Only a zero total amount is guarded here. If sumOfValue is 0, avg is still 0.
                if (sumOfValue1 != 0)
                    avg = sumOfValue / sumOfValue1;
                Days = avg;
                SumPriceRas = sumOfValue1;
                int avg1 = Convert.ToInt32(avg);
                if (Days >= 0)
                {
                    dtCalcuteRas = dateNow.AddDays(avg1);
                }
                else
                {
                    SumPriceRas = 0;
                    Days = 0;
                }
            }

            return dtCalcuteRas;
        }
        #endregion
        /// <summary>
        /// Returns Coding_Remained of the first non-recycled Codings row with this coding, where
        /// Coding_Recycle is false or null. It returns null when no row matches and 0 after a
        /// logged exception.
        /// </summary>
        public decimal? GetRemainCash(long cashCoding)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return db.Codings.Where(w => w.Coding_Coding == cashCoding && (w.Coding_Recycle == false || w.Coding_Recycle == null))
                        .Select(w => w.Coding_Remained).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
            return 0;
        }

        /// <summary>
        /// Returns the price of the most recent row for this currency unit dated on or before _dtp.
        /// It returns null when no row qualifies and 0 after an exception.
        /// </summary>
        public decimal? GetFluctuations(int? _CurrencyID,DateTime? _dtp)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    return db.FluctuationsCommodityPrices.Where(w => w.FluctuationsCommodityPrices_CuurencyUnitID1 == _CurrencyID && w.FluctuationsCommodityPrices_Date<=_dtp)
                        .OrderByDescending(o => o.FluctuationsCommodityPrices_Date)
                        .Select(s=>s.FluctuationsCommodityPrices_CuurencyUnitPrice).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
            return 0;
        }

        /// <summary>
        /// Uses two queries: first it finds the non-recycled cash record's Cash_Coding, then it
        /// reads that coding's Coding_Remained, the same way GetRemainCash does. It returns 0 after
        /// an exception.
        /// </summary>
        public decimal? GetRemainCashBank(int cashid)
        {
            try
            {
                using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    long? coding = db.Cashes.Where(w => w.Cash_ID == cashid && (w.Cash_Recycle == false || w.Cash_Recycle == null))
                        .Select(w => w.Cash_Coding).FirstOrDefault();
                    return db.Codings.Where(w => w.Coding_Coding == coding && (w.Coding_Recycle == false || w.Coding_Recycle == null ))
                        .Select(w => w.Coding_Remained).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
            return 0;
        }
    }
}
