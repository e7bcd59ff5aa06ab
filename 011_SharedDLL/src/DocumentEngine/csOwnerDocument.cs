using System;
using System.Collections.Generic;

namespace SharedDLL.DocumentEngine
{
    public class csOwnerDocument
    {
        public decimal Amount { get; set; }
        public int? BankID { get; set; }
        public string BankName { get; set; }
        public string Branch { get; set; }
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
