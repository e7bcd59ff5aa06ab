using AccountingDataContext;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using SharedDLL;
using SharedDLL.DocumentEngine;
using SharedDLL.fld_ControlClass.fld_Bank;
using SharedDLL.fld_ControlClass.OperationRegister.FactorClass;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Design.DefinitionsTouch.fld_OperationRegister.fld_recievePay
{
    public partial class ucReceiveTouch
    {
        /// <summary>
        /// Saves the lines entered on the touch screen as one receipt (refer 3) of the invoice's
        /// customer and settles the invoice with it, the way the receive screen saves a receipt
        /// opened from an invoice. When less than the invoice total is received, the clearing
        /// option is asked as there. Returns the new receipt id (also kept in RecieveID); -101 when
        /// no line was entered, a negative value when nothing was saved.
        /// </summary>
        private int SaveReceive()
        {
            try
            {
                if (lstReceive == null || lstReceive.Count == 0)
                {
                    RecieveID = -101;
                    return RecieveID;
                }
                decimal received = lstReceive.Sum(s => s.Price);
                int clearResult = 0;
                if (TotalAmount > received)
                {
                    winClearOption ss = new winClearOption(TotalAmount, received);
                    ss.ShowDialog();
                    clearResult = ss.Result;
                    // The third option goes back to the screen without saving.
                    if (clearResult == 2)
                    {
                        RecieveID = -1;
                        return RecieveID;
                    }
                }
                List<csFactorClear> lstClearFactor = new List<csFactorClear>
                {
                    new csFactorClear { FactorID = FactorID, FactorNumber = factor?.Factor_FactorNum ?? 0, TotalAmount = TotalAmount, ReciveAmount = received }
                };
                int fishID = Convert.ToInt32(new DataBase.GetFromDatabase.GetTableFromDataBase().GetFishID(3, null));
                var recivePayment = new RecivePayment
                {
                    RecivePayment_CustomerID = Customer.Customer_ID,
                    RecivePayment_VisitorID = factor?.Factor_VisitorID,
                    RecivePayment_USID = SharedClassStatic.USID,
                    RecivePayment_FishID = fishID,
                    RecivePayment_Date = DateTime.Now,
                    RecivePayment_ReferID = 3,
                    RecivePayment_DateSet = DateTime.Now,
                    RecivePayment_Description = "دریافت فاکتور شماره " + (factor?.Factor_FactorNum ?? 0).ToString("0.##"),
                };
                decimal idCode;
                List<ShowMessageAccounting> lstMessageAccounting;
                string MassagePreCheck;
                RecieveID = new InsertRecivePayment().SaveReciveAndPay(out idCode, out lstMessageAccounting, Customer.Customer_Coding ?? 0, recivePayment, fishID,
                    lstReceive, null, null, null, Customer.Customer_CurrencyUnit_ID ?? 1, 0, 3, lstClearFactor, clearResult, out MassagePreCheck,
                    DocumentTypeid > 0 ? DocumentTypeid : 1);
                return RecieveID;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                RecieveID = -1;
                return RecieveID;
            }
        }
    }
}
