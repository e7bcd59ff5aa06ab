using System;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// Picks the calendar day of a moment, the form in which access dates are compared.
    /// </summary>
    public class SelectedDate
    {
        public DateTime SelectDatetime(DateTime date)
        {
            return date.Date;
        }
    }
}
