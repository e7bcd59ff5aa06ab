/*
 * Holds one check entry for selection: ids, serial, branch, customer, bank, date, amount and a
 * Select flag. The empty constructor allows object initializers, while the full one copies each
 * argument to the property of the same name in the listed order.
 */
using System;

namespace Design.Classes
{
   public class csPassed
    {
       public int RowID { get; set; }
       public int CheckID { get; set; }
       public string SerialID { get; set; }
       public string Branch { get; set; }
       public Boolean Select { get; set; }
       public int TransactDay { get; set; }
       public int CustomerID { get; set; }
       public string CustomerName { get; set; }
       public int BankID { get; set; }
       public DateTime DateClandar { get; set; }
       public Decimal Amount { get; set; }
       public int ReferID { get; set; }

       public csPassed()
       { }

       public csPassed(int _RowID,
           int _CheckID,
           string _SerialID,
           string _Branch,
           Boolean _Select,
           int _TransactDay,
           int _CustomerID,
           string _CustomerName,
           int _BankID,
           DateTime _DateClandar,
           Decimal _Amount,
           int _ReferID)
        {
            RowID = _RowID;
            CheckID = _CheckID;
            SerialID = _SerialID;
            Branch = _Branch;
            Select = _Select;
            TransactDay = _TransactDay;
            CustomerID = _CustomerID;
            CustomerName = _CustomerName;
            BankID = _BankID;
            DateClandar = _DateClandar;
            Amount = _Amount;
            ReferID = _ReferID;
            
        }

    }
}
