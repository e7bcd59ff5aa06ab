/*
 * Holds one amount and its description as a report row, copied unchanged from the constructor
 * arguments into Mablagh and Tozihat.
 */
using SharedDLL;
using System.Windows;
using DataBase;
using System.Windows.Controls;


namespace DataBase.fld_Report
{
    public class ListeTakhfif
    {
        public decimal Mablagh { get; set; }
        public string Tozihat { get; set; }

        public ListeTakhfif(decimal Amount, string Description)
        {
            this.Mablagh = Amount;
            this.Tozihat = Description;
        }
    }
}
