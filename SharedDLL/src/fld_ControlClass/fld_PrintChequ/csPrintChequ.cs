/*
 * Holds the values for one cheque print as settable strings, with a row number and a print id and
 * no behaviour of its own.
 */
namespace SharedDLL.fld_ControlClass.fld_PrintChequ
{
  public  class csPrintChequ
    {
        public string DateDigit { set; get; }
        public string AmountDigit { set; get; }
        public string AmountString { set; get; }
        public string DateString { set; get; }
        public string CustomerChequ { set; get; }
        public string Description { set; get; }
        public string ChequeNumber { set; get; }
        public string BankName { set; get; }
        public string BranchName { set; get; }

        public int Row { set; get; }
        /// <summary>
        /// Nullable, so a cheque can be held before any print id is set.
        /// </summary>
        public int? PrintId { set; get; }


    }
}
