/*
 * Row model for a customer's cheque in the cheque lists. The full constructor fills the listed
 * fields, and the rest are set afterwards by property. The customer namespace's csCustomerDocumnet
 * derives from it with no members of its own, so both carry the same fields.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.DocumentEngine
{
    public class csCustomerDocumnet
    {
        /// <summary>
        /// Leaves every property at its default (0, false, null or DateTime.MinValue), so callers
        /// set the fields they need one by one.
        /// </summary>
        public csCustomerDocumnet()
        {
        }

        /// <summary>
        /// A customer's cheque as the cheque lists show it; Days is the number of days from today to
        /// its due date and Enable whether it may be ticked.
        /// </summary>
        public csCustomerDocumnet(int _Row, int _CheckID, string _SerialID, bool _Select, int _Days, int _CustomerID, string _CustomerName,
            DateTime _DateClandar, decimal _Amount, int _ReferID, string _Description, string _RowID, int _CurrencyID, string _BankName,
            bool _Enable, int _BankID)
        {
            // Sets 16 of the 28 properties. CustomerIDPay, AllBankID, BankBranch, CheckID2,
            // Checking, CheckPerformanceID, DeliverDate, IsNewCheque, OrderID, ReturnDate,
            // SelectOrder and Status keep their defaults until set separately.
            Row = _Row;
            CheckID = _CheckID;
            SerialID = _SerialID;
            Select = _Select;
            Days = _Days;
            CustomerID = _CustomerID;
            CustomerName = _CustomerName;
            DateClandar = _DateClandar;
            Amount = _Amount;
            ReferID = _ReferID;
            Description = _Description;
            RowID = _RowID;
            CurrencyID = _CurrencyID;
            BankName = _BankName;
            Enable = _Enable;
            BankID = _BankID;
        }

        public int Days { get; set; }
        /// <summary>
        /// Nullable like AllBankID, OrderID and CheckPerformanceID, so "not set" stays distinct
        /// from 0, unlike the plain int BankID and CustomerID.
        /// </summary>
        public int? CustomerIDPay { get; set; }
        public int? AllBankID { get; set; }
        public decimal Amount { get; set; }
        public string BankBranch { get; set; }
        public int BankID { get; set; }
        public string BankName { get; set; }
        public int CheckID { get; set; }
        public int CheckID2 { get; set; }
        public string Checking { get; set; }
        public int? CheckPerformanceID { get; set; }
        public int CurrencyID { get; set; }
        public int CustomerID { get; set; }
        public string CustomerName { get; set; }
        public DateTime DateClandar { get; set; }
        public DateTime? DeliverDate { get; set; }
        public string Description { get; set; }
        public bool Enable { get; set; }
        public bool IsNewCheque { get; set; }
        public int? OrderID { get; set; }
        public int ReferID { get; set; }
        public DateTime? ReturnDate { get; set; }
        public int Row { get; set; }
        public string RowID { get; set; }
        public bool Select { get; set; }
        public int SelectOrder { get; set; }
        public string SerialID { get; set; }
        public string Status { get; set; }
    }
}
