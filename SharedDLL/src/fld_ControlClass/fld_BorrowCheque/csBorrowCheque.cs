/*
 * Defines a flat cheque record and a manager that saves one borrowed cheque together with a
 * matching performance row in a single transaction. SaveBorrowedCheques copies fields from the
 * csListCheckDocument argument into a new BorrowCheque entity and submits it so the database
 * assigns its key. It then inserts a BorrowChequePerformance that points at that key. Both submits
 * run inside one TransactionScope, so the method returns 1 after both succeed and 0 when an
 * exception is caught.
 */
using System;
using System.Transactions;
using AccountingDataContext;
using SharedDLL.DocumentEngine;

namespace SharedDLL.fld_ControlClass.fld_BorrowCheque
{
   /// <summary>
   /// Carries display fields such as customer name and code, bank name and status text alongside
   /// the stored columns. The manager below writes the BorrowCheque entity, not this class.
   /// </summary>
   public class csBorrowCheque
    {
        public int BorrowCheque_Id { get; set; }

        public int BorrowCheque_BankId { get; set; }

        public int BorrowCheque_CustomerId { get; set; }

        public int BorrowCheque_ReferId { get; set; }

        public int? BorrowCheque_USID { get; set; }

        public DateTime? BorrowCheque_DateSet { get; set; }

        public string BorrowCheque_SerialId { get; set; }


        public decimal BorrowCheque_Amount { get; set; }

        public string BorrowCheque_BranchName { get; set; }

        public string BorrowCheque_Checking { get; set; }

        public int BorrowCheque_Recycle { get; set; }

        public bool BorrowCheque_RecycleUSID { get; set; }

        public DateTime BorrowCheque_RecycleDate { get; set; }

        public string BorrowCheque_Description { get; set; }

        public DateTime? BorrowCheque_CalenderDate { get; set; }

        public int Row { get; set; }

        public string BorrowCheque_CustomerName { get; set; }

        public long? BorrowCheque_CustomerCode { get; set; }

        public string BorrowCheque_BankName { get; set; }

        public string BorrowCheque_RowId { get; set; }

        public string BorrowCheque_Status { get; set; }
    }



    public class csBorrowChequesManager
   {

       /// <summary>
       /// Overwritten on each SaveBorrowedCheques call and kept on the instance afterwards. The
       /// method parameters of the same names shadow these fields, hence the this. prefix.
       /// </summary>
       int uSID;
       int customer_ID;
    

       /// <summary>
       /// borrowCheque supplies the bank, amount, branch, checking, row id, serial, description,
       /// calendar date and refer id. customer_ID goes on both rows, and uSID goes only on the
       /// cheque row.
       /// </summary>
       public int SaveBorrowedCheques(AccountingDataContextDataContext dbCon, int uSID, int customer_ID, csListCheckDocument borrowCheque)
       {
           this.uSID = uSID;
           this.customer_ID = customer_ID;

           try
           {
              

               // If any step throws before Complete, disposing the scope rolls back both inserts
               // together, so no performance row can exist without its cheque.
               using (TransactionScope trScope = new TransactionScope())
               {

                   #region SaveBorrowedChequese

                     BorrowCheque borrowChequeModel1 = new BorrowCheque(); 

                          borrowChequeModel1.BorrowCheque_CustomerID = customer_ID;
                          borrowChequeModel1.BorrowCheque_BankId = borrowCheque.BankID;
                          borrowChequeModel1.BorrowCheque_Amount = borrowCheque.Amount;
                          borrowChequeModel1.BorrowCheque_BranchName = borrowCheque.BranchName;
                          borrowChequeModel1.BorrowCheque_Checking = borrowCheque.checking;
                          borrowChequeModel1.BorrowCheque_RowID = borrowCheque.RowID;
                          // DateTime.Now is read separately for each row, so the two DateSet
                          // values can differ by the time between the calls.
                          borrowChequeModel1.BorrowCheque_DateSet = DateTime.Now;
                          borrowChequeModel1.BorrowCheque_Description = borrowCheque.Description;
                          borrowChequeModel1.BorrowCheque_SerialId = borrowCheque.SerialID;
                          borrowChequeModel1.BorrowCheque_USID = uSID;
                          borrowChequeModel1.BorrowCheque_CalenderDate = borrowCheque.CalendarDate;
                       dbCon.BorrowCheques.InsertOnSubmit(borrowChequeModel1);
                       dbCon.SubmitChanges();

                       BorrowChequePerformance borrowChequePerformance = new BorrowChequePerformance();

                          // This reads BorrowCheque_ID after the cheque has been submitted, so it
                          // holds the key assigned by the database.
                          borrowChequePerformance.BorrowChequePerformance_BorrowChequeID = borrowChequeModel1.BorrowCheque_ID;
                          borrowChequePerformance.BorrowChequePerformance_BankID = borrowCheque.BankID;
                          borrowChequePerformance.BorrowChequePerformance_CustomerID = customer_ID;
                          borrowChequePerformance.BorrowChequePerformance_DateSet = DateTime.Now;
                          borrowChequePerformance.BorrowChequePerformance_ReferId = borrowCheque.ReferID;
                          dbCon.BorrowChequePerformances.InsertOnSubmit(borrowChequePerformance);
                          dbCon.SubmitChanges();
                          int result = 1;

                   #endregion


                   // The return sits inside the using block, so the scope is still disposed after
                   // Complete, and that disposal commits.
                   trScope.Complete();
                   return result;
               }
           }
           catch (Exception ex)
           { ClassExceptions.exeption(ex); return 0; }

       }
    
    
    }



    }
