using System;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// The system's access (licence) data the bongah reports check a print range against.
    /// </summary>
    public static class ListData
    {
        /// <summary>
        /// The last date the system grants access to. No licence source is present in the
        /// program, so, as a licence check that cannot be confirmed, it grants no date at all:
        /// DateTime.MinValue, which every requested end date is past.
        /// </summary>
        public static DateTime GetAccessSystem()
        {
            return DateTime.MinValue;
        }
    }
}
