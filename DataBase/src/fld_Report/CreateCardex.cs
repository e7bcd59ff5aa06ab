/*
 * Declares private lists of Bank, Check, Cash and Visitor objects, shared state for this partial
 * class.
 */
namespace DataBase.fld_Report
{
    public partial class CreateCardex
    {
        

        /// <summary>
        /// With no initializer, each list is null until assigned.
        /// </summary>
        private System.Collections.Generic.List<Bank> BankMem;
        private System.Collections.Generic.List<Check> ChechMem;
        private System.Collections.Generic.List<Cash> CashMem;

        private System.Collections.Generic.List<Visitor> lstVisitor;


       
    }
}
