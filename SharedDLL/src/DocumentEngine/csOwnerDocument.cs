/*
 * Row model for one of our own cheques in the cheque lists. It is filled either by the 13-argument
 * constructor or property by property after the empty one. The bank combo list and selectedBank
 * are never set by either constructor, so they stay null until assigned.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.DocumentEngine
{
    public class csOwnerDocument
    {
        /// <summary>
        /// Leaves every property at its default, so callers assign the fields they need afterwards.
        /// </summary>
        public csOwnerDocument()
        {
        }

        /// <summary>
        /// One of our own cheques as the cheque lists show it; Status is the label shown for its
        /// state and Enable whether it may be ticked.
        /// </summary>
        public csOwnerDocument(int _Row, int? _CheckID, string _SerialID, DateTime _DateClandar, decimal _Amount, int _ReferID, int? _BankID,
            string _BankName, string _Branch, string _Checking, bool _Select, string _Status, bool _Enable)
        {
            // Sets 13 of the 18 properties. CheckID2, Description, IsNewCheque, ListComboBankName
            // and selectedBank keep their defaults until set separately.
            Row = _Row;
            CheckID = _CheckID;
            SerialID = _SerialID;
            DateClandar = _DateClandar;
            Amount = _Amount;
            ReferID = _ReferID;
            BankID = _BankID;
            BankName = _BankName;
            Branch = _Branch;
            Checking = _Checking;
            Select = _Select;
            Status = _Status;
            Enable = _Enable;
        }

        public bool Enable { get; set; }
        public string Status { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Nullable, unlike BankID in csCustomerDocumnet, so a row may carry no bank.
        /// </summary>
        public int? BankID { get; set; }
        public string BankName { get; set; }
        public string Branch { get; set; }
        /// <summary>
        /// Nullable, unlike CheckID in csCustomerDocumnet, so a row may carry no cheque id.
        /// </summary>
        public int? CheckID { get; set; }
        public int CheckID2 { get; set; }
        public string Checking { get; set; }
        public DateTime DateClandar { get; set; }
        public string Description { get; set; }
        public bool IsNewCheque { get; set; }
        public List<SharedDLL.fld_ControlClass.fld_Bank.csComboBank> ListComboBankName { get; set; }
        public int ReferID { get; set; }
        public int Row { get; set; }
        public bool Select { get; set; }
        public SharedDLL.fld_ControlClass.fld_Bank.csComboBank selectedBank { get; set; }
        public string SerialID { get; set; }
    }
}
