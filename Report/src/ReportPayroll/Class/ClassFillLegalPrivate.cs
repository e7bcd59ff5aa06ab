/*
 * Builds a per-person private payroll legal-status record by copying the settings of the first
 * public legal-status record that is not marked recycled. GetPrivateFromPublic reads through a
 * database context that exists only for the call. It hands the new record back through its out
 * parameter without adding it to the context or saving it, so the caller decides whether and where
 * to persist it. When no usable public record exists the out value is null, and callers must check
 * for that before using it.
 */
using DataBase;
using System.Linq;

namespace ReportPayroll.Class
{
    public class ClassFillLegalPrivate
    {
        /// <summary>
        /// Both branches assign the out parameter, as C# requires. _petsonalid is not looked up or
        /// validated here; it is only stamped onto the result's PERSONALID.
        /// </summary>
        public void GetPrivateFromPublic(int _petsonalid,out PayRollLegalStatusPrivate LegalPrivateOut)
        {
            // The context is disposed when the method returns. The new record is never added to
            // it, so this method reads from the database but writes nothing.
            using(Gartevel_dbGartevel7 c=new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // A null LEGALSTATUSPUBLIC_Recycle counts as not recycled. No ordering is applied,
                // so if several rows qualify, the one copied depends on the order in which the
                // database returns them.
                var legalpublic = c.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();
                if (legalpublic == null)
                {
                    // Null tells the caller that no active public settings exist, so there is
                    // nothing to copy.
                    LegalPrivateOut = null;
                }
                else
                {
                    // Most fields are copied one-to-one from the public field with the same
                    // suffix. Any column of PayRollLegalStatusPrivate not assigned below keeps its
                    // default value.
                    PayRollLegalStatusPrivate LegalPrivate = new PayRollLegalStatusPrivate();
                    LegalPrivate.LEGALSTATUSPRIVATE_AAD = legalpublic.LEGALSTATUSPUBLIC_AAD;
                    LegalPrivate.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT = legalpublic.LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT;
                    LegalPrivate.LEGALSTATUSPRIVATE_ABSENTPERCENT = legalpublic.LEGALSTATUSPUBLIC_ABSENTPERCENT;
                    // Not copied from the public record: this flag is always false, and so are
                    // DIFFRENCEABSENTOVER, FLAGNightMODEL, FLAGREGOVERMODEL and NobatKari below.
                    // Negahbani is always true, whatever the public settings say.
                    LegalPrivate.LEGALSTATUSPRIVATE_AddInsuranceToReword = false;
                    LegalPrivate.LEGALSTATUSPRIVATE_ADRINSURANCE = legalpublic.LEGALSTATUSPUBLIC_ADRINSURANCE;
                    LegalPrivate.LEGALSTATUSPRIVATE_AFOOD = legalpublic.LEGALSTATUSPUBLIC_AFOOD;
                    LegalPrivate.LEGALSTATUSPRIVATE_AGIFT = legalpublic.LEGALSTATUSPUBLIC_AGIFT;
                    LegalPrivate.LEGALSTATUSPRIVATE_AHOUSING = legalpublic.LEGALSTATUSPUBLIC_AHOUSING;
                    LegalPrivate.LEGALSTATUSPRIVATE_AHPMOUNTH = legalpublic.LEGALSTATUSPUBLIC_AHPMOUNTH;
                    LegalPrivate.LEGALSTATUSPRIVATE_ALUNCH = legalpublic.LEGALSTATUSPUBLIC_ALUNCH;
                    LegalPrivate.LEGALSTATUSPRIVATE_AMISSION = legalpublic.LEGALSTATUSPUBLIC_AMISSION;
                    LegalPrivate.LEGALSTATUSPRIVATE_ANWORK = legalpublic.LEGALSTATUSPUBLIC_ANWORK;
                    LegalPrivate.LEGALSTATUSPRIVATE_APLEAVE = legalpublic.LEGALSTATUSPUBLIC_APLEAVE;
                    LegalPrivate.LEGALSTATUSPRIVATE_ASHIFT = legalpublic.LEGALSTATUSPUBLIC_ASHIFT;
                    LegalPrivate.LEGALSTATUSPRIVATE_ATDEDUCTED = legalpublic.LEGALSTATUSPUBLIC_ATDEDUCTED;
                    LegalPrivate.LEGALSTATUSPRIVATE_BimehBroWork = legalpublic.LEGALSTATUSPUBLIC_BimehBroWork;
                    LegalPrivate.LEGALSTATUSPRIVATE_BON = legalpublic.LEGALSTATUSPUBLIC_BON;
                    LegalPrivate.LEGALSTATUSPRIVATE_BRWORKRS = legalpublic.LEGALSTATUSPUBLIC_BRWORKRS;
                    LegalPrivate.LEGALSTATUSPRIVATE_CRAMOUNT = legalpublic.LEGALSTATUSPUBLIC_CRAMOUNT;
                    LegalPrivate.LEGALSTATUSPRIVATE_DaylyFee = legalpublic.LEGALSTATUSPUBLIC_DaylyFee;
                    LegalPrivate.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER = false;
                    LegalPrivate.LEGALSTATUSPRIVATE_DLAW = legalpublic.LEGALSTATUSPUBLIC_DLAW;
                    LegalPrivate.LEGALSTATUSPRIVATE_EFFICIENCY = legalpublic.LEGALSTATUSPUBLIC_EFFICIENCY;
                    LegalPrivate.LEGALSTATUSPRIVATE_ETNSHIFT = legalpublic.LEGALSTATUSPUBLIC_ETNSHIFT;
                    LegalPrivate.LEGALSTATUSPRIVATE_FAMILYFAVORATES = legalpublic.LEGALSTATUSPUBLIC_FAMILYFAVORATES;
                    LegalPrivate.LEGALSTATUSPRIVATE_FAOVERTIME = legalpublic.LEGALSTATUSPUBLIC_FAOVERTIME;
                    LegalPrivate.LEGALSTATUSPRIVATE_FESTIVE_DAY = legalpublic.LEGALSTATUSPUBLIC_FESTIVE_DAY;
                    LegalPrivate.LEGALSTATUSPRIVATE_FLAGABSENTMODEL = legalpublic.LEGALSTATUSPUBLIC_FLAGABSENTMODEL;
                    LegalPrivate.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL = legalpublic.LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL;
                    LegalPrivate.LEGALSTATUSPRIVATE_FLAGNightMODEL = false;
                    LegalPrivate.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL = false;
                    LegalPrivate.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT = legalpublic.LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT;
                    LegalPrivate.LEGALSTATUSPRIVATE_MADVANCE = legalpublic.LEGALSTATUSPUBLIC_MADVANCE;
                    LegalPrivate.LEGALSTATUSPRIVATE_MEABSENTEEISM = legalpublic.LEGALSTATUSPUBLIC_MEABSENTEEISM;
                    LegalPrivate.LEGALSTATUSPRIVATE_MEXTRA = legalpublic.LEGALSTATUSPUBLIC_MEXTRA;
                    LegalPrivate.LEGALSTATUSPRIVATE_MFEE = legalpublic.LEGALSTATUSPUBLIC_MFEE;
                    LegalPrivate.LEGALSTATUSPRIVATE_MLOAN = legalpublic.LEGALSTATUSPUBLIC_MLOAN;
                    LegalPrivate.LEGALSTATUSPRIVATE_MREWARD = legalpublic.LEGALSTATUSPUBLIC_MREWARD;
                    LegalPrivate.LEGALSTATUSPRIVATE_NAOVERTIME = legalpublic.LEGALSTATUSPUBLIC_NAOVERTIME;
                    // This is the only flag forced to true; every other fixed value in this method
                    // is false.
                    LegalPrivate.LEGALSTATUSPRIVATE_Negahbani = true;
                    LegalPrivate.LEGALSTATUSPRIVATE_NEWHOURS = legalpublic.LEGALSTATUSPUBLIC_NEWHOURS;
                    LegalPrivate.LEGALSTATUSPRIVATE_NobatKari = false;
                    LegalPrivate.LEGALSTATUSPRIVATE_NSWHOURS = legalpublic.LEGALSTATUSPUBLIC_NSWHOURS;
                    LegalPrivate.LEGALSTATUSPRIVATE_OTHERS = legalpublic.LEGALSTATUSPUBLIC_OTHERS;
                    LegalPrivate.LEGALSTATUSPRIVATE_PERSUASIVE = legalpublic.LEGALSTATUSPUBLIC_PERSUASIVE;
                    LegalPrivate.LEGALSTATUSPRIVATE_RefahAndAngize = legalpublic.LEGALSTATUSPUBLIC_RefahAndAngize;
                    LegalPrivate.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT = legalpublic.LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT;
                    LegalPrivate.LEGALSTATUSPRIVATE_STNSHIFT = legalpublic.LEGALSTATUSPUBLIC_STNSHIFT;
                    LegalPrivate.LEGALSTATUSPRIVATE_TBTHURSDAY = legalpublic.LEGALSTATUSPUBLIC_TBTHURSDAY;
                    LegalPrivate.LEGALSTATUSPRIVATE_TETHURSDAY = legalpublic.LEGALSTATUSPUBLIC_TETHURSDAY;
                    LegalPrivate.LEGALSTATUSPRIVATE_TRANSPORTATION = legalpublic.LEGALSTATUSPUBLIC_TRANSPORTATION;
                    LegalPrivate.LEGALSTATUSPRIVATE_YEARS = legalpublic.LEGALSTATUSPUBLIC_YEARS;
                    LegalPrivate.LEGALSTATUSPRIVATE_YEARS_DAY = legalpublic.LEGALSTATUSPUBLIC_YEARS_DAY;
                    LegalPrivate.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly = legalpublic.LEGALSTATUSPUBLIC_YearsTaxPercentMonthly;
                    // Ties the copied settings to the requested person. This is the only value
                    // taken neither from the public record nor from a fixed constant.
                    LegalPrivate.PERSONALID = _petsonalid;
                    LegalPrivateOut = LegalPrivate;
                }

            }
        }
    }


}
