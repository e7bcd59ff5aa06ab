/*
 * Recalculates the pay slip totals shown in the cyclic shift bill window from the amounts typed
 * into its text boxes. GetSumtxt_in_Form adds the earnings, then builds two separate bases from
 * the same boxes: one for insurance and one for tax. The employee's private insurance profile
 * decides which items go into each base, and the public profile is used when there is no private
 * one. It then applies the insurance percentage and the tax brackets from the database, writes the
 * deductions, the net pay and the advance balance, and returns at once until Loaded_flag is set.
 * The checkbox handlers switch tax or insurance on or off and then recompute.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows;
using System.Linq;
using DataBase;
using SharedDLL;
using SmarterDB.CodeProject.DataEntry;
using System.Globalization;

namespace Report.FolderReportUserControls
{
    public partial class WinCyclicShiftBill : Window
    {

        #region private  functions
        /// <summary>
        /// Every step writes straight into the window's controls and fields and returns nothing. It
        /// also reads the totals it has just written back out of txtTAX and txtBime, so the steps
        /// must keep this order.
        /// </summary>
        void GetSumtxt_in_Form()
        {
            // Handlers can fire while the window is still being built, before the text boxes and
            // profiles are ready. Until Loaded_flag is true the method changes nothing, so any
            // values a handler wrote beforehand stay as they are.
            if (!Loaded_flag) return;

            // Valu_e reads each box, and a box it cannot convert counts as 0 instead of throwing.
            // Mission, EIDI, Sanavat, ChildrenRight and Percent are counted only here. No profile
            // flag below adds them to the insurance base or the tax base.
            double plus = Valu_e(txtRegularOverTimePrice.Text) + Valu_e(txtHolidayOverTimePrice.Text) +
                          Valu_e(txtNightWorkingPrice.Text) + Valu_e(txtMissionPrice.Text) +
                          Valu_e(txtEIDI.Text) + Valu_e(txtReward.Text) + Valu_e(txtSayer.Text) +
                          Valu_e(txtSanavat.Text) + Valu_e(txtJazb.Text) + Valu_e(txtMaskan.Text) +
                          Valu_e(txtKharbar.Text) + Valu_e(txtBon.Text) +
                          Valu_e(txtAyabZahab.Text) + Valu_e(txtNahar.Text) +
                          Valu_e(txtChildrenRight.Text) + Valu_e(txtBasepayment.Text) +
                          Valu_e(txtFamilyFavorites.Text) + Valu_e(txtPersuetive1.Text) + Valu_e(txtPercent.Text) +
                          Valu_e(txtShiftPay.Text) + Valu_e(txtManegment.Text) + Valu_e(txtDorKari.Text) + Valu_e(txtRefahAndAngize.Text);


            // bimehPlusTax collects the taxable base and BimehPlus the insurable base. Both start
            // at 0, so when no flag is set the tax is 0 and the insurance premium is 0.
            double bimehPlusTax = 0;
            double BimehPlus = 0;
            double tax = 0;
            double taxmin = 0;
            string tooltiptax = "";
            double daytax = 0;
            double bimeh = 0;
            // bimeh is the insurance percentage. It stays 0 when hok is null or has no value, and
            // the premium at the flagBimeh step then comes out as 0.
            if (hok != null) bimeh = hok.LEGALSTATUSPRIVATE_ADRINSURANCE ?? 0;
            // A private insurance profile takes precedence. The public profile is consulted only
            // in the else branch, when no private profile was loaded.
            if (qbimehPrivate != null)
            {
                if (qbimehPrivate.BIMEHPRIVATE_BRWORKRS == true)
                {
                    // The insurable base-pay item comes from the BimehBasePaeyment field, not from
                    // txtBasepayment. The taxable base further down does read txtBasepayment, so
                    // the two bases can use different base pay figures.
                    BimehPlus += BimehBasePaeyment; // basepayment
                }
                if (qbimehPrivate.BIMEHPRIVATE_NAOVERTIME == true)
                {
                    // double.Parse uses the current culture and throws on empty or non-numeric
                    // text, so empty text is read as "0" here, as the RefahAndAngize item does.
                    BimehPlus += double.Parse((txtRegularOverTimePrice.Text != "") ? txtRegularOverTimePrice.Text : "0");
                }
                // From here on the items go through double.Parse without the empty-text guard. An
                // empty or non-numeric box throws out of this method, and the handlers that call
                // it catch the exception.
                if (qbimehPrivate.BIMEHPRIVATE_FAOVERTIME == true)
                {
                    BimehPlus += double.Parse(txtHolidayOverTimePrice.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_ANWORK == true)
                {
                    BimehPlus += double.Parse(txtNightWorkingPrice.Text);

                }

                if (qbimehPrivate.BIMEHPRIVATE_MREWARD == true)
                {
                    BimehPlus += double.Parse(txtReward.Text);
                }

                if (qbimehPrivate.BIMEHPRIVATE_AHOUSING == true)
                {
                    BimehPlus += double.Parse(txtMaskan.Text);
                }

                if (qbimehPrivate.BIMEHPRIVATE_AFOOD == true)
                {
                    BimehPlus += double.Parse(txtKharbar.Text);

                }
                if (qbimehPrivate.BIMEHPRIVATE_ALUNCH == true)
                {
                    BimehPlus += double.Parse(txtNahar.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_PERSUASIVE == true)
                {
                    BimehPlus += double.Parse(txtPersuetive1.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_BON == true)
                {
                    BimehPlus += double.Parse(txtBon.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_TRANSPORTATION == true)
                {
                    BimehPlus += double.Parse(txtAyabZahab.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_FAMILYFAVORATES == true)
                {
                    BimehPlus += double.Parse(txtFamilyFavorites.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_OTHERS == true)
                {
                    BimehPlus += double.Parse(txtSayer.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_EFFICIENCY == true)
                {
                    BimehPlus += double.Parse(txtJazb.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_ASHIFT == true)
                {
                    BimehPlus += double.Parse(txtShiftPay.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_DLAW == true)
                {
                    BimehPlus += double.Parse(txtManegment.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_AAD == true)
                {
                    BimehPlus += double.Parse(txtDorKari.Text);
                }
                if (qbimehPrivate.BIMEHPRIVATE_RefahAndAngize == true)
                {
                    // RefahAndAngize is guarded like the regular overtime item: empty text adds 0
                    // instead of throwing.
                    BimehPlus += double.Parse((txtRefahAndAngize.Text != "") ? txtRefahAndAngize.Text : "0");
                }

                //tax
                // BasePayment
                if (qbimehPrivate.BIMEHPRIVATE_BRWORKRStax == true)
                {
                    // The tax flags mirror the insurance flags item for item, but each has its own
                    // flag. An amount can therefore be insurable without being taxable, or the
                    // other way round.
                    bimehPlusTax += double.Parse(txtBasepayment.Text);
                }
                // Naovertime
                if (qbimehPrivate.BIMEHPRIVATE_NAOVERTIMEtax == true)
                {
                    bimehPlusTax += double.Parse(txtRegularOverTimePrice.Text);
                }
                // FAovertimes
                if (qbimehPrivate.BIMEHPRIVATE_FAOVERTIMEtax == true)
                {
                    bimehPlusTax += double.Parse(txtHolidayOverTimePrice.Text);
                }
                // NAork
                if (qbimehPrivate.BIMEHPRIVATE_ANWORKtax == true)
                {
                    bimehPlusTax += double.Parse(txtNightWorkingPrice.Text);

                }

                // MReward
                if (qbimehPrivate.BIMEHPRIVATE_MREWARDtax == true)
                {
                    bimehPlusTax += double.Parse(txtReward.Text);
                }

                // AHousing
                if (qbimehPrivate.BIMEHPRIVATE_AHOUSINGtax == true)
                {
                    bimehPlusTax += double.Parse(txtMaskan.Text);
                }

                // AFood
                if (qbimehPrivate.BIMEHPRIVATE_AFOODtax == true)
                {
                    bimehPlusTax += double.Parse(txtKharbar.Text);

                }
                // ALunch
                if (qbimehPrivate.BIMEHPRIVATE_ALUNCHtax == true)
                {
                    bimehPlusTax += double.Parse(txtNahar.Text);
                }
                // PERSUASIVE
                if (qbimehPrivate.BIMEHPRIVATE_PERSUASIVEtax == true)
                {
                    bimehPlusTax += double.Parse(txtPersuetive1.Text);
                }
                // BON
                if (qbimehPrivate.BIMEHPRIVATE_BONtax == true)
                {
                    bimehPlusTax += double.Parse(txtBon.Text);
                }
                // TRANSPORTATION
                if (qbimehPrivate.BIMEHPRIVATE_TRANSPORTATIONtax == true)
                {
                    bimehPlusTax += double.Parse(txtAyabZahab.Text);
                }
                // FAMILYFAVORATES
                if (qbimehPrivate.BIMEHPRIVATE_FAMILYFAVORATEStax == true)
                {
                    bimehPlusTax += double.Parse(txtFamilyFavorites.Text);
                }
                //OTHERS
                if (qbimehPrivate.BIMEHPRIVATE_OTHERStax == true)
                {
                    bimehPlusTax += double.Parse(txtSayer.Text);
                }
                // EFFICIENCY
                if (qbimehPrivate.BIMEHPRIVATE_EFFICIENCYtax == true)
                {
                    bimehPlusTax += double.Parse(txtJazb.Text);
                }
                // ASHIFT
                if (qbimehPrivate.BIMEHPRIVATE_ASHIFTtax == true)
                {
                    bimehPlusTax += double.Parse(txtShiftPay.Text);
                }
                // DLAW
                if (qbimehPrivate.BIMEHPRIVATE_DLAWtax == true)
                {
                    bimehPlusTax += double.Parse(txtManegment.Text);
                }
                // AAD
                if (qbimehPrivate.BIMEHPRIVATE_AADtax == true)
                {
                    bimehPlusTax += double.Parse(txtDorKari.Text);
                }
                // RefahAndAngize
                if (qbimehPrivate.BIMEHPRIVATE_RefahAndAngizetax == true)
                {
                    bimehPlusTax += double.Parse((txtRefahAndAngize.Text != "") ? txtRefahAndAngize.Text : "0");
                }

            }//end of if (qbimehPrivate != null)
            else
            {
                //public
                if (qbimehPublic.BIMEHPUBLIC_BRWORKRS == true)
                {
                    // The public profile follows the same pattern as the private branch:
                    // BimehBasePaeyment for the insurable base pay, text boxes for the rest, and a
                    // "0" fallback only for RefahAndAngize.
                    BimehPlus += BimehBasePaeyment; // basepayment
                }
                if (qbimehPublic.BIMEHPUBLIC_NAOVERTIME == true)
                {
                    BimehPlus += double.Parse(txtRegularOverTimePrice.Text);
                }
                if (qbimehPublic.BIMEHPUBLIC_FAOVERTIME == true)
                {
                    BimehPlus += double.Parse(txtHolidayOverTimePrice.Text);
                }
                if (qbimehPublic.BIMEHPUBLIC_ANWORK == true)
                {
                    BimehPlus += double.Parse(txtNightWorkingPrice.Text);

                }

                if (qbimehPublic.BIMEHPUBLIC_MREWARD == true)
                {
                    BimehPlus += double.Parse(txtReward.Text);
                }

                if (qbimehPublic.BIMEHPUBLIC_AHOUSING == true)
                {
                    BimehPlus += double.Parse(txtMaskan.Text);
                }

                if (qbimehPublic.BIMEHPUBLIC_AFOOD == true)
                {
                    BimehPlus += double.Parse(txtKharbar.Text);

                }
                if (qbimehPublic.BIMEHPUBLIC_ALUNCH == true)
                    BimehPlus += double.Parse(txtNahar.Text);
                if (qbimehPublic.BIMEHPUBLIC_PERSUASIVE == true)
                    BimehPlus += double.Parse(txtPersuetive1.Text);
                if (qbimehPublic.BIMEHPUBLIC_BON == true)
                    BimehPlus += double.Parse(txtBon.Text);
                if (qbimehPublic.BIMEHPUBLIC_TRANSPORTATION == true)
                    BimehPlus += double.Parse(txtAyabZahab.Text);
                if (qbimehPublic.BIMEHPUBLIC_FAMILYFAVORATES == true)
                    BimehPlus += double.Parse(txtFamilyFavorites.Text);
                if (qbimehPublic.BIMEHPUBLIC_OTHERS == true)
                    BimehPlus += double.Parse(txtSayer.Text);
                if (qbimehPublic.BIMEHPUBLIC_EFFICIENCY == true)
                    BimehPlus += double.Parse(txtJazb.Text);
                if (qbimehPublic.BIMEHPUBLIC_ASHIFT == true)
                    BimehPlus += double.Parse(txtShiftPay.Text);
                if (qbimehPublic.BIMEHPUBLIC_DLAW == true)
                    BimehPlus += double.Parse(txtManegment.Text);
                if (qbimehPublic.BIMEHPUBLIC_AAD == true)
                    BimehPlus += double.Parse(txtDorKari.Text);
                if (qbimehPublic.BIMEHPUBLIC_RefahAndAngize == true)
                    BimehPlus += double.Parse((txtRefahAndAngize.Text != "") ? txtRefahAndAngize.Text : "0");
                // From here on the public branch builds the taxable base, using txtBasepayment for
                // base pay, just as the private branch does.
                if (qbimehPublic.BIMEHPUBLIC_BRWORKRStax == true)
                    bimehPlusTax += double.Parse(txtBasepayment.Text);
                if (qbimehPublic.BIMEHPUBLIC_NAOVERTIMEtax == true)
                    bimehPlusTax += double.Parse(txtRegularOverTimePrice.Text);
                if (qbimehPublic.BIMEHPUBLIC_FAOVERTIMEtax == true)
                    bimehPlusTax += double.Parse(txtHolidayOverTimePrice.Text);
                if (qbimehPublic.BIMEHPUBLIC_ANWORKtax == true)
                    bimehPlusTax += double.Parse(txtNightWorkingPrice.Text);
                if (qbimehPublic.BIMEHPUBLIC_MREWARDtax == true)
                    bimehPlusTax += double.Parse(txtReward.Text);
                if (qbimehPublic.BIMEHPUBLIC_AHOUSINGtax == true)
                    bimehPlusTax += double.Parse(txtMaskan.Text);
                if (qbimehPublic.BIMEHPUBLIC_AFOODtax == true)
                    bimehPlusTax += double.Parse(txtKharbar.Text);
                if (qbimehPublic.BIMEHPUBLIC_ALUNCHtax == true)
                    bimehPlusTax += double.Parse(txtNahar.Text);
                if (qbimehPublic.BIMEHPUBLIC_PERSUASIVEtax == true)
                    bimehPlusTax += double.Parse(txtPersuetive1.Text);
                if (qbimehPublic.BIMEHPUBLIC_BONtax == true)
                    bimehPlusTax += double.Parse(txtBon.Text);
                if (qbimehPublic.BIMEHPUBLIC_TRANSPORTATIONtax == true)
                    bimehPlusTax += double.Parse(txtAyabZahab.Text);
                if (qbimehPublic.BIMEHPUBLIC_FAMILYFAVORATEStax == true)
                    bimehPlusTax += double.Parse(txtFamilyFavorites.Text);
                if (qbimehPublic.BIMEHPUBLIC_OTHERStax == true)
                    bimehPlusTax += double.Parse(txtSayer.Text);
                if (qbimehPublic.BIMEHPUBLIC_EFFICIENCYtax == true)
                    bimehPlusTax += double.Parse(txtJazb.Text);
                if (qbimehPublic.BIMEHPUBLIC_ASHIFTtax == true)
                    bimehPlusTax += double.Parse(txtShiftPay.Text);
                if (qbimehPublic.BIMEHPUBLIC_DLAWtax == true)
                    bimehPlusTax += double.Parse(txtManegment.Text);
                if (qbimehPublic.BIMEHPUBLIC_AADtax == true)
                    bimehPlusTax += double.Parse(txtDorKari.Text);
                if (qbimehPublic.BIMEHPUBLIC_RefahAndAngizetax == true)
                    bimehPlusTax += double.Parse((txtRefahAndAngize.Text != "") ? txtRefahAndAngize.Text : "0");

            } // else (if (qbimehPrivate != null))

            // When flagBimeh is false, txtBime keeps its current text, and the deductions below
            // still read it. This is why chkBimehSet_Checked writes "0" into it first. Example: a
            // base of 10,000,000 at 7 percent gives 700,000.
            if (flagBimeh)
            {
                txtBime.Text = ((BimehPlus) * bimeh / 100).ToString("n0");
            }

            // With tax switched off, taxmin stays 0, and txtTAX is later set to "0" whether or not
            // the bracket code ran.
            if (checkTaxOrNot)
            {
                try
                {
                    // The using block disposes the database context even when a query or bracket
                    // calculation throws into the catch below.
                    using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                    {
                        // Only the taxable base decides the tax. The earnings total in plus plays
                        // no part in it.
                        tax = bimehPlusTax;
                        List<PayRollTax> qtax = db.PayRollTaxes.ToList();
                        // Brackets defined for this personalID replace the general table entirely.
                        // The two tables are never mixed.
                        List<PayRollTaxPrivate> qtaxPrivate = db.PayRollTaxPrivates.Where(w => w.PERSONALID == personalID).ToList();
                        if (qtaxPrivate.Count != 0)
                        {
                            foreach (var tx in qtaxPrivate)
                            {

                                // Brackets are summed independently, so their order does not
                                // matter. A bracket whose lower bound is not below the base adds
                                // nothing. Reading .Value on a null bound or percent throws and
                                // jumps to the catch.
                                if (tx.TAXPRIVATE_FROMAMOUNT.Value < tax)
                                {
                                    if (tx.TAXPRIVATE_TOAMOUNT != null)
                                    {
                                        if (tx.TAXPRIVATE_TOAMOUNT.Value < tax)
                                        {
                                            // A bracket lying wholly below the base is taxed
                                            // across its full width, counted inclusively as TO + 1
                                            // - FROM. Example: 1,000,000 to 2,000,000 at 10
                                            // percent gives 1,000,001 × 10 / 100 = 100,000.1.
                                            taxmin += ((tx.TAXPRIVATE_TOAMOUNT.Value + 1) - tx.TAXPRIVATE_FROMAMOUNT.Value) *
                                                      tx.TAXPRIVATE_PERSENT.Value / 100;
                                            // Only brackets with a positive percentage get a
                                            // tooltip line. Zero-percent brackets still pass
                                            // through taxmin but add 0 to it.
                                            if (tx.TAXPRIVATE_PERSENT.Value > 0)
                                            {
                                                daytax += tx.TAXPRIVATE_TOAMOUNT.Value - tx.TAXPRIVATE_FROMAMOUNT.Value + 1;
                                                tooltiptax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") +
                                                              "   " +
                                                              ((tx.TAXPRIVATE_TOAMOUNT.Value + 1) -
                                                               tx.TAXPRIVATE_FROMAMOUNT.Value) *
                                                              tx.TAXPRIVATE_PERSENT.Value / 100 + " \n";
                                            }

                                        }
                                        else
                                        {
                                            // When the base falls inside this bracket, only the
                                            // part from FROM up to the base is taxed. Example:
                                            // base 3,000,000, bracket from 2,000,000 at 20 percent
                                            // gives 1,000,001 × 20 / 100 = 200,000.2.
                                            taxmin += (tax + 1 - tx.TAXPRIVATE_FROMAMOUNT.Value) * tx.TAXPRIVATE_PERSENT.Value / 100;
                                            if (tx.TAXPRIVATE_PERSENT.Value > 0)
                                            {
                                                daytax += tax - tx.TAXPRIVATE_FROMAMOUNT.Value + 1;
                                                tooltiptax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " +
                                                              ((tx.TAXPRIVATE_TOAMOUNT.Value + 1) -
                                                               tx.TAXPRIVATE_FROMAMOUNT.Value) *
                                                              tx.TAXPRIVATE_PERSENT.Value / 100 + " \n";
                                            }

                                        }
                                    }
                                    else
                                    {
                                        // A bracket with no upper bound is open-ended and is taxed
                                        // from FROM up to the base, the same as the partial case.
                                        taxmin += (tax + 1 - tx.TAXPRIVATE_FROMAMOUNT.Value) * tx.TAXPRIVATE_PERSENT.Value / 100;
                                        if (tx.TAXPRIVATE_PERSENT.Value > 0)
                                        {
                                            daytax += tax - tx.TAXPRIVATE_FROMAMOUNT.Value + 1;
                                            tooltiptax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " +
                                                          (tax - tx.TAXPRIVATE_FROMAMOUNT.Value) *
                                                          tx.TAXPRIVATE_PERSENT.Value / 100 + " \n";
                                        }

                                    }
                                }
                            }
                        }
                        else
                        {
                            // When the employee has no brackets of their own, the general table is
                            // used. The full, partial and open-ended cases follow the same rules
                            // as the private brackets above.
                            foreach (var tx in qtax)
                            {

                                if (tx.TAX_FROMAMOUNT.Value < tax)
                                {
                                    if (tx.TAX_TOAMOUNT != null)
                                    {
                                        if (tx.TAX_TOAMOUNT.Value < tax)
                                        {
                                            taxmin += ((tx.TAX_TOAMOUNT.Value + 1) - tx.TAX_FROMAMOUNT.Value) *
                                                      tx.TAX_PERCENT.Value / 100;
                                            if (tx.TAX_PERCENT.Value > 0)
                                            {
                                                daytax += tx.TAX_TOAMOUNT.Value + 1 - tx.TAX_FROMAMOUNT.Value; ;
                                                tooltiptax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") +
                                                              "   " +
                                                              ((tx.TAX_TOAMOUNT.Value + 1) - tx.TAX_FROMAMOUNT.Value) *
                                                              tx.TAX_PERCENT.Value / 100 + " \n";
                                            }

                                        }
                                        else
                                        {
                                            // Continuing the example, the 100,000.1 and 200,000.2
                                            // brackets sum to a taxmin of 300,000.3, which is
                                            // shown as 300,000 in txtTAX.
                                            taxmin += (tax + 1 - tx.TAX_FROMAMOUNT.Value) * tx.TAX_PERCENT.Value / 100;
                                            if (tx.TAX_PERCENT.Value > 0)
                                            {
                                                daytax += tax + 1 - tx.TAX_FROMAMOUNT.Value;
                                                tooltiptax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " +
                                                              ((tx.TAX_TOAMOUNT.Value + 1) - tx.TAX_FROMAMOUNT.Value) *
                                                              tx.TAX_PERCENT.Value / 100 + " \n";
                                            }


                                        }
                                    }
                                    else
                                    {
                                        taxmin += (tax + 1 - tx.TAX_FROMAMOUNT.Value) * tx.TAX_PERCENT.Value / 100;
                                        if (tx.TAX_PERCENT.Value > 0)
                                        {
                                            daytax += tax + 1 - tx.TAX_FROMAMOUNT.Value;
                                            tooltiptax += "  " + Lang.ChangLanguage("PayRoll.Taxes", "کسر مالیات") + "   " +
                                                          (tax - tx.TAX_FROMAMOUNT.Value) *
                                                          tx.TAX_PERCENT.Value / 100 + " \n";
                                        }


                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // After the message, the method carries on. txtTAX then shows the brackets
                    // summed up to the point of failure, and the totals below use that figure.
                    MessageBox.Show(ex.Message);

                }
            }//end of check tax

            // This runs on every call, so it also overwrites any tax text a handler wrote, as long
            // as Loaded_flag is true.
            txtTAX.Text = taxmin.ToString("n0");
            txtTAX.ToolTip = tooltiptax;
            // Tax and insurance are read back from their text boxes, so the deduction is taken
            // from the displayed, rounded text rather than from taxmin. The doubled plus sign is a
            // unary plus and changes nothing.
            var minus = Valu_e(txtleavebedoonHoghoghPrice.Text) + Valu_e(txtAbsentDaysPrice.Text) +
                        Valu_e(txtVam.Text) + Valu_e(txtbMorakhasiEstelagi.Text) +
                        Valu_e(txtReperimand.Text)
                        + +Valu_e(txtTAX.Text) + Valu_e(txtBime.Text);

            tbKosorat.Text = minus.ToString("N0");
            tbEzafat.Text = plus.ToString("N0");
            // Net pay is earnings minus deductions and can be negative when the deductions are
            // larger.
            tbNetPayment.Text = (plus - minus).ToString("N0");
            // The advance balance is applied only when flagisExeptDateBill is false. Otherwise the
            // advance fields are zeroed.
            if (!flagisExeptDateBill)
            {


                txtMosaedeh.Text = advancedSum.ToString("n0");
                // This is the advance left over after netting it against this bill, so advancedSum
                // minus net pay. Example: an advance of 5,000,000 against a net of 3,000,000 gives
                // 2,000,000.
                advancedSumAfterBill = -(plus - minus - advancedSum);
                txtMosaedehrem.Text = advancedSumAfterBill.ToString("n0");

                // A positive remainder means the advance exceeded the net pay, so the owed label
                // is shown. A negative one shows the creditor label, and exactly 0 clears the
                // text.
                if (advancedSumAfterBill > 0)
                {
                    txbMobdeallAfter.Text = "  " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + " ";
                }
                else if (advancedSumAfterBill < 0)
                {
                    txbMobdeallAfter.Text = "  " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد") + " ";
                }
                else
                {
                    txbMobdeallAfter.Text = "";
                }
                // The label for the balance before this bill is set the same way, from the sign of
                // advancedSum.
                if (advancedSum > 0)
                {
                    txbMandehBefore.Text = "  " + Lang.ChangLanguage("Fixed.IsOwed", "بدهکار می باشد") + " ";
                }
                else if (advancedSum < 0)
                {
                    txbMandehBefore.Text = "  " + Lang.ChangLanguage("Fixed.CreditorIs", "بستانکار می باشد") + " ";
                }
                else
                {
                    txbMandehBefore.Text = "";
                }
            }
            else
            {
                txtMosaedeh.Text = "0";
                txtMosaedehrem.Text = "0";
                // Both fields are reset, not just the displayed text. Later calls made while
                // flagisExeptDateBill is true therefore also see an advance of 0.
                advancedSumAfterBill = 0;
                advancedSum = 0;
            }
        }
        #endregion

        #region Events


        /// <summary>
        /// NumericConverter.ConvertBack uses the current culture. A null result becomes 0, which
        /// lets the plus and minus sums tolerate boxes that cannot be converted, unlike the
        /// double.Parse reads in GetSumtxt_in_Form.
        /// </summary>
        double Valu_e(string text)
        {
            NumericConverter nc = new NumericConverter();
            var ss = nc.ConvertBack(text, typeof(double), null, CultureInfo.CurrentCulture);

            if (ss == null) return 0;

            return (double)ss;



        }


        #endregion


        #region EventsAndFunctions
        private void chkSanavat_Checked(object sender, RoutedEventArgs e)
        {

            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkEydi_Checked(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Writing "0" here removes the Eid amount from the earnings the next time
        /// GetSumtxt_in_Form runs.
        /// </summary>
        private void chkEydi_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {

                txtEIDI.Text = "0";

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkLeavCal_Checked(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }




        /// <summary>
        /// A checked box means the slip is shown without tax.
        /// </summary>
        private void chkTax_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // If Loaded_flag is still false, GetSumtxt_in_Form returns without touching
                // txtTAX. This assignment is what clears the box in that case.
                txtTAX.Text = "0";
                // The flag must be set before the recompute, because GetSumtxt_in_Form reads
                // checkTaxOrNot to decide whether to query the brackets.
                checkTaxOrNot = false;
                GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Unchecking switches tax back on, and the recompute queries the tax brackets from the
        /// database again.
        /// </summary>
        private void chkTax_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                checkTaxOrNot = true;
                GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// A checked box means the slip is shown without insurance.
        /// </summary>
        private void chkBimehSet_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                flagBimeh = false;
                // GetSumtxt_in_Form leaves txtBime alone while flagBimeh is false but still
                // subtracts its value. Without this reset the last premium would stay in the
                // deductions.
                txtBime.Text = "0";
                GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Setting flagBimeh back to true before the recompute makes GetSumtxt_in_Form rewrite
        /// txtBime from the insurable base and the percentage.
        /// </summary>
        private void chkBimehSet_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                flagBimeh = true;
                GetSumtxt_in_Form();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

    }
}
