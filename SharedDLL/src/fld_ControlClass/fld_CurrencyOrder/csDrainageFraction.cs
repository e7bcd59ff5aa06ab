/*
 * Property bag for one drainage record: amounts, send, receive and confirm timestamps, status
 * values and display text, with no logic of its own.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csDrainageFraction
    {
        public int IdDrainage { get; set; }
        public int Importid { get; set; }
        public string Amount { get; set; }
        public Nullable<decimal> AmountResult { get; set; }
        /// <summary>
        /// Dates come in pairs, nullable DateTime here and strings such as DateReceive below;
        /// nothing in the class links them, so each must be set separately.
        /// </summary>
        public Nullable<DateTime> DeteReceive { get; set; }
        public Nullable<DateTime> DeteSend { get; set; }
        public string result { get; set; }
        /// <summary>
        /// Nullable bool, so it has three states: true, false, and null when unset.
        /// </summary>
        public Nullable<bool> status { get; set; }
        public string Statusfinal { get; set; }
        public Nullable<int> Statusfinalint { get; set; }
        public Nullable<DateTime> confirmdate { get; set; }
        public Nullable<DateTime> Timeconfirmdate { get; set; }
        public string confirmBank { get; set; }
        public string CustomerName { get; set; }
        public string DateReceive { get; set; }
        public string DateSend { get; set; }
        public string DateConfirm { get; set; }
        public string DateTimeConfirm { get; set; }
        public string Description { get; set; }
        public int Row { get; set; }
        public int refer { get; set; }
        public Nullable<int> TypeCurrncy { get; set; }
        public string TypeCurrncyTitel { get; set; }
        public Nullable<DateTime> DateTimeConfirmDate { get; set; }
    }
}
