/*
 * A plain data holder with no behavior of its own: text fields, two nullable decimal amounts and
 * an int Row. All have public getters and setters except Kutazh, which only code in the same
 * assembly can set. Nothing in the class checks or links its values.
 */
using System.ComponentModel;

namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csBishBodKasrTakhliyehModel
    {
        public string Kutazh { get; internal set; }
        public string NatijehPaygiry { get; set; }
        public decimal? Amount { get; set; }
        public decimal? AmountResult { get; set; }
        public string Statusfinal { get; set; }
        public string confirmBank { get; set; }
        public string CustomerName { get; set; }
        public string DateReceive { get; set; }
        public string DateSend { get; set; }
        public string DateConfirm { get; set; }
        public string DateTimeConfirm { get; set; }
        public string Description { get; set; }
        public int Row { get; set; }
        public string ShomarehParvandeh { get; set; }
        public string ProductName { get; set; }
        public string ShomarehSabtSefarsh { get; set; }
        public string SellerName { get; set; }
        public string StatusFile { get; set; }
    }
}
