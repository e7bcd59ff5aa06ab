/*
 * Carries one row of values as auto-properties without logic; every numeric field except MasterID
 * is nullable, so a missing value stays null rather than zero.
 */
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Print.fld_Cardex
{
    public class CardexPrint
    {
       public int MasterID { get; set; }
       public string  Description { get; set; }
       public string Date { get; set; }
       public decimal? Count { get; set; }
       public decimal? Bedehkar { get; set; }
       public decimal? Bestankar { get; set; }
       public decimal? Remain { get; set; }
       public decimal? fee { get; set; }
       /// <summary>
       /// DiscountPer is double? while the other amounts are decimal?, so combining them needs an
       /// explicit conversion.
       /// </summary>
       public double? DiscountPer { get; set; }
       public decimal? DiscountAmount { get; set; }
       public decimal? TotalAmount { get; set; }

       /// <summary>
       /// These four properties repeat Description, Count, Bedehkar and Bestankar with the same
       /// types, under names ending in d.
       /// </summary>
       public string Descriptiond { get; set; }
       public decimal? Countd { get; set; }
       public decimal? Bedehkard { get; set; }
       public decimal? Bestankard { get; set; }

    }
}
