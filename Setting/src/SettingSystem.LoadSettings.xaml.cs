/*
 * Fills the settings screen when it loads: it reads the settings rows that are not marked as
 * recycled, then copies each row's flag, text or date onto the matching checkbox, radio button,
 * text box or combo box. It also loads every IP address row into the IpAddresslist field and binds
 * that list to the grid. Each setting is found by its English name or by its numeric code, and
 * only the first matching row is used. ReadXml runs before any query. The flagload field is set
 * only after every step finishes without an exception. Any exception stops the load partway and is
 * passed to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using SharedDLL;
using System;
using System.IO.Ports;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using DataBase;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Ink;
using System.Data;
using SharedDLL;
using DataBase;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Threading;
namespace Setting
{
    /// <summary>
    /// Interaction logic for SettingSystem.xaml
    /// </summary>
    public partial class SettingSystem : UserControl
    {

        /// <summary>
        /// Handler for the control's Loaded event. Every value shown on the screen at startup is
        /// set here, so a new setting needs both its lookup and its control assignment added inside
        /// the Setting.Count check below.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The data context is disposed when the using block ends, so every query below
                // must run and be materialized inside this block.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // ReadXml runs first, before any database read. If it throws, nothing else
                    // loads, and the catch below takes over with flagload still false.
                    ReadXml();
                    // Materialized once with ToList. Lookups on Setting then filter in memory,
                    // while later lookups that go through db.PayRollSettingSystems send a new
                    // query each time. Both paths keep only rows whose Recycle value is false or
                    // null, so they see the same active rows.
                    List<PayRollSettingSystem> Setting = (from w in db.PayRollSettingSystems
                                                          where w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null
                                                          select w).ToList<PayRollSettingSystem>();
                    // Stored in the IpAddresslist field, not a local, so the same list object is
                    // the grid's source. Refresh redraws the grid from that list.
                    IpAddresslist = db.PayRollIpAddresses.ToList<PayRollIpAddress>();
                    dtgIpList.ItemsSource = IpAddresslist;
                    dtgIpList.Items.Refresh();
                    // With no active settings rows, every lookup below is skipped and the controls
                    // keep their XAML defaults. flagload is still set to true afterwards.
                    if (Setting.Count > 0)
                    {

                        // A true flag selects the leave-days radio button. A false or null flag
                        // selects the leave-time radio button, so one of the two is always chosen
                        // once the row exists.
                        PayRollSettingSystem _SETTINGSYSTEM = Setting.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "LeaveFormatInBill").FirstOrDefault();
                        if (_SETTINGSYSTEM != null)
                        {

                            if (_SETTINGSYSTEM.SETTINGSYSTEM_FLAG == true)
                            {
                                rdosaveleavedays.IsChecked = true;
                            }
                            else
                            {
                                rdoSaveleavtime.IsChecked = true;
                            }


                        }

                        PayRollSettingSystem deviceenterexitsameremove = Setting.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "deviceenterexitsameremove").FirstOrDefault();
                        if (deviceenterexitsameremove != null)
                        {

                            // Both branches set the combo index from SHARH; only the checkbox
                            // state differs. For example, SHARH "2" selects the third item.
                            // Non-numeric text makes int.Parse throw, and the catch then ends
                            // loading before any later setting is shown.
                            if (deviceenterexitsameremove.SETTINGSYSTEM_FLAG == true)
                            {
                                chkRemoveFromDevic.IsChecked = true;
                                cmbRemoveDeviceT.SelectedIndex = int.Parse(deviceenterexitsameremove.SETTINGSYSTEM_SHARH);
                            }
                            else
                            {
                                chkRemoveFromDevic.IsChecked = false;
                                cmbRemoveDeviceT.SelectedIndex = int.Parse(deviceenterexitsameremove.SETTINGSYSTEM_SHARH);


                            }
                            db.SubmitChanges();
                        }

                        // Queried straight from the context with the same recycle filter as
                        // Setting, so the result matches the in-memory lookups.
                        PayRollSettingSystem CalcBillMonthName = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "CalcBillMonthName" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (CalcBillMonthName != null)
                        {

                            if (CalcBillMonthName.SETTINGSYSTEM_FLAG == true)
                            {
                                chkCalcBillMonthName.IsChecked = true;
                            }
                            else
                            {
                                chkCalcBillMonthName.IsChecked = false;
                            }
                        }




                        // checbillchangemanually
                        PayRollSettingSystem billChangeManually = Setting.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "billChangeManually").FirstOrDefault();
                        if (billChangeManually != null)
                        {
                            // The flag is copied as is, so the checkbox shows whatever the row
                            // holds. The same direct copy is used for the next two settings.
                            chkBillManualChange.IsChecked = billChangeManually.SETTINGSYSTEM_FLAG;
                        }

                        PayRollSettingSystem ThursdayEfficency = Setting.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayEffecencyOvertimeFlag").FirstOrDefault();
                        if (ThursdayEfficency != null)
                        {
                            chkThursdayOverTimeEff.IsChecked = ThursdayEfficency.SETTINGSYSTEM_FLAG;

                        }

                        PayRollSettingSystem RebukAndPersuadeDetailInbill = Setting.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "RebukAndPersuadeDetailInbill").FirstOrDefault();
                        if (RebukAndPersuadeDetailInbill != null)
                        {
                            chkrebukAndReword.IsChecked = RebukAndPersuadeDetailInbill.SETTINGSYSTEM_FLAG;
                        }
                        PayRollSettingSystem AbsentEfficency = Setting.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentEfficency").FirstOrDefault();
                        if (AbsentEfficency != null)
                        {

                            // The code value picks which of two input pairs is active. Code 1111
                            // enables the month text box and its save button and disables the
                            // minute pair. Any other code does the reverse. Only the enabled text
                            // box is filled, and only when the flag is true; otherwise it is
                            // cleared to an empty string.
                            if (AbsentEfficency.SETTINGSYSTEM_Code == 1111)
                            {
                                txtAbsentEfficencyMinute.IsEnabled = false;
                                btnSaveAbsentefficency.IsEnabled = false;

                                btnSaveAbsentinmonth.IsEnabled = true;
                                txtAbsentinmonth.IsEnabled = true;

                                if (AbsentEfficency.SETTINGSYSTEM_FLAG == true)
                                    txtAbsentinmonth.Text = AbsentEfficency.SETTINGSYSTEM_SHARH;



                                else
                                    txtAbsentinmonth.Text = "";


                                // The radio button is set after the enable states and the text, so
                                // it matches the pair that was just enabled.
                                rdoAbsentinmonth.IsChecked = true;


                            }
                            else
                            {
                                txtAbsentEfficencyMinute.IsEnabled = true;
                                btnSaveAbsentefficency.IsEnabled = true;

                                btnSaveAbsentinmonth.IsEnabled = false;
                                txtAbsentinmonth.IsEnabled = false;

                                if (AbsentEfficency.SETTINGSYSTEM_FLAG == true)
                                    txtAbsentEfficencyMinute.Text = AbsentEfficency.SETTINGSYSTEM_SHARH;



                                else
                                    txtAbsentEfficencyMinute.Text = "";


                                // Mirror of the 1111 branch: the minute pair is enabled and
                                // filled, and rdoAbsentEfficency is checked.
                                rdoAbsentEfficency.IsChecked = true;
                            }

                        }
                        PayRollSettingSystem PayTypeAbsentCalc = Setting.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayTypeAbsentCalc").FirstOrDefault();
                        if (PayTypeAbsentCalc != null)
                        {

                            // SHARH holds the combo index as digit text; for example, "0" selects
                            // the first item. A value that does not parse throws and ends loading
                            // at the catch.
                            cmbTypeAbsentCalc.SelectedIndex = int.Parse(PayTypeAbsentCalc.SETTINGSYSTEM_SHARH);

                        }

                        PayRollSettingSystem AbsentOverTimeDiffrence = Setting.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "AbsentOverTimeDiffrence").FirstOrDefault();
                        if (AbsentOverTimeDiffrence != null)
                        {

                            chkOverAbsentDiffrence.IsChecked = AbsentOverTimeDiffrence.SETTINGSYSTEM_FLAG;


                        }



                        //ThursdayWorkingMode
                        PayRollSettingSystem ThursdayWorkingMode = Setting.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayWorkingMode").FirstOrDefault();
                        if (ThursdayWorkingMode != null)
                        {
                            // The checkbox gets the flag first. The true branch shows the
                            // manual-time panel and the mid-Thursday radio button, and keeps the
                            // save button disabled unless a time is stored.
                            chkThursdayFillDay.IsChecked = ThursdayWorkingMode.SETTINGSYSTEM_FLAG;
                            if (ThursdayWorkingMode.SETTINGSYSTEM_FLAG == true)
                            {
                                stpManualTh.Visibility = System.Windows.Visibility.Visible;
                                rdoMidThursday.Visibility = System.Windows.Visibility.Visible;
                                btnSaveTimeTh.IsEnabled = false;

                                rdoMidThursday.IsChecked = true;


                                // SHARH is read as two hour digits followed by the minutes. For
                                // example, "1230" gives "12" in txtmaskBefor and "30" in
                                // txtbeformin. The text must have at least two characters; a
                                // shorter value makes Substring throw and ends loading. A
                                // non-empty value also enables btnSaveTimeTh.
                                if (ThursdayWorkingMode.SETTINGSYSTEM_SHARH != "")
                                {
                                    txtmaskBefor.Text = ThursdayWorkingMode.SETTINGSYSTEM_SHARH.Substring(0, 2);
                                    txtbeformin.Text = ThursdayWorkingMode.SETTINGSYSTEM_SHARH.Substring(2);


                                    btnSaveTimeTh.IsEnabled = true;
                                    chkThursdayFillDay.IsChecked = true;

                                }


                            }
                            else
                            {
                                // With the flag false, the manual-time panel and the mid-Thursday
                                // radio button are collapsed and saving is disabled. The radio
                                // button is still checked, so it is already selected if the flag
                                // is turned on later.
                                stpManualTh.Visibility = System.Windows.Visibility.Collapsed;
                                rdoMidThursday.Visibility = System.Windows.Visibility.Collapsed;
                                btnSaveTimeTh.IsEnabled = false;
                                rdoMidThursday.IsChecked = true;
                            }


                        }



                        PayRollSettingSystem StartMonthCompany = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "StartMonthCompany" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (StartMonthCompany != null)
                        {
                            chkStartMonth.IsChecked = StartMonthCompany.SETTINGSYSTEM_FLAG;
                        }
                        PayRollSettingSystem NahariAbsent = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "StartMonthCompany" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (NahariAbsent != null)
                        {
                            chkNahariAbsent.IsChecked = NahariAbsent.SETTINGSYSTEM_FLAG;
                            if (NahariAbsent.SETTINGSYSTEM_FLAG == true)
                            {
                                txtStartMonth.Text = NahariAbsent.SETTINGSYSTEM_SHARH;
                            }
                        }
                        // txtNahariAbsent is filled from SHARH only when the flag is true. With a
                        // false flag, the text box keeps its previous content.
                        PayRollSettingSystem NahariAbsentDecrease = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "NahariAbsentDicrease" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (NahariAbsentDecrease != null)
                        {
                            chkNahariAbsent.IsChecked = NahariAbsentDecrease.SETTINGSYSTEM_FLAG;
                            if (NahariAbsentDecrease.SETTINGSYSTEM_FLAG == true)
                            {
                                txtNahariAbsent.Text = NahariAbsentDecrease.SETTINGSYSTEM_SHARH;
                            }
                        }

                        // The next two settings copy their flag directly into their checkbox,
                        // whatever its value.
                        PayRollSettingSystem overInBon = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "overInBon" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (overInBon != null)
                        {
                            chkoverInBon.IsChecked = overInBon.SETTINGSYSTEM_FLAG;

                        }

                        PayRollSettingSystem flowYearLeavAndYears = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "flowYearLeavAndYears" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (flowYearLeavAndYears != null)
                        {
                            chkflowYearLeavAndYears.IsChecked = flowYearLeavAndYears.SETTINGSYSTEM_FLAG;

                        }




                        PayRollSettingSystem PayFromBill = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayFromBill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (PayFromBill != null)
                        {
                            chkPayFromBill.IsChecked = PayFromBill.SETTINGSYSTEM_FLAG;

                        }
                        PayRollSettingSystem TwoInOutBetween = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "TwoInOutBetween" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (TwoInOutBetween != null)
                        {
                            // Nothing here changes unless the flag is true. When it is, SHARH is
                            // split like the Thursday time: "0145" gives hour "01" and minutes
                            // "45". An empty SHARH leaves both text boxes unchanged but still
                            // checks the checkbox.
                            if (TwoInOutBetween.SETTINGSYSTEM_FLAG == true)
                            {
                                if (TwoInOutBetween.SETTINGSYSTEM_SHARH != "")
                                {
                                    txtTwoInOutBetweenHour.Text = TwoInOutBetween.SETTINGSYSTEM_SHARH.Substring(0, 2);
                                    txtTwoInOutBetweenmin.Text = TwoInOutBetween.SETTINGSYSTEM_SHARH.Substring(2);


                                }

                                chkTwoInOutBetween.IsChecked = TwoInOutBetween.SETTINGSYSTEM_FLAG;
                            }

                        }

                        PayRollSettingSystem SanavatRounding = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "SanavatRounding" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (SanavatRounding != null)
                        {
                            // A false flag checks round-down and a true flag checks round-up. A
                            // flag that is neither leaves both radio buttons as they were.
                            if (SanavatRounding.SETTINGSYSTEM_FLAG == false)
                            {
                                rdoSanavatRoundingdown.IsChecked = true;
                            }
                            else if (SanavatRounding.SETTINGSYSTEM_FLAG == true)
                            {
                                rdoSanavatRoundingup.IsChecked = true;
                            }
                        }


                        PayRollSettingSystem TwoInOutBetweenAll = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "TwoInOutBetweenMashmolall" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (TwoInOutBetweenAll != null)
                        {
                            // Like most of the lookups that follow, this one assigns the flag only
                            // when it is true. In practice the checkbox is only ever set to
                            // checked here, and a false flag leaves its XAML default in place.
                            if (TwoInOutBetweenAll.SETTINGSYSTEM_FLAG == true)
                            {


                                chkTwoInOutBetweenAll.IsChecked = TwoInOutBetweenAll.SETTINGSYSTEM_FLAG;
                            }

                        }



                        // The checkbox and the fee text are both set only when the flag is true. A
                        // false flag leaves both controls untouched.
                        PayRollSettingSystem DirkardJarimeh = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "DirkardJarimeh" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (DirkardJarimeh != null)
                        {
                            if (DirkardJarimeh.SETTINGSYSTEM_FLAG == true)
                            {
                                // The per-minute fee text is filled only when the flag is true.
                                chkDirkardJarimeh.IsChecked = DirkardJarimeh.SETTINGSYSTEM_FLAG;
                                txtDirkardJarimehfeePerMin.Text = DirkardJarimeh.SETTINGSYSTEM_SHARH;

                            }

                        }

                        PayRollSettingSystem PayDeductInsurancePerDayWorking = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "PayDeductInsurancePerDayWorking" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (PayDeductInsurancePerDayWorking != null)
                        {
                            if (PayDeductInsurancePerDayWorking.SETTINGSYSTEM_FLAG == true)
                            {
                                chkPayDeductInsurancePerDayWorking.IsChecked = PayDeductInsurancePerDayWorking.SETTINGSYSTEM_FLAG;

                            }
                        }
                        // The next four settings follow the same pattern: the checkbox is assigned
                        // only when the stored flag is true.
                        PayRollSettingSystem CyclicInOutDeviceSet = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "CyclicInOutDeviceSet" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (CyclicInOutDeviceSet != null)
                        {
                            if (CyclicInOutDeviceSet.SETTINGSYSTEM_FLAG == true)
                            {
                                chkCyclicInOutDeviceSet.IsChecked = CyclicInOutDeviceSet.SETTINGSYSTEM_FLAG;

                            }

                        }

                        PayRollSettingSystem JazbRozkarkard = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "JazbRozkarkard" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (JazbRozkarkard != null)
                        {
                            if (JazbRozkarkard.SETTINGSYSTEM_FLAG == true)
                            {
                                chkJazbRozkarkard.IsChecked = JazbRozkarkard.SETTINGSYSTEM_FLAG;

                            }

                        }
                        PayRollSettingSystem REmainLeavAllBill = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "REmainLeavAllBill" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (REmainLeavAllBill != null)
                        {
                            if (REmainLeavAllBill.SETTINGSYSTEM_FLAG == true)
                            {
                                chkREmainLeavAllBill.IsChecked = REmainLeavAllBill.SETTINGSYSTEM_FLAG;

                            }

                        }
                        PayRollSettingSystem CalcYearsMore1year = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "CalcYearsMore1year" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (CalcYearsMore1year != null)
                        {
                            if (CalcYearsMore1year.SETTINGSYSTEM_FLAG == true)
                            {
                                chkCalcYearsMore1year.IsChecked = CalcYearsMore1year.SETTINGSYSTEM_FLAG;

                            }

                        }
                        // The database name "ShowRemainInSaderShodeh" differs in case from the
                        // local variable; the string in the query is what must match the stored
                        // row.
                        PayRollSettingSystem showremaininsadershodeh = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ShowRemainInSaderShodeh" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (showremaininsadershodeh != null)
                        {
                            if (showremaininsadershodeh.SETTINGSYSTEM_FLAG == true)
                            {
                                chkShowRemainInSaderShode.IsChecked = showremaininsadershodeh.SETTINGSYSTEM_FLAG;

                            }

                        }

                        // The next three settings are matched by SETTINGSYSTEM_Code rather than by
                        // English name. The first non-recycled row with each code is used, and its
                        // flag is copied straight into the checkbox.
                        PayRollSettingSystem Calculateinsurance = db.PayRollSettingSystems.Where(a => a.SETTINGSYSTEM_Code == 1030 && (a.SETTINGSYSTEM_Recycle == false || a.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (Calculateinsurance != null)
                        {
                            chkCalculateInsurance.IsChecked = Calculateinsurance.SETTINGSYSTEM_FLAG;
                        }
                        PayRollSettingSystem Calculateestelagi = db.PayRollSettingSystems.Where(a => a.SETTINGSYSTEM_Code == 1024 && (a.SETTINGSYSTEM_Recycle == false || a.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (Calculateestelagi != null)
                        {
                            chkCalculateEstelagi.IsChecked = Calculateestelagi.SETTINGSYSTEM_FLAG;
                        }

                        PayRollSettingSystem OnlyChildernRight = db.PayRollSettingSystems.Where(a => a.SETTINGSYSTEM_Code == 1031 && (a.SETTINGSYSTEM_Recycle == false || a.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (OnlyChildernRight != null)
                        {
                            chkOnlyChildernRight.IsChecked = OnlyChildernRight.SETTINGSYSTEM_FLAG;

                        }
                        // Checked only when the flag is true, like the earlier flag-only lookups.
                        PayRollSettingSystem FirstINCome_NotAllow_before = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "First_INCome_NotAllow_before" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (FirstINCome_NotAllow_before != null)
                        {
                            if (FirstINCome_NotAllow_before.SETTINGSYSTEM_FLAG == true)
                            {
                                chkFirstIncome.IsChecked = FirstINCome_NotAllow_before.SETTINGSYSTEM_FLAG;

                            }

                        }
                        PayRollSettingSystem Ezafekari_Vacation_MoreThan = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "Ezafekari_Vacation_MoreThan" && (w.SETTINGSYSTEM_Recycle == false || w.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();




                        if (Ezafekari_Vacation_MoreThan != null)
                        {
                            // With a true flag, SHARH goes to txtEzafekari_KasrShavad, and the
                            // time part of SETTINGSYSTEM_DateValue is turned into total minutes.
                            // For example, 01:30 gives 1 * 60 + 30 = 90. DateValue must have a
                            // value here; if it is null, .Value throws and loading ends at the
                            // catch.
                            if (Ezafekari_Vacation_MoreThan.SETTINGSYSTEM_FLAG == true)
                            {
                                chkEzafekariMoreThan.IsChecked = Ezafekari_Vacation_MoreThan.SETTINGSYSTEM_FLAG;
                                txtEzafekari_KasrShavad.Text = Ezafekari_Vacation_MoreThan.SETTINGSYSTEM_SHARH;

                                txtEzafekariMoreThan.Text = ((Ezafekari_Vacation_MoreThan.SETTINGSYSTEM_DateValue.Value.TimeOfDay.Hours * 60) + Ezafekari_Vacation_MoreThan.SETTINGSYSTEM_DateValue.Value.TimeOfDay.Minutes).ToString();



                            }

                        }

                        // Matched by code; the flag is copied directly into chk31DaysForBime.
                        PayRollSettingSystem VacationFlagDaysForFree = db.PayRollSettingSystems.Where(a => a.SETTINGSYSTEM_Code == 1037 && (a.SETTINGSYSTEM_Recycle == false || a.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();

                        if (VacationFlagDaysForFree != null)
                        {
                            chk31DaysForBime.IsChecked = VacationFlagDaysForFree.SETTINGSYSTEM_FLAG;
                        }


                        // Matched by code. The flag checks the radio button and SHARH fills the
                        // text box. ToString is called on SHARH, so a null SHARH throws here and
                        // loading ends at the catch, with flagload left false.
                        PayRollSettingSystem ReturnLostDirkard = db.PayRollSettingSystems.Where(a => a.SETTINGSYSTEM_Code == 1038 && (a.SETTINGSYSTEM_Recycle == false || a.SETTINGSYSTEM_Recycle == null)).FirstOrDefault();
                        if (ReturnLostDirkard != null)
                        {
                            rdoDirkardEfficence.IsChecked = ReturnLostDirkard.SETTINGSYSTEM_FLAG;
                            txtDirkardEfficent.Text = ReturnLostDirkard.SETTINGSYSTEM_SHARH.ToString();
                        }






                    }
                    // Reached only when every step above finished without throwing, including the
                    // case where no settings rows exist. An exception anywhere above skips this
                    // line, so flagload stays false.
                    flagload = true;


                }

            }
            catch (Exception ex)
            {
                // Any exception from the database, parsing or substring steps lands here with an
                // empty second argument. Controls set before the failure keep their new values,
                // and those after it keep their defaults.
                ClassExceptions.exeption(ex, "");
            }
        }
    


    }
}
