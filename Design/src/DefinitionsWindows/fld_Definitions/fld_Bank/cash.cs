/*
 * Two plain data holders for bank-related rows. cash describes a cash box with its currency,
 * coding, default flag and a display string for that flag; currencyunit pairs a currency unit ID
 * with its name.
 */
namespace Design.DefinitionsWindows.fld_Definitions.fld_Bank
{
    public class cash
    {
        #region Property
        public int IDCash { get; set; }
        public string NameCash { get; set; }
        public string CurrencyName { get; set; }
        public int? CurrencyID { get; set; }
        public long? coding
        {
            get;set;
        }
        public bool? IsDefault
        {
            get;set;
        }
        /// <summary>
        /// This is set separately from IsDefault, and nothing in this class keeps the two in step.
        /// </summary>
        public string IsDefaultShow
        {
            get;set;
        }
        public bool? CashRecycle
        {
            get;set;
        }
        #endregion
    }
    public class currencyunit
    {
        #region Property
        public int IDCurrencyUnit { get; set; }
        public string NameCurrencynit { get; set; }
        #endregion
    }
}
