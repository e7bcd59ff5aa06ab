/*
 * A plain data holder of a row number, two int identifiers and three text fields, with public
 * getters and setters and no behavior or checks of its own.
 */
using System.ComponentModel;
using AccountingDataContext;
using SharedDLL.DatabaseContext;
using SharedDLL.AsanMessageBox;
using System.Windows;

namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csCommerceDefine
    {
        public int Row { get; set; }
        public int CommerceID { get; set; }
        public string Description { get; set; }
        public string CommerceType { get; set; }
        public string CommerceTypeTitle { get; set; }
        public int CommerceDefineId { get; set; }
    }
}
