using System;

namespace Report
{
    /// <summary>
    /// The rebuke list. Rebukes are kept in the same table as encouragements
    /// (PayRollEncourageAndRebuke, ENCOURAGEANDREBUKE_TYPE false), so the screen is
    /// ReportEncourage showing the other row kind; ObjectList chooses its columns.
    /// </summary>
    public class ReportRebuke : ReportEncourage
    {
        public ReportRebuke(bool _flagisForlag = false, DateTime? datestartv = null, DateTime? dateEndtv = null, bool _flagTypeEdite = false, int _idEdite = 0, decimal _personalIdset = 0)
            : base(_flagisForlag, datestartv, dateEndtv, _flagTypeEdite, _idEdite, _personalIdset)
        {
        }

        protected override bool EncourageType { get { return false; } }

        public void PrintR()
        {
            printe();
        }
    }
}
