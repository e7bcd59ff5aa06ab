/*
 * Carries unfinished installment plans from the source data context into the new one. Transfer
 * reads the detail report of installment rows and groups it by installment id. For each id it
 * builds a fresh plan header from the matching non-recycled source installment. It then folds
 * negative payable rows into the following row and saves the resulting rows into dbConNew through
 * SaveAghsat. GetFishID derives the next fish number from dbConNew. Exceptions in either method
 * are passed to ClassExceptions.exeption instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataBase.GetFromDatabase;
using AccountingDataContext;
using System.Windows.Input;
using System.Windows;
using SharedDLL.fld_ControlClass.fld_Product;
using DataBase.SaveToDatabase;
using System.Windows.Controls;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.fld_Installment;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.DocumentEngine;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ClosingBegining
{
    public class BastanHesab_Aghsat
    {
        /// <summary>
        /// Source context: installments are only read from here.
        /// </summary>
        AccountingDataContext.AccountingDataContextDataContext dbCon;
        /// <summary>
        /// Target context that SaveAghsat writes the new plans into and GetFishID reads from.
        /// </summary>
        AccountingDataContext.AccountingDataContextDataContext dbConNew;
        DateTime DateSet;
        GetInstallment LoadOperation = new GetInstallment();
        public BastanHesab_Aghsat(AccountingDataContext.AccountingDataContextDataContext _dbCon, AccountingDataContext.AccountingDataContextDataContext _dbConNew, DateTime now)
        {
            dbCon = _dbCon;
            dbConNew = _dbConNew;
            DateSet = now;
        }

        public void Transfer()
        {

            // An exception in any iteration jumps straight to the catch, so plans after the
            // failing one are not saved.
            try
            {
                IQueryable<Installment> ls = dbCon.Installments.Where(
                    i => i.Installment_Recycle == false || i.Installment_Recycle == null
                    );

                csRemainInstallmentManager Instalment = new csRemainInstallmentManager();

                List<csInstalmentDetail> ld = Instalment.GetInstallMentsReport(null, null, null);

                var RemainInstallmentSum = ld.GroupBy(p => p.IdInstalment)
                .Select(p => new cn<int, decimal>(p.Key, p.Sum(q => q.Remain)));

                foreach (cn<int, decimal> item in RemainInstallmentSum)
                {
                    List<csInstalmentDetail> ls1 = ld.Where(p => p.IdInstalment == item.installment_ID).ToList();

                    List<csInstalmentDetail> lst = new List<csInstalmentDetail>();

                    // The header values are copied from this source record; if no non-recycled
                    // installment has this id, the property reads below throw.
                    Installment tmp = ls.Where(p => p.Installment_ID == item.installment_ID).FirstOrDefault();

                    Installment ins = new Installment()
                    {
                        Installment_Description = string.Format("مبلغ کل در سال مالی قبل : {0}", tmp.Installment_TotalAmount != null 
                        ? tmp.Installment_TotalAmount.Value.ToString("N0") : null),
                        Installment_Count = ls1.Count,
                        Installment_FactorID = 0,
                        Installment_idRecivePrePayment = 0,
                        Installment_CustomerID = tmp.Installment_CustomerID,
                        Installment_PrePayment = 0,
                        Installment_ProfitPercent = tmp.Installment_ProfitPercent,
                        Installment_isFinal = false,
                        Installment_ClearingType = 0,
                        Installment_DateSet = DateTime.Now,
                        Installment_Recycle = false,
                        Installment_Rond = tmp.Installment_Rond,
                        Installment_TotalAmount = ls1.Sum(p => p.Payable),
                        Installment_Amount = tmp.Installment_Amount,//اصل مبلغ
                        Installment_SpansorAdress1 = tmp.Installment_SpansorAdress1,
                        Installment_SpansorAdress2 = tmp.Installment_SpansorAdress2,
                        Installment_SpansorName1 = tmp.Installment_SpansorName1,
                        Installment_SpansorName2 = tmp.Installment_SpansorName2,
                        Installment_SpansorTel1 = tmp.Installment_SpansorTel1,
                        Installment_SpansorTel2 = tmp.Installment_SpansorTel2,
                        Installment_FirstDate = tmp.Installment_FirstDate,
                        Installment_USID = tmp.Installment_USID,
                        Installment_FishID = tmp.Installment_FishID
                    };

                     // Holds a negative payable carried forward to the next row; its Payable
                     // starts at the default for a new csInstalmentDetail.
                     csInstalmentDetail ci = new csInstalmentDetail();
                   
                    int nn = ls1.Count;
                    for (int i = 0; i < nn; i++)
                    {
                        // A negative balance from the previous row is subtracted from this row.
                        // For payables -30, 100, 50: the first row is dropped, the second becomes
                        // 70, and the third stays 50.
                        if (ci.Payable != 0)
                        {
                            ls1[i].Payable += ci.Payable;
                            ci.Payable = 0;
                        }

                        // A row that is still negative is not saved. It carries its value onward,
                        // and the header's count drops by one, so the example ends with count 2.
                        if (ls1[i].Payable < 0)
                        {
                            ci.Payable = ls1[i].Payable;
                            ins.Installment_Count--;
                        }
                        else
                        {
                            // Surviving rows are reset to unpaid, with their amount set to the
                            // remaining payable. The header total (120 in the example) was summed
                            // before this loop.
                            ls1[i].Amount = ls1[i].Payable;
                            ls1[i].ReciveAmount = 0;
                            ls1[i].ReciveDate = null;
                            ls1[i].idRecive = 0;
                            lst.Add(ls1[i]);
                        }
                    }

                    InsertEditInstallment isr = new InsertEditInstallment();
                    int result = isr.SaveAghsat(ins, null, lst, null, null, dbConNew);
                }
                
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);;
            }
            

        }

        /// <summary>
        /// Returns the stored Installment_FishID plus one, e.g. 41 gives 42. It returns 1 when no
        /// installment comes back or its fish id is null, and 0 if the lookup throws.
        /// </summary>
        public decimal GetFishID()
        {
            decimal FishID = 0;
            

            try
            {
                Installment _Installment = LoadOperation.GetInstallments(dbConNew);
                if (_Installment != null)
                    FishID = (_Installment.Installment_FishID ?? 0) + 1;
                else
                    FishID = 1;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex);
            }
            return FishID;
        }
    }
}
