/*
 * Recomputes the bill totals shown on this window from its text boxes each time it is called. Pay
 * components switched on by the private settings in qbimehPrivate, or by qbimehPublic when that is
 * null, are summed into an insurance base and a taxable base. The insurance base becomes a premium
 * in txtBime. When checkTaxOrNot is set, a bracketed tax read from the database goes into txtTAX.
 * Tax and premium can then be folded into txtReward, after which additions, deductions, net pay
 * and advance balances are written, each step reading text that an earlier step wrote.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using DataBase;

namespace ReportPayroll.FolderReportUserControls
{
public partial class WinNewCyclicBill : Window
{

    void GetSumtxt_in_Form()
    {
        // Until Loaded_flag is set the method returns without reading or writing any control, so
        // calls made while the window is still loading do nothing.
        if (!Loaded_flag) return;
        double tax = 0;
        double NewTax = 0;
        double Newsal = 0;
        double TaxValue = 0;
        string ToolTip = "";
        double TaxBaseTotal = 0;
        // bimetakmili accumulates the insurance base and NewTax the taxable components; hqBim is
        // the premium percentage applied to the insurance base further down.
        double bimetakmili = 0, hqBim;

        // With no hok record the percentage is 0, so every percentage-based premium written below
        // comes out as 0.
        hqBim = hok == null ? 0 : hok.LEGALSTATUSPRIVATE_ADRINSURANCE ?? 0;

        // The private flag set wins whenever it exists; otherwise the public set in the else
        // branch is used, so at least one of qbimehPrivate and qbimehPublic must be non-null. Each
        // flag compares with true, so a null flag counts as off.
        if(qbimehPrivate != null)
        {
            if (qbimehPrivate.BIMEHPRIVATE_BRWORKRS == true)
            {
                // The insurance base pay is taken from the BimehBasePaeyment field rather than
                // from a text box, so it does not follow edits to txtBasepayment.
                bimetakmili += BimehBasePaeyment;
            }

            if (qbimehPrivate.BIMEHPRIVATE_NAOVERTIME == true)
            {
                // Each field must hold number text that double.Parse accepts; an empty or
                // non-numeric field throws FormatException out of this method, since nothing here
                // catches it.
                bimetakmili += double.Parse(txtRegularOverTimePrice.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_FAOVERTIME == true)
            {
                bimetakmili += double.Parse(txtHolidayOverTimePrice.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_ANWORK == true)
            {
                bimetakmili += double.Parse(txtNightWorkingPrice.Text);
            }


            if (qbimehPrivate.BIMEHPRIVATE_MREWARD == true)
            {
                bimetakmili += double.Parse(txtReward.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_AHOUSING == true)
            {
                bimetakmili += double.Parse(txtMaskan.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_AFOOD == true)
            {
                bimetakmili += double.Parse(txtKharbar.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_ALUNCH == true)
            {
                bimetakmili += double.Parse(txtNahar.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_PERSUASIVE == true)
            {
                bimetakmili += double.Parse(txtPersuetive1.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_BON == true)
            {
                bimetakmili += double.Parse(txtBon.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_TRANSPORTATION == true)
            {
                bimetakmili += double.Parse(txtAyabZahab.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_FAMILYFAVORATES == true)
            {
                bimetakmili += double.Parse(txtFamilyFavorites.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_OTHERS == true)
            {
                bimetakmili += double.Parse(txtSayer.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_EFFICIENCY == true)
            {
                bimetakmili += double.Parse(txtJazb.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_ASHIFT == true)
            {
                bimetakmili += double.Parse(txtShiftPay.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_DLAW == true)
            {
                bimetakmili += double.Parse(txtManegment.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_AAD == true)
            {
                bimetakmili += double.Parse(txtDorKari.Text);
            }
            if (qbimehPrivate.BIMEHPRIVATE_RefahAndAngize == true)
            {
                // This is the only component read as 0 when its text box is empty.
                bimetakmili += double.Parse(txtRefahAndAngize.Text != "" ? txtRefahAndAngize.Text : "0");
            }

            if (qbimehPrivate.BIMEHPRIVATE_CRAMOUNT == true)
            {
                bimetakmili += double.Parse(txtChildrenRight.Text);
            }

            //tax
            if (qbimehPrivate.BIMEHPRIVATE_CRAMOUNTtax == true)
            {
                // From here the same components are summed again into NewTax under the separate
                // tax flags. A component can count toward insurance, tax, both or neither, so the
                // two sums are independent.
                NewTax += double.Parse(txtChildrenRight.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_NAOVERTIMEtax == true)
            {
                NewTax += double.Parse(txtRegularOverTimePrice.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_FAOVERTIMEtax == true)
            {
                NewTax += double.Parse(txtHolidayOverTimePrice.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_ANWORKtax == true)
            {
                NewTax += double.Parse(txtNightWorkingPrice.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_MREWARDtax == true)
            {
                NewTax += double.Parse(txtReward.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_AHOUSINGtax == true)
            {
                NewTax += double.Parse(txtMaskan.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_AFOODtax == true)
            {
                NewTax += double.Parse(txtKharbar.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_ALUNCHtax == true)
            {
                NewTax += double.Parse(txtNahar.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_PERSUASIVEtax == true)
            {
                NewTax += double.Parse(txtPersuetive1.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_BONtax == true)
            {
                NewTax += double.Parse(txtBon.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_TRANSPORTATIONtax == true)
            {
                NewTax += double.Parse(txtAyabZahab.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_FAMILYFAVORATEStax == true)
            {
                NewTax += double.Parse(txtFamilyFavorites.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_OTHERStax == true)
            {
                NewTax += double.Parse(txtSayer.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_EFFICIENCYtax == true)
            {
                NewTax += double.Parse(txtJazb.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_ASHIFTtax == true)
            {
                NewTax += double.Parse(txtShiftPay.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_DLAWtax == true)
            {
                NewTax += double.Parse(txtManegment.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_AADtax == true)
            {
                NewTax += double.Parse(txtDorKari.Text);
            }

            if (qbimehPrivate.BIMEHPRIVATE_RefahAndAngizetax == true)
            {
                NewTax += double.Parse(txtRefahAndAngize.Text != "" ? txtRefahAndAngize.Text : "0");
            }

          
        }

        else // public
        {
            // The public flags are read in the same order. Unlike the private set, the public tax
            // flags include base pay.
            if (qbimehPublic.BIMEHPUBLIC_BRWORKRS == true)
            {
                bimetakmili += BimehBasePaeyment;
            }

            if (qbimehPublic.BIMEHPUBLIC_NAOVERTIME == true)
            {
                bimetakmili += double.Parse(txtRegularOverTimePrice.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_FAOVERTIME == true)
            {
                bimetakmili += double.Parse(txtHolidayOverTimePrice.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_ANWORK == true)
            {
                bimetakmili += double.Parse(txtNightWorkingPrice.Text);
            }


            if (qbimehPublic.BIMEHPUBLIC_MREWARD == true)
            {
                bimetakmili += double.Parse(txtReward.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_AHOUSING == true)
            {
                bimetakmili += double.Parse(txtMaskan.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_AFOOD == true)
            {
                bimetakmili += double.Parse(txtKharbar.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_ALUNCH == true)
            {
                bimetakmili += double.Parse(txtNahar.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_PERSUASIVE == true)
            {
                bimetakmili += double.Parse(txtPersuetive1.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_BON == true)
            {
                bimetakmili += double.Parse(txtBon.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_TRANSPORTATION == true)
            {
                bimetakmili += double.Parse(txtAyabZahab.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_FAMILYFAVORATES == true)
            {
                bimetakmili += double.Parse(txtFamilyFavorites.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_OTHERS == true)
            {
                bimetakmili += double.Parse(txtSayer.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_EFFICIENCY == true)
            {
                bimetakmili += double.Parse(txtJazb.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_ASHIFT == true)
            {
                bimetakmili += double.Parse(txtShiftPay.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_DLAW == true)
            {
                bimetakmili += double.Parse(txtManegment.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_AAD == true)
            {
                bimetakmili += double.Parse(txtDorKari.Text);
            }
            if (qbimehPublic.BIMEHPUBLIC_RefahAndAngize == true)
            {
                bimetakmili += double.Parse(txtRefahAndAngize.Text != "" ? txtRefahAndAngize.Text : "0");
            }

            //tax


            if (qbimehPublic.BIMEHPUBLIC_BRWORKRStax == true)
            {
                // Public taxable base pay is read from the txtBasepayment text, whereas the
                // insurance sum above uses the BimehBasePaeyment field.
                NewTax += double.Parse(txtBasepayment.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_NAOVERTIMEtax == true)
            {
                NewTax += double.Parse(txtRegularOverTimePrice.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_FAOVERTIMEtax == true)
            {
                NewTax += double.Parse(txtHolidayOverTimePrice.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_ANWORKtax == true)
            {
                NewTax += double.Parse(txtNightWorkingPrice.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_MREWARDtax == true)
            {
                NewTax += double.Parse(txtReward.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_AHOUSINGtax == true)
            {
                NewTax += double.Parse(txtMaskan.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_AFOODtax == true)
            {
                NewTax += double.Parse(txtKharbar.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_ALUNCHtax == true)
            {
                NewTax += double.Parse(txtNahar.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_PERSUASIVEtax == true)
            {
                NewTax += double.Parse(txtPersuetive1.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_BONtax == true)
            {
                NewTax += double.Parse(txtBon.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_TRANSPORTATIONtax == true)
            {
                NewTax += double.Parse(txtAyabZahab.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_FAMILYFAVORATEStax == true)
            {
                NewTax += double.Parse(txtFamilyFavorites.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_OTHERStax == true)
            {
                NewTax += double.Parse(txtSayer.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_EFFICIENCYtax == true)
            {
                NewTax += double.Parse(txtJazb.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_ASHIFTtax == true)
            {
                NewTax += double.Parse(txtShiftPay.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_DLAWtax == true)
            {
                NewTax += double.Parse(txtManegment.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_AADtax == true)
            {
                NewTax += double.Parse(txtDorKari.Text);
            }

            if (qbimehPublic.BIMEHPUBLIC_RefahAndAngizetax == true)
            {
                NewTax += double.Parse(txtRefahAndAngize.Text != "" ? txtRefahAndAngize.Text : "0");
            }
        }

        // txtBime is rewritten only when flagBimeh is set; otherwise it keeps its previous text,
        // and that text is still used in the reward and deduction sums below.
        if (flagBimeh)
        {
            if (MablaghFixBimeh > 0)
            {
                // A positive fixed amount replaces the computed base and is shown as the premium
                // itself, with no hqBim percentage applied.
                bimetakmili = MablaghFixBimeh;
                txtBime.Text = bimetakmili.ToString("n0");
            }
            else
            {
                if (flagDaylyBimeSetTxt)
                {

                    // Days counted for insurance are the days typed in txtrozkarkard minus
                    // countOfEstelajiDay; for example 25 typed days with 5 such days gives 20.
                    var valueday = double.Parse(txtrozkarkard.Text)
                                   - countOfEstelajiDay
                                   ;

                    if (chkStelagi.IsChecked == true)
                    {
                        // The full insurance base pay is swapped for a daily share of the 30-day
                        // figure. With BimehBasePaeyment_For_30_Days at 3,000,000 and 20 days, the
                        // base gains 2,000,000 in place of BimehBasePaeyment, and with hqBim at 7
                        // the premium is 7% of the new total. Both checkbox states run this same
                        // computation.
                        bimetakmili = bimetakmili - BimehBasePaeyment + (valueday * (BimehBasePaeyment_For_30_Days / 30));
                        txtBime.Text = (bimetakmili * hqBim / 100).ToString("n0");
                    }
                    else
                    {
                        bimetakmili = bimetakmili - BimehBasePaeyment + (valueday * (BimehBasePaeyment_For_30_Days / 30));
                        txtBime.Text = (bimetakmili * hqBim / 100).ToString("n0");
                    }

                }
                else
                {
                    // A null IsChecked does not equal false, so an indeterminate checkbox with a
                    // nonzero day count goes to the prorating branch.
                    if (countOfEstelajiDay == 0 || chkStelagi.IsChecked == false)
                    {
                        txtBime.Text = (bimetakmili * hqBim / 100).ToString("n0");
                    }
                    else
                    {
                        bimetakmili -= BimehBasePaeyment;
                        // Calendar days are counted inclusively; startDate and enddate on the 1st
                        // and 30th of a month give 30.
                        double workDays = (enddate - startDate).TotalDays + 1;
                        // Base pay is prorated over the days not covered by countOfEstelajiDay;
                        // with 30 calendar days and 5 such days, 25/30 of BimehBasePaeyment is
                        // added back to the other components.
                        bimetakmili = (BimehBasePaeyment / workDays) * (workDays - countOfEstelajiDay) + bimetakmili;
                        txtBime.Text = (bimetakmili * hqBim / 100).ToString("n0");
                    }

                }
            }
        }

        #region Calc

        // Tax is computed only when checkTaxOrNot is set; otherwise txtTAX keeps its earlier text,
        // which still feeds the reward and deduction sums below.
        if (checkTaxOrNot)
        {
            try
            {
                // The context is disposed at the end of the block. Any exception thrown inside,
                // including one from a null bracket value, is shown as a message box and leaves
                // txtTAX unchanged.
                using (Asan_dbAsan7 Context = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Both bracket tables are loaded in full. The global table in PayRollTaxes is
                    // used only when the person has no rows of their own in PayRollTaxPrivates.
                    var ziroTaxbaseList = Context.PayRollTaxes.ToList();
                    var yeswaxLow = Context.PayRollTaxPrivates.Where(w => w.PERSONALID == personalID).ToList();
                    // Only a legal-status row whose recycle flag is false or null is taken. If
                    // none exists, the member access below throws and the catch reports it.
                    PayRollLegalStatusPrivate PLegalStatus = Context.PayRollLegalStatusPrivates.Where(p => p.PERSONALID == personalID &&
                                                                                                             (p.LEGALSTATUSPRIVATE_Recycle == false || p.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();



                    // The taxable base is the taxable components plus one base pay. The insurance
                    // base pay is used when BimehBroWork is positive, and BasePaeyment otherwise.
                    // None is added when the public BRWORKRStax flag already put it in NewTax.
                    TaxBaseTotal = NewTax;

                    if (PLegalStatus.LEGALSTATUSPRIVATE_BimehBroWork > 0)
                    {
                        TaxBaseTotal += (qbimehPrivate == null && qbimehPublic.BIMEHPUBLIC_BRWORKRStax == true) ? 0 : BimehBasePaeyment;
                    }
                    else
                    {
                        TaxBaseTotal += (qbimehPrivate == null && qbimehPublic.BIMEHPUBLIC_BRWORKRStax == true) ? 0 : BasePaeyment;
                    }

                    TaxValue = TaxBaseTotal;

                    // Rows come back in database order without sorting. The tax total does not
                    // depend on that order, but the order of the tooltip lines does.
                    if (yeswaxLow.Count != 0)
                    {
                        foreach (var valueWax in yeswaxLow)
                        {
                            // A bracket counts only when its lower bound lies below the taxable
                            // base, so a base of 0 or less yields no tax.
                            if (valueWax.TAXPRIVATE_FROMAMOUNT.Value < TaxValue)
                            {
                                if (valueWax.TAXPRIVATE_TOAMOUNT.HasValue)
                                {
                                    // When the base passes the bracket's upper bound, the whole
                                    // bracket width, bounds inclusive, is taxed. Otherwise only
                                    // the part from the lower bound up to the base is taxed.
                                    if (valueWax.TAXPRIVATE_TOAMOUNT.Value < TaxValue)
                                    {
                                        // For example, with a 0% bracket from 0 to 10,000,000 and
                                        // a 10% bracket from 10,000,001 up, a base of 15,000,000
                                        // gives 0 from the first. The second is partial,
                                        // (15,000,000 + 1 - 10,000,001) × 10 / 100 = 500,000.
                                        tax += ((valueWax.TAXPRIVATE_TOAMOUNT.Value + 1) - valueWax.TAXPRIVATE_FROMAMOUNT.Value) * valueWax.TAXPRIVATE_PERSENT.Value / 100;
                                        if (valueWax.TAXPRIVATE_PERSENT.Value > 0)
                                        {
                                            Newsal += ((valueWax.TAXPRIVATE_TOAMOUNT.Value) - valueWax.TAXPRIVATE_FROMAMOUNT.Value + 1);
                                            ToolTip = ToolTip + "  کسر مالیات   " + ((valueWax.TAXPRIVATE_TOAMOUNT.Value + 1) - valueWax.TAXPRIVATE_FROMAMOUNT.Value) * valueWax.TAXPRIVATE_PERSENT.Value / 100 + " \n";
                                        }
                                    }
                                    else
                                    {
                                        // Partial bracket case: the base lies at or below the
                                        // upper bound, so the taxed width runs from the lower
                                        // bound to the base, inclusive.
                                        tax += ((TaxValue) + 1 - valueWax.TAXPRIVATE_FROMAMOUNT.Value) * valueWax.TAXPRIVATE_PERSENT.Value / 100;
                                        if (valueWax.TAXPRIVATE_PERSENT.Value > 0)
                                        {
                                            Newsal += ((TaxValue) - valueWax.TAXPRIVATE_FROMAMOUNT.Value + 1);
                                            ToolTip = ToolTip + "  کسر مالیات   " + (((valueWax.TAXPRIVATE_TOAMOUNT.Value + 1) - valueWax.TAXPRIVATE_FROMAMOUNT.Value) * valueWax.TAXPRIVATE_PERSENT.Value / 100) + " \n";
                                        }
                                    }

                                }
                                else
                                {
                                    // A bracket with no upper bound is open-ended and is always
                                    // taxed from its lower bound up to the base.
                                    tax += ((TaxValue + 1) - valueWax.TAXPRIVATE_FROMAMOUNT.Value) * valueWax.TAXPRIVATE_PERSENT.Value / 100;

                                    if (valueWax.TAXPRIVATE_PERSENT.Value > 0)
                                    {
                                        Newsal += ((TaxValue) - valueWax.TAXPRIVATE_FROMAMOUNT.Value + 1);
                                        ToolTip = ToolTip + "  کسر مالیات   " + ((TaxValue) - valueWax.TAXPRIVATE_FROMAMOUNT.Value) * valueWax.TAXPRIVATE_PERSENT.Value / 100 + " \n";
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The global brackets follow the same full, partial and open-ended rules,
                        // so one tax base gives the same result from either table when their rows
                        // match.
                        foreach (var valueWax in ziroTaxbaseList)
                        {
                            if (valueWax.TAX_FROMAMOUNT.Value < TaxValue)
                            {

                                if (valueWax.TAX_TOAMOUNT.HasValue)
                                {
                                    if (valueWax.TAX_TOAMOUNT.Value < TaxValue)
                                    {
                                        tax += ((valueWax.TAX_TOAMOUNT.Value + 1) - valueWax.TAX_FROMAMOUNT.Value) * valueWax.TAX_PERCENT.Value / 100;
                                        if (valueWax.TAX_PERCENT.Value > 0)
                                        {
                                            Newsal += ((valueWax.TAX_TOAMOUNT.Value + 1) - valueWax.TAX_FROMAMOUNT.Value);
                                            ToolTip = ToolTip + "  کسر مالیات   " + ((valueWax.TAX_TOAMOUNT.Value + 1) - valueWax.TAX_FROMAMOUNT.Value) * valueWax.TAX_PERCENT.Value / 100 + " \n";
                                        }
                                    }
                                    else
                                    {
                                        tax += ((TaxValue + 1) - valueWax.TAX_FROMAMOUNT.Value) * valueWax.TAX_PERCENT.Value / 100;
                                        if (valueWax.TAX_PERCENT.Value > 0)
                                        {
                                            Newsal += ((TaxValue + 1) - valueWax.TAX_FROMAMOUNT.Value);
                                            ToolTip = ToolTip + "  کسر مالیات   " + ((valueWax.TAX_TOAMOUNT.Value + 1) - valueWax.TAX_FROMAMOUNT.Value) * valueWax.TAX_PERCENT.Value / 100 + " \n";
                                        }
                                    }
                                }
                                else
                                {
                                    tax += ((TaxValue + 1) - valueWax.TAX_FROMAMOUNT.Value) * valueWax.TAX_PERCENT.Value / 100;
                                    if (valueWax.TAX_PERCENT.Value > 0)
                                    {
                                        Newsal += ((TaxValue + 1) - valueWax.TAX_FROMAMOUNT.Value);
                                        ToolTip = ToolTip + "  کسر مالیات   " + ((TaxValue) - valueWax.TAX_FROMAMOUNT.Value) * valueWax.TAX_PERCENT.Value / 100 + " \n";
                                    }
                                }
                            }
                        }
                    }
                    // txtTAX shows the tax rounded to whole units with group separators. The
                    // tooltip holds one line per bracket with a positive rate.
                    txtTAX.Text = tax.ToString("n0");
                    txtTAX.ToolTip = ToolTip;

                }

            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message ?? "");
            }


        }

        if (checkTaxOrNot)
        {
            if (hok != null)
            {
                // When hok has a positive YearsTaxPercentMonthly, txtTAX becomes the bracket tax
                // plus that value times LEGALSTATUSPRIVATE_YEARS over 100; for example 200 and 3
                // years add 6. YEARS must then have a value, and because this uses the local tax,
                // txtTAX is rewritten even if the query above failed.
                if (hok.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly != null && hok.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly > 0)
                {
                    txtTAX.Text =
                        (tax + (hok.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly.Value * hok.LEGALSTATUSPRIVATE_YEARS.Value) / 100)
                        .ToString("n0");
                }
            }
        }

        // Reward is rebuilt from the stored monthly reward plus the tax text. This happens after
        // the insurance and tax bases read txtReward, so the new value counts only toward the
        // additions total below.
        if (flagAddTaxToReword)
        {
            if (hok != null)
            {
                // The "n0" text is parsed back with double.Parse, whose default style accepts
                // group separators of the current culture, so a formatted value round-trips.
                txtReward.Text = ((hok.LEGALSTATUSPRIVATE_MREWARD ?? 0) + double.Parse(txtTAX.Text != "" ? txtTAX.Text : "0"))
                    .ToString("n0");
            }
            else
            {
                txtReward.Text = (double.Parse(txtTAX.Text != "" ? txtTAX.Text : "0"))
                    .ToString("n0");
            }
        }

        // This block recomputes the reward from scratch, overwriting the previous block's value,
        // and adds the premium text. It adds the tax again only when flagAddTaxToReword is also
        // set, so tax is never counted twice.
        if (flagAddInsuranceToReword)
        {
            if (hok != null)
            {
                if (flagAddTaxToReword)
                {
                    txtReward.Text = ((hok.LEGALSTATUSPRIVATE_MREWARD ?? 0) + double.Parse(txtBime.Text != "" ? txtBime.Text : "0")
                        + double.Parse(txtTAX.Text != "" ? txtTAX.Text : "0"))
                        .ToString("n0");
                }
                else
                {
                    txtReward.Text = ((hok.LEGALSTATUSPRIVATE_MREWARD ?? 0) + double.Parse(txtBime.Text != "" ? txtBime.Text : "0"))
                        .ToString("n0");
                }
            }
            else
            {
                if (flagAddTaxToReword)
                {
                    txtReward.Text = (double.Parse(txtBime.Text != "" ? txtBime.Text : "0") + double.Parse(txtTAX.Text != "" ? txtTAX.Text : "0"))
                        .ToString("n0");
                }
                else
                {
                    txtReward.Text = (double.Parse(txtBime.Text != "" ? txtBime.Text : "0"))
                        .ToString("n0");
                }
            }
        }
        #endregion
        double Kosorat, Ezafat;

        // Additions are the sum of every earning field, read through Valu_e, including the reward
        // just rebuilt; deductions include the tax and premium written above.
        Ezafat =
                 Valu_e(txtRegularOverTimePrice.Text) +
                 Valu_e(txtHolidayOverTimePrice.Text) +
                 Valu_e(txtNightWorkingPrice.Text) +
                 Valu_e(txtMissionPrice.Text) +
                 Valu_e(txtEIDI.Text) +
                 Valu_e(txtReward.Text) +
                 Valu_e(txtSayer.Text) +
                 Valu_e(txtSanavat.Text) + Valu_e(txtJazb.Text) +
                 Valu_e(txtMaskan.Text) + Valu_e(txtKharbar.Text) + Valu_e(txtBon.Text) + Valu_e(txtAyabZahab.Text) +
                  Valu_e(txtNahar.Text) + Valu_e(txtChildrenRight.Text) + Valu_e(txtBasepayment.Text) +
                  Valu_e(txtFamilyFavorites.Text) + Valu_e(txtPersuetive1.Text) + Valu_e(txtPercent.Text) + Valu_e(txtShiftPay.Text) + Valu_e(txtManegment.Text) + Valu_e(txtDorKari.Text) + Valu_e(txtRefahAndAngize.Text) + Valu_e(txtDaylySanavat.Text);
        Kosorat = Valu_e(txtleavebedoonHoghoghPrice.Text) + Valu_e(txtAbsentDaysPrice.Text) + Valu_e(txtVam.Text) +
                  Valu_e(txtbMorakhasiEstelagi.Text) + Valu_e(txtReperimand.Text) + Valu_e(txtBimeTakmili.Text) + Valu_e(txtTAX.Text) + Valu_e(txtBime.Text);

        tbKosorat.Text = Kosorat.ToString("N0");
        tbEzafat.Text = Ezafat.ToString("N0");

        // SetAdvancedAmount runs after the totals are shown and before advancedSum is read below.
        SetAdvancedAmount();

        tbNetPayment.Text = (Ezafat - Kosorat).ToString("N0");

        if (!flagisExeptDateBill)
        {
            txtMosaedeh.Text = advancedSum.ToString("n0");


            // The balance after this bill is advancedSum minus net pay. For example, an advance of
            // 5,000,000 against a net of 3,000,000 leaves 2,000,000, shown as owed; a net of
            // 8,000,000 gives -3,000,000, shown as creditor.
            advancedSumAfterBill = -(Ezafat - Kosorat - double.Parse(advancedSum.ToString()));
            txtMosaedehrem.Text = advancedSumAfterBill.ToString("n0");

            if (advancedSumAfterBill > 0)
            {
                txbMobdeallAfter.Text = lang.ChangLanguage(" Fixed.IsOwed",
                    "  بدهکار می باشد ");
            }
            else if (advancedSumAfterBill < 0)
            {
                txbMobdeallAfter.Text = lang.ChangLanguage(" Fixed.CreditorIs", "  بستانکار می باشد ");
            }
            else txbMobdeallAfter.Text = "";

            // A positive earlier balance gets its label only when ShowRemainInSaderShodeh is set,
            // a negative one always, and anything else clears the label.
            if (advancedSum > 0 && ShowRemainInSaderShodeh)
            {
                txbMandehBefore.Text = lang.ChangLanguage(" Fixed.IsOwed", "  بدهکار می باشد ");
            }
            else if (advancedSum < 0)
            {
                txbMandehBefore.Text = lang.ChangLanguage(" Fixed.CreditorIs", "  بستانکار می باشد ");
            }
            else txbMandehBefore.Text = "";
        }
        else
        {
            // An excepted-date bill shows no advance at all and resets both balance fields to 0,
            // so later code reading them sees no advance.
            txtMosaedeh.Text = "0";
            txtMosaedehrem.Text = "0";
            advancedSumAfterBill = 0;
            advancedSum = 0;
        }
    }

}
}
