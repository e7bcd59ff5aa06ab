using System;

namespace SharedDLL.Payroll
{
    /// <summary>
    /// Header of a payroll/clock report: the title, a subtitle (e.g. the chosen device or personnel
    /// state) and the period shown. The report templates read it as the business object "HeaderRep".
    /// </summary>
    public class HeaderReport
    {
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }

        public HeaderReport(string title, string subTitle)
            : this(title, subTitle, null, null)
        {
        }

        public HeaderReport(string title, string subTitle, DateTime? startDate, DateTime? endDate)
        {
            Title = title;
            SubTitle = subTitle;
            StartDate = startDate;
            EndDate = endDate;
        }
    }
}
