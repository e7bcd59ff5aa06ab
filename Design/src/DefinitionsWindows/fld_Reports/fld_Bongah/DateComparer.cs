using System;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// Compares two moments by calendar day.
    /// </summary>
    public class DateComparer
    {
        /// <summary>
        /// True when the day of <paramref name="date"/> lies after the day of
        /// <paramref name="limit"/>.
        /// </summary>
        public bool Compare(DateTime date, DateTime limit)
        {
            return date.Date > limit.Date;
        }
    }
}
