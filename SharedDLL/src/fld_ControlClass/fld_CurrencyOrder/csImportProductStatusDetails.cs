/*
 * One detail line under an import product status, pairing typed values such as dates, price,
 * currency amount and rate with string copies for display.
 */
using System;
namespace SharedDLL.fld_ControlClass.fld_CurrencyOrder
{
    public class csImportProductStatusDetails
    {
        public int Row { get; set; }
        public int ImportProductStatusID { get; set; }
        public int ImportProductStatusDetailsID { get; set; }
        public int CommerceTypeAccessID { get; set; }
        public int Refer { get; set; }
        public Nullable<DateTime> DetailsDate { get; set; }
        public string Description { get; set; }
        public Nullable<decimal> Price { get; set; }
        /// <summary>
        /// Percent is text while Price is decimal?, so any calculation must parse it first.
        /// </summary>
        public string Percent { get; set; }
        public string TypeAccessTitel { get; set; }
        /// <summary>
        /// Defaults to false for new instances.
        /// </summary>
        public bool isSelect { get; set; }
        public Nullable<decimal> CurrncyAmount { get; set; }
        public Nullable<decimal> Nerkh { get; set; }
        public Nullable<decimal> resultRaily { get; set; }
        /// <summary>
        /// Not derived from CurrncyAmount or Nerkh; each string must be filled alongside its
        /// numeric twin.
        /// </summary>
        public string CurrncyAmountString { get; set; }
        public string NerkhString { get; set; }
        public Nullable<DateTime> TarikhErsal { get; set; }
    }
}
