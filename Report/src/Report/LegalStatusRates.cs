/*
 * Gathers the fourteen pay amounts and factors of a legal status into plain doubles, so slip code
 * can read them without knowing which table supplied them. Of builds the object from the private
 * status when there is one, otherwise from the public one, turning each missing value into 0.
 */
using AccountingDataContext;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// The pay rates of the legal status in force for a slip: the person's own (private) one,
    /// else the general (public) one; all 0 when there is neither.
    /// </summary>
    internal class LegalStatusRates
    {
        /// <summary>
        /// Amounts read straight from the legal status; like the factors below, each stays 0 when
        /// neither status exists.
        /// </summary>
        internal double BaseMonthly, HoursPerMonth, DailyFee, Housing, Food, Bon, Transport, Lunch, ChildAmount;
        /// <summary>
        /// Factors taken as stored; this class does no arithmetic with them.
        /// </summary>
        internal double OvertimeFactor, NightFactor, MissionFactor, AbsentFactor, HolidayFactor;

        /// <summary>
        /// Either argument may be null, and the result is never null.
        /// </summary>
        internal static LegalStatusRates Of(PayRollLegalStatusPrivate leagalprivate, PayRollLegalStatusPublic leagalpublic)
        {
            LegalStatusRates rates = new LegalStatusRates();
            // A private status is used whole: a null private field gives 0, not the public value.
            // For example, a private HoursPerMonth left empty and a public one of 192 still give
            // 0.
            if (leagalprivate != null)
            {
                rates.BaseMonthly = leagalprivate.LEGALSTATUSPRIVATE_BRWORKRS ?? 0;
                rates.HoursPerMonth = leagalprivate.LEGALSTATUSPRIVATE_AHPMOUNTH ?? 0;
                rates.DailyFee = leagalprivate.LEGALSTATUSPRIVATE_DaylyFee ?? 0;
                rates.Housing = leagalprivate.LEGALSTATUSPRIVATE_AHOUSING ?? 0;
                rates.Food = leagalprivate.LEGALSTATUSPRIVATE_AFOOD ?? 0;
                rates.Bon = leagalprivate.LEGALSTATUSPRIVATE_BON ?? 0;
                rates.Transport = leagalprivate.LEGALSTATUSPRIVATE_TRANSPORTATION ?? 0;
                rates.Lunch = leagalprivate.LEGALSTATUSPRIVATE_ALUNCH ?? 0;
                rates.ChildAmount = leagalprivate.LEGALSTATUSPRIVATE_CRAMOUNT ?? 0;
                rates.OvertimeFactor = leagalprivate.LEGALSTATUSPRIVATE_NAOVERTIME ?? 0;
                rates.NightFactor = leagalprivate.LEGALSTATUSPRIVATE_ANWORK ?? 0;
                rates.MissionFactor = leagalprivate.LEGALSTATUSPRIVATE_AMISSION ?? 0;
                rates.AbsentFactor = leagalprivate.LEGALSTATUSPRIVATE_MEABSENTEEISM ?? 0;
                rates.HolidayFactor = leagalprivate.LEGALSTATUSPRIVATE_FAOVERTIME ?? 0;
            }
            else if (leagalpublic != null)
            {
                // Same fields as the private branch, read only when there is no private status.
                rates.BaseMonthly = leagalpublic.LEGALSTATUSPUBLIC_BRWORKRS ?? 0;
                rates.HoursPerMonth = leagalpublic.LEGALSTATUSPUBLIC_AHPMOUNTH ?? 0;
                rates.DailyFee = leagalpublic.LEGALSTATUSPUBLIC_DaylyFee ?? 0;
                rates.Housing = leagalpublic.LEGALSTATUSPUBLIC_AHOUSING ?? 0;
                rates.Food = leagalpublic.LEGALSTATUSPUBLIC_AFOOD ?? 0;
                rates.Bon = leagalpublic.LEGALSTATUSPUBLIC_BON ?? 0;
                rates.Transport = leagalpublic.LEGALSTATUSPUBLIC_TRANSPORTATION ?? 0;
                rates.Lunch = leagalpublic.LEGALSTATUSPUBLIC_ALUNCH ?? 0;
                rates.ChildAmount = leagalpublic.LEGALSTATUSPUBLIC_CRAMOUNT ?? 0;
                rates.OvertimeFactor = leagalpublic.LEGALSTATUSPUBLIC_NAOVERTIME ?? 0;
                rates.NightFactor = leagalpublic.LEGALSTATUSPUBLIC_ANWORK ?? 0;
                rates.MissionFactor = leagalpublic.LEGALSTATUSPUBLIC_AMISSION ?? 0;
                rates.AbsentFactor = leagalpublic.LEGALSTATUSPUBLIC_MEABSENTEEISM ?? 0;
                rates.HolidayFactor = leagalpublic.LEGALSTATUSPUBLIC_FAOVERTIME ?? 0;
            }
            return rates;
        }
    }
}
