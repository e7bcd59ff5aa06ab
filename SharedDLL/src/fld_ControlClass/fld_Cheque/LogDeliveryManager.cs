/*
 * Writes audit rows to the LogCheques table. Type 1 records cheques handed over from one user to
 * another, type 2 records an edit with old and new values, and type 3 records a deletion with all
 * new-side fields null. Every row records SharedClassStatic.USID as the acting user and
 * DateTime.Now as the time it was logged. Each method opens its own context and submits once, and
 * all errors go to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.OperationRegister;
using SharedDLL.DatabaseContext;


namespace SharedDLL.fld_ControlClass.fld_Cheque
{
   public class LogDeliveryManager
    {

       /// <summary>
       /// Builds one type-1 row per cheque and inserts them all in a single SubmitChanges call. It
       /// returns 1 on success and -1 on any exception, such as a null list. An empty list submits
       /// nothing and still returns 1.
       /// </summary>
       public int  LogDeliveryCheque(List<CheckShareintoAccount> lstCheque,
                                      int _usIdTahvilDahande, int _usIdTahvilGirande,
                                         string _Description , DateTime _date)
       {
           int result = 0;
           try
           { 
               
               List<LogCheque> LogChequeList = new List<LogCheque>();

               foreach (var Item in lstCheque)
               {
                    LogCheque LogairsShelfActionItem = new LogCheque();               

                    LogairsShelfActionItem.LogCheque_Type = 1;
                    LogairsShelfActionItem.LogCheque_USID = SharedClassStatic.USID;

                    LogairsShelfActionItem.LogCheque_USID_TahvilDahande = _usIdTahvilDahande;
                    LogairsShelfActionItem.LogCheque_USID_TahvilGirande = _usIdTahvilGirande;

                    LogairsShelfActionItem.LogCheque_SerialIdOld = Item.SerialID;
                    // A cheque with no calendar date is logged with no old calendar date.
                    LogairsShelfActionItem.LogCheque_OldCalenderDate = Item.CalendarDate;
                    LogairsShelfActionItem.LogCheque_OldAmount = Item.Amount;
                    LogairsShelfActionItem.LogCheque_ChequeId = Item.CheckID;
                    // DateSet is the moment of logging, while LogCheque_Date below takes the
                    // caller's _date, so the two can differ.
                    LogairsShelfActionItem.LogCheque_DateSet = DateTime.Now;                    
                    LogairsShelfActionItem.LogCheque_Description = _Description;
                    LogairsShelfActionItem.LogCheque_RowIdOld = Item.RowIDCheck;
                    LogairsShelfActionItem.LogCheque_Date = _date;

                    LogChequeList.Add(LogairsShelfActionItem);
               }
           
               using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
               {
                 context.LogCheques.InsertAllOnSubmit(LogChequeList);             
                 context.SubmitChanges();
                 result = 1;
               }

           return result;
           }
           catch (Exception ex)
           {
               ClassExceptions.exeption(ex);
               return result = -1;
           }
          
       }

       /// <summary>
       /// Old-side fields come from oldCheck and new-side fields from NewCheck, with a fixed
       /// description. The cheque id and owner are taken from oldCheck only. A null argument throws
       /// inside the try block and is only logged.
       /// </summary>
       public void LogEditCheque( AccountingDataContext.Check oldCheck ,AccountingDataContext.Check NewCheck)
       {
           try
           {
           LogCheque LogairsShelfActionItem = new LogCheque();

           LogairsShelfActionItem.LogCheque_Type = 2;
           LogairsShelfActionItem.LogCheque_USID = SharedClassStatic.USID;
           LogairsShelfActionItem.LogCheque_SerialIdOld = oldCheck.Check_SerialID;
           LogairsShelfActionItem.LogCheque_OldCalenderDate = oldCheck.Check_CalendarDate;
           LogairsShelfActionItem.LogCheque_NewCalenderDate = NewCheck.Check_CalendarDate;
           LogairsShelfActionItem.LogCheque_OldAmount = oldCheck.Check_Amount;
           LogairsShelfActionItem.LogCheque_NewAmount = NewCheck.Check_Amount;
           LogairsShelfActionItem.LogCheque_ChequeId = oldCheck.Check_ID;
           LogairsShelfActionItem.LogCheque_DateSet = DateTime.Now;
           LogairsShelfActionItem.LogCheque_Description = "ویرایش مشخصات چک" ;
           LogairsShelfActionItem.LogCheque_RowIdOld = oldCheck.Check_RowID;
           LogairsShelfActionItem.LogCheque_RowIdNew = NewCheck.Check_RowID;
           LogairsShelfActionItem.LogCheque_ChequeOwnerID = oldCheck.Check_CustomerID;
           LogairsShelfActionItem.LogCheque_SerialIdNew = NewCheck.Check_SerialID;

           using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
           {
               context.LogCheques.InsertOnSubmit(LogairsShelfActionItem);
               context.SubmitChanges();
           }
              
          }
           catch (Exception ex)
           {            
               ClassExceptions.exeption(ex);
            }
          
       }

       /// <summary>
       /// Records only the cheque's prior state before deletion, with a fixed description.
       /// </summary>
       public void LogDeleteCheque( AccountingDataContext.Check oldCheck)
       {
           try
           {


           LogCheque LogairsShelfActionItem = new LogCheque();

           LogairsShelfActionItem.LogCheque_Type = 3;
           LogairsShelfActionItem.LogCheque_USID = SharedClassStatic.USID;
           LogairsShelfActionItem.LogCheque_SerialIdOld = oldCheck.Check_SerialID;
           LogairsShelfActionItem.LogCheque_OldCalenderDate = oldCheck.Check_CalendarDate;
           // New-side values are set to null explicitly so a deletion row cannot be mistaken for
           // an edit.
           LogairsShelfActionItem.LogCheque_NewCalenderDate = null;
           LogairsShelfActionItem.LogCheque_OldAmount = oldCheck.Check_Amount;
           LogairsShelfActionItem.LogCheque_NewAmount = null;
           LogairsShelfActionItem.LogCheque_ChequeId = oldCheck.Check_ID;
           LogairsShelfActionItem.LogCheque_DateSet = DateTime.Now;
           LogairsShelfActionItem.LogCheque_Description = "حذف چک" ;
           LogairsShelfActionItem.LogCheque_RowIdOld = oldCheck.Check_RowID ;
           LogairsShelfActionItem.LogCheque_RowIdNew = null;
           LogairsShelfActionItem.LogCheque_ChequeOwnerID = oldCheck.Check_CustomerID;
           LogairsShelfActionItem.LogCheque_SerialIdNew = null;

           using (AccountingDataContextDataContext context = new GetContaxt().GetContaxta() as AccountingDataContextDataContext)
           {
               context.LogCheques.InsertOnSubmit(LogairsShelfActionItem);
               context.SubmitChanges();
           }
              
           }
           catch (Exception ex)
           {            
               ClassExceptions.exeption(ex);
            }
       }

    }
}
