/*
 * Row model for the cheque lists that GetChequeOperationLoad builds. LoadCheques fills it from a
 * cheque and its optional customer, numbering rows from 1. Bank names, state titles and the combo
 * lists stay at their defaults there.
 */
using System;
using System.Collections.Generic;

namespace SharedDLL.DocumentEngine
{
    public class csListCheckDocument
    {
        public decimal Amount { get; set; }
        public int BankID { get; set; }
        public string BankName { get; set; }
        public int BankRecieveID { get; set; }
        public string BankRecieveName { get; set; }
        public string BranchName { get; set; }
        /// <summary>
        /// Holds the name and family joined by a space, or an empty string when the cheque has no
        /// matching customer.
        /// </summary>
        public string Customer { get; set; }
        /// <summary>
        /// LoadCheques stores DateTime.MinValue when the cheque has no due date; DeliveryDate is
        /// handled the same way.
        /// </summary>
        public DateTime CalendarDate { get; set; }
        public long? Check_CustomerCode { get; set; }
        public int CheckID { get; set; }
        public int CheckID2 { get; set; }
        public string CheckStateTitle { get; set; }
        public string checking { get; set; }
        public DateTime DeliveryDate { get; set; }
        public string Description { get; set; }
        public int IDCode { get; set; }
        public List<SharedDLL.fld_ControlClass.fld_Bank.csComboCash> ListCombo_CheckState { get; set; }
        public List<SharedDLL.fld_ControlClass.fld_Bank.csComboBank> ListComboBankName { get; set; }
        public int ReferID { get; set; }
        public int Row { get; set; }
        public string RowID { get; set; }
        /// <summary>
        /// LoadCheques copies Check_SerialID into both SerialCheck and SerialID.
        /// </summary>
        public string SerialCheck { get; set; }
        public string SerialID { get; set; }
        public SharedDLL.fld_ControlClass.fld_Bank.csComboBank selectedBank { get; set; }
        public SharedDLL.fld_ControlClass.fld_Bank.csComboCash selectedCheckState { get; set; }
    }
}
