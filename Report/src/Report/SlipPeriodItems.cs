using System.Windows.Controls;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// What the manual and hourly slip windows share when they prepare a new slip: the monthly
    /// items of the legal status taken for the days of the period (a month counts 30 days).
    /// </summary>
    internal static class SlipPeriodItems
    {
        /// <summary>
        /// Housing, groceries, bon, transport, lunch and the children's right (per child) for
        /// days days of the period, into the boxes of the window.
        /// </summary>
        internal static void Show(LegalStatusRates rates, int children, double days, TextBox maskan, TextBox kharbar, TextBox bon, TextBox ayabZahab, TextBox nahar, TextBox childrenRight)
        {
            maskan.Text = (rates.Housing / 30 * days).ToString("N0");
            kharbar.Text = (rates.Food / 30 * days).ToString("N0");
            bon.Text = (rates.Bon / 30 * days).ToString("N0");
            ayabZahab.Text = (rates.Transport / 30 * days).ToString("N0");
            nahar.Text = (rates.Lunch / 30 * days).ToString("N0");
            childrenRight.Text = (rates.ChildAmount * children / 30 * days).ToString("N0");
        }
    }
}
