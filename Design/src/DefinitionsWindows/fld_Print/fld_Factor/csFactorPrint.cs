/*
 * Holds the customer, visitor, dealer, amount and company header values for one printed factor as
 * plain settable properties, with no logic or validation.
 */
namespace Design.DefinitionsWindows.fld_Print.fld_Factor
{
  public   class csFactorPrint
    {
      public string CustomerName { get; set; }
      public long? CustomerCode { get; set; }
      public string CustomerTel { get; set; }
      public string CustomerAddress { get; set; }

      public string VisitorName { get; set; }
      public string DelearName { get; set; }
     
      /// <summary>
      /// These percentage and amount fields are nullable, so null can mark them as not given; the
      /// decimal totals below default to 0 instead.
      /// </summary>
      public double? DelearPer { get; set; }
      public decimal? DelearAmount { get; set; }

      public decimal? VisitorAmount { get; set; }
      public double? VisitorPer { get; set; }
      /// <summary>
      /// Kept as text, so the setter decides the date format.
      /// </summary>
      public string FactorDate { get; set; }
      public string Description { get; set; }
      public string FactorNum { get; set; }
      public decimal TotalAmount { get; set; }
      public decimal DiscountAmount { get; set; }
      public decimal Tax { get; set; }
      public decimal Deuse { get; set; }
      public string factorType { get; set; }

      /// <summary>
      /// Nothing in this class disposes the image.
      /// </summary>
      public System.Drawing.Image Companyimage { get; set; }
      public string HeaderText { get; set; }
      public string CompanyName { get; set; }
      public string AddressCom { get; set; }
      public string TellCom { get; set; }

    }
}
