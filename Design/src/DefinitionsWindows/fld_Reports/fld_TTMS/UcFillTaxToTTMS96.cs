namespace Design.DefinitionsWindows.fld_Reports.fld_TTMS
{
    /// <summary>
    /// The tax-office export opened for the years from 1396 on (winAskTTMS answer 2). No separate
    /// layout of that format was shipped, so it runs the same seasonal export screen as
    /// UcFillTaxToTTMS: the same view, file creation and purchase/sale rows.
    /// </summary>
    public class UcFillTaxToTTMS96 : UcFillTaxToTTMS
    {
    }
}
