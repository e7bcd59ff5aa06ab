/*
 * Print row for a product transfer: three decimal quantities, the product code as a long, and the
 * remaining fields as text.
 */
using System.Windows;

namespace SharedDLL.fld_ControlClass.classes
{
    public class PrintTransferProduct
    {
       
        public decimal Tedad { get; set; }
        public decimal TedadTalabAzTahvilDahandeh { get; set; }
        public decimal TedadBedehiBeTahvilGirandeh { get; set; }
        public string Tozihat { get; set; }
        public long CodeKala { get; set; }
        public string NameKala { get; set; }
        public string VahedeKala { get; set; }
        public string NameGirandeh { get; set; }
        public string NameFerestandeh { get; set; }
    }
}
