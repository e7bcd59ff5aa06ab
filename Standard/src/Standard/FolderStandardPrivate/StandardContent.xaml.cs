/*
 * Edits one employee's private payroll settings: wage and allowance amounts, overtime and absence
 * rates or hourly amounts, shift and Thursday times, tax brackets, and which pay items count
 * toward insurance and tax. The constructor picks the legal-status row to show and calls
 * FirstLoad, which fills the controls from that row or, when none exists, from the company-wide
 * row through LoadFromPublic. Both loaders end in chkfillBimeh, which loads the inclusion check
 * boxes and bimeall and then sets loadischeck. Button_Click_2 saves a new row and recycles the old
 * one, and PrintPrivate shows a contract report built from the on-screen values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SharedDLL.AsanMessageBox;
using System.Linq.Expressions;
using System.Globalization;
using Standard.FolderStandardUserControl;
using StandardPayroll.Class;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using System.IO;
using Stimulsoft.Report;
using System.Windows.Input;

namespace Standard.FolderStandardPrivate
{
    public partial class StandardContent : UserControl
    {
        /// <summary>
        /// Employee key for the whole control. Every query filters on it: the legal-status rows,
        /// the tax brackets, the insurance and tax inclusion flags, and the person, phone, mobile
        /// and customer records used when printing. Only the constructor assigns it, before
        /// FirstLoad runs, so every later load, save and print works on the same employee. A value
        /// of 0 simply matches no employee rows, and the loaders then fall back to company-wide
        /// data.
        /// </summary>
        public int personalid = 0;//برای  خواندن آیتم های قبلی
        public string DataSource = "";
        public string ConnectionMain = "";
        public string ConnectionM = "";
        public string ConnectionS = "";
        /// <summary>
        /// Host form passed to the constructor and kept for the lifetime of this control.
        /// </summary>
        StandardPrivate stprivate;//برای استفاده از فانکشن های فرم اصلی
        /// <summary>
        /// Gates rdoDaysanavat_Checked, rdomonthlySanavat_Checked and rdbaseInsurance_Checked.
        /// While InitializeComponent builds the controls it is still false, so any Checked event
        /// raised by XAML defaults at that point is ignored. The constructor sets it to true before
        /// FirstLoad, so radio changes made during loading and afterwards take effect. Nothing in
        /// this control sets it back to false.
        /// </summary>
        bool flagformload = false;//برای بارگذاری مقادیر جدول مالیات
        /// <summary>
        /// When true, the constructor skips its lookup of the employee's active row and writes no
        /// log entry. FirstLoad then selects a row by idEdite instead of by personalid, so a
        /// specific stored row, active or recycled, can be shown.
        /// </summary>
        bool flagisForlag = false; //اگر بود تغییرات روی تعمیرات اعمال گردد
        /// <summary>
        /// Row ID of the legal-status record being shown. FirstLoad uses it as a direct ID or as a
        /// RecycleID filter, depending on flagisForlag and flagTypeShow, and PrintPrivate passes it
        /// to the report as HeaderID. For a normal open, the constructor replaces the caller's
        /// value with the active row's ID whenever such a row exists.
        /// </summary>
        public int idEdite = 0;
        /// <summary>
        /// Timestamp taken once in the constructor and passed to SaveLog, so the log entry records
        /// when this form was opened.
        /// </summary>
        public DateTime dateTimeset = new DateTime();
        /// <summary>
        /// Only read together with flagisForlag. FirstLoad then loads the row whose RecycleID
        /// equals idEdite. Saving stores the new row's ID in the replaced row's RecycleID, so this
        /// shows the version that row idEdite replaced. For example, if row 12 was replaced by row
        /// 15, opening with idEdite 15 and both flags shows row 12.
        /// </summary>
        bool flagTypeShow = false;//اگر بود نمایش مقادیر آخرین مقدار تعمیرات
        /// <summary>
        /// Translator for message texts and the tax table's last-bracket label. The constructor
        /// declares a local of the same name for ConvertLanguage, so this field is the one every
        /// other method uses.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Working copy of the employee's insurance and tax inclusion flags, one pair per pay item.
        /// chkfillBimeh either replaces it with the employee's stored row or fills it from the
        /// company-wide row. chktick_Checked then updates single flags as the check boxes change.
        /// </summary>
        AccountingDataContext.PayRollBIMEHPRIVATE bimeall = new AccountingDataContext.PayRollBIMEHPRIVATE();
        /// <summary>
        /// False until chkfillBimeh or chkBoxfillBimeh finishes. chktick_Checked does nothing while
        /// it is false, so the IsChecked assignments made during the first fill do not write into
        /// bimeall one by one. No method here sets it back to false, so on any later fill the
        /// check-box events are already live.
        /// </summary>
        bool loadischeck = false;
        /// <summary>
        /// Follows chkshift through CheckBox_Checked_1 and chkshift_Unchecked. Saving reads
        /// chkshift itself, not this field.
        /// </summary>
        bool staticwork = false;
        /// <summary>
        /// Follows chkHaghKarfarma through its Checked and Unchecked handlers. Like staticwork, it
        /// does not take part in saving, which reads the check box directly.
        /// </summary>
        bool percent23DontCalc = false;

        public void Dictionary(string Name)
        {

        }
        /// <summary>
        /// Builds the form for one employee. When _flagisForlag is false, the active (not recycled)
        /// legal-status row for the employee is found first and its ID replaces _idEdite, so later
        /// loads and prints use that row. A log entry is written with that ID.
        /// </summary>
        public StandardContent(StandardPrivate _stprivate, int PersonalID, bool _flagisForlag = false, DateTime? datestartv = null, bool _flagTypeShow = false, int _idEdite = 0)
        {
            // This context is used only for the lookup below. FirstLoad opens its own connection.
            using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
            {

                // Builds the named controls that every following line touches, so it must come
                // first. Any radio Checked event raised while the XAML is applied runs before
                // flagformload is set, so the Sanavat and base-insurance handlers ignore it.
                InitializeComponent();
                csLanguageManage Lang = new csLanguageManage();
                // A local translator, separate from the Lang field, converts this control's
                // element texts once, before any values are filled in.
                Lang.ConvertLanguage(this, 2);

                // One timestamp for this opening, reused by the log call below.
                dateTimeset = DateTime.Now;
                // Starts as the caller's ID. For a normal open it may be replaced below by the
                // active row's ID. With _flagisForlag it is kept unchanged and drives FirstLoad's
                // choice of row.
                idEdite = _idEdite;
                flagisForlag = _flagisForlag;
                // Set before any radio button fires, so the Sanavat and insurance handlers act
                // during the initial load.
                flagformload = true;
                flagTypeShow = _flagTypeShow;
                // Starting state is the "days" Sanavat mode: the day count is editable and the
                // amount is not.
                TxtYEARSNum.IsEnabled = true;
                TxtYEARS.IsEnabled = false;
                // Set before the lookup below, which filters on this field rather than on the
                // parameter.
                personalid = PersonalID;
                stprivate = _stprivate;

              
                // A Forlag open trusts the passed _idEdite as it is, skips the active-row lookup
                // and writes no log entry.
                if (!_flagisForlag)
                {
                    // Only rows whose recycle flag is false or null count as active.
                    // FirstOrDefault takes the first such row if there are several.
                    var sid = (from Curr in db.PayRollLegalStatusPrivates where Curr.PERSONALID == personalid && (Curr.LEGALSTATUSPRIVATE_Recycle == false || Curr.LEGALSTATUSPRIVATE_Recycle == null) select Curr).FirstOrDefault();
                    if (sid != null)
                    {
                        idEdite = sid.ID;
                        // Logs only when an active row exists. For a new employee nothing is
                        // logged and idEdite keeps the passed value.
                        new DataBase.ClassSettings().SaveLog(1630, sid.ID, null, null, dateTimeset, null);
                    }
                }
                // Runs last, after personalid, idEdite, flagisForlag and flagTypeShow hold their
                // final values, because FirstLoad branches on all four. It runs while this lookup
                // context is still open but uses a context of its own, so nothing loaded here is
                // shared with it.
                FirstLoad();
        }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Fills every field from the employee's own legal-status row. If that row is missing, it
        /// falls back to the company-wide defaults via LoadFromPublic. Any exception stops the fill
        /// partway and shows one message, so fields after the failing one keep their previous text.
        /// </summary>
        public void FirstLoad()
        {

            try
            {

              
                // One context serves the whole fill, including the tax brackets. chkfillBimeh and
                // LoadFromPublic each open their own, so entities from this context are not passed
                // to them.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    PayRollLegalStatusPrivate longcomManage = new PayRollLegalStatusPrivate();
                    // Three ways to pick the row. Forlag with TypeShow takes the row recycled from
                    // idEdite. Forlag alone takes the row with ID idEdite. Otherwise it takes the
                    // employee's active row.
                    if (flagisForlag == true && flagTypeShow == true)
                    {

                        longcomManage = (from curr in db.PayRollLegalStatusPrivates where curr.LEGALSTATUSPRIVATE_RecycleID == this.idEdite select curr).FirstOrDefault();
                    }
                    else if (flagisForlag == true && flagTypeShow == false)
                    {
                        longcomManage = (from curr in db.PayRollLegalStatusPrivates where curr.ID == idEdite select curr).FirstOrDefault();
                    }
                    else
                    {
                        longcomManage = (from curr in db.PayRollLegalStatusPrivates where curr.PERSONALID == personalid && (curr.LEGALSTATUSPRIVATE_Recycle == false || curr.LEGALSTATUSPRIVATE_Recycle == null) select curr).FirstOrDefault();
                    }


                    // A Forlag ID that matches no row also ends up here in the else branch. The
                    // form then shows the company-wide values instead of an empty form, through
                    // the same LoadFromPublic path as a new employee.
                    if (longcomManage != null)
                    {
                        // These .Value reads expect the column to be non-null. A null throws into
                        // the outer catch.
                        TxtBRWORKRS.Text = longcomManage.LEGALSTATUSPRIVATE_BRWORKRS.Value.ToString("N0");
                        // A missing daily fee shows as 0. The n0 and N0 format strings give the
                        // same result: group separators and no decimals.
                        if (longcomManage.LEGALSTATUSPRIVATE_DaylyFee.HasValue)
                        {
                            TxtDaylyFee.Text = longcomManage.LEGALSTATUSPRIVATE_DaylyFee.Value.ToString("n0");
                        }
                        else
                        {
                            TxtDaylyFee.Text = "0";
                        }

                        // Each Zarib/Mablagh pair is restored the same way. True means the rate
                        // mode, false means the hourly-amount mode, and null defaults to the rate
                        // mode. Checking the radio also toggles which text box is enabled.
                        if (longcomManage.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL != null)
                        {
                            if (longcomManage.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL == true)
                            {
                                rdoRegularOverZarib.IsChecked = true;
                                // In the rate mode only the rate box is written. The amount box
                                // keeps the text it had before this load.
                                TXTNAOVERTIME.Text = longcomManage.LEGALSTATUSPRIVATE_NAOVERTIME.ToString();
                            }
                            else
                            {
                                // In the amount mode only the amount box is written, and the rate
                                // box keeps its earlier text. When the radio actually changes, its
                                // Checked handler locks the other box. The absence, holiday and
                                // night pairs below follow the same pattern.
                                rdoRegularOverMablagh.IsChecked = true;
                                TXTNAOVERTIMEMablagh.Text = longcomManage.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT.ToString();
                            }
                        }
                        else
                        {
                            rdoRegularOverZarib.IsChecked = true;
                            TXTNAOVERTIME.Text = longcomManage.LEGALSTATUSPRIVATE_NAOVERTIME.ToString();
                        }



                        if (longcomManage.LEGALSTATUSPRIVATE_FLAGABSENTMODEL != null)
                        {
                            // Absence pair: true restores the rate in TxtMEABSENTEEISM, and false
                            // restores the hourly amount in TXTAbsentMablagh. The save writes both
                            // boxes back whatever the mode.
                            if (longcomManage.LEGALSTATUSPRIVATE_FLAGABSENTMODEL == true)
                            {
                                rdoAbsentZarib.IsChecked = true;
                                TxtMEABSENTEEISM.Text = longcomManage.LEGALSTATUSPRIVATE_MEABSENTEEISM.ToString();
                            }
                            else
                            {
                                rdoAbsentMablagh.IsChecked = true;
                                TXTAbsentMablagh.Text = longcomManage.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT.ToString();
                            }
                        }
                        else
                        {
                            rdoAbsentZarib.IsChecked = true;
                            TxtMEABSENTEEISM.Text = longcomManage.LEGALSTATUSPRIVATE_MEABSENTEEISM.ToString();
                        }



                        if (longcomManage.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL != null)
                        {
                            // Holiday pair, restored exactly like the regular overtime pair above.
                            // A null mode flag falls back to the rate mode and the rate box.
                            if (longcomManage.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL == true)
                            {
                                rdoholydayOverZarib.IsChecked = true;
                                TxtFAOVERTIME.Text = longcomManage.LEGALSTATUSPRIVATE_FAOVERTIME.ToString();
                            }
                            else
                            {
                                rdoholydayOverMablagh.IsChecked = true;
                                TXTHOLYDAYMablagh.Text = longcomManage.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT.ToString();
                            }
                        }
                        else
                        {
                            rdoholydayOverZarib.IsChecked = true;
                            TxtFAOVERTIME.Text = longcomManage.LEGALSTATUSPRIVATE_FAOVERTIME.ToString();
                        }


                        if (longcomManage.LEGALSTATUSPRIVATE_FLAGNightMODEL != null)
                        {
                            // Night pair. The mode radio is restored here, but the rate box is
                            // filled again further down regardless of the mode.
                            if (longcomManage.LEGALSTATUSPRIVATE_FLAGNightMODEL == true)
                            {
                                rdoNightOverZarib.IsChecked = true;
                                TxtANWORK.Text = longcomManage.LEGALSTATUSPRIVATE_ANWORK.ToString();
                            }
                            else
                            {
                                rdoNightOverMablagh.IsChecked = true;
                                TxtANWORKMAblagh.Text = longcomManage.LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT.ToString();
                            }
                        }
                        else
                        {
                            rdoNightOverZarib.IsChecked = true;
                            TxtANWORK.Text = longcomManage.LEGALSTATUSPRIVATE_ANWORK.ToString();
                        }



                        // Only a true flag changes the box. A false or null flag leaves it as it
                        // is, so this load does not clear it. The insurance-to-reward box below
                        // and the Thursday box later follow the same rule.
                        if (longcomManage.LEGALSTATUSPRIVATE_AddTaxToReword != null)
                        {
                            if (longcomManage.LEGALSTATUSPRIVATE_AddTaxToReword == true)
                            {
                                chkPayAddTaxToReword.IsChecked = true;
                            }
                        }
                        if (longcomManage.LEGALSTATUSPRIVATE_AddInsuranceToReword != null)
                        {
                            if (longcomManage.LEGALSTATUSPRIVATE_AddInsuranceToReword == true)
                            {
                                chkPayAddInsuranceToReword.IsChecked = true;
                            }
                        }
                        // A null flag is shown as unchecked.
                        chkOverAbsentDiffrence.IsChecked = longcomManage.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER == null ? false : longcomManage.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER;
                        // MoaserCalc encodes two check boxes. 1 checks only "before", 2 only
                        // "after", 3 both. Any other value leaves both as they are.
                        if (longcomManage.HOLYDAYHOURLYAMOUNT_MoaserCalc != null)
                        {
                            // The value is compared with 1, 2 and 3 in turn. A value of 0, which
                            // Button_Click_2 never writes, changes neither box.
                            if (longcomManage.HOLYDAYHOURLYAMOUNT_MoaserCalc == 1)
                            {
                                chkBeforPer.IsChecked = true;
                            }
                            else if (longcomManage.HOLYDAYHOURLYAMOUNT_MoaserCalc == 2)
                            {
                                chkafterPer.IsChecked = true;

                            }
                            else if (longcomManage.HOLYDAYHOURLYAMOUNT_MoaserCalc == 3)
                            {
                                chkafterPer.IsChecked = true;
                                chkBeforPer.IsChecked = true;
                            }
                        }
                        // A true flag checks the box. Null and false leave it in its current
                        // state.
                        if (longcomManage.LEGALSTATUSPRIVATE_ThursdayBool == true)
                        {                          
                            chkThursday.IsChecked = true;
                        }


                        // A missing daily Sanavat amount shows as 0. N0 drops decimals, so a
                        // stored 1,250.6 shows as 1,251 in a culture that groups with commas, and
                        // saving then stores 1251.
                        TxtdaylyYearsAmount.Text = longcomManage.LEGALSTATUSPRIVATE_DaylyYearsAmount == null ? "0" : longcomManage.LEGALSTATUSPRIVATE_DaylyYearsAmount.Value.ToString("N0");
                        // This assignment runs regardless of the night mode chosen above, so the
                        // night rate text box always shows the stored rate.
                        TxtANWORK.Text = longcomManage.LEGALSTATUSPRIVATE_ANWORK.ToString();
                        TxtAMISSION.Text = longcomManage.LEGALSTATUSPRIVATE_AMISSION.ToString();
                        TxtAPLEAVE.Text = longcomManage.LEGALSTATUSPRIVATE_APLEAVE.ToString();
                        TxtMREWARD.Text = longcomManage.LEGALSTATUSPRIVATE_MREWARD.Value.ToString("N0");
                        TxtJazb.Text = longcomManage.LEGALSTATUSPRIVATE_EFFICIENCY.Value.ToString("N0");
                        // The agreement text is stored as text. A null shows as an empty box, and
                        // saving writes an empty string back, not null.
                        TxtAgreementBetween.Text = longcomManage.LEGALSTATUSPRIVATE_AgreementBetween != null ? longcomManage.LEGALSTATUSPRIVATE_AgreementBetween.ToString() : "";
                        TxtAHOUSING.Text = longcomManage.LEGALSTATUSPRIVATE_AHOUSING.Value.ToString("N0");
                        TxtInsurance.Text = longcomManage.LEGALSTATUSPRIVATE_Insurance == null ? "0" : longcomManage.LEGALSTATUSPRIVATE_Insurance.Value.ToString("N0");
                        TxtAFOOD.Text = longcomManage.LEGALSTATUSPRIVATE_AFOOD.Value.ToString("N0");
                        TxtALUNCH.Text = longcomManage.LEGALSTATUSPRIVATE_ALUNCH.Value.ToString("N0");
                        TxtCRAMOUNT.Text = longcomManage.LEGALSTATUSPRIVATE_CRAMOUNT.Value.ToString("N0");
                        TxtADRINSURANCE.Text = longcomManage.LEGALSTATUSPRIVATE_ADRINSURANCE.Value.ToString("N0");
                        TxtMABSENCE.Text = longcomManage.LEGALSTATUSPRIVATE_ABSENTPERCENT.ToString();
                        // Sanavat amount for the monthly mode. The days mode edits TxtYEARSNum
                        // instead, and both are saved whichever mode is shown.
                        TxtYEARS.Text = longcomManage.LEGALSTATUSPRIVATE_YEARS.Value.ToString("N0");

                        // A fractional percent loses its decimals in N0. A stored 7.5 shows as 8,
                        // and saving then stores 8.
                        TxtYEARSTaxPercent.Text = longcomManage.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly == null ? "0" : longcomManage.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly.Value.ToString("N0");
                        TxtAGIFT.Text = longcomManage.LEGALSTATUSPRIVATE_AGIFT == null ? "0" : longcomManage.LEGALSTATUSPRIVATE_AGIFT.Value.ToString("N0");
                        // The TimeSpan is round-tripped through its string form so the TimePicker
                        // gets a DateTime on today's date with that time of day.
                        TxtSTNSHIFT.Value = (DateTime.Parse(longcomManage.LEGALSTATUSPRIVATE_STNSHIFT.Value.ToString()));
                        TxtETNSHIFT.Value = (DateTime.Parse(longcomManage.LEGALSTATUSPRIVATE_ETNSHIFT.Value.ToString()));
                        TxtPERSUASIVE.Text = longcomManage.LEGALSTATUSPRIVATE_PERSUASIVE.Value.ToString("N0");
                        TxtMADVANCE.Text = longcomManage.LEGALSTATUSPRIVATE_MADVANCE.Value.ToString("N0");
                        TxtBON.Text = longcomManage.LEGALSTATUSPRIVATE_BON.Value.ToString("N0");
                        TxtTRANSPOTATION.Text = longcomManage.LEGALSTATUSPRIVATE_TRANSPORTATION.Value.ToString("N0");
                        // Service years are kept in days here.
                        TxtYEARSNum.Text = longcomManage.LEGALSTATUSPRIVATE_YEARS_DAY.Value.ToString();//خدمت سنوات به روز
                        TxtFestiveNum.Text = longcomManage.LEGALSTATUSPRIVATE_FESTIVE_DAY.ToString();
                        TxtFamilyfavorates.Text = longcomManage.LEGALSTATUSPRIVATE_FAMILYFAVORATES.ToString();


                        // The fixed monthly insurance mode is selected only when the base
                        // insurance amount is exactly 0 and the monthly amount is above 0.
                        // Otherwise the monthly box shows "0" and no insurance radio is changed
                        // here.
                        if (longcomManage.LEGALSTATUSPRIVATE_BimehBroWork.HasValue)
                        {
                            TxtBimehBro.Text = longcomManage.LEGALSTATUSPRIVATE_BimehBroWork.Value.ToString("N0");
                            // Example: base 0 and monthly 3,000,000 checks the monthly radio. Its
                            // handler, which flagformload does not gate, sets TxtBimehBro back to
                            // "0" and leaves only the monthly box editable. A base of 5,000,000
                            // with any monthly value leaves the radios as they are and writes "0"
                            // to the monthly box.
                            if (longcomManage.LEGALSTATUSPRIVATE_BimehBroWork.Value == 0 && longcomManage.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount.HasValue)
                            {
                                if (longcomManage.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount.Value>0)
                                {
                                    rdomonthlyfixInsurance.IsChecked = true;//BimehFixMonthlyAmount
                                    TxtBimehBroMonthly.Text = longcomManage.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount.Value.ToString("N0");
                                }
                                else
                                {
                                    TxtBimehBroMonthly.Text = "0";
                                }
                            }
                            else
                            {
                                TxtBimehBroMonthly.Text = "0";
                            }

                        }
                        else
                        {
                            // With no base insurance value, TxtBimehBroMonthly is left untouched.
                            TxtBimehBro.Text = "0";
                        }

                

                        // These four amounts each show 0 when their column is null, and saving
                        // turns the 0 back into a stored 0, not a null.
                        TxtHageShift.Text = longcomManage.LEGALSTATUSPRIVATE_ASHIFT == null ? "0" : longcomManage.LEGALSTATUSPRIVATE_ASHIFT.Value.ToString("N0");
                        TxtDlaw.Text = longcomManage.LEGALSTATUSPRIVATE_DLAW == null ? "0" : longcomManage.LEGALSTATUSPRIVATE_DLAW.Value.ToString("N0");
                        TxtAAD.Text = longcomManage.LEGALSTATUSPRIVATE_AAD == null ? "0" : longcomManage.LEGALSTATUSPRIVATE_AAD.Value.ToString("N0");
                        TXTRefahAndAngize.Text = longcomManage.LEGALSTATUSPRIVATE_RefahAndAngize == null ? "0" : longcomManage.LEGALSTATUSPRIVATE_RefahAndAngize.Value.ToString("N0");
                        if (longcomManage.LEGALSTATUSPRIVATE_OTHERS.HasValue)
                        {
                            TxtSayer.Text = longcomManage.LEGALSTATUSPRIVATE_OTHERS.Value.ToString("N0");
                        }
                        else
                        {
                            TxtSayer.Text = "0";
                        }

                        // A null NobatKari flag unchecks the box. This differs from the reward and
                        // Thursday boxes above, which only ever get checked.
                        if (longcomManage.LEGALSTATUSPRIVATE_NobatKari != null)
                        {
                            if (longcomManage.LEGALSTATUSPRIVATE_NobatKari == true)
                            {
                                chkNobatKari.IsChecked = true;
                            }
                            else
                            {
                                chkNobatKari.IsChecked = false;
                            }
                        }
                        else
                        {
                            chkNobatKari.IsChecked = false;
                        }
                        // Compared with true, so both false and null uncheck it.
                        chkNegahbani.IsChecked = longcomManage.LEGALSTATUSPRIVATE_Negahbani == true;
                        // A null STATICWORKING leaves the check box, and so staticwork, unchanged.
                        if (longcomManage.LEGALSTATUSPRIVATE_STATICWORKING != null)
                        chkshift.IsChecked = longcomManage.LEGALSTATUSPRIVATE_STATICWORKING;
                        if (longcomManage.LEGALSTATUSPRIVATE_Insurance23PercentDontCalc != null)
                            chkHaghKarfarma.IsChecked = longcomManage.LEGALSTATUSPRIVATE_Insurance23PercentDontCalc;
                        // A zero TimeSpan is shown as "00"/"00". Other values are shown without
                        // padding, for example 7:05 shows as "7" and "5". A null leaves the boxes
                        // untouched.
                        if (longcomManage.LEGALSTATUSPRIVATE_TBTHURSDAY.HasValue)
                        {
                            if (longcomManage.LEGALSTATUSPRIVATE_TBTHURSDAY.Value == new TimeSpan(0, 0, 0))//00:00:00
                            {
                                txtmaskBefor.Text = "00";
                                txtbeformin.Text = "00";
                            }
                            else
                            {
                                txtmaskBefor.Text = longcomManage.LEGALSTATUSPRIVATE_TBTHURSDAY.Value.Hours.ToString();
                                txtbeformin.Text = longcomManage.LEGALSTATUSPRIVATE_TBTHURSDAY.Value.Minutes.ToString();
                            }
                        }
                        if (longcomManage.LEGALSTATUSPRIVATE_TETHURSDAY.HasValue)
                        {
                            if (longcomManage.LEGALSTATUSPRIVATE_TETHURSDAY.Value == new TimeSpan(0, 0, 0))//00:00:00
                            {
                                txtOvertimeAfter.Text = "00";
                                txtOvertimemin.Text = "00";
                            }
                            else
                            {
                                txtOvertimeAfter.Text = longcomManage.LEGALSTATUSPRIVATE_TETHURSDAY.Value.Hours.ToString();
                                txtOvertimemin.Text = longcomManage.LEGALSTATUSPRIVATE_TETHURSDAY.Value.Minutes.ToString();
                            }
                        }
                        if (longcomManage.LEGALSTATUSPRIVATE_AverageDaylyKarkard.HasValue)
                        {
                            if (longcomManage.LEGALSTATUSPRIVATE_AverageDaylyKarkard.Value == new TimeSpan(0, 0, 0))//00:00:00
                            {
                                txtAverageHour.Text = "00";
                                txtAverageMinute.Text = "00";
                            }
                            else
                            {
                                txtAverageHour.Text = longcomManage.LEGALSTATUSPRIVATE_AverageDaylyKarkard.Value.Hours.ToString();
                                txtAverageMinute.Text = longcomManage.LEGALSTATUSPRIVATE_AverageDaylyKarkard.Value.Minutes.ToString();
                            }
                        }
                        // The Thursday time is filled only when the Thursday flag is true or null.
                        // When it is false, the boxes keep their earlier text.
                        if (longcomManage.LEGALSTATUSPRIVATE_ThursdayBool == true || longcomManage.LEGALSTATUSPRIVATE_ThursdayBool==null)
                        {
                            if (!longcomManage.LEGALSTATUSPRIVATE_ThursdayTime.HasValue)
                            {
                                txtHourThursday.Text = "00";
                                txtMinThursday.Text = "00";
                            }
                            else
                            {
                                if (longcomManage.LEGALSTATUSPRIVATE_ThursdayTime.Value == new TimeSpan(0, 0, 0))//00:00:00
                                {
                                    txtHourThursday.Text = "00";
                                    txtMinThursday.Text = "00";
                                }
                                else
                                {                                   
                                    txtHourThursday.Text = longcomManage.LEGALSTATUSPRIVATE_ThursdayTime.Value.Hours.ToString();
                                    txtMinThursday.Text = longcomManage.LEGALSTATUSPRIVATE_ThursdayTime.Value.Minutes.ToString();
                                }
                            }

                        }


                        //مالیات
                        try
                        {
                            // Tax brackets for this employee. Rows with an upper bound go into
                            // stackpanelTax in the order returned. The row with no upper bound is
                            // the open-ended last bracket and goes into stpTaxEnd, where it cannot
                            // be removed or edited at the top end.
                            List<PayRollTaxPrivate> nobog = db.PayRollTaxPrivates.Where(w => w.PERSONALID == personalid).ToList();
                            // Only the bounded list is cleared, so stpTaxEnd can gather more than
                            // one open-ended row if the load runs again.
                            stackpanelTax.Children.Clear();
                            // Rows are placed in the order the query returns them. No ordering by
                            // amount is applied, so the bounded brackets appear in database order,
                            // and loadtax is not run here to rewrite their lower bounds.
                            if (nobog.Count() != 0)
                            {
                                for (int i = 0; i < nobog.Count; i++)
                                {
                                    if (nobog[i].TAXPRIVATE_TOAMOUNT != null)
                                    {
                                        UCTax uctax = new UCTax(this, "editprivate");
                                        uctax.Txtamontfrom.Text = nobog[i].TAXPRIVATE_FROMAMOUNT.Value.ToString("n0");
                                        uctax.Txtamontto.Text = nobog[i].TAXPRIVATE_TOAMOUNT.Value.ToString("n0");
                                        uctax.Txtpercent.Text = nobog[i].TAXPRIVATE_PERSENT.Value.ToString();
                                        stackpanelTax.Children.Add(uctax);
                                    }
                                    else
                                    {
                                        UCTax uctax = new UCTax(this, "editprivate");
                                        // The read-only upper box marks the open-ended bracket.
                                        // Button_Click_2 checks this flag to store the bracket
                                        // with a null upper bound. The label text put into the box
                                        // below is never parsed when saving.
                                        uctax.Txtamontto.IsReadOnly = true;
                                        uctax.button_close.Visibility = Visibility.Collapsed;
                                        uctax.Txtamontfrom.Text = nobog[i].TAXPRIVATE_FROMAMOUNT.Value.ToString("n0");
                                        // The label is looked up by key with a fallback text, so
                                        // the open bracket's upper box shows a word instead of a
                                        // number.
                                        uctax.Txtamontto.Text = Lang.ChangLanguage("PayRoll.Last", "آخر");
                                        uctax.Txtpercent.Text = nobog[i].TAXPRIVATE_PERSENT.Value.ToString();
                                        stpTaxEnd.Children.Add(uctax);
                                    }

                                }
                            }
                            else
                            {
                                // With no brackets stored, a single open-ended bracket from 1 at 0
                                // percent is shown.
                                UCTax uctax = new UCTax(this, "editprivate");
                                uctax.Txtamontto.IsReadOnly = true;
                                uctax.button_close.Visibility = Visibility.Collapsed;
                                // A first lower bound of 1. Once a bounded bracket is added and
                                // loadtax runs, this value is rewritten from that bracket's upper
                                // bound.
                                uctax.Txtamontfrom.Text = "1";
                                uctax.Txtamontto.Text = Lang.ChangLanguage("PayRoll.Last", "آخر");
                                uctax.Txtpercent.Text = "0";
                                stpTaxEnd.Children.Add(uctax);
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message + "خطا در باز یابی جدول مالیات");
                            // Returning here skips chkfillBimeh, so the insurance and tax check
                            // boxes are not loaded when the tax table fails.
                            return;
                        }
                        // Must run after the values are in place. It also sets loadischeck, which
                        // lets later check-box clicks write into bimeall.
                        chkfillBimeh();
                    }
                    else
                    {
                        // No private row means the employee still uses the company-wide defaults.
                        LoadFromPublic();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "رخ داده است FirstLoad در تابع  StandardContent خطا در ");

            }


        }


        /// <summary>
        /// جستجو از حساب های عمومی
        /// </summary>
        private void LoadFromPublic()
        {

            try
            {


                // Fields with no public counterpart are not written here: TxtAgreementBetween,
                // TxtdaylyYearsAmount, txtAverageHour and txtAverageMinute, TxtANWORKMAblagh, the
                // night radios, and chkNobatKari, chkNegahbani, chkshift, chkHaghKarfarma,
                // chkThursday, chkBeforPer, chkafterPer and both reward boxes. After the copy
                // button they keep the values already on screen.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // If no active public row exists, longcomManage is null. The first member
                    // access then throws into the outer catch.
                    PayRollLegalStatusPublic longcomManage = db.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();

                    if (longcomManage.LEGALSTATUSPUBLIC_DaylyFee.HasValue)
                    {
                        TxtDaylyFee.Text = longcomManage.LEGALSTATUSPUBLIC_DaylyFee.Value.ToString("n0");
                    }
                    else
                    {
                        TxtDaylyFee.Text = "0";
                    }


                    // The base wage is read with .Value and no null check. A public row with no
                    // base wage stops the fill here, and the outer catch shows its message. The
                    // daily fee above has already been written by then.
                    TxtBRWORKRS.Text = longcomManage.LEGALSTATUSPUBLIC_BRWORKRS.Value.ToString("N0");
                    if (longcomManage.LEGALSTATUSPUBLICFLAGREGOVERMODEL != null)
                    {
                        if (longcomManage.LEGALSTATUSPUBLICFLAGREGOVERMODEL == true)
                        {
                            rdoRegularOverZarib.IsChecked = true;
                            TXTNAOVERTIME.Text = longcomManage.LEGALSTATUSPUBLIC_NAOVERTIME.ToString();
                        }
                        else
                        {
                            rdoRegularOverMablagh.IsChecked = true;
                            // Unlike the private load, the amount is formatted n0, and a null
                            // shows as 0.
                            TXTNAOVERTIMEMablagh.Text = longcomManage.LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT == null ? "0" : longcomManage.LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT.Value.ToString("n0");
                        }

                    }
                    else
                    {
                        rdoRegularOverZarib.IsChecked = true;
                        TXTNAOVERTIME.Text = longcomManage.LEGALSTATUSPUBLIC_NAOVERTIME.ToString();
                    }

                    if (longcomManage.LEGALSTATUSPUBLIC_FLAGABSENTMODEL != null)
                    {
                        if (longcomManage.LEGALSTATUSPUBLIC_FLAGABSENTMODEL == true)
                        {
                            rdoAbsentZarib.IsChecked = true;
                            TxtMEABSENTEEISM.Text = longcomManage.LEGALSTATUSPUBLIC_MEABSENTEEISM.ToString();
                        }
                        else
                        {
                            rdoAbsentMablagh.IsChecked = true;
                            TXTAbsentMablagh.Text = longcomManage.LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT == null ? "0" : longcomManage.LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT.Value.ToString("n0");
                        }
                    }
                    else
                    {
                        rdoAbsentZarib.IsChecked = true;
                        TxtMEABSENTEEISM.Text = longcomManage.LEGALSTATUSPUBLIC_MEABSENTEEISM.ToString();
                    }

                    if (longcomManage.LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL != null)
                    {
                        if (longcomManage.LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL == true)
                        {
                            rdoholydayOverZarib.IsChecked = true;
                            TxtFAOVERTIME.Text = longcomManage.LEGALSTATUSPUBLIC_FAOVERTIME.ToString();
                        }
                        else
                        {
                            rdoholydayOverMablagh.IsChecked = true;
                            TXTHOLYDAYMablagh.Text = longcomManage.LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT == null ? "0" : longcomManage.LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT.Value.ToString("N0");
                        }
                    }
                    else
                    {
                        rdoholydayOverZarib.IsChecked = true;
                        TxtFAOVERTIME.Text = longcomManage.LEGALSTATUSPUBLIC_FAOVERTIME.ToString();
                    }


                    // Public settings carry no difference flag, so it is always cleared here.
                    chkOverAbsentDiffrence.IsChecked = false;
                    // The public row has no night-mode flag, so the night radios keep their
                    // current state and only the rate box is refreshed.
                    TxtANWORK.Text = longcomManage.LEGALSTATUSPUBLIC_ANWORK.ToString();
                    TxtAMISSION.Text = longcomManage.LEGALSTATUSPUBLIC_AMISSION.ToString();
                    TxtAPLEAVE.Text = longcomManage.LEGALSTATUSPUBLIC_APLEAVE.ToString();
                    TxtMREWARD.Text = longcomManage.LEGALSTATUSPUBLIC_MREWARD.Value.ToString("N0");
                    TxtJazb.Text = longcomManage.LEGALSTATUSPUBLIC_EFFICIENCY.Value.ToString("N0");
                    TxtAHOUSING.Text = longcomManage.LEGALSTATUSPUBLIC_AHOUSING == null ? "0" : longcomManage.LEGALSTATUSPUBLIC_AHOUSING.Value.ToString("N0");
                    TxtInsurance.Text = longcomManage.LEGALSTATUSPUBLIC_Insurance == null ? "0" : longcomManage.LEGALSTATUSPUBLIC_Insurance.Value.ToString("N0");
                    TxtAFOOD.Text = longcomManage.LEGALSTATUSPUBLIC_AFOOD.Value.ToString("N0");
                    TxtALUNCH.Text = longcomManage.LEGALSTATUSPUBLIC_ALUNCH.Value.ToString("N0");
                    TxtCRAMOUNT.Text = longcomManage.LEGALSTATUSPUBLIC_CRAMOUNT.Value.ToString("N0");
                    TxtADRINSURANCE.Text = longcomManage.LEGALSTATUSPUBLIC_ADRINSURANCE.Value.ToString("N0");
                    TxtMABSENCE.Text = longcomManage.LEGALSTATUSPUBLIC_ABSENTPERCENT.ToString();
                    TxtYEARS.Text = longcomManage.LEGALSTATUSPUBLIC_YEARS.Value.ToString("N0");
                    TxtYEARSTaxPercent.Text = longcomManage.LEGALSTATUSPUBLIC_YearsTaxPercentMonthly == null ? "0" : longcomManage.LEGALSTATUSPUBLIC_YearsTaxPercentMonthly.Value.ToString("N0");
                    TxtAGIFT.Text = longcomManage.LEGALSTATUSPUBLIC_AGIFT == null ? "0" : longcomManage.LEGALSTATUSPUBLIC_AGIFT.Value.ToString("N0");
                    // Shift times are guarded here. A null leaves the time picker as it was,
                    // whereas the private load reads .Value directly.
                    if (longcomManage.LEGALSTATUSPUBLIC_STNSHIFT != null) TxtSTNSHIFT.Value = (DateTime.Parse(longcomManage.LEGALSTATUSPUBLIC_STNSHIFT.Value.ToString()));
                    if (longcomManage.LEGALSTATUSPUBLIC_ETNSHIFT != null) TxtETNSHIFT.Value = (DateTime.Parse(longcomManage.LEGALSTATUSPUBLIC_ETNSHIFT.Value.ToString()));
                    TxtPERSUASIVE.Text = longcomManage.LEGALSTATUSPUBLIC_PERSUASIVE.Value.ToString("N0");
                    TxtMADVANCE.Text = longcomManage.LEGALSTATUSPUBLIC_MADVANCE.Value.ToString("N0");
                    TxtBON.Text = longcomManage.LEGALSTATUSPUBLIC_BON.Value.ToString("N0");
                    TxtTRANSPOTATION.Text = longcomManage.LEGALSTATUSPUBLIC_TRANSPORTATION.Value.ToString("N0");
                    TxtYEARSNum.Text = longcomManage.LEGALSTATUSPUBLIC_YEARS_DAY.Value.ToString();//خدمت سنوات به روز
                    // FESTIVE_DAY is read with .Value here, so a null throws to the outer catch.
                    // The private load prints the same column without .Value.
                    TxtFestiveNum.Text = longcomManage.LEGALSTATUSPUBLIC_FESTIVE_DAY.Value.ToString();
                    TxtFamilyfavorates.Text = longcomManage.LEGALSTATUSPUBLIC_FAMILYFAVORATES.ToString();
                    TxtBimehBro.Text = (longcomManage.LEGALSTATUSPUBLIC_BimehBroWork.HasValue ? longcomManage.LEGALSTATUSPUBLIC_BimehBroWork.Value.ToString("N0") : "0");
                    // Zeroed directly because setting IsChecked on a radio that is already checked
                    // raises no Checked event. In that case rdbaseInsurance_Checked would not run,
                    // and the box would not be cleared.
                    TxtBimehBroMonthly.Text = "0";
                    // Public settings always start in base insurance mode with no fixed monthly
                    // amount.
                    rdbaseInsurance.IsChecked = true;
                    TxtHageShift.Text = (longcomManage.LEGALSTATUSPUBLIC_ASHIFT.HasValue ? longcomManage.LEGALSTATUSPUBLIC_ASHIFT.Value.ToString("N0") : "0");
                    TxtDlaw.Text = (longcomManage.LEGALSTATUSPUBLIC_DLAW.HasValue ? longcomManage.LEGALSTATUSPUBLIC_DLAW.Value.ToString("N0") : "0");
                    TxtAAD.Text = (longcomManage.LEGALSTATUSPUBLIC_AAD.HasValue ? longcomManage.LEGALSTATUSPUBLIC_AAD.Value.ToString("N0") : "0");
                    TXTRefahAndAngize.Text = (longcomManage.LEGALSTATUSPUBLIC_RefahAndAngize.HasValue ? longcomManage.LEGALSTATUSPUBLIC_RefahAndAngize.Value.ToString("N0") : "0");
                    if (longcomManage.LEGALSTATUSPUBLIC_OTHERS.HasValue)
                    {
                        // Unlike the private load, this value is not formatted with group
                        // separators.
                        TxtSayer.Text = longcomManage.LEGALSTATUSPUBLIC_OTHERS.Value.ToString();
                    }
                    else
                    {
                        TxtSayer.Text = "0";
                    }


                    if (longcomManage.LEGALSTATUSPUBLIC_TBTHURSDAY.HasValue)
                    {
                        if (longcomManage.LEGALSTATUSPUBLIC_TBTHURSDAY.Value == new TimeSpan(0, 0, 0))//00:00:00
                        {
                            txtmaskBefor.Text = "00";
                            txtbeformin.Text = "00";
                        }
                        else
                        {
                            txtmaskBefor.Text = longcomManage.LEGALSTATUSPUBLIC_TBTHURSDAY.Value.Hours.ToString();
                            txtbeformin.Text = longcomManage.LEGALSTATUSPUBLIC_TBTHURSDAY.Value.Minutes.ToString();
                        }
                    }
                    if (longcomManage.LEGALSTATUSPUBLIC_TETHURSDAY.HasValue)
                    {
                        if (longcomManage.LEGALSTATUSPUBLIC_TETHURSDAY.Value == new TimeSpan(0, 0, 0))//00:00:00
                        {
                            txtOvertimeAfter.Text = "00";
                            txtOvertimemin.Text = "00";
                        }
                        else
                        {
                            txtOvertimeAfter.Text = longcomManage.LEGALSTATUSPUBLIC_TETHURSDAY.Value.Hours.ToString();
                            txtOvertimemin.Text = longcomManage.LEGALSTATUSPUBLIC_TETHURSDAY.Value.Minutes.ToString();
                        }
                    }
                    // Same rule as the private load: the Thursday time is read only when the flag
                    // is true or null.
                    if (longcomManage.LEGALSTATUSPUBLIC_ThursdayBool == true|| longcomManage.LEGALSTATUSPUBLIC_ThursdayBool==null)
                    {
                        if (!longcomManage.LEGALSTATUSPUBLIC_ThursdayTime.HasValue)
                        {
                            txtHourThursday.Text = "00";
                            txtMinThursday.Text = "00";
                        }
                        else
                        {
                            if (longcomManage.LEGALSTATUSPUBLIC_ThursdayTime.Value == new TimeSpan(0, 0, 0))//00:00:00
                            {
                                txtHourThursday.Text = "00";
                                txtMinThursday.Text = "00";
                            }
                            else
                            {                              
                                txtHourThursday.Text = longcomManage.LEGALSTATUSPUBLIC_ThursdayTime.Value.Hours.ToString();
                                txtMinThursday.Text = longcomManage.LEGALSTATUSPUBLIC_ThursdayTime.Value.Minutes.ToString();
                            }
                        }
                    }


                    //مالیات
                    try
                    {
                        // The company-wide brackets are all rows of PayRollTaxes, with no employee
                        // filter.
                        List<PayRollTax> nobog = db.PayRollTaxes.ToList();
                        // Both panels are cleared here, unlike FirstLoad. Pressing the copy button
                        // repeatedly therefore does not stack open-ended brackets from earlier
                        // loads.
                        stackpanelTax.Children.Clear();
                        stpTaxEnd.Children.Clear();
                        if (nobog.Count() != 0)
                        {
                            for (int i = 0; i < nobog.Count; i++)
                            {
                                if (nobog[i].TAX_TOAMOUNT != null)
                                {
                                    // The brackets use the same UCTax mode string as the private
                                    // ones. After a copy, Button_Click_2 saves them as the
                                    // employee's own brackets.
                                    UCTax uctax = new UCTax(this, "editprivate");
                                    uctax.Txtamontfrom.Text = nobog[i].TAX_FROMAMOUNT.Value.ToString("n0");
                                    uctax.Txtamontto.Text = nobog[i].TAX_TOAMOUNT.Value.ToString("n0");
                                    uctax.Txtpercent.Text = nobog[i].TAX_PERCENT.Value.ToString();
                                    stackpanelTax.Children.Add(uctax);
                                }
                                else
                                {
                                    UCTax uctax = new UCTax(this, "editprivate");
                                    uctax.Txtamontto.IsReadOnly = true;
                                    uctax.button_close.Visibility = Visibility.Collapsed;
                                    uctax.Txtamontfrom.Text = nobog[i].TAX_FROMAMOUNT.Value.ToString("n0");
                                    // This label is a fixed literal. The private load uses the
                                    // translated text for the same label.
                                    uctax.Txtamontto.Text = "آخر";
                                    uctax.Txtpercent.Text = nobog[i].TAX_PERCENT.Value.ToString();
                                    stpTaxEnd.Children.Add(uctax);
                                }

                            }
                        }
                        else
                        {
                            UCTax uctax = new UCTax(this, "editprivate");
                            uctax.Txtamontto.IsReadOnly = true;
                            uctax.button_close.Visibility = Visibility.Collapsed;
                            uctax.Txtamontfrom.Text = "1";
                            uctax.Txtamontto.Text = "آخر";
                            uctax.Txtpercent.Text = "0";
                            stpTaxEnd.Children.Add(uctax);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "خطا در باز یابی جدول مالیات");
                        // As in FirstLoad, a tax-table failure returns before chkfillBimeh, so the
                        // inclusion check boxes keep their earlier state.
                        return;
                    }
                    // chkfillBimeh still looks first for the employee's own inclusion row. Copying
                    // public values therefore changes the inclusion check boxes only when the
                    // employee has no such row.
                    chkfillBimeh();

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "رخ داده است LoadFromPublic در تابع StandardContent خطا در");

            }

        }


        /// <summary>
        /// A number typed with digit grouping ("12,500") as a double; an empty or unreadable box
        /// counts as 0.
        /// </summary>
        private static double ToDoubleOrZero(string text)
        {
            double value;
            // Both grouping characters are removed before parsing, and double.TryParse then
            // applies the current culture. Examples: "12,500" gives 12500, and "", null or "abc"
            // give 0. A decimal point follows the current culture's rules, so "12.5" is 12.5 where
            // the period is the decimal separator.
            return double.TryParse((text ?? "").Replace(",", "").Replace("٬", "").Trim(), out value) ? value : 0;
        }

        /// <summary>
        /// Hours and minutes from two boxes as a time of day; empty boxes count as 0.
        /// </summary>
        private static TimeSpan ToTime(string hours, string minutes)
        {
            // Casting to int drops fractions, so "7.9" hours becomes 7. TimeSpan carries overflow
            // into days, so 25 hours gives one day and one hour. The hour and minute boxes that
            // have TextChanged caps stay within 23 and 59.
            return new TimeSpan((int)ToDoubleOrZero(hours), (int)ToDoubleOrZero(minutes), 0);
        }

        /// <summary>
        /// Saves the employee's own payroll settings, the same fields FirstLoad shows. The live row
        /// of the employee is moved to the recycle bin and a new row holds the values, so the
        /// history stays readable through LEGALSTATUSPRIVATE_RecycleID (the id of the row that
        /// replaced it). The tax brackets of the employee are replaced by the rows on screen.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // The active row is fetched before the new one is inserted. After the insert
                    // is submitted, the same query could also match the new row, so the old one
                    // must be captured first.
                    PayRollLegalStatusPrivate old = db.PayRollLegalStatusPrivates.Where(curr => curr.PERSONALID == personalid && (curr.LEGALSTATUSPRIVATE_Recycle == false || curr.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault();
                    PayRollLegalStatusPrivate row = new PayRollLegalStatusPrivate();
                    row.PERSONALID = personalid;
                    row.USID = DataBase.ClassDataBaseAsan7.USID.ToString();
                    row.LEGALSTATUSPRIVATE_DATESET = DateTime.Now;
                    // The new row becomes the active one. FirstLoad and the constructor pick only
                    // rows whose recycle flag is false or null.
                    row.LEGALSTATUSPRIVATE_Recycle = false;
                    row.LEGALSTATUSPRIVATE_BRWORKRS = ToDoubleOrZero(TxtBRWORKRS.Text);
                    row.LEGALSTATUSPRIVATE_DaylyFee = ToDoubleOrZero(TxtDaylyFee.Text);
                    // Stored as true only when the rate radio is checked. If neither radio is
                    // checked it is false, which FirstLoad reads back as the amount mode.
                    row.LEGALSTATUSPRIVATE_FLAGREGOVERMODEL = rdoRegularOverZarib.IsChecked == true;
                    // Both the rate box and the amount box are saved whatever the mode. FirstLoad
                    // later fills only the box that belongs to the stored mode.
                    row.LEGALSTATUSPRIVATE_NAOVERTIME = ToDoubleOrZero(TXTNAOVERTIME.Text);
                    row.LEGALSTATUSPRIVATE_REGULAROVERHOURLYAMOUNT = ToDoubleOrZero(TXTNAOVERTIMEMablagh.Text);
                    row.LEGALSTATUSPRIVATE_FLAGABSENTMODEL = rdoAbsentZarib.IsChecked == true;
                    row.LEGALSTATUSPRIVATE_MEABSENTEEISM = ToDoubleOrZero(TxtMEABSENTEEISM.Text);
                    row.LEGALSTATUSPRIVATE_ABSENTHOURLYAMOUNT = ToDoubleOrZero(TXTAbsentMablagh.Text);
                    row.LEGALSTATUSPRIVATE_FLAGHOLYDAYMODEL = rdoholydayOverZarib.IsChecked == true;
                    row.LEGALSTATUSPRIVATE_FAOVERTIME = ToDoubleOrZero(TxtFAOVERTIME.Text);
                    row.LEGALSTATUSPRIVATE_HOLYDAYHOURLYAMOUNT = ToDoubleOrZero(TXTHOLYDAYMablagh.Text);
                    row.LEGALSTATUSPRIVATE_FLAGNightMODEL = rdoNightOverZarib.IsChecked == true;
                    row.LEGALSTATUSPRIVATE_ANWORK = ToDoubleOrZero(TxtANWORK.Text);
                    row.LEGALSTATUSPRIVATE_ANWORKHOURLYAMOUNT = ToDoubleOrZero(TxtANWORKMAblagh.Text);
                    row.LEGALSTATUSPRIVATE_AddTaxToReword = chkPayAddTaxToReword.IsChecked == true;
                    row.LEGALSTATUSPRIVATE_AddInsuranceToReword = chkPayAddInsuranceToReword.IsChecked == true;
                    row.LEGALSTATUSPRIVATE_DIFFRENCEABSENTOVER = chkOverAbsentDiffrence.IsChecked == true;
                    // 1 before, 2 after, 3 both, as FirstLoad reads it back; nothing ticked stores null.
                    if (chkBeforPer.IsChecked == true && chkafterPer.IsChecked == true)
                        row.HOLYDAYHOURLYAMOUNT_MoaserCalc = 3;
                    else if (chkafterPer.IsChecked == true)
                        row.HOLYDAYHOURLYAMOUNT_MoaserCalc = 2;
                    else if (chkBeforPer.IsChecked == true)
                        row.HOLYDAYHOURLYAMOUNT_MoaserCalc = 1;
                    row.LEGALSTATUSPRIVATE_ThursdayBool = chkThursday.IsChecked == true;
                    row.LEGALSTATUSPRIVATE_DaylyYearsAmount = ToDoubleOrZero(TxtdaylyYearsAmount.Text);
                    row.LEGALSTATUSPRIVATE_AMISSION = ToDoubleOrZero(TxtAMISSION.Text);
                    row.LEGALSTATUSPRIVATE_APLEAVE = ToDoubleOrZero(TxtAPLEAVE.Text);
                    row.LEGALSTATUSPRIVATE_MREWARD = ToDoubleOrZero(TxtMREWARD.Text);
                    row.LEGALSTATUSPRIVATE_EFFICIENCY = ToDoubleOrZero(TxtJazb.Text);
                    // The agreement text is saved as typed. An empty box stores an empty string.
                    row.LEGALSTATUSPRIVATE_AgreementBetween = TxtAgreementBetween.Text;
                    row.LEGALSTATUSPRIVATE_AHOUSING = ToDoubleOrZero(TxtAHOUSING.Text);
                    row.LEGALSTATUSPRIVATE_Insurance = ToDoubleOrZero(TxtInsurance.Text);
                    row.LEGALSTATUSPRIVATE_AFOOD = ToDoubleOrZero(TxtAFOOD.Text);
                    row.LEGALSTATUSPRIVATE_ALUNCH = ToDoubleOrZero(TxtALUNCH.Text);
                    row.LEGALSTATUSPRIVATE_CRAMOUNT = ToDoubleOrZero(TxtCRAMOUNT.Text);
                    row.LEGALSTATUSPRIVATE_ADRINSURANCE = ToDoubleOrZero(TxtADRINSURANCE.Text);
                    row.LEGALSTATUSPRIVATE_ABSENTPERCENT = ToDoubleOrZero(TxtMABSENCE.Text);
                    row.LEGALSTATUSPRIVATE_YEARS = ToDoubleOrZero(TxtYEARS.Text);
                    row.LEGALSTATUSPRIVATE_YearsTaxPercentMonthly = ToDoubleOrZero(TxtYEARSTaxPercent.Text);
                    row.LEGALSTATUSPRIVATE_AGIFT = ToDoubleOrZero(TxtAGIFT.Text);
                    // The time picker holds a DateTime, and only its time of day is kept. An empty
                    // picker stores 00:00, which FirstLoad later parses back into a time on the
                    // current date.
                    row.LEGALSTATUSPRIVATE_STNSHIFT = TxtSTNSHIFT.Value.HasValue ? TxtSTNSHIFT.Value.Value.TimeOfDay : new TimeSpan(0, 0, 0);
                    row.LEGALSTATUSPRIVATE_ETNSHIFT = TxtETNSHIFT.Value.HasValue ? TxtETNSHIFT.Value.Value.TimeOfDay : new TimeSpan(0, 0, 0);
                    row.LEGALSTATUSPRIVATE_PERSUASIVE = ToDoubleOrZero(TxtPERSUASIVE.Text);
                    row.LEGALSTATUSPRIVATE_MADVANCE = ToDoubleOrZero(TxtMADVANCE.Text);
                    row.LEGALSTATUSPRIVATE_BON = ToDoubleOrZero(TxtBON.Text);
                    row.LEGALSTATUSPRIVATE_TRANSPORTATION = ToDoubleOrZero(TxtTRANSPOTATION.Text);
                    row.LEGALSTATUSPRIVATE_YEARS_DAY = ToDoubleOrZero(TxtYEARSNum.Text);
                    row.LEGALSTATUSPRIVATE_FESTIVE_DAY = ToDoubleOrZero(TxtFestiveNum.Text);
                    row.LEGALSTATUSPRIVATE_FAMILYFAVORATES = ToDoubleOrZero(TxtFamilyfavorates.Text);
                    // In monthly mode, rdomonthlyfixInsurance_Checked has already set this box to
                    // "0" and locked it. The row therefore stores base 0 together with the monthly
                    // amount, which is the pair FirstLoad needs to restore monthly mode.
                    row.LEGALSTATUSPRIVATE_BimehBroWork = ToDoubleOrZero(TxtBimehBro.Text);
                    // In base mode the monthly amount is stored as 0, whatever the box shows.
                    row.LEGALSTATUSPRIVATE_BimehFixMonthlyAmount = rdomonthlyfixInsurance.IsChecked == true ? ToDoubleOrZero(TxtBimehBroMonthly.Text) : 0;
                    row.LEGALSTATUSPRIVATE_ASHIFT = ToDoubleOrZero(TxtHageShift.Text);
                    row.LEGALSTATUSPRIVATE_DLAW = ToDoubleOrZero(TxtDlaw.Text);
                    row.LEGALSTATUSPRIVATE_AAD = ToDoubleOrZero(TxtAAD.Text);
                    row.LEGALSTATUSPRIVATE_RefahAndAngize = ToDoubleOrZero(TXTRefahAndAngize.Text);
                    row.LEGALSTATUSPRIVATE_OTHERS = ToDoubleOrZero(TxtSayer.Text);
                    row.LEGALSTATUSPRIVATE_NobatKari = chkNobatKari.IsChecked == true;
                    row.LEGALSTATUSPRIVATE_Negahbani = chkNegahbani.IsChecked == true;
                    // The check boxes are read directly here, so staticwork and percent23DontCalc
                    // do not take part in saving.
                    row.LEGALSTATUSPRIVATE_STATICWORKING = chkshift.IsChecked == true;
                    row.LEGALSTATUSPRIVATE_Insurance23PercentDontCalc = chkHaghKarfarma.IsChecked == true;
                    row.LEGALSTATUSPRIVATE_TBTHURSDAY = ToTime(txtmaskBefor.Text, txtbeformin.Text);
                    row.LEGALSTATUSPRIVATE_TETHURSDAY = ToTime(txtOvertimeAfter.Text, txtOvertimemin.Text);
                    // For the boxes 7 and 20, ToTime gives 7:20. Its TotalHours of 7.333 times 30
                    // gives the 220 monthly hours stored in AHPMOUNTH below. Empty boxes give 0
                    // hours.
                    row.LEGALSTATUSPRIVATE_AverageDaylyKarkard = ToTime(txtAverageHour.Text, txtAverageMinute.Text);
                    // The hours of a month are 30 average days, as WinBillManually prices an hour.
                    row.LEGALSTATUSPRIVATE_AHPMOUNTH = row.LEGALSTATUSPRIVATE_AverageDaylyKarkard.Value.TotalHours * 30;
                    row.LEGALSTATUSPRIVATE_ThursdayTime = ToTime(txtHourThursday.Text, txtMinThursday.Text);
                    // Queued only. Nothing reaches the database until SubmitChanges, so an
                    // exception before that point saves nothing and goes to the catch.
                    db.PayRollLegalStatusPrivates.InsertOnSubmit(row);

                    // The brackets on screen replace the stored ones. The last bracket (in
                    // stpTaxEnd) has no upper bound and is stored with a null TAXPRIVATE_TOAMOUNT.
                    db.PayRollTaxPrivates.DeleteAllOnSubmit(db.PayRollTaxPrivates.Where(w => w.PERSONALID == personalid).ToList());
                    // Bounded brackets come first and the open-ended one last, so the stored rows
                    // list the open-ended bracket after the others.
                    foreach (UCTax uctax in stackpanelTax.Children.OfType<UCTax>().Concat(stpTaxEnd.Children.OfType<UCTax>()))
                    {
                        bool last = uctax.Txtamontto.IsReadOnly;
                        db.PayRollTaxPrivates.InsertOnSubmit(new PayRollTaxPrivate
                        {
                            PERSONALID = personalid,
                            TAXPRIVATE_FROMAMOUNT = ToDoubleOrZero(uctax.Txtamontfrom.Text),
                            TAXPRIVATE_TOAMOUNT = last ? (double?)null : ToDoubleOrZero(uctax.Txtamontto.Text),
                            TAXPRIVATE_PERSENT = ToDoubleOrZero(uctax.Txtpercent.Text),
                            USERID = DataBase.ClassDataBaseAsan7.USID.ToString(),
                            DETESET = DateTime.Now
                        });
                    }
                    // Writes the new legal-status row, the bracket deletions and the new brackets
                    // in one submit, and fills row.ID from the database. The old row is marked
                    // only after this, because its RecycleID must hold that new ID.
                    db.SubmitChanges();

                    // For an employee saved for the first time there is no old row, and nothing is
                    // recycled.
                    if (old != null)
                    {
                        old.LEGALSTATUSPRIVATE_Recycle = true;
                        // FirstLoad follows this link when flagTypeShow is set. Opening with
                        // idEdite equal to the new row's ID finds this old row through RecycleID.
                        old.LEGALSTATUSPRIVATE_RecycleID = row.ID;
                        old.LEGALSTATUSPRIVATE_RecycleUSID = DataBase.ClassDataBaseAsan7.USID;
                        old.LEGALSTATUSPRIVATE_RecycleDateSet = DateTime.Now;
                        db.SubmitChanges();
                    }
                }
                // Shown only after both submits succeed. Any exception goes to the catch below
                // instead.
                csAsanMessageBox.Show(Lang.ChangLanguage("Message.SavedSuccessfully", "با موفقیت ذخیره شد"), "", MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "رخ داده است Button_Click_2 در تابع StandardContent خطا در");
            }
        }
        /// <summary>
        /// دریافت اطلاعات حساب های عمومی
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Only fills the boxes from the company-wide row. Nothing is stored until
            // Button_Click_2 runs.
            LoadFromPublic();            
           
        }




        #region qaydha allow ByOnly Numbers

        /// <summary>
        /// فقط عدد قبول کند
        /// </summary>
        private void TxtDouble_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {        
               // e.Text is the typed text, normally one character. Digits pass the int check, and
               // "/" and "." are let through explicitly. Anything else, including a comma or a
               // minus sign, is blocked by marking the event handled.
               int number;
               if (int.TryParse(e.Text, out number) == false && !(e.Text == "/") && !(e.Text == "."))
               {
                   e.Handled = true;
               }
           
        }
     
    

        /// <summary>
        /// Accepts only text that converts to an int. The exception path is used as the rejection
        /// test.
        /// </summary>
        private void TxtNSWHOURS_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Convert.ToInt32 succeeds for a digit such as "7". It throws FormatException for
                // a letter, sign or separator, and the catch turns that into a blocked key.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Like the double filter but without ".", so only whole numbers and "/" can be typed.
        /// </summary>
        private void TxtMABSENCE_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int number;

            // Example: "5" and "/" pass, while "." and "," are blocked, so this box accepts whole
            // numbers and slashes only.
            if (int.TryParse(e.Text, out number) == false && !(e.Text == "/"))
            {
                e.Handled = true;
            }
        }

        #endregion

        #region qaydha string format for Money & input only  number

        /// <summary>
        /// After each key, the text is re-parsed and reformatted with group separators and no
        /// decimals in the fa-IR culture, and the caret is put back at the end. For example, typing
        /// 1234567 becomes 1,234,567 in that culture's separators. A decimal part is rounded away
        /// by N0, so 12.6 becomes 13.
        /// </summary>
        private void TxtMoney_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {

                // An empty box is skipped, so deleting every digit does not raise an error.
                if ((sender as TextBox).Text != "")
                {
                    // The fa-IR culture is used only to format the output. The parse below uses
                    // the current culture.
                    CultureInfo q = new CultureInfo("fa-IR");
                    // Only thousands separators are allowed, so text containing "." or "/" fails
                    // to parse and shows the error message.
                    double x = double.Parse((sender as TextBox).Text, System.Globalization.NumberStyles.AllowThousands);
                    (sender as TextBox).Text = String.Format(q, "{0:N0}", x);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message + "string Format مشکل در ");
            }


        }


        #endregion

        /// <summary>
        /// اضافه کردن مالیات
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {

            try
            {


                // The new bracket is created before validation. When validation fails it is
                // discarded, and the panel is not changed.
                UCTax uctax = new UCTax(this, "editprivate");
                // Every bounded bracket must have an upper bound and a lower bound below it before
                // another can be added. Example: 1–10,000 and 10,001–50,000 pass, while a bracket
                // of 50,001–50,000 stops with a message.
                if (stackpanelTax.Children.Count > 0)
                {
                    double numbertax1 = 0, numbertax2 = 0;
                    for (int i = 0; i < stackpanelTax.Children.Count; i++)
                    {
                        if ((stackpanelTax.Children[i] is UCTax) == true)
                        {
                            // An empty upper bound blocks adding, because the next bracket's start
                            // is derived from it.
                            if ((stackpanelTax.Children[i] as UCTax).Txtamontto.Text == "")
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.EnterTheSecondLastValue", "مقدار دوم آخرین مقدار را وارد کنید") + "!", "", MessageBoxButton.OK);
                                return;
                            }

                            // double.Parse accepts group separators in the current culture, so
                            // "10,000" written by n0 reads as 10000. Text that cannot be parsed
                            // throws to the catch at the end.
                            numbertax1 = double.Parse((stackpanelTax.Children[i] as UCTax).Txtamontto.Text);
                            numbertax2 = double.Parse((stackpanelTax.Children[i] as UCTax).Txtamontfrom.Text);
                            if (numbertax2 >= numbertax1)
                            {
                                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheSecondValueLargerThan", "لطفا مقدار دوم را بزرکتر از اول وارد فرمایید"), "", MessageBoxButton.OK);
                                return;

                            }
                        }
                    }

                    // Added last with empty boxes. loadtax then gives it a lower bound one above
                    // the previous upper bound. Because its own upper bound is empty, loadtax
                    // copies that lower bound to the open-ended bracket. Example: a previous upper
                    // bound of 50,000 gives 50,001 for both.
                    stackpanelTax.Children.Add(uctax);
                    // Recomputes the lower bounds of the brackets after the new one is added.
                    loadtax();
                }
                else
                {
                    // This condition always holds in the else branch. It is kept as the empty-list
                    // case.
                    if (stackpanelTax.Children.Count == 0)
                    {
                        // The first bracket starts at 1, and loadtax is not called. The open-ended
                        // bracket's lower bound stays unchanged until the next recompute.
                        uctax.Txtamontfrom.Text = "1";
                        stackpanelTax.Children.Add(uctax);

                    }


                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message, "خطا");
            }
        }


        /// <summary>
        /// باز یابی مدل قبلی مالیات
        /// </summary>
        public void loadtax()
        {
            try
            {
                // With no bounded brackets, the open-ended bracket is reset to start at 0.
                // Otherwise, after the loop, it starts one above the last bounded upper bound. If
                // that bracket's upper bound is still empty, it starts at that bracket's lower
                // bound instead.
                if (stackpanelTax.Children.Count > 0)
                {
                    double numbertax1 = 0, numbertax2 = 0;
                    // The loop stops one short of the end, because each step writes into bracket i
                    // + 1.
                    for (int i = 0; i < stackpanelTax.Children.Count - 1; i++)
                    {
                        if ((stackpanelTax.Children[i] is UCTax) == true)
                        {
                            if ((stackpanelTax.Children[i] as UCTax).Txtamontto.Text != "")
                            {
                                numbertax1 = double.Parse((stackpanelTax.Children[i] as UCTax).Txtamontto.Text);
                                numbertax2 = double.Parse((stackpanelTax.Children[i] as UCTax).Txtamontfrom.Text);
                                // Here the message is shown but the loop goes on, so the following
                                // bounds are still rewritten.
                                if (numbertax2 >= numbertax1)
                                {
                                    csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheSecondValueLargerThan", "لطفا مقدار دوم را بزرکتر از اول وارد فرمایید"), "", MessageBoxButton.OK);
                                    (stackpanelTax.Children[i] as UCTax).Txtamontto.Focus();

                                }
                                // Chains the bounds: the next bracket's lower bound becomes this
                                // upper bound plus one, formatted n0. An upper bound of 10,000
                                // gives a next lower bound of 10,001.
                                if ((stackpanelTax.Children[i] as UCTax).Txtamontto.Text != "")
                                {
                                    (stackpanelTax.Children[i + 1] as UCTax).Txtamontfrom.Text = (numbertax1 + 1).ToString("n0");
                                    if ((stackpanelTax.Children[i + 1] as UCTax).Txtamontfrom.Text != "")
                                    {
                                        if ((stackpanelTax.Children[i + 1] as UCTax).Txtamontto.Text != "")
                                        {
                                            // The next bracket is checked against its new lower
                                            // bound. If that bound now meets or passes its upper
                                            // bound, the recompute stops and later brackets keep
                                            // their values. Example: an upper bound of 10,000
                                            // followed by a bracket ending at 10,000 stops here.
                                            numbertax1 = double.Parse((stackpanelTax.Children[i + 1] as UCTax).Txtamontto.Text);
                                            numbertax2 = double.Parse((stackpanelTax.Children[i + 1] as UCTax).Txtamontfrom.Text);
                                            if (numbertax2 >= numbertax1)
                                            {
                                                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheSecondValueLargerThan", "لطفا مقدار دوم را بزرکتر از اول وارد فرمایید"), "", MessageBoxButton.OK);
                                                return;

                                            }
                                        }
                                    }

                                }
                            }
                            else
                            {
                                // A middle bracket with an empty upper bound stops the recompute
                                // with a message. Later brackets and the open-ended bracket keep
                                // their old lower bounds.
                                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheAmount", "لطفا مبلغ دوم را وارد کنید"), "", MessageBoxButton.OK);
                                return;
                            }


                        }

                    }
                    // stpTaxEnd is expected to hold at least one bracket. Its first child is the
                    // one updated.
                    if ((stackpanelTax.Children[stackpanelTax.Children.Count - 1] as UCTax).Txtamontto.Text != "")
                        (stpTaxEnd.Children[0] as UCTax).Txtamontfrom.Text = (double.Parse((stackpanelTax.Children[stackpanelTax.Children.Count - 1] as UCTax).Txtamontto.Text) + 1).ToString("n0");
                    else
                        (stpTaxEnd.Children[0] as UCTax).Txtamontfrom.Text = (stackpanelTax.Children[stackpanelTax.Children.Count - 1] as UCTax).Txtamontfrom.Text;
                }
                else
                {
                    (stpTaxEnd.Children[0] as UCTax).Txtamontfrom.Text = "0";
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }


        /// <summary>
        /// حذف آیتم مالیات
        /// </summary>
        /// <param name="uctax"></param>
        public void ItemRemoveuctax(UCTax uctax)
        {
            // Only removes the control. The lower bounds of the following brackets are not
            // recomputed here, so they keep their values until loadtax runs again.
            stackpanelTax.Children.Remove(uctax);
        }
        #region Control TextBox validations
        /// <summary>
        /// کنترل تغییر نرخ اضافه کار های روزانه
        /// </summary>
        private void TXTNAOVERTIME_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // The second condition adds nothing, because any text longer than 5 is already
                // non-empty. Only non-empty text is checked.
                if (TXTNAOVERTIME.Text.Trim() != "" || TXTNAOVERTIME.Text.Trim().Length > 5)
                {
                    // Rates are capped at 99. Text that is not a number, such as "1/2", throws and
                    // shows the message.
                    if (Convert.ToDouble(TXTNAOVERTIME.Text) > 99)
                    {
                        // Setting Text here raises TextChanged again. The second pass sees 99,
                        // which is not above the cap, so it stops. Example: typing 150 leaves 99.
                        TXTNAOVERTIME.Text = "99";
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// کنترل تغییر نرخ اضافه کار های تعطیل
        /// </summary>
        private void TxtFAOVERTIME_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Same 99 cap as the regular overtime rate. An empty box is left alone, so it can
                // be cleared while typing.
                if (TxtFAOVERTIME.Text != "")
                {
                    if (Convert.ToDouble(TxtFAOVERTIME.Text) > 99)
                    {
                        TxtFAOVERTIME.Text = "99";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// کنترل تغییر نرخ اضافه کار های شیفت شب
        /// </summary>
        private void TxtANWORK_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (TxtANWORK.Text != "")
                {
                    if (Convert.ToDouble(TxtANWORK.Text) > 99)
                    {
                        TxtANWORK.Text = "99";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// کنترل تغییر نرخ مرخصی حقوقی
        /// </summary>
        private void TxtAMISSION_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (TxtAMISSION.Text != "")
                {
                    // Same cap of 99. Text that cannot convert, such as a lone ".", throws and
                    // shows the message, and the text stays as typed.
                    if (Convert.ToDouble(TxtAMISSION.Text) > 99)
                    {
                        TxtAMISSION.Text = "99";
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// کنترل تغییر نرخ مزایای کاری گذشته
        /// </summary>
        private void TxtADRINSURANCE_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (TxtADRINSURANCE.Text != "")
                {
                    // A value of exactly 99 is kept. Only values above it are replaced.
                    if (Convert.ToDouble(TxtADRINSURANCE.Text) > 99)
                    {
                        TxtADRINSURANCE.Text = "99";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Leave days are capped at 30.
        /// </summary>
        private void TxtAPLEAVE_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (TxtAPLEAVE.Text != "")
                {
                    // Example: 45 becomes 30, while 30 and 12.5 stay as typed.
                    if (Convert.ToDouble(TxtAPLEAVE.Text) > 30)
                    {
                        TxtAPLEAVE.Text = "30";
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// Capped at 30 like leave. Text that is not a number, such as "1/2", shows the
        /// message.
        /// </summary>
        private void TxtMABSENCE_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (TxtMABSENCE.Text != "")
                {
                    if (Convert.ToDouble(TxtMABSENCE.Text) > 30)
                    {
                        TxtMABSENCE.Text = "30";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");
            }
        }

        /// <summary>
        /// کنترل تغییر نرخ غیبت غیر مجاز
        /// </summary>
        private void TxtMEABSENTEEISM_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (TxtMEABSENTEEISM.Text != "")
                {
                    if (Convert.ToDouble(TxtMEABSENTEEISM.Text) > 99)
                    {
                        TxtMEABSENTEEISM.Text = "99";
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا");

            }

        }
        #endregion
        #region Bimeh 
        /// <summary>
        /// Loads the insurance and tax inclusion check boxes in order of preference: the employee's
        /// own row, then the first company-wide row, then a newly inserted company-wide row with
        /// every flag false. bimeall holds the private-shaped copy that the check boxes edit.
        /// </summary>
        private void chkfillBimeh()
        {
            try
            {

                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                  
                    // The employee's own flags row. If several exist, FirstOrDefault takes the
                    // first one returned.
                    var reportBimehPersonal = db.PayRollBIMEHPRIVATEs.Where(w => w.PERSONALID == personalid).FirstOrDefault();

                    if (reportBimehPersonal != null)
                    {
                        // The loaded entity itself becomes bimeall, so later check-box edits
                        // change this attached row object.
                        bimeall = reportBimehPersonal;
                        // Each flag maps null to unchecked. The insurance group is filled first,
                        // then the tax group covering the same pay items.
                        chkBRWORKRS.IsChecked = reportBimehPersonal.BIMEHPRIVATE_BRWORKRS==null ? false :reportBimehPersonal.BIMEHPRIVATE_BRWORKRS.Value;
                        chkNAOVERTIME.IsChecked = reportBimehPersonal.BIMEHPRIVATE_NAOVERTIME == null ? false : reportBimehPersonal.BIMEHPRIVATE_NAOVERTIME.Value;
                        chkFAOVERTIME.IsChecked = reportBimehPersonal.BIMEHPRIVATE_FAOVERTIME == null ? false : reportBimehPersonal.BIMEHPRIVATE_FAOVERTIME.Value;
                        chkANWORK.IsChecked = reportBimehPersonal.BIMEHPRIVATE_ANWORK == null ? false : reportBimehPersonal.BIMEHPRIVATE_ANWORK.Value;
                        chkAMISSION.IsChecked = reportBimehPersonal.BIMEHPRIVATE_AMISSION == null ? false : reportBimehPersonal.BIMEHPRIVATE_AMISSION.Value;
                        chkMREWARD.IsChecked = reportBimehPersonal.BIMEHPRIVATE_MREWARD == null ? false : reportBimehPersonal.BIMEHPRIVATE_MREWARD.Value;
                        chkJazb.IsChecked = reportBimehPersonal.BIMEHPRIVATE_EFFICIENCY == null ? false : reportBimehPersonal.BIMEHPRIVATE_EFFICIENCY.Value;
                        chkAHOUSING.IsChecked = reportBimehPersonal.BIMEHPRIVATE_AHOUSING == null ? false : reportBimehPersonal.BIMEHPRIVATE_AHOUSING.Value;
                        chkAFOOD.IsChecked = reportBimehPersonal.BIMEHPRIVATE_AFOOD == null ? false : reportBimehPersonal.BIMEHPRIVATE_AFOOD.Value;
                        chkALUNCH.IsChecked = reportBimehPersonal.BIMEHPRIVATE_ALUNCH == null ? false : reportBimehPersonal.BIMEHPRIVATE_ALUNCH.Value;
                        chkCRAMOUNT.IsChecked = reportBimehPersonal.BIMEHPRIVATE_CRAMOUNT == null ? false : reportBimehPersonal.BIMEHPRIVATE_CRAMOUNT.Value;
                        chkPERSUASIVE.IsChecked = reportBimehPersonal.BIMEHPRIVATE_PERSUASIVE == null ? false : reportBimehPersonal.BIMEHPRIVATE_PERSUASIVE.Value;
                        chkBON.IsChecked = reportBimehPersonal.BIMEHPRIVATE_BON == null ? false : reportBimehPersonal.BIMEHPRIVATE_BON.Value;
                        chkTRANSPOTATION.IsChecked = reportBimehPersonal.BIMEHPRIVATE_TRANSPORTATION == null ? false : reportBimehPersonal.BIMEHPRIVATE_TRANSPORTATION.Value;
                        chkFamilyFavorates.IsChecked = reportBimehPersonal.BIMEHPRIVATE_FAMILYFAVORATES == null ? false : reportBimehPersonal.BIMEHPRIVATE_FAMILYFAVORATES.Value;
                        chkSayer.IsChecked = reportBimehPersonal.BIMEHPRIVATE_OTHERS == null ? false : reportBimehPersonal.BIMEHPRIVATE_OTHERS.Value;
                        chkHageShift.IsChecked = reportBimehPersonal.BIMEHPRIVATE_ASHIFT == null ? false : reportBimehPersonal.BIMEHPRIVATE_ASHIFT.Value;
                        chkDLAW.IsChecked = reportBimehPersonal.BIMEHPRIVATE_DLAW == null ? false : reportBimehPersonal.BIMEHPRIVATE_DLAW.Value;
                        chkAAD.IsChecked = reportBimehPersonal.BIMEHPRIVATE_AAD == null ? false : reportBimehPersonal.BIMEHPRIVATE_AAD.Value;
                        chkRefahAndAngize.IsChecked = reportBimehPersonal.BIMEHPRIVATE_RefahAndAngize == null ? false : reportBimehPersonal.BIMEHPRIVATE_RefahAndAngize.Value;
                          
                        chkBRWORKRStax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_BRWORKRStax == null ? false : reportBimehPersonal.BIMEHPRIVATE_BRWORKRStax.Value;
                        chkNAOVERTIMEtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_NAOVERTIMEtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_NAOVERTIMEtax.Value;
                        chkFAOVERTIMEtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_FAOVERTIMEtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_FAOVERTIMEtax.Value;
                        chkANWORKtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_ANWORKtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_ANWORKtax.Value;
                        chkAMISSIONtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_AMISSIONtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_AMISSIONtax.Value;
                        chkMREWARDtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_MREWARDtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_MREWARDtax.Value;
                        chkJazbtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_EFFICIENCYtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_EFFICIENCYtax.Value;
                        chkAHOUSINGtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_AHOUSINGtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_AHOUSINGtax.Value;
                        chkAFOODtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_AFOODtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_AFOODtax.Value;
                        chkALUNCHtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_ALUNCHtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_ALUNCHtax.Value;
                        chkCRAMOUNTtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_CRAMOUNTtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_CRAMOUNTtax.Value;
                        chkPERSUASIVEtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_PERSUASIVEtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_PERSUASIVEtax.Value;
                        chkBONtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_BONtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_BONtax.Value;
                        chkTRANSPOTATIONtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_TRANSPORTATIONtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_TRANSPORTATIONtax.Value;
                        chkFamilyFavoratestax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_FAMILYFAVORATEStax == null ? false : reportBimehPersonal.BIMEHPRIVATE_FAMILYFAVORATEStax.Value;
                        chkSayertax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_OTHERStax == null ? false : reportBimehPersonal.BIMEHPRIVATE_OTHERStax.Value;
                        chkHageShifttax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_ASHIFTtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_ASHIFTtax.Value;
                        chkDLAWtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_DLAWtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_DLAWtax.Value;
                        chkAADtax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_AADtax == null ? false : reportBimehPersonal.BIMEHPRIVATE_AADtax.Value;
                        chkRefahAndAngizetax.IsChecked = reportBimehPersonal.BIMEHPRIVATE_RefahAndAngizetax == null ? false : reportBimehPersonal.BIMEHPRIVATE_RefahAndAngizetax.Value;

                        // Set only after all boxes are filled. The Checked events raised while
                        // filling do not write back during the first load.
                        loadischeck = true;
                    }
                    else
                    {
                        // With no employee row, the first company-wide row supplies the flags.
                        // bimeall is filled from it so later clicks change a complete
                        // private-shaped copy.
                        var reportBimehGlobal = db.PayRollBIMEHPUBLICs.FirstOrDefault();
                        if (reportBimehGlobal != null)
                        {
                            // In this branch most insurance check boxes are set before bimeall.
                            // OTHERS and RefahAndAngize are set together with their bimeall flags
                            // further down. The resulting state is the same either way.
                            chkBRWORKRS.IsChecked = reportBimehGlobal.BIMEHPUBLIC_BRWORKRS == null ? false : reportBimehGlobal.BIMEHPUBLIC_BRWORKRS.Value;
                            chkNAOVERTIME.IsChecked = reportBimehGlobal.BIMEHPUBLIC_NAOVERTIME == null ? false : reportBimehGlobal.BIMEHPUBLIC_NAOVERTIME.Value;
                            chkFAOVERTIME.IsChecked = reportBimehGlobal.BIMEHPUBLIC_FAOVERTIME == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAOVERTIME.Value;
                            chkANWORK.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ANWORK == null ? false : reportBimehGlobal.BIMEHPUBLIC_ANWORK.Value;
                            chkAMISSION.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AMISSION == null ? false : reportBimehGlobal.BIMEHPUBLIC_AMISSION.Value;
                            chkMREWARD.IsChecked = reportBimehGlobal.BIMEHPUBLIC_MREWARD == null ? false : reportBimehGlobal.BIMEHPUBLIC_MREWARD.Value;
                            chkJazb.IsChecked = reportBimehGlobal.BIMEHPUBLIC_EFFICIENCY == null ? false : reportBimehGlobal.BIMEHPUBLIC_EFFICIENCY.Value;
                            chkAHOUSING.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AHOUSING == null ? false : reportBimehGlobal.BIMEHPUBLIC_AHOUSING.Value;
                            chkAFOOD.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AFOOD == null ? false : reportBimehGlobal.BIMEHPUBLIC_AFOOD.Value;
                            chkALUNCH.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ALUNCH == null ? false : reportBimehGlobal.BIMEHPUBLIC_ALUNCH.Value;
                            chkCRAMOUNT.IsChecked = reportBimehGlobal.BIMEHPUBLIC_CRAMOUNT == null ? false : reportBimehGlobal.BIMEHPUBLIC_CRAMOUNT.Value;
                            chkPERSUASIVE.IsChecked = reportBimehGlobal.BIMEHPUBLIC_PERSUASIVE == null ? false : reportBimehGlobal.BIMEHPUBLIC_PERSUASIVE.Value;
                            chkBON.IsChecked = reportBimehGlobal.BIMEHPUBLIC_BON == null ? false : reportBimehGlobal.BIMEHPUBLIC_BON.Value;
                            chkTRANSPOTATION.IsChecked = reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATION == null ? false : reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATION.Value;
                            chkFamilyFavorates.IsChecked = reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATES == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATES.Value;
                            chkHageShift.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ASHIFT == null ? false : reportBimehGlobal.BIMEHPUBLIC_ASHIFT.Value;
                            chkDLAW.IsChecked = reportBimehGlobal.BIMEHPUBLIC_DLAW == null ? false : reportBimehGlobal.BIMEHPUBLIC_DLAW.Value;
                            chkAAD.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AAD == null ? false : reportBimehGlobal.BIMEHPUBLIC_AAD.Value;

                           



                            // In the company-wide path, bimeall is filled from the public row.
                            // Nothing is written to the private table here.
                            bimeall.BIMEHPRIVATE_BRWORKRS = reportBimehGlobal.BIMEHPUBLIC_BRWORKRS == null ? false : reportBimehGlobal.BIMEHPUBLIC_BRWORKRS.Value;
                            bimeall.BIMEHPRIVATE_NAOVERTIME = reportBimehGlobal.BIMEHPUBLIC_NAOVERTIME == null ? false : reportBimehGlobal.BIMEHPUBLIC_NAOVERTIME.Value;
                            bimeall.BIMEHPRIVATE_FAOVERTIME = reportBimehGlobal.BIMEHPUBLIC_FAOVERTIME == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAOVERTIME.Value;
                            bimeall.BIMEHPRIVATE_ANWORK = reportBimehGlobal.BIMEHPUBLIC_ANWORK == null ? false : reportBimehGlobal.BIMEHPUBLIC_ANWORK.Value;
                            bimeall.BIMEHPRIVATE_AMISSION = reportBimehGlobal.BIMEHPUBLIC_AMISSION == null ? false : reportBimehGlobal.BIMEHPUBLIC_AMISSION.Value;
                            bimeall.BIMEHPRIVATE_MREWARD = reportBimehGlobal.BIMEHPUBLIC_MREWARD == null ? false : reportBimehGlobal.BIMEHPUBLIC_MREWARD.Value;
                            bimeall.BIMEHPRIVATE_EFFICIENCY = reportBimehGlobal.BIMEHPUBLIC_EFFICIENCY == null ? false : reportBimehGlobal.BIMEHPUBLIC_EFFICIENCY.Value;
                            bimeall.BIMEHPRIVATE_AHOUSING = reportBimehGlobal.BIMEHPUBLIC_AHOUSING == null ? false : reportBimehGlobal.BIMEHPUBLIC_AHOUSING.Value;
                            bimeall.BIMEHPRIVATE_AFOOD = reportBimehGlobal.BIMEHPUBLIC_AFOOD == null ? false : reportBimehGlobal.BIMEHPUBLIC_AFOOD.Value;
                            bimeall.BIMEHPRIVATE_ALUNCH = reportBimehGlobal.BIMEHPUBLIC_ALUNCH == null ? false : reportBimehGlobal.BIMEHPUBLIC_ALUNCH.Value;
                            bimeall.BIMEHPRIVATE_CRAMOUNT = reportBimehGlobal.BIMEHPUBLIC_CRAMOUNT == null ? false : reportBimehGlobal.BIMEHPUBLIC_CRAMOUNT.Value;
                            bimeall.BIMEHPRIVATE_PERSUASIVE = reportBimehGlobal.BIMEHPUBLIC_PERSUASIVE == null ? false : reportBimehGlobal.BIMEHPUBLIC_PERSUASIVE.Value;
                            bimeall.BIMEHPRIVATE_BON = reportBimehGlobal.BIMEHPUBLIC_BON == null ? false : reportBimehGlobal.BIMEHPUBLIC_BON.Value;
                            bimeall.BIMEHPRIVATE_TRANSPORTATION = reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATION == null ? false : reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATION.Value;
                            bimeall.BIMEHPRIVATE_FAMILYFAVORATES = reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATES == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATES.Value;
                            bimeall.BIMEHPRIVATE_ASHIFT = reportBimehGlobal.BIMEHPUBLIC_ASHIFT == null ? false : reportBimehGlobal.BIMEHPUBLIC_ASHIFT.Value;
                            bimeall.BIMEHPRIVATE_DLAW = reportBimehGlobal.BIMEHPUBLIC_DLAW == null ? false : reportBimehGlobal.BIMEHPUBLIC_DLAW.Value;
                            bimeall.BIMEHPRIVATE_AAD = reportBimehGlobal.BIMEHPUBLIC_AAD == null ? false : reportBimehGlobal.BIMEHPUBLIC_AAD.Value;
                            // For OTHERS, both the check box and bimeall are set here.
                            chkSayer.IsChecked = reportBimehGlobal.BIMEHPUBLIC_OTHERS == null ? false : reportBimehGlobal.BIMEHPUBLIC_OTHERS.Value;
                            bimeall.BIMEHPRIVATE_OTHERS = reportBimehGlobal.BIMEHPUBLIC_OTHERS == null ? false : reportBimehGlobal.BIMEHPUBLIC_OTHERS.Value;
                            chkRefahAndAngize.IsChecked = reportBimehGlobal.BIMEHPUBLIC_RefahAndAngize == null ? false : reportBimehGlobal.BIMEHPUBLIC_RefahAndAngize.Value;
                            bimeall.BIMEHPRIVATE_RefahAndAngize = reportBimehGlobal.BIMEHPUBLIC_RefahAndAngize == null ? false : reportBimehGlobal.BIMEHPUBLIC_RefahAndAngize.Value;


                            
                            chkBRWORKRStax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_BRWORKRStax == null ? false : reportBimehGlobal.BIMEHPUBLIC_BRWORKRStax.Value;
                            chkNAOVERTIMEtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_NAOVERTIMEtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_NAOVERTIMEtax.Value;
                            chkFAOVERTIMEtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_FAOVERTIMEtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAOVERTIMEtax.Value;
                            chkANWORKtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ANWORKtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_ANWORKtax.Value;
                            chkAMISSIONtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AMISSIONtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AMISSIONtax.Value;
                            chkMREWARDtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_MREWARDtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_MREWARDtax.Value;
                            chkJazbtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_EFFICIENCYtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_EFFICIENCYtax.Value;
                            chkAHOUSINGtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AHOUSINGtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AHOUSINGtax.Value;
                            chkAFOODtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AFOODtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AFOODtax.Value;
                            chkALUNCHtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ALUNCHtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_ALUNCHtax.Value;
                            chkCRAMOUNTtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_CRAMOUNTtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_CRAMOUNTtax.Value;
                            chkPERSUASIVEtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_PERSUASIVEtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_PERSUASIVEtax.Value;
                            chkBONtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_BONtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_BONtax.Value;
                            chkTRANSPOTATIONtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATIONtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATIONtax.Value;
                            chkFamilyFavoratestax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATEStax == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATEStax.Value;
                            chkHageShifttax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ASHIFTtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_ASHIFTtax.Value;
                            chkDLAWtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_DLAWtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_DLAWtax.Value;
                            chkAADtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AADtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AADtax.Value;

                            bimeall.BIMEHPRIVATE_BRWORKRStax = reportBimehGlobal.BIMEHPUBLIC_BRWORKRStax == null ? false : reportBimehGlobal.BIMEHPUBLIC_BRWORKRStax.Value;
                            bimeall.BIMEHPRIVATE_NAOVERTIMEtax = reportBimehGlobal.BIMEHPUBLIC_NAOVERTIMEtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_NAOVERTIMEtax.Value;
                            bimeall.BIMEHPRIVATE_FAOVERTIMEtax = reportBimehGlobal.BIMEHPUBLIC_FAOVERTIMEtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAOVERTIMEtax.Value;
                            bimeall.BIMEHPRIVATE_ANWORKtax = reportBimehGlobal.BIMEHPUBLIC_ANWORKtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_ANWORKtax.Value;
                            bimeall.BIMEHPRIVATE_AMISSIONtax = reportBimehGlobal.BIMEHPUBLIC_AMISSIONtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AMISSIONtax.Value;
                            bimeall.BIMEHPRIVATE_MREWARDtax = reportBimehGlobal.BIMEHPUBLIC_MREWARDtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_MREWARDtax.Value;
                            bimeall.BIMEHPRIVATE_EFFICIENCYtax = reportBimehGlobal.BIMEHPUBLIC_EFFICIENCYtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_EFFICIENCYtax.Value;
                            bimeall.BIMEHPRIVATE_AHOUSINGtax = reportBimehGlobal.BIMEHPUBLIC_AHOUSINGtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AHOUSINGtax.Value;
                            bimeall.BIMEHPRIVATE_AFOODtax = reportBimehGlobal.BIMEHPUBLIC_AFOODtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AFOODtax.Value;
                            bimeall.BIMEHPRIVATE_ALUNCHtax = reportBimehGlobal.BIMEHPUBLIC_ALUNCHtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_ALUNCHtax.Value;
                            bimeall.BIMEHPRIVATE_CRAMOUNTtax = reportBimehGlobal.BIMEHPUBLIC_CRAMOUNTtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_CRAMOUNTtax.Value;
                            bimeall.BIMEHPRIVATE_PERSUASIVEtax = reportBimehGlobal.BIMEHPUBLIC_PERSUASIVEtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_PERSUASIVEtax.Value;
                            bimeall.BIMEHPRIVATE_BONtax = reportBimehGlobal.BIMEHPUBLIC_BONtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_BONtax.Value;
                            bimeall.BIMEHPRIVATE_TRANSPORTATIONtax = reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATIONtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATIONtax.Value;
                            bimeall.BIMEHPRIVATE_FAMILYFAVORATEStax = reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATEStax == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATEStax.Value;
                            bimeall.BIMEHPRIVATE_ASHIFTtax = reportBimehGlobal.BIMEHPUBLIC_ASHIFTtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_ASHIFTtax.Value;
                            bimeall.BIMEHPRIVATE_DLAWtax = reportBimehGlobal.BIMEHPUBLIC_DLAWtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_DLAWtax.Value;
                            bimeall.BIMEHPRIVATE_AADtax = reportBimehGlobal.BIMEHPUBLIC_AADtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AADtax.Value;
                            chkSayertax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_OTHERStax == null ? false : reportBimehGlobal.BIMEHPUBLIC_OTHERStax.Value;
                            bimeall.BIMEHPRIVATE_OTHERStax = reportBimehGlobal.BIMEHPUBLIC_OTHERStax == null ? false : reportBimehGlobal.BIMEHPUBLIC_OTHERStax.Value;
                            chkRefahAndAngizetax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_RefahAndAngizetax == null ? false : reportBimehGlobal.BIMEHPUBLIC_RefahAndAngizetax.Value;
                            bimeall.BIMEHPRIVATE_RefahAndAngizetax = reportBimehGlobal.BIMEHPUBLIC_RefahAndAngizetax == null ? false : reportBimehGlobal.BIMEHPUBLIC_RefahAndAngizetax.Value;
                            loadischeck = true;
                        }
                        else
                        {
                            // With no company-wide row at all, one with every flag false is
                            // inserted and saved, so the next load finds it.
                            PayRollBIMEHPUBLIC chkBimeall = new PayRollBIMEHPUBLIC();
                            chkBimeall.BIMEHPUBLIC_BRWORKRS = false;
                            chkBimeall.BIMEHPUBLIC_NAOVERTIME = false;
                            chkBimeall.BIMEHPUBLIC_FAOVERTIME = false;
                            chkBimeall.BIMEHPUBLIC_ANWORK = false;
                            chkBimeall.BIMEHPUBLIC_AMISSION = false;
                            chkBimeall.BIMEHPUBLIC_MREWARD = false;
                            chkBimeall.BIMEHPUBLIC_EFFICIENCY = false;
                            chkBimeall.BIMEHPUBLIC_AHOUSING = false;
                            chkBimeall.BIMEHPUBLIC_AFOOD = false;
                            chkBimeall.BIMEHPUBLIC_ALUNCH = false;
                            chkBimeall.BIMEHPUBLIC_CRAMOUNT = false;
                            chkBimeall.BIMEHPUBLIC_PERSUASIVE = false;
                            chkBimeall.BIMEHPUBLIC_BON = false;
                            chkBimeall.BIMEHPUBLIC_TRANSPORTATION = false;
                            chkBimeall.BIMEHPUBLIC_FAMILYFAVORATES = false;
                            chkBimeall.BIMEHPUBLIC_OTHERS = false;
                            chkBimeall.BIMEHPUBLIC_ASHIFT = false;
                            chkBimeall.BIMEHPUBLIC_DLAW = false;
                            chkBimeall.BIMEHPUBLIC_AAD = false;
                            chkBimeall.BIMEHPUBLIC_RefahAndAngize = false;
                            chkBimeall.BIMEHPUBLIC_BRWORKRStax = false;
                            chkBimeall.BIMEHPUBLIC_NAOVERTIMEtax = false;
                            chkBimeall.BIMEHPUBLIC_FAOVERTIMEtax = false;
                            chkBimeall.BIMEHPUBLIC_ANWORKtax = false;
                            chkBimeall.BIMEHPUBLIC_AMISSIONtax = false;
                            chkBimeall.BIMEHPUBLIC_MREWARDtax = false;
                            chkBimeall.BIMEHPUBLIC_EFFICIENCYtax = false;
                            chkBimeall.BIMEHPUBLIC_AHOUSINGtax = false;
                            chkBimeall.BIMEHPUBLIC_AFOODtax = false;
                            chkBimeall.BIMEHPUBLIC_ALUNCHtax = false;
                            chkBimeall.BIMEHPUBLIC_CRAMOUNTtax = false;
                            chkBimeall.BIMEHPUBLIC_PERSUASIVEtax = false;
                            chkBimeall.BIMEHPUBLIC_BONtax = false;
                            chkBimeall.BIMEHPUBLIC_TRANSPORTATIONtax = false;
                            chkBimeall.BIMEHPUBLIC_FAMILYFAVORATEStax = false;
                            chkBimeall.BIMEHPUBLIC_OTHERStax = false;
                            chkBimeall.BIMEHPUBLIC_ASHIFTtax = false;
                            chkBimeall.BIMEHPUBLIC_DLAWtax = false;
                            chkBimeall.BIMEHPUBLIC_AADtax = false;
                            chkBimeall.BIMEHPUBLIC_RefahAndAngizetax = false;

                            db.PayRollBIMEHPUBLICs.InsertOnSubmit(chkBimeall);
                            db.SubmitChanges();

                            // The check boxes are not set in this branch, so they keep their
                            // current state. bimeall gets every flag false, matching the public
                            // row just saved.
                            bimeall.BIMEHPRIVATE_BRWORKRS = false;
                            bimeall.BIMEHPRIVATE_NAOVERTIME = false;
                            bimeall.BIMEHPRIVATE_FAOVERTIME = false;
                            bimeall.BIMEHPRIVATE_ANWORK = false;
                            bimeall.BIMEHPRIVATE_AMISSION = false;
                            bimeall.BIMEHPRIVATE_MREWARD = false;
                            bimeall.BIMEHPRIVATE_EFFICIENCY = false;
                            bimeall.BIMEHPRIVATE_AHOUSING = false;
                            bimeall.BIMEHPRIVATE_AFOOD = false;
                            bimeall.BIMEHPRIVATE_ALUNCH = false;
                            bimeall.BIMEHPRIVATE_CRAMOUNT = false;
                            bimeall.BIMEHPRIVATE_PERSUASIVE = false;
                            bimeall.BIMEHPRIVATE_BON = false;
                            bimeall.BIMEHPRIVATE_TRANSPORTATION = false;
                            bimeall.BIMEHPRIVATE_FAMILYFAVORATES = false;
                            bimeall.BIMEHPRIVATE_OTHERS = false;
                            bimeall.BIMEHPRIVATE_ASHIFT = false;
                            bimeall.BIMEHPRIVATE_DLAW = false;
                            bimeall.BIMEHPRIVATE_AAD = false;
                            bimeall.BIMEHPRIVATE_RefahAndAngize = false;
                            bimeall.BIMEHPRIVATE_BRWORKRStax = false;
                            bimeall.BIMEHPRIVATE_NAOVERTIMEtax = false;
                            bimeall.BIMEHPRIVATE_FAOVERTIMEtax = false;
                            bimeall.BIMEHPRIVATE_ANWORKtax = false;
                            bimeall.BIMEHPRIVATE_AMISSIONtax = false;
                            bimeall.BIMEHPRIVATE_MREWARDtax = false;
                            bimeall.BIMEHPRIVATE_EFFICIENCYtax = false;
                            bimeall.BIMEHPRIVATE_AHOUSINGtax = false;
                            bimeall.BIMEHPRIVATE_AFOODtax = false;
                            bimeall.BIMEHPRIVATE_ALUNCHtax = false;
                            bimeall.BIMEHPRIVATE_CRAMOUNTtax = false;
                            bimeall.BIMEHPRIVATE_PERSUASIVEtax = false;
                            bimeall.BIMEHPRIVATE_BONtax = false;
                            bimeall.BIMEHPRIVATE_TRANSPORTATIONtax = false;
                            bimeall.BIMEHPRIVATE_FAMILYFAVORATEStax = false;
                            bimeall.BIMEHPRIVATE_OTHERStax = false;
                            bimeall.BIMEHPRIVATE_ASHIFTtax = false;
                            bimeall.BIMEHPRIVATE_DLAWtax = false;
                            bimeall.BIMEHPRIVATE_AADtax = false;
                            bimeall.BIMEHPRIVATE_RefahAndAngizetax = false;
                            loadischeck = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا در بازیابی مشمول بیمه");
            }
        }
        /// <summary>
        /// Copies one check box's state into the matching bimeall flag, matched by control name.
        /// Renaming a control in XAML silently stops its flag from updating.
        /// </summary>
        private void chktick_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Ignored until chkfillBimeh has finished once, so load-time events do not
                // overwrite bimeall.
                if (loadischeck == true)
                {

                    // Each chain compares the sender's Name with fixed strings. A sender that is
                    // not a CheckBox makes the Name read throw, and the catch shows the message.
                    if ((sender as CheckBox).Name == "chkBRWORKRS")
                    {
                        // IsChecked is a nullable bool, so a three-state box can store null into
                        // the flag.
                        bimeall.BIMEHPRIVATE_BRWORKRS = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkNAOVERTIME")
                    {
                        bimeall.BIMEHPRIVATE_NAOVERTIME = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkFAOVERTIME")
                    {
                        bimeall.BIMEHPRIVATE_FAOVERTIME = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkANWORK")
                    {
                        bimeall.BIMEHPRIVATE_ANWORK = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAMISSION")
                    {
                        bimeall.BIMEHPRIVATE_AMISSION = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkPERSUASIVE")
                    {
                        bimeall.BIMEHPRIVATE_PERSUASIVE = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkMREWARD")
                    {
                        bimeall.BIMEHPRIVATE_MREWARD = (sender as CheckBox).IsChecked;
                    }

                    else if ((sender as CheckBox).Name == "chkAHOUSING")
                    {
                        bimeall.BIMEHPRIVATE_AHOUSING = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAFOOD")
                    {
                        bimeall.BIMEHPRIVATE_AFOOD = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkBON")
                    {
                        bimeall.BIMEHPRIVATE_BON = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkTRANSPOTATION")
                    {
                        bimeall.BIMEHPRIVATE_TRANSPORTATION = (sender as CheckBox).IsChecked;
                    }

                    else if ((sender as CheckBox).Name == "chkALUNCH")
                    {
                        bimeall.BIMEHPRIVATE_ALUNCH = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkCRAMOUNT")
                    {
                        bimeall.BIMEHPRIVATE_CRAMOUNT = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkFamilyFavorates")
                    {
                        bimeall.BIMEHPRIVATE_FAMILYFAVORATES = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkJazb")
                    {
                        bimeall.BIMEHPRIVATE_EFFICIENCY = (sender as CheckBox).IsChecked;
                    }

                    else if ((sender as CheckBox).Name == "chkSayer")
                    {
                        bimeall.BIMEHPRIVATE_OTHERS = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkHageShift")
                    {
                        bimeall.BIMEHPRIVATE_ASHIFT = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkDLAW")
                    {
                        bimeall.BIMEHPRIVATE_DLAW = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAAD")
                    {
                        bimeall.BIMEHPRIVATE_AAD = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkRefahAndAngize")
                    {
                        bimeall.BIMEHPRIVATE_RefahAndAngize = (sender as CheckBox).IsChecked;
                    }
                    
                    // A second chain, so the tax names are matched independently of the insurance
                    // names above.
                    if ((sender as CheckBox).Name == "chkBRWORKRStax")
                    {
                        bimeall.BIMEHPRIVATE_BRWORKRStax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkNAOVERTIMEtax")
                    {
                        bimeall.BIMEHPRIVATE_NAOVERTIMEtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkFAOVERTIMEtax")
                    {
                        bimeall.BIMEHPRIVATE_FAOVERTIMEtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkANWORKtax")
                    {
                        bimeall.BIMEHPRIVATE_ANWORKtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAMISSIONtax")
                    {
                        bimeall.BIMEHPRIVATE_AMISSIONtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkPERSUASIVEtax")
                    {
                        bimeall.BIMEHPRIVATE_PERSUASIVEtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkMREWARDtax")
                    {
                        bimeall.BIMEHPRIVATE_MREWARDtax = (sender as CheckBox).IsChecked;
                    }

                    else if ((sender as CheckBox).Name == "chkAHOUSINGtax")
                    {
                        bimeall.BIMEHPRIVATE_AHOUSINGtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAFOODtax")
                    {
                        bimeall.BIMEHPRIVATE_AFOODtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkBONtax")
                    {
                        bimeall.BIMEHPRIVATE_BONtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkTRANSPOTATIONtax")
                    {
                        bimeall.BIMEHPRIVATE_TRANSPORTATIONtax = (sender as CheckBox).IsChecked;
                    }


                    else if ((sender as CheckBox).Name == "chkALUNCHtax")
                    {
                        bimeall.BIMEHPRIVATE_ALUNCHtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkCRAMOUNTtax")
                    {
                        bimeall.BIMEHPRIVATE_CRAMOUNTtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkFamilyFavoratestax")
                    {
                        bimeall.BIMEHPRIVATE_FAMILYFAVORATEStax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkJazbtax")
                    {
                        bimeall.BIMEHPRIVATE_EFFICIENCYtax = (sender as CheckBox).IsChecked;
                    }

                    else if ((sender as CheckBox).Name == "chkSayertax")
                    {
                        bimeall.BIMEHPRIVATE_OTHERStax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkHageShifttax")
                    {
                        bimeall.BIMEHPRIVATE_ASHIFTtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkDLAWtax")
                    {
                        bimeall.BIMEHPRIVATE_DLAWtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAADtax")
                    {
                        bimeall.BIMEHPRIVATE_AADtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkRefahAndAngizetax")
                    {
                        bimeall.BIMEHPRIVATE_RefahAndAngizetax = (sender as CheckBox).IsChecked;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion


        #region Holydaymininsaatt


        /// <summary>
        /// The hour boxes are capped at 23 and the minute boxes at 59. txtInt_PreviewTextInput
        /// already limits typing to digits.
        /// </summary>
        private void txtmaskBefor_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtmaskBefor.Text.Trim() != "")
                {                    
                        // Example: 30 becomes 23, while "08" parses as 8 and stays as typed.
                        if (int.Parse(txtmaskBefor.Text.Trim()) > 23)
                        {
                            txtmaskBefor.Text = "23";
                        }
                                        
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Also wired to txtAverageHour in XAML, but it only checks txtOvertimeAfter.
        /// </summary>
        private void txtOvertimeAfter_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtOvertimeAfter.Text.Trim() != "")
                {
                    // Same 23 cap. An entry of 24 becomes 23, so ToTime never receives more than
                    // 23 hours from this box at save time.
                    if (int.Parse(txtOvertimeAfter.Text.Trim()) > 23)
                    {
                        txtOvertimeAfter.Text = "23";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtbeformin_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtbeformin.Text.Trim() != "")
                {

                    // Minutes above 59 become 59. A typed 75 therefore becomes 59 instead of
                    // rolling over into the next hour in ToTime.
                    if (int.Parse(txtbeformin.Text.Trim()) > 59)
                    {
                        txtbeformin.Text = "59";
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Also wired to txtAverageMinute in XAML, but it only checks txtOvertimemin.
        /// </summary>
        private void txtOvertimemin_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtOvertimemin.Text.Trim() != "")
                {
                    // An empty box is allowed. Saving then reads it as 0 minutes through ToTime.
                    if (int.Parse(txtOvertimemin.Text.Trim()) > 59)
                    {
                        txtOvertimemin.Text = "59";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtInt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Integer-only filter. Each typed character must convert on its own, so digits
                // pass and a sign, point or separator is blocked.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        private void TxtFamilyfavorates_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Converts a single character, so only digits succeed. A lone "." or "," fails to
                // convert and is blocked, so typing puts only whole numbers into this box.
                Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtSayer_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Same one-character test as the TxtFamilyfavorates filter.
                Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// staticwork mirrors chkshift, including when FirstLoad sets the box.
        /// </summary>
        private void CheckBox_Checked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                staticwork = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chkshift_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                staticwork = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        private void rdoRegularOverZarib_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Rate mode for the regular overtime pair. The rate box becomes editable and the
                // amount box is locked. The locked box keeps its text, and saving still writes it.
                TXTNAOVERTIME.IsEnabled = true;
                TXTNAOVERTIMEMablagh.IsEnabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rdoRegularOverMablagh_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The reverse of the handler above: only the amount box can be edited.
                TXTNAOVERTIME.IsEnabled = false;
                TXTNAOVERTIMEMablagh.IsEnabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rdoholydayOverZarib_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same pattern for the rdoholydayOver pair.
                TxtFAOVERTIME.IsEnabled = true;
                TXTHOLYDAYMablagh.IsEnabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rdoholydayOverMablagh_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                TxtFAOVERTIME.IsEnabled = false;
                TXTHOLYDAYMablagh.IsEnabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rdoAbsentZarib_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same pattern for the absence pair. Neither handler clears the text of the box it
                // locks.
                TxtMEABSENTEEISM.IsEnabled = true;
                TXTAbsentMablagh.IsEnabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void rdoAbsentMablagh_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                TxtMEABSENTEEISM.IsEnabled = false;
                TXTAbsentMablagh.IsEnabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TxtBimehBro_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Acts only after the constructor sets flagformload. In days mode the day count is
        /// editable, and the amount and its tax percent are not.
        /// </summary>
        private void rdoDaysanavat_Checked(object sender, RoutedEventArgs e)
        {
            // The tax percent box is locked together with the amount, because both are edited only
            // in the monthly mode.
            if (flagformload==true)
            {
                TxtYEARSNum.IsEnabled = true;
                TxtYEARS.IsEnabled = false;
                TxtYEARSTaxPercent.IsEnabled = false;
            }         

        }

        private void rdomonthlySanavat_Checked(object sender, RoutedEventArgs e)
        {
            if (flagformload==true)
            {
                // Neither FirstLoad nor LoadFromPublic checks a Sanavat radio, so the form opens
                // in the days layout set by the constructor. Checking the monthly radio through
                // this handler swaps which boxes can be edited.
                TxtYEARSNum.IsEnabled = false;
                TxtYEARS.IsEnabled = true;
                TxtYEARSTaxPercent.IsEnabled = true;
            }
        }

        private void rdoNightOverZarib_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same pattern for the night pair. FirstLoad fills the rate box in both modes, so
                // it holds the stored rate even while locked.
                TxtANWORK.IsEnabled = true;
                TxtANWORKMAblagh.IsEnabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtHourThursday_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtHourThursday.Text.Trim() != "")
                {
                    // Thursday hour cap at 23. The "00" written by the loaders parses as 0 and
                    // stays unchanged.
                    if (int.Parse(txtHourThursday.Text.Trim()) > 23)
                    {
                        txtHourThursday.Text = "23";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void txtMinThursday_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtMinThursday.Text.Trim() != "")
                {

                    // Minutes above 59 become 59. The "00" from the loaders passes unchanged.
                    if (int.Parse(txtMinThursday.Text.Trim()) > 59)
                    {
                        txtMinThursday.Text = "59";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void rdoNightOverMablagh_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                TxtANWORK.IsEnabled = false;
                TxtANWORKMAblagh.IsEnabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void ButtonPrint_Click_2(object sender, RoutedEventArgs e)
        {
            try
            {
               
              
                // Errors from the print path go to the shared exception helper, not a message box.
                // PrintPrivate catches its own errors the same way.
                PrintPrivate();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Fills the check boxes from the company-wide row only, creating an all-false row if none
        /// exists. Unlike chkfillBimeh, it does not touch bimeall.
        /// </summary>
        private void chkBoxfillBimeh()
        {
            try
            {

                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                                       
                    // If several company-wide rows exist, FirstOrDefault takes the first one
                    // returned. chkfillBimeh makes the same choice when the employee has no row of
                    // their own.
                    var reportBimehGlobal = db.PayRollBIMEHPUBLICs.FirstOrDefault();
                    if (reportBimehGlobal != null)
                    {
                        // If loadischeck is already true from an earlier fill, any chktick_Checked
                        // raised by these assignments copies the public values into bimeall as
                        // well.
                        chkBRWORKRS.IsChecked = reportBimehGlobal.BIMEHPUBLIC_BRWORKRS == null ? false : reportBimehGlobal.BIMEHPUBLIC_BRWORKRS.Value;
                        chkNAOVERTIME.IsChecked = reportBimehGlobal.BIMEHPUBLIC_NAOVERTIME == null ? false : reportBimehGlobal.BIMEHPUBLIC_NAOVERTIME.Value;
                        chkFAOVERTIME.IsChecked = reportBimehGlobal.BIMEHPUBLIC_FAOVERTIME == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAOVERTIME.Value;
                        chkANWORK.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ANWORK == null ? false : reportBimehGlobal.BIMEHPUBLIC_ANWORK.Value;
                        chkAMISSION.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AMISSION == null ? false : reportBimehGlobal.BIMEHPUBLIC_AMISSION.Value;
                        chkMREWARD.IsChecked = reportBimehGlobal.BIMEHPUBLIC_MREWARD == null ? false : reportBimehGlobal.BIMEHPUBLIC_MREWARD.Value;
                        chkJazb.IsChecked = reportBimehGlobal.BIMEHPUBLIC_EFFICIENCY == null ? false : reportBimehGlobal.BIMEHPUBLIC_EFFICIENCY.Value;
                        chkAHOUSING.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AHOUSING == null ? false : reportBimehGlobal.BIMEHPUBLIC_AHOUSING.Value;
                        chkAFOOD.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AFOOD == null ? false : reportBimehGlobal.BIMEHPUBLIC_AFOOD.Value;
                        chkALUNCH.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ALUNCH == null ? false : reportBimehGlobal.BIMEHPUBLIC_ALUNCH.Value;
                        chkCRAMOUNT.IsChecked = reportBimehGlobal.BIMEHPUBLIC_CRAMOUNT == null ? false : reportBimehGlobal.BIMEHPUBLIC_CRAMOUNT.Value;
                        chkPERSUASIVE.IsChecked = reportBimehGlobal.BIMEHPUBLIC_PERSUASIVE == null ? false : reportBimehGlobal.BIMEHPUBLIC_PERSUASIVE.Value;
                        chkBON.IsChecked = reportBimehGlobal.BIMEHPUBLIC_BON == null ? false : reportBimehGlobal.BIMEHPUBLIC_BON.Value;
                        chkTRANSPOTATION.IsChecked = reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATION == null ? false : reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATION.Value;
                        chkFamilyFavorates.IsChecked = reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATES == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATES.Value;
                        chkSayer.IsChecked = reportBimehGlobal.BIMEHPUBLIC_OTHERS == null ? false : reportBimehGlobal.BIMEHPUBLIC_OTHERS.Value;
                        chkHageShift.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ASHIFT == null ? false : reportBimehGlobal.BIMEHPUBLIC_ASHIFT.Value;
                        chkDLAW.IsChecked = reportBimehGlobal.BIMEHPUBLIC_DLAW == null ? false : reportBimehGlobal.BIMEHPUBLIC_DLAW.Value;
                        chkAAD.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AAD == null ? false : reportBimehGlobal.BIMEHPUBLIC_AAD.Value;
                        chkRefahAndAngize.IsChecked = reportBimehGlobal.BIMEHPUBLIC_RefahAndAngize == null ? false : reportBimehGlobal.BIMEHPUBLIC_RefahAndAngize.Value;        


                        chkBRWORKRStax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_BRWORKRStax == null ? false : reportBimehGlobal.BIMEHPUBLIC_BRWORKRStax.Value;
                        chkNAOVERTIMEtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_NAOVERTIMEtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_NAOVERTIMEtax.Value;
                        chkFAOVERTIMEtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_FAOVERTIMEtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAOVERTIMEtax.Value;
                        chkANWORKtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ANWORKtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_ANWORKtax.Value;
                        chkAMISSIONtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AMISSIONtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AMISSIONtax.Value;
                        chkMREWARDtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_MREWARDtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_MREWARDtax.Value;
                        chkJazbtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_EFFICIENCYtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_EFFICIENCYtax.Value;
                        chkAHOUSINGtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AHOUSINGtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AHOUSINGtax.Value;
                        chkAFOODtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AFOODtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AFOODtax.Value;
                        chkALUNCHtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ALUNCHtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_ALUNCHtax.Value;
                        chkCRAMOUNTtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_CRAMOUNTtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_CRAMOUNTtax.Value;
                        chkPERSUASIVEtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_PERSUASIVEtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_PERSUASIVEtax.Value;
                        chkBONtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_BONtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_BONtax.Value;
                        chkTRANSPOTATIONtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATIONtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_TRANSPORTATIONtax.Value;
                        chkFamilyFavoratestax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATEStax == null ? false : reportBimehGlobal.BIMEHPUBLIC_FAMILYFAVORATEStax.Value;
                        chkSayertax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_OTHERStax == null ? false : reportBimehGlobal.BIMEHPUBLIC_OTHERStax.Value;
                        chkHageShifttax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_ASHIFTtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_ASHIFTtax.Value;
                        chkDLAWtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_DLAWtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_DLAWtax.Value;
                        chkAADtax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_AADtax == null ? false : reportBimehGlobal.BIMEHPUBLIC_AADtax.Value;
                        chkRefahAndAngizetax.IsChecked = reportBimehGlobal.BIMEHPUBLIC_RefahAndAngizetax == null ? false : reportBimehGlobal.BIMEHPUBLIC_RefahAndAngizetax.Value;
                        // Set only after the fill, so a first call does not push these values into
                        // bimeall one by one.
                        loadischeck = true;
                    }
                    else
                    {
                        PayRollBIMEHPUBLIC chkBimeall = new PayRollBIMEHPUBLIC();
                        chkBimeall.BIMEHPUBLIC_BRWORKRS = false;
                        chkBimeall.BIMEHPUBLIC_NAOVERTIME = false;
                        chkBimeall.BIMEHPUBLIC_FAOVERTIME = false;
                        chkBimeall.BIMEHPUBLIC_ANWORK = false;
                        chkBimeall.BIMEHPUBLIC_AMISSION = false;
                        chkBimeall.BIMEHPUBLIC_MREWARD = false;
                        chkBimeall.BIMEHPUBLIC_EFFICIENCY = false;
                        chkBimeall.BIMEHPUBLIC_AHOUSING = false;
                        chkBimeall.BIMEHPUBLIC_AFOOD = false;
                        chkBimeall.BIMEHPUBLIC_ALUNCH = false;
                        chkBimeall.BIMEHPUBLIC_CRAMOUNT = false;
                        chkBimeall.BIMEHPUBLIC_PERSUASIVE = false;
                        chkBimeall.BIMEHPUBLIC_BON = false;
                        chkBimeall.BIMEHPUBLIC_TRANSPORTATION = false;
                        chkBimeall.BIMEHPUBLIC_FAMILYFAVORATES = false;
                        chkBimeall.BIMEHPUBLIC_OTHERS = false;
                        chkBimeall.BIMEHPUBLIC_ASHIFT = false;
                        chkBimeall.BIMEHPUBLIC_DLAW = false;
                        chkBimeall.BIMEHPUBLIC_AAD = false;
                        chkBimeall.BIMEHPUBLIC_RefahAndAngize = false;
                        chkBimeall.BIMEHPUBLIC_BRWORKRStax = false;
                        chkBimeall.BIMEHPUBLIC_NAOVERTIMEtax = false;
                        chkBimeall.BIMEHPUBLIC_FAOVERTIMEtax = false;
                        chkBimeall.BIMEHPUBLIC_ANWORKtax = false;
                        chkBimeall.BIMEHPUBLIC_AMISSIONtax = false;
                        chkBimeall.BIMEHPUBLIC_MREWARDtax = false;
                        chkBimeall.BIMEHPUBLIC_EFFICIENCYtax = false;
                        chkBimeall.BIMEHPUBLIC_AHOUSINGtax = false;
                        chkBimeall.BIMEHPUBLIC_AFOODtax = false;
                        chkBimeall.BIMEHPUBLIC_ALUNCHtax = false;
                        chkBimeall.BIMEHPUBLIC_CRAMOUNTtax = false;
                        chkBimeall.BIMEHPUBLIC_PERSUASIVEtax = false;
                        chkBimeall.BIMEHPUBLIC_BONtax = false;
                        chkBimeall.BIMEHPUBLIC_TRANSPORTATIONtax = false;
                        chkBimeall.BIMEHPUBLIC_FAMILYFAVORATEStax = false;
                        chkBimeall.BIMEHPUBLIC_OTHERStax = false;
                        chkBimeall.BIMEHPUBLIC_ASHIFTtax = false;
                        chkBimeall.BIMEHPUBLIC_DLAWtax = false;
                        chkBimeall.BIMEHPUBLIC_AADtax = false;
                        chkBimeall.BIMEHPUBLIC_RefahAndAngizetax = false;

                        db.PayRollBIMEHPUBLICs.InsertOnSubmit(chkBimeall);
                        // The new all-false row is saved at once. In this branch the check boxes
                        // are left as they were.
                        db.SubmitChanges();

                        loadischeck = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا در بازیابی اطلاعات");
            }
        }

        private void ButtonCopyFromPublic_Click(object sender, RoutedEventArgs e)
        {
            // Same as Button_Click_1: refills the boxes from the public row without saving.
            LoadFromPublic();
        }

        /// <summary>
        /// percent23DontCalc follows chkHaghKarfarma, including when FirstLoad sets it.
        /// </summary>
        private void chkHaghKarfarma_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                percent23DontCalc = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void chkHaghKarfarma_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                percent23DontCalc = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Base mode clears the fixed monthly amount and makes only the base amount editable.
        /// </summary>
        private void rdbaseInsurance_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Gated so that a XAML default applied before flagformload is set does not clear
                // the monthly box. Example: switching from monthly to base mode turns 3,000,000
                // into 0, and saving would store 0 for base mode anyway.
                if (flagformload==true)
                {
                    TxtBimehBroMonthly.Text = "0";
                    TxtBimehBroMonthly.IsEnabled = false;
                    TxtBimehBro.IsEnabled = true;
                }
               

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Unlike base mode, this is not gated by flagformload, so it also clears the base amount
        /// while FirstLoad restores monthly mode.
        /// </summary>
        private void rdomonthlyfixInsurance_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Round trip: the base amount becomes 0 here. Saving then stores base 0 with the
                // monthly amount, and FirstLoad's rule of base 0 with monthly above 0 checks this
                // radio again on the next open.
                TxtBimehBro.Text = "0";
                TxtBimehBroMonthly.IsEnabled = true;
                TxtBimehBro.IsEnabled = false;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Builds the contract data from the database and the current text boxes, then shows the
        /// Gharardad report. The amounts come from what is typed on screen, not from saved values.
        /// </summary>
        private void PrintPrivate()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                  
                    // personps must exist as well. Its fields are read later without a null check,
                    // so a missing person row ends in the catch and no report is shown.
                    PayRollPerson personps = db.PayRollPersons.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                    // The first company row, if any, supplies the name and address. Without one,
                    // those report fields stay unset.
                    PayRollCompany company = db.PayRollCompanies.FirstOrDefault();
                    PayRollPersonal pranalli = db.PayRollPersonals.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                    var personpersonr = db.PayRollPersons.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                    // Phone and mobile are optional and print as empty text when missing.
                    var tellpersonr = db.PayRollTells.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                    var mobilepersonr = db.PayRollMobiles.Where(w => w.PERSONALID == personalid).FirstOrDefault();
                    // pranalli and customermahiat must exist. A null throws into the catch and
                    // nothing is printed.
                    var customermahiat = db.Customers.Where(w => w.Customer_ID == pranalli.Customer_ID).FirstOrDefault();
                    // The customer type title. It is null when no type matches, and the report
                    // then gets a null Mahiat.
                    string mahiat = db.CustomerTypes.Where(w => w.CustomerType_ID == customermahiat.Customer_CustomerType_ID).Select(w => w.CustomerType_Title).FirstOrDefault();


                    PrintPrivate personal = new PrintPrivate();
                    personal.PersonID = pranalli.PERSONALID;
                    // The header ID is the legal-status row resolved by the constructor. A save
                    // made in this session creates a new row but does not change idEdite.
                    personal.HeaderID = idEdite;
                    // Name holds the first name and family name joined by a space. Family holds
                    // the family name alone.
                    personal.Name = pranalli.PERSONAL_NAME + " " + pranalli.PERSONAL_FAMILY;
                    personal.Family = pranalli.PERSONAL_FAMILY;
                    personal.PrintDate = DateTime.Now;
                    personal.Mahiat = mahiat;
                    if (company != null)
                    {
                        personal.CompanyName = company.COMPANY_CNAMEPERSIAN;
                        personal.CompanyAddress = company.COMPANY_OADDRESS;
                    }
                    personal.FatherName = personps.PERSON_FNAME;
                    personal.ShSh = personps.PERSON_IDNUM;
                    // Date strips the time of day. A null birth date stays null.
                    personal.BirthDate = personps.PERSON_BDATE.HasValue ? personps.PERSON_BDATE.Value.Date : personps.PERSON_BDATE;
                    personal.Tel = tellpersonr == null ? "" : tellpersonr.TELL_TELL;
                    personal.Mobile = mobilepersonr == null ? "" : mobilepersonr.MOBILE_MOBILE;

                    personal.NationalCode = personps.PERSON_NCODE;
                    personal.FromCity = personps.PERSON_PLACEB;
                    personal.Address = personps.PERSON_ADDRESS;
                    // The hire date is read with .Value, so it must be set for the report to be
                    // shown.
                    personal.EmployeeDate = pranalli.PERSONAL_WBDATE.Value.Date;
                    // The daily income is the monthly base divided by 30, rounded to a whole
                    // number with ties to even. For example, 30,000,000 gives 1,000,000, and 75
                    // gives 2 (2.5 rounds down to even).
                    personal.FixedInCome = Math.Round(decimal.Parse(TxtBRWORKRS.Text) / 30, 0);
                    // decimal.Parse accepts the group separators that TxtMoney_KeyUp inserts, but
                    // only if they match the current culture.
                    personal.house = decimal.Parse(TxtAHOUSING.Text);
                    // Each amount is parsed from the box text. An empty box throws
                    // FormatException, and the report is not shown.
                    personal.KharBar = decimal.Parse(TxtAFOOD.Text);
                    personal.AeleMAndi = decimal.Parse(TxtFamilyfavorates.Text);
                    // Example total: 30,000,000 + 9,000,000 + 14,000,000 + 0 + 5,000,000 gives
                    // 58,000,000, while the daily figure for the same base is 1,000,000.
                    personal.Bon = decimal.Parse(TxtBON.Text);
                    // The total uses the monthly base, not the daily figure above.
                    personal.TotalAmount = (decimal.Parse(TxtBRWORKRS.Text) + decimal.Parse(TxtAHOUSING.Text) + decimal.Parse(TxtAFOOD.Text) + decimal.Parse(TxtFamilyfavorates.Text) + decimal.Parse(TxtBON.Text));
                    personal.AgreementBetween = TxtAgreementBetween.Text;
                    

                    // Created even when the template folder is missing. In that case it is not
                    // loaded or shown.
                    StiReport report = new StiReport();
                    // If the PrintPayRoll folder is missing next to the working directory, nothing
                    // is shown and no message is given.
                    if (Directory.Exists(Environment.CurrentDirectory + "\\PrintPayRoll"))
                    {
                        // The path is built from the process's current directory, which can differ
                        // from the executable's folder.
                        report.Load(Environment.CurrentDirectory + "\\PrintPayRoll\\Gharardad.mrt");
                        // The business object name must match the one used inside Gharardad.mrt.
                        report.RegBusinessObject("PersonDefinat", "PersonDefinat", "PersonDefinat", personal);
                        // The data object is registered before Compile and Show, so the compiled
                        // report reads the values gathered above.
                        report.Compile();
                        // Opens the report viewer with the contract filled from personal.
                        report.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");               
            }
        }

        #endregion

    }
}
