/*
 * A plain data row for a bank report: an operation's date, reference, customer, bank, description,
 * an amount held both as text and as a nullable decimal, the remaining balance, a document number,
 * a second date and a WPF brush for display.
 */
using System;
using System.Windows;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bank
{
    public class BankReport
    {
        public int? Row { get; set; }
        public DateTime? Date { get; set; }
        public int Refer { get; set; }
        public string OperationName { get; set; }
        public string TransactionNumber { get; set; }
        public int CustomerId { get; set; }
        public string CustomerName { get; set; }
        public int? BankID { get; set; }
        public string Description { get; set; }
        public string Amount { get; set; }
        public decimal? Amounto { get; set; }
        public decimal? Remained { get; set; }
        public decimal DocumentNumber { get; set; }
        public System.Windows.Media.Brush color { get; set; }
        public DateTime? DateSet { get; set; }
    }
}
