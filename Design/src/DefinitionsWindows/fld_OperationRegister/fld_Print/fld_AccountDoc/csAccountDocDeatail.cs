/*
 * Holds one row of values as plain auto-properties with no logic: an int row, three strings and
 * two decimal amounts.
 */
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_AccountDoc
{
    public class csAccountDocDeatail
    {
        public int row { get; set; }
        public string Coding { get; set; }
        public string CodingTitle { get; set; }
        public decimal DebtorAmount { get; set; }
        public decimal CreditorAmount  { get; set; }
        public string Desc { get; set; }

    }
}
