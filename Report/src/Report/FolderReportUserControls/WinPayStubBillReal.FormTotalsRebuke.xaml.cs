/*
 * Recalculates the totals on a pay stub window from its text boxes, and fills the window's
 * encouragement and reprimand grid. GetSumtxt_in_Form adds the earning fields into a gross total.
 * It then uses whichever insurance settings row is loaded, the private one first, to add flagged
 * fields into an insurance base and a separate taxable base. Insurance is that base times the
 * legal-status rate over 100, and tax is summed bracket by bracket from a person-specific table
 * when one exists, otherwise from the general table. Deductions, net pay and the advance balance
 * follow, and the deduction sum reads tax and insurance back from their boxes through Valu_e, so
 * those boxes must be written first.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows;
using DataBase;
using Report.Class;
using SharedDLL;
using Stimulsoft.Report;
using System.Windows.Controls;


namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinPayStubBillReal.xaml
    /// </summary>
    public partial class WinPayStubBillReal : Window
    {
        /// <summary>
        /// Does nothing until Loaded_flag is set, so calls made while the controls are still being
        /// filled leave every total as it was. Nothing is returned: results go to text boxes,
        /// labels, the tax tooltip and the fields advancedSumAfterBill and advancedSum.
        /// </summary>
        private void GetSumtxt_in_Form()
        {
            if (Loaded_flag)
            {
                // Every earning field goes through Valu_e here, so a field that the converter
                // cannot read adds 0 instead of throwing. For example, a base of 10,000,000 plus
                // overtime of 2,000,000 with all other fields empty gives 12,000,000.
                double SumPayment = Valu_e(txtRegularOverTimePrice.Text) + Valu_e(txtHolidayOverTimePrice.Text) + Valu_e(txtNightWorkingPrice.Text) + Valu_e(txtMissionPrice.Text) + Valu_e(txtEIDI.Text) + Valu_e(txtReward.Text)
                                    + Valu_e(txtSayer.Text) + Valu_e(txtSanavat.Text) + Valu_e(txtJazb.Text) + Valu_e(txtMaskan.Text) + Valu_e(txtKharbar.Text) + Valu_e(txtBon.Text)
                                    + Valu_e(txtAyabZahab.Text) + Valu_e(txtNahar.Text) + Valu_e(txtChildrenRight.Text) + Valu_e(txtBasepayment.Text) + Valu_e(txtFamilyFavorites.Text) + Valu_e(txtPersuetive1.Text)
                    + Valu_e(txtPercent.Text)+ Valu_e(txtShiftPay.Text)+ Valu_e(txtManegment.Text)+ Valu_e(txtDorKari.Text)+ Valu_e(txtRefahAndAngize.Text)
                    ;
                // Running totals for this pass: bimehValue is the insurance base, taxCalcValue the
                // taxable base, taxValue the tax summed over brackets, and taxlist the per-bracket
                // lines for the tax tooltip. They start at zero on each call, so no total carries
                // over from an earlier recalculation.
                double taxValue = 0;
                double bimehValue = 0;
                double taxCalcValue = 0;
                double adr = 0;
                string taxlist = "";
                double taxuper = 0;
                double taxafternok = 0;
                // The insurance rate comes from the private legal status when that object exists,
                // otherwise from the public one. A null rate leaves adr at 0, which makes the
                // insurance amount 0.
                if (leagalprivate != null)
                {
                    if (leagalprivate.LEGALSTATUSPRIVATE_ADRINSURANCE != null)
                        adr = (double) leagalprivate.LEGALSTATUSPRIVATE_ADRINSURANCE.Value;
                }
                else
                {
                    // This branch reads leagalpublic without a null check, so one of the two legal
                    // status objects must be loaded before any recalculation.
                    if (leagalpublic.LEGALSTATUSPUBLIC_ADRINSURANCE != null)
                        adr = (double)leagalpublic.LEGALSTATUSPUBLIC_ADRINSURANCE.Value;
                }
                // The same private-or-public choice picks the flag row that builds both bases.
                // Each flag is compared with == true, so a null flag counts as off. When
                // qbimehPrivate is null, qbimehPublic must be loaded.
                if (qbimehPrivate != null)
                {
                // The insurance base takes the stored BimehBasePaeyment value, not the base wage
                // text box, so the base wage shown on screen and the insured base wage can differ.
                if (qbimehPrivate.BIMEHPRIVATE_BRWORKRS ==true  ) {
                    bimehValue = bimehValue + BimehBasePaeyment;
                }
                if (qbimehPrivate.BIMEHPRIVATE_NAOVERTIME ==true )
                    {
                        // Unlike Valu_e, double.Parse throws on empty or formatted text, so empty
                        // text is read as "0" here. Every other flagged field used from here on
                        // must hold plain numeric text.
                        bimehValue = bimehValue + double.Parse(txtRegularOverTimePrice.Text!="" ? txtRegularOverTimePrice.Text : "0");
                    }
                    // No try block covers the insurance and taxable-base sums. If a parse fails
                    // here, the method stops before writing any output, and every total box keeps
                    // the text from the previous pass.
                    if (qbimehPrivate.BIMEHPRIVATE_FAOVERTIME ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtHolidayOverTimePrice.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_ANWORK ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtNightWorkingPrice.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_MREWARD ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtReward.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_AHOUSING==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtMaskan.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_AFOOD ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtKharbar.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_ALUNCH ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtNahar.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_PERSUASIVE ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtPersuetive1.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_BON ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtBon.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_TRANSPORTATION ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtAyabZahab.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_FAMILYFAVORATES ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtFamilyFavorites.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_OTHERS ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtSayer.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_EFFICIENCY ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtJazb.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_ASHIFT ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtShiftPay.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_DLAW ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtManegment.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_AAD ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtDorKari.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_RefahAndAngize ==true)
                    {
                        // This field treats empty text as 0 before parsing. The same guard
                        // appears in every branch that reads it.
                        bimehValue = bimehValue + double.Parse(txtRefahAndAngize.Text!="" ? txtRefahAndAngize.Text : "0");
                    }
                    // The flags ending in tax build the taxable base on their own, so a field can
                    // count toward insurance, tax, both or neither. With a base of 10,000,000 and
                    // overtime of 2,000,000 both flagged for tax, taxCalcValue is 12,000,000 no
                    // matter which insurance flags are set.
                    if (qbimehPrivate.BIMEHPRIVATE_BRWORKRStax==true )
                     {
                        // Unlike the insurance base, the taxable base reads the base wage from
                        // txtBasepayment.
                        taxCalcValue = taxCalcValue + double.Parse(txtBasepayment.Text);
                     }
                    if (qbimehPrivate.BIMEHPRIVATE_NAOVERTIMEtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtRegularOverTimePrice.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_FAOVERTIMEtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtHolidayOverTimePrice.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_ANWORKtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtNightWorkingPrice.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_MREWARDtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtReward.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_AHOUSINGtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtMaskan.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_AFOODtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtKharbar.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_ALUNCHtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtNahar.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_PERSUASIVEtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtPersuetive1.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_BONtax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtBon.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_TRANSPORTATIONtax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtAyabZahab.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_FAMILYFAVORATEStax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtFamilyFavorites.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_OTHERStax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtSayer.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_EFFICIENCYtax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtJazb.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_ASHIFTtax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtShiftPay.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_DLAWtax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtManegment.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_AADtax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtDorKari.Text);
                    }
                    if (qbimehPrivate.BIMEHPRIVATE_RefahAndAngizetax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtRefahAndAngize.Text!="" ? txtRefahAndAngize.Text : "0");
                    }
                }
                else
                {
                // The public settings mirror the private branch field for field. A change to which
                // fields count toward either base has to be made in both branches to give both
                // employee types the same rules.
                if (qbimehPublic.BIMEHPUBLIC_BRWORKRS ==true  ) {
                    bimehValue = bimehValue + BimehBasePaeyment;
                }
                    // In this branch the regular overtime text goes straight to double.Parse, so
                    // it must not be empty when this flag is set.
                    if (qbimehPublic.BIMEHPUBLIC_NAOVERTIME ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtRegularOverTimePrice.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_FAOVERTIME ==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtHolidayOverTimePrice.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_ANWORK ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtNightWorkingPrice.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_MREWARD==true  )
                    {
                        bimehValue = bimehValue + double.Parse(txtReward.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_AHOUSING ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtMaskan.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_AFOOD ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtKharbar.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_ALUNCH ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtNahar.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_PERSUASIVE ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtPersuetive1.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_BON==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtBon.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_TRANSPORTATION ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtAyabZahab.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_FAMILYFAVORATES ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtFamilyFavorites.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_OTHERS==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtSayer.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_EFFICIENCY ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtJazb.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_ASHIFT ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtShiftPay.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_DLAW ==true)
                    {
                        bimehValue = bimehValue + double.Parse(txtManegment.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_AAD==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtDorKari.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_RefahAndAngize==true )
                    {
                        bimehValue = bimehValue + double.Parse(txtRefahAndAngize.Text!="" ? txtRefahAndAngize.Text : "0");
                    }
                    // Taxable-base flags for the public settings, read the same way as the private
                    // ones above.
                    if (qbimehPublic.BIMEHPUBLIC_BRWORKRStax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtBasepayment.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_NAOVERTIMEtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtRegularOverTimePrice.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_FAOVERTIMEtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtHolidayOverTimePrice.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_ANWORKtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtNightWorkingPrice.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_MREWARDtax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtReward.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_AHOUSINGtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtMaskan.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_AFOODtax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtKharbar.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_ALUNCHtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtNahar.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_PERSUASIVEtax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtPersuetive1.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_BONtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtBon.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_TRANSPORTATIONtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtAyabZahab.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_FAMILYFAVORATEStax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtFamilyFavorites.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_OTHERStax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtSayer.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_EFFICIENCYtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtJazb.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_ASHIFTtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtShiftPay.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_DLAWtax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtManegment.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_AADtax==true )
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtDorKari.Text);
                    }
                    if (qbimehPublic.BIMEHPUBLIC_RefahAndAngizetax ==true)
                    {
                        taxCalcValue = taxCalcValue + double.Parse(txtRefahAndAngize.Text!="" ? txtRefahAndAngize.Text : "0");
                    }
                }

                 
                // When flagBimeh is off, txtBime keeps its current text, and that text still
                // enters the deductions below. For example, a base of 8,000,000 at an adr of 7
                // gives 560,000, formatted with group separators and no decimals.
                if (flagBimeh)
                {
                    txtBime.Text = ((bimehValue*adr)/100).ToString("n0");
                }
                // Tax is computed only when checkTaxOrNot is set. Otherwise taxValue stays 0, and
                // the tax box is overwritten with 0 further down.
                if (checkTaxOrNot)
                {
                    // A database or lookup error is shown in a message box and the method then
                    // carries on, writing whatever tax had been summed before the failure.
                    try
                    {
                        taxafternok = taxCalcValue;
                        var qtax = DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollTaxes.ToList();
                        // If any brackets are defined for this personalID, they replace the
                        // general table entirely; the two tables are never combined.
                        var qtaxPrivate =
                            DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollTaxPrivates.Where(
                                w => w.PERSONALID == personalID).ToList();
                        if (qtaxPrivate.Count != 0)
                        {
                            // Each bracket adds its share on its own, comparing only its own
                            // bounds with the taxable base. Database order therefore does not
                            // change the result, but overlapping ranges would both be taxed.
                            foreach (var qtaxlistPrivate in qtaxPrivate)
                            {
                                // Only brackets whose lower bound is below the taxable base are
                                // taxed; a base exactly equal to the lower bound adds nothing from
                                // that bracket. A null lower bound or percent makes .Value throw,
                                // and the catch below reports it.
                                if(qtaxlistPrivate.TAXPRIVATE_FROMAMOUNT.Value <taxCalcValue)
                                 {
                                            if (qtaxlistPrivate.TAXPRIVATE_TOAMOUNT !=null)
                                            {
                                               // A bracket whose upper bound is below the base is
                                               // taxed on its full width, counted inclusively as
                                               // upper minus lower plus 1. For example, 0 to
                                               // 5,000,000 at 10 percent adds (5,000,000 + 1) * 10
                                               // / 100 = 500,000.1.
                                               if(qtaxlistPrivate.TAXPRIVATE_TOAMOUNT.Value < taxCalcValue)
                                                 {
                                                   taxValue = taxValue + (((qtaxlistPrivate.TAXPRIVATE_TOAMOUNT.Value - qtaxlistPrivate.TAXPRIVATE_FROMAMOUNT.Value) + 1) * qtaxlistPrivate.TAXPRIVATE_PERSENT.Value) / 100;
                                                   // A bracket at 0 percent adds nothing to the tax and
                                                   // is left out of taxuper and the tooltip lines.
                                                   if (qtaxlistPrivate.TAXPRIVATE_PERSENT.Value > 0)
                                                   {
                                                        taxuper = taxuper +(qtaxlistPrivate.TAXPRIVATE_TOAMOUNT.Value - qtaxlistPrivate.TAXPRIVATE_FROMAMOUNT.Value) +1;
                                                        // The tooltip line shows this bracket's tax in
                                                        // default double formatting, without the n0 rounding
                                                        // used for the total.
                                                        taxlist +="  "+ Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") +"   " +((qtaxlistPrivate.TAXPRIVATE_TOAMOUNT.Value - qtaxlistPrivate.TAXPRIVATE_FROMAMOUNT.Value) + 1) * qtaxlistPrivate.TAXPRIVATE_PERSENT.Value /100 +" \n";
                                                   }
                                                    // continue skips the partial-bracket formula below,
                                                    // which would otherwise tax this bracket a second
                                                    // time.
                                                    continue;

                                                 }
                                               // This point is reached when the base falls inside
                                               // the bracket, so only the part from the lower bound
                                               // up to the base is taxed. For example, a base of
                                               // 12,000,000 in a bracket from 10,000,000 at 15
                                               // percent adds (2,000,000 + 1) * 15 / 100 =
                                               // 300,000.15.
                                               taxValue = taxValue + (((taxCalcValue - qtaxlistPrivate.TAXPRIVATE_FROMAMOUNT.Value) + 1) * qtaxlistPrivate.TAXPRIVATE_PERSENT.Value) / 100;
                                                if (qtaxlistPrivate.TAXPRIVATE_PERSENT.Value > 0)
                                                {
                                                    taxuper = taxuper+(taxCalcValue - qtaxlistPrivate.TAXPRIVATE_FROMAMOUNT.Value) + 1;
                                                    taxlist +="  "+ Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") +"   " +((taxCalcValue - qtaxlistPrivate.TAXPRIVATE_FROMAMOUNT.Value) + 1) * qtaxlistPrivate.TAXPRIVATE_PERSENT.Value /100 +" \n";
                                                }

                                            }
                                            else
                                            {
                                                // A bracket with no upper bound is open-ended and
                                                // taxes everything above its lower bound, using the
                                                // same formula as the partial case.
                                                taxValue = taxValue + (((taxCalcValue - qtaxlistPrivate.TAXPRIVATE_FROMAMOUNT.Value) + 1) * qtaxlistPrivate.TAXPRIVATE_PERSENT.Value) / 100;
                                                if (qtaxlistPrivate.TAXPRIVATE_PERSENT.Value > 0)
                                                {
                                                    taxuper = taxuper+(taxCalcValue - qtaxlistPrivate.TAXPRIVATE_FROMAMOUNT.Value) + 1;
                                                    taxlist +="  "+ Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") +"   " +(taxCalcValue - qtaxlistPrivate.TAXPRIVATE_FROMAMOUNT.Value) * qtaxlistPrivate.TAXPRIVATE_PERSENT.Value /100 +" \n";
                                                }
                                            }
                                }
                            }
                        }
                        else { 
                            // General brackets use the same three cases as the person-specific
                            // ones: a whole bracket below the base, the bracket that contains the
                            // base, and an open-ended top bracket.
                            foreach (var qtaxlist in qtax)
                        {
                            if (qtaxlist.TAX_FROMAMOUNT.Value < taxCalcValue)
                            {
                                if (qtaxlist.TAX_TOAMOUNT != null)
                                {
                                    // For example, with a base of 12,000,000, a general bracket
                                    // from 5,000,000 to 10,000,000 at 10 percent lies wholly below
                                    // the base and adds (5,000,000 + 1) * 10 / 100 = 500,000.1.
                                    if (qtaxlist.TAX_TOAMOUNT.Value < taxCalcValue)
                                    {
                                            taxValue = taxValue + (((qtaxlist.TAX_TOAMOUNT.Value - qtaxlist.TAX_FROMAMOUNT.Value) + 1) * qtaxlist.TAX_PERCENT.Value) / 100;
                                            if (qtaxlist.TAX_PERCENT.Value > 0)
                                        {
                                            taxuper = taxuper +((qtaxlist.TAX_TOAMOUNT.Value - qtaxlist.TAX_FROMAMOUNT.Value) + 1);
                                            taxlist +="  "+ Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") +"   " +((qtaxlist.TAX_TOAMOUNT.Value - qtaxlist.TAX_FROMAMOUNT.Value) + 1 )* qtaxlist.TAX_PERCENT.Value /100+" \n";
                                        }
                                            // As in the person-specific loop, this prevents the
                                            // bracket from also being taxed by the partial
                                            // formula.
                                            continue;

                                    }
                                        // The base lies inside this bracket, so only the amount
                                        // above its lower bound, plus 1, is taxed.
                                        taxValue = taxValue + (((taxCalcValue - qtaxlist.TAX_FROMAMOUNT.Value) + 1) * qtaxlist.TAX_PERCENT.Value) / 100;
                                        if (qtaxlist.TAX_PERCENT.Value > 0)
                                        {
                                            taxuper = taxuper + (taxCalcValue - qtaxlist.TAX_FROMAMOUNT.Value) + 1;
                                            taxlist +="  "+ Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") +"   " +((taxCalcValue - qtaxlist.TAX_FROMAMOUNT.Value) + 1 )* qtaxlist.TAX_PERCENT.Value /100+" \n";
                                        }

                                }
                                else
                                {
                                    taxValue = taxValue + (((taxCalcValue - qtaxlist.TAX_FROMAMOUNT.Value) + 1) * qtaxlist.TAX_PERCENT.Value) / 100;
                                    if (qtaxlist.TAX_PERCENT.Value > 0)
                                    {
                                        taxuper = taxuper +(taxCalcValue - qtaxlist.TAX_FROMAMOUNT.Value) + 1 ;
                                        taxlist +="  "+ Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") +"   " +(taxCalcValue - qtaxlist.TAX_FROMAMOUNT.Value) * qtaxlist.TAX_PERCENT.Value /100 +" \n";
                                    }
                                }
                            }
                        }
                    }
                }
                    catch (Exception exception)
                    {
                    // Only the message text is shown; the exception is not passed to
                    // ClassExceptions, unlike in dtgRebukpersuadefill.
                    MessageBox.Show(exception.Message);
                    }
             
                }
                // n0 rounds the summed tax to a whole number. The deduction sum below reads this
                // text back rather than using taxValue, so the rounded figure is the one
                // subtracted from pay.
                txtTAX.Text = taxValue.ToString("n0");
                // One tooltip line for each taxed bracket with a percent above zero; the tooltip
                // is an empty string when no bracket applied or tax was not computed.
                txtTAX.ToolTip = taxlist;
                // Deductions add seven boxes through Valu_e, including the tax and insurance boxes
                // written just above. For example, tax of 500,000 and insurance of 560,000 with
                // the other five empty give 1,060,000.
                var kosorat = Valu_e(txtleavebedoonHoghoghPrice.Text) + Valu_e(txtAbsentDaysPrice.Text) + Valu_e(txtVam.Text)
                                          + Valu_e(txtbMorakhasiEstelagi.Text) + Valu_e(txtReperimand.Text) + Valu_e(txtTAX.Text) + Valu_e(txtBime.Text);
                tbKosorat.Text = kosorat.ToString("N0");
                tbEzafat.Text = SumPayment.ToString("N0");
                // Net pay is gross minus deductions and can go negative. With a gross of
                // 12,000,000 and deductions of 1,060,000 it shows 10,940,000.
                tbNetPayment.Text = (SumPayment - kosorat).ToString("N0");
                // When flagisExeptDateBill is set, no advance is applied to this bill and both
                // advance fields are zeroed.
                if (!flagisExeptDateBill)
                {
                    txtMosaedeh.Text = advancedSum.ToString("n0");
                    // advancedSumAfterBill is the negated remainder of net pay after the advance,
                    // so a positive value means the advance exceeds net pay. For example, a net of
                    // 10,940,000 and an advance of 12,000,000 give 1,060,000, which is labelled as
                    // owed.
                    advancedSumAfterBill = -(SumPayment - kosorat - advancedSum);
                    txtMosaedehrem.Text = advancedSumAfterBill.ToString("n0");
                    //پرداحت های بدهی
                    if (advancedSumAfterBill > 0)
                    {
                        txbMobdeallAfter.Text = "  " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + " ";
                    }
                    else
                    {
                        if (advancedSumAfterBill < 0)
                        {
                            txbMobdeallAfter.Text = "  " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد") + " ";
                        }
                        else
                        {
                            // A zero balance clears the label instead of showing either status.
                            txbMobdeallAfter.Text = "";
                        }
                    }
                    //بدهکار بس انکار
                    if (advancedSum > 0)
                    {
                        // The label for the balance before the bill uses the same sign rule,
                        // applied to advancedSum itself.
                        txbMandehBefore.Text = "  " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + " ";
                    }
                    else
                    {
                        if (advancedSum < 0)
                        {
                            txbMandehBefore.Text = "  " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد") + " ";
                        }
                        else
                        {
                            txbMandehBefore.Text = "";
                        }
                    }
                }
                else
                {
                    // Both advance fields are set to 0 here, so anything that reads them
                    // afterwards gets 0. The two balance labels keep whatever text they held
                    // before.
                    txtMosaedeh.Text = "0";
                    txtMosaedehrem.Text = "0";
                    advancedSumAfterBill = 0;
                    advancedSum = 0;
                }
            }
        }

        /// <summary>
        /// Converts display text through NumericConverter.ConvertBack using the current culture,
        /// and returns 0 when the converter yields null. Any non-null result must be a boxed
        /// double, or the cast throws.
        /// </summary>
        double Valu_e(string text)
        {
            SmarterDB.CodeProject.DataEntry.NumericConverter NC = new SmarterDB.CodeProject.DataEntry.NumericConverter();
            object value = NC.ConvertBack(text, typeof(double), null, System.Globalization.CultureInfo.CurrentCulture);
            return value == null ? 0 : (double) (value);
        }


        /// <summary>
        /// Loads encouragement and reprimand records for personalID dated from StartDate to
        /// EndDate, comparing calendar dates only so that both end days are included. It rebuilds
        /// listrebukApersuadPrint for printing and binds the grid to the raw records. The grid is
        /// collapsed when there are no records, or when the RebukAndPersuadeDetailInbill setting is
        /// missing or has its flag set to false.
        /// </summary>
        private void dtgRebukpersuadefill()
        {
            try
            {
                // A setting whose SETTINGSYSTEM_Recycle is null counts as not recycled. The
                // setting is applied only after the records are loaded, so it can hide a grid that
                // has rows.
                var setting = DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "RebukAndPersuadeDetailInbill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault(); ;
                var q = DataBase.ClassDataBaseAsan7.asan_dbAsan7.PayRollEncourageAndRebukes.Where(w => w.PERSONALID == personalID && w.ENCOURAGEANDREBUKE_DATE.Value.Date >= StartDate.Date && w.ENCOURAGEANDREBUKE_DATE.Value.Date <= EndDate.Date).ToList();
                // With no records, listrebukApersuadPrint is not replaced and keeps the list it
                // held before.
                if (q.Count > 0)
                {
                    // A new list on each call that finds records, so rows from an earlier period
                    // do not stay in the print list.
                    listrebukApersuadPrint =new List<ClassRebukPersuadePrintcs>();
                    foreach (var v in q)
                    {
                        ClassRebukPersuadePrintcs cr=new ClassRebukPersuadePrintcs();
                        cr.PERSONALID =v.PERSONALID.Value;
                        cr.IDRebAndPers = v.ID;
                        cr.Sharh = v.ENCOURAGEANDREBUKE_DESCRIPTION;
                        cr.Datetrandp = v.ENCOURAGEANDREBUKE_DATE.Value.Date;                        
                        // A true type is shown as encouragement and false as a reprimand. A null
                        // person, date, type or amount makes .Value throw inside the loop, which
                        // leaves the print list partly filled and the grid unbound.
                        if (v.ENCOURAGEANDREBUKE_TYPE.Value == true)
                        {
                            cr.TypeR = Lang.ChangLanguage("General.Encouragement", "تشویق");
                        }
                        else
                        {
                            cr.TypeR = Lang.ChangLanguage("General.Reprimand", "توبیخ");
                        }
                        cr.Amount = v.ENCOURAGEANDREBUKE_AMOUNT.Value;
                        listrebukApersuadPrint.Add(cr);
                    }
                    // The grid's items are the database rows in q, while the print list holds the
                    // converted copies.
                    dtgRebukAndPersuade.ItemsSource = q;
                }
                else
                {
                    dtgRebukAndPersuade.Visibility = Visibility.Collapsed; 
                }
                if (setting != null)
                {
                    // Only a flag of false hides the grid; a null flag keeps the visibility set by
                    // the record check. Nothing here sets the grid back to Visible, so once
                    // collapsed it stays collapsed on later calls.
                    if (setting.SETTINGSYSTEM_FLAG == false)
                    {
                        dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    dtgRebukAndPersuade.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // Errors are passed to ClassExceptions.exeption with an empty context string, and
                // the grid keeps whatever state it had reached.
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
