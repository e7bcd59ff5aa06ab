using System.Collections.Generic;
using System.Linq;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Design.DefinitionsWindows.fld_Storage.fld_Havale
{
    /// <summary>
    /// Printing of a storage receipt, shared by the receipt screen (ucHavale) and its edit screen (ucEditHavale).
    /// </summary>
    internal static class csHavalePrint
    {
        /// <summary>
        /// Prints the receipt with the report file reportFile, the way the receipt view prints one: the header
        /// the screen built, the lines are the rows with a product and their serials.
        /// </summary>
        internal static void Print(string reportFile, csHeaderReport header, int customerID, IEnumerable<ClassFactorDetail> havaleRows)
        {
            List<ClassFactorDetail> lines = havaleRows.Where(w => w.FactorDetail_ProductID > 0).ToList();
            List<SharedDLL.fld_ControlClass.Product.csProductSerial> serials = lines
                .Where(w => w.lstSerial != null)
                .SelectMany(w => w.lstSerial.Select(s => new SharedDLL.fld_ControlClass.Product.csProductSerial
                {
                    productID = s.ProductID,
                    ProductCode = w.FactorDetail_ProductCode ?? 0,
                    ProductName = w.FactorDetail_ProductName,
                    Serial = s.Serial
                })).ToList();
            new csPrintPrepare().PrintStorageHavaleh(reportFile, SharedDLL.SharedClassStatic.USID, header, customerID, lines, serials, new csSearchHeader());
        }
    }
}
