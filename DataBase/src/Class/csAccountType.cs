using System;

namespace SharedDLL.fld_ControlClass.fld_Account
{
    /// <summary>
    /// Account type id with its type text, kept while the database is rebuilt.
    /// </summary>
    public class csAccountType
    {

        public string AccountType_Type { get; set; }

        public Int32 AccountType_ID { get; set; }
    }
}
