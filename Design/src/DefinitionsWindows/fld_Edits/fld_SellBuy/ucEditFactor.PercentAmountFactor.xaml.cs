/*
 * Declares, inside the partial ucEditFactor user control, a nested enum listing the factor's
 * fields, each percent directly followed by its matching amount.
 */
using System.Windows;
using System.Windows.Controls;
using DataBase;
namespace Design.DefinitionsWindows.fld_Edits.fld_SellBuy
{
    public partial class ucEditFactor : UserControl
    {
        enum Percent_Amount_Factor
        {
            /// <summary>
            /// Numbering starts at 1, so the members run in order up to TaxAmount = 8, and no
            /// member has the default value 0.
            /// </summary>
            DisPer1 = 1,
            DisAmount1,
            DisPer2,
            DisAmount2,
            AvarezPer,
            AvarezAmount,
            TaxPer,
            TaxAmount
        }
    }
}
