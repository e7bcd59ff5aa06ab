namespace Design.DefinitionsWindows.fld_Reports.fld_Store
{
    /// <summary>
    /// The daily stock journal (دفتر روزنامه در انبارداری) as the warehouse reports menu opens it:
    /// the detailed entry/exit report of ucReportDetailEnterExit under the menu's own name.
    /// </summary>
    public class UcReportDetailEnterExitStore : ucReportDetailEnterExit
    {
    }
}
