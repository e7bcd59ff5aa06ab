/*
 * Holds one cheque log entry as plain properties: old and new pairs for serial, calendar date,
 * amount and row ID, user IDs beside their user-name strings, and customer details. Among the
 * value types only LogCheque_OldCalenderDate and LogCheque_CustomerCoding are nullable. An entry
 * can therefore lack an old date, while the new date always has a value and is DateTime.MinValue
 * if unset. LogCheque_ChequeOwnerId is a decimal, while the other IDs are int.
 */
using System;

namespace SharedDLL.fld_ControlClass.fld_Cheque
{
    public class cs_LogCheque
    {
        public int LogCheque_Id { get; set; }
        public int LogCheque_ChequeId { get; set; }
        public string LogCheque_SerialIDOld { get; set; }
        public string LogCheque_SerialIDNew { get; set; }
        public DateTime LogCheque_NewCalenderDate { get; set; }
        public DateTime? LogCheque_OldCalenderDate { get; set; }
        public decimal LogCheque_OldAmount { get; set; }
        public decimal LogCheque_NewAmount { get; set; }
        public decimal LogCheque_ChequeOwnerId { get; set; }
        public string LogCheque_Description { get; set; }
        public int LogCheque_USID { get; set; }
        public int LogCheque_USID_TahvilGirande { get; set; }
        public int LogCheque_USID_TahvilDahande { get; set; }
        public int LogCheque_Type { get; set; }
        public DateTime LogCheque_DateSet { get; set; }
        public DateTime LogCheque_Date { get; set; }
        public string Logcheque_Checking { get; set; }
        public string LogCheque_RowIdOld { get; set; }
        public string LogCheque_RowIdNew { get; set; }
        public string LogCheque_UserName_TahvilDahande { get; set; }
        public string LogCheque_UserName_TahvilGirande { get; set; }
        public string LogCheque_UserName_USID { get; set; }
        public string LogCheque_CustomerName { get; set; }
        public long? LogCheque_CustomerCoding { get; set; }
        public string LogCheque_BankName { get; set; }
        public int LogCheque_CustomerID { get; set; }
    }
}
