/*
 * Collects a new employee's details from a WPF form and stores them as linked payroll rows through
 * a LINQ to SQL data context. When the control loads, the date combo boxes are filled with
 * Persian-calendar years, months and days, and the group and cost-center lists are built.
 * LoadUserContruls then adds one blank row to each of the dependant, phone, mobile, reagent and
 * sponsor panels, and those row controls call back into removeItem, ItemRemoveReag and
 * ItemRemoveDep to remove themselves. Saving validates the form, queues the personal row and every
 * child row on one context, and submits them together; clear followed by LoadUserContruls then
 * resets the form. Several fields exist twice (name, family, personnel code, employment date), and
 * LostFocus and SelectionChanged handlers copy each one into its twin. The customer picked through
 * frmPerson is shared state that the drop-down handlers set and the save reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using AccountingDataContext;
using DataBase;
using Personals.Class;
using Personals.FolderPersonalsRegister;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.Properties;

namespace Personals
{
    /// <summary>
    /// Interaction logic for PersonalsRegister.xaml
    /// </summary>
    public partial class PersonalsRegister : UserControl
    {
        public ImageSource imagesource;
        /// <summary>
        /// Converts the current date in formcombodate and LoadUserContruls before the Persian date
        /// parts are read from it.
        /// </summary>
        ConvertorDateAndTime DTconvert = new ConvertorDateAndTime();
        /// <summary>
        /// Remembers the last resource dictionary URI passed to Dictionary.
        /// </summary>
        private string NameDictionary;
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// Only the bool constructor sets this. While it is false, UserControl_Loaded_1 does no
        /// initialisation and the gender radios leave CmbMSTATUS alone.
        /// </summary>
        bool flagstart = false;
        /// <summary>
        /// Looks up localized texts by key. The second argument is the text returned for the key
        /// when no translation is used.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Personal key that personDelerRollBack uses to find the rows it queues for deletion.
        /// </summary>
        int personidrollback = 0;

        /// <summary>
        /// Picture state read at save time. Button_Click_1 sets it after an image is chosen, and
        /// clear() also sets it. When it is false, saving puts back the default image and inserts
        /// no picture row.
        /// </summary>
        public bool Flag = false;
        /// <summary>
        /// Set once AUTONumbers_Checked has filled in the next personnel code, so that checking
        /// both auto-number boxes does not compute the code again. AUTONumbers_Unchecked clears it.
        /// </summary>
        bool autonumt = false;
        /// <summary>
        /// These dates live across saves. Each one is parsed only when all three of its combos hold
        /// a real value, so a date left blank keeps whatever it held before, which is
        /// default(DateTime) on the first save.
        /// </summary>
        DateTime birthdate;
        DateTime biginworking;
        DateTime workdis;
        DateTime EmployingDate;
        DateTime EmployingDiscution;
        /// <summary>
        /// Used when the control should initialise itself on Loaded. InitializeComponent runs
        /// before flagstart is set, so Checked events raised while the XAML loads see flagstart as
        /// false.
        /// </summary>
        public PersonalsRegister(bool _flag)
        {
            InitializeComponent();
            //تعیین کردن استارت فرم پرسنلی
            this.flagstart = _flag;
        }
        /// <summary>
        /// Resets the three static Auto* strings before building the UI. flagstart stays false, so
        /// Loaded skips formcombodate, LoadUserContruls and LoadCostCenter.
        /// </summary>
        public PersonalsRegister()
        {
            ClassDataBaseGartevel7.AutoFamily = "";
            ClassDataBaseGartevel7.AutoName = "";
            ClassDataBaseGartevel7.AutoPersonal = "";
            InitializeComponent();

        }



        /// <summary>
        /// Validates the form and saves one employee. Every entity is queued on the single context
        /// opened here, and only SubmitChanges near the end writes anything. A return from any
        /// inner catch leaves the queued rows unsubmitted, and they are dropped when the context is
        /// disposed. Enter in TxtASAID also calls this method.
        /// </summary>
        private void BtnSAVE_Click(object sender, RoutedEventArgs e)
        {
            using (Gartevel_dbGartevel7 dbGartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                try
                {


                    // A customer must have been picked in frmPerson.
                    // cmbSearchperson_DropDownOpened replaces CustomerCode with an empty
                    // csCustomer, so Customer_ID 0 means nothing was chosen.
                    if (frmPerson.CustomerCode.Customer_ID == 0)
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.PleaseSelectPersonName",
                             "لطفاً ابتدا نام شخص را انتخاب نماييد"), "", MessageBoxButton.OK);
                        return;
                    }


                    // Date groups are all-or-nothing. Index 0 of each combo is the placeholder
                    // that formcombodate adds first, so either all three parts are 0 (no date) or
                    // all three are above 0. For example day 5, month 0, year 1400 is rejected.
                    if ((this.CmbDayDOINTERVIEW.SelectedIndex == 0
                        && this.CmbMounthDOINTERVIEW.SelectedIndex == 0
                        && this.CmbYearDOINTERVIEW.SelectedIndex == 0) ||
                        CmbDayDOINTERVIEW.SelectedIndex > 0 &&
                        CmbMounthDOINTERVIEW.SelectedIndex > 0 &&
                        CmbYearDOINTERVIEW.SelectedIndex > 0
                        )
                    { }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.JustEnterTheDateOfTheInterview", "تاريخ مصاحبه را درست وارد کنيد"), "", MessageBoxButton.OK);
                        return;
                    }
                    // Same all-or-nothing rule for the birth date; a partly entered birth date
                    // stops the save.
                    if ((this.CmbDayBDate.SelectedIndex == 0
                        && this.CmbMounthBDate.SelectedIndex == 0
                        && this.CmbYearBDATE.SelectedIndex == 0)
                                || CmbDayBDate.SelectedIndex > 0 &&
                                CmbMounthBDate.SelectedIndex > 0 &&
                                CmbYearBDATE.SelectedIndex > 0
                        )
                    { }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.JustEnterYourDateOfBirth", "تاريخ تولد را درست وارد کنيد"), "", MessageBoxButton.OK); return;
                    }

                    // Name, family, personnel code and a complete employment date are mandatory.
                    // Leaving any of them out ends in the mandatory-fields message in the final
                    // else.
                    if (TxtNAME.Text.Trim() != "" && TxtFAMILY.Text.Trim() != ""
                        && TxtNPERSSONAL.Text.Trim() != "" && (CmbYearEmploy.SelectedIndex > 0
                        && CmbMounthEmploy.SelectedIndex > 0 && CmbDayEmploy.SelectedIndex > 0))
                    {
                        if (CmbYearSTARTWORK.SelectedIndex > 0 && CmbMounthSTARTWORK.SelectedIndex > 0
                        && CmbDaySTARTWORK.SelectedIndex > 0)
                        {
                            // Builds a "year/month/day" string from the selected items, for
                            // example "1402/7/15", and parses it with DateTime.Parse. How it is
                            // read depends on the current thread culture's date format and
                            // calendar.
                            biginworking = DateTime.Parse(this.CmbYearSTARTWORK.SelectedItem +
                                           "/" + this.CmbMounthSTARTWORK.SelectedItem + "/" + this.CmbDaySTARTWORK.SelectedItem).Date;
                        }
                        if (CmbYearBDATE.SelectedIndex != 0 && CmbMounthBDate.SelectedIndex != 0 && CmbDayBDate.SelectedIndex != 0)
                            birthdate = DateTime.Parse(this.CmbYearBDATE.SelectedItem +
                                         "/" + this.CmbMounthBDate.SelectedItem + "/" + this.CmbDayBDate.SelectedItem).Date;
                        // The interview date and the employment date read SelectedValue instead of
                        // SelectedItem. With plain int items and no SelectedValuePath, both give
                        // the same number.
                        if (CmbYearDOINTERVIEW.SelectedIndex != 0 && CmbMounthDOINTERVIEW.SelectedIndex != 0 && CmbDayDOINTERVIEW.SelectedIndex != 0)
                            workdis = DateTime.Parse(this.CmbYearDOINTERVIEW.SelectedValue +
                                     "/" + this.CmbMounthDOINTERVIEW.SelectedValue + "/" + this.CmbDayDOINTERVIEW.SelectedValue).Date;
                        EmployingDate = DateTime.Parse(this.CmbYearEmploy.SelectedValue +
                                        "/" + this.CmbMounthEmploy.SelectedValue + "/" + this.CmbDayEmploy.SelectedValue).Date;



                        // Employment must not come before birth. When the birth date was left
                        // blank, birthdate still holds its earlier or default value at this point.
                        if (birthdate.Date > EmployingDate.Date)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.HireDateIsPriorToTheDateOfBirth", "تاریخ استخدام قبل از تاریخ تولد می باشد"), "", MessageBoxButton.OK); return;
                        }

                        // The national code is optional, but when given it must be exactly 10
                        // characters after trimming. TxtNCODE_PreviewTextInput already limits
                        // typing to digits.
                        if (TxtNCODE.Text.Trim() != "")
                            if (!(this.TxtNCODE.Text.Trim().Length == 10))
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.EnterTheDigitNationalCode", "کد ملی را 10 رقم وارد فرمایید"), "", MessageBoxButton.OK); return;
                            }
                        // The postal code follows the same rule: it is optional, but exactly 10
                        // characters when present.
                        if (TXTPOSTALCODE.Text.Trim() != "")
                            if (!(this.TXTPOSTALCODE.Text.Trim().Length == 10))
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.EnterThe10DigitZipCode", "کد پستی را 10 رقم وارد فرمایید"), "", MessageBoxButton.OK); return;
                            }
                        // hg becomes 1 when any person row already has this national code. That
                        // case ends in the national-code-exists message, which is checked before
                        // the personnel-code duplicate.
                        int hg = 0;
                        if (TxtNCODE.Text.Trim() != "")
                        {
                            var q = dbGartevel.PayRollPersons.Where(w => w.PERSON_NCODE == this.TxtNCODE.Text).ToList();
                            if (q.Count != 0)
                            {
                                hg = 1;
                            }
                        }

                        // This query is deferred; Count() on the next lines runs it against the
                        // database to detect a personnel code that is already registered.
                        var p = dbGartevel.PayRollPersonals.Where(n => n.PERSONAL_NPERSSONAL == this.TxtNPERSSONAL.Text);
                        if (hg == 0)
                        {
                            if (p.Count() == 0)
                            {

                                // Three entities are created up front. Each child is linked
                                // through its PayRollPersonal navigation property, so LINQ to SQL
                                // fills in the foreign keys at submit time.
                                PayRollPerson oPerson = new PayRollPerson();
                                PayRollPersonal oPersonal = new PayRollPersonal();
                                PayRollEmployment Employ = new PayRollEmployment();
                                try
                                {
                                    int f = 0;
                                    if (cmbCostCenter.SelectedItem != null)
                                    {
                                        // Tags come from LoadCostCenter: the placeholder's Tag is
                                        // 0 and each real item's Tag is its ID. TryParse leaves f
                                        // at 0 if the Tag cannot be parsed, so the cost center
                                        // then saves as 0.
                                        int.TryParse((cmbCostCenter.SelectedItem as ComboBoxItem).Tag.ToString(), out f);
                                    }
                                    oPersonal.CostCenter = f;

                                    // Index 0 is the "no group" item, which has no Tag, so it
                                    // stores 0. Every other item carries its group ID in Tag, as
                                    // set in formcombodate or btnAddGroup_Click.
                                    if (cmbGroupname.SelectedIndex == 0)
                                    {
                                        oPersonal.PERSONAL_EmployeGroup = 0;
                                    }
                                    else if (cmbGroupname.SelectedIndex > 0)
                                    {
                                        oPersonal.PERSONAL_EmployeGroup = int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString());
                                    }
                                    oPersonal.PERSONAL_NPERSSONAL = this.TxtNPERSSONAL.Text.Trim();
                                    oPersonal.PERSONAL_NAME = this.TxtNAME.Text.Trim();
                                    oPersonal.PERSONAL_FAMILY = this.TxtFAMILY.Text.Trim();
                                    oPersonal.PERSONAL_A1NUMBER = this.TxtA1NUMBER.Text.Trim();
                                    oPersonal.PERSONAL_A2NUMBER = this.TxtA2NUMBER.Text.Trim();
                                    oPersonal.PERSONAL_INSNUMBER = this.TxtINSNUMBER.Text.Trim();
                                    oPersonal.PERSONAL_JOB = TxtJOB.Text.Trim();
                                    oPersonal.PERSONAL_JOBCODE = TxtJOBcode.Text.Trim();
                                    // Reads the selected ComboBoxItem's Content. With nothing
                                    // selected, the null reference lands in the catch below, which
                                    // logs and returns before anything is submitted.
                                    oPersonal.PERSONAL_GNAME = (this.cmbGNAME.SelectedItem as ComboBoxItem).Content.ToString();
                                    oPersonal.PERSONAL_ENTERPRISE = this.TxtENTERPRISE.Text.Trim();
                                    if (frmPerson.CustomerCode.Customer_ID > 0)
                                    {
                                        oPersonal.Customer_ID = frmPerson.CustomerCode.Customer_ID;
                                        // Links the personal row to the chosen customer by both
                                        // its ID and its code.
                                        oPersonal.Customer_CustomerCode = frmPerson.CustomerCode.Code;
                                    }
                                    oPersonal.PERSONAL_TINSURANCE = this.TxtTINSURANCE.Text.Trim();
                                    oPersonal.PERSONAL_TTAX = this.TxtTTAX.Text.Trim();
                                    oPersonal.PERSONAL_WORKHOUSE = this.TxtWORKHOUSE.Text.Trim();
                                    oPersonal.PERSONAL_PPAYMENT = this.TxtPPAYMENT.Text.Trim();
                                    oPersonal.PERSONAL_SematJob = this.Txtsematjob.Text.Trim();
                                    oPersonal.PERSONAL_TCOOPERATION = (this.cmbTCOOPERATION.SelectedItem as ComboBoxItem).Content.ToString();
                                    oPersonal.PERSONAL_STATE = false;
                                    // An empty card box stores 0. Other text must parse as a long,
                                    // otherwise the exception is caught below.
                                    oPersonal.PERSONAL_CARDID = ((TxtCardId.Text != "") ? long.Parse(TxtCardId.Text) : 0);
                                    // biginworking was parsed above under this same three-combo
                                    // condition, so it is assigned only when it holds this save's
                                    // start-work date.
                                    if (this.CmbDaySTARTWORK.SelectedIndex != 0 && this.CmbMounthSTARTWORK.SelectedIndex != 0
                                        && this.CmbYearSTARTWORK.SelectedIndex != 0)
                                        oPersonal.PERSONAL_WBDATE = biginworking;
                                    // Records the save time and the current user's ID.
                                    oPersonal.PERSONAL_DATESET = DateTime.Now;
                                    oPersonal.USID = ClassDataBaseGartevel7.USID.ToString();
                                    // InsertOnSubmit only queues the row; nothing is written until
                                    // SubmitChanges.
                                    dbGartevel.PayRollPersonals.InsertOnSubmit(oPersonal);
                                }
                                catch (Exception exp)
                                {
                                    ClassExceptions.exeption(exp, "خطا در ثبت جدول پرسنل");
                                    return;
                                }

                                try
                                {
                                    // Assigning the parent links this person row to the personal
                                    // row queued above.
                                    oPerson.PayRollPersonal = oPersonal;
                                    oPerson.PERSON_NCODE = this.TxtNCODE.Text.Trim();
                                    oPerson.PERSON_IDNUM = this.TxtIDNum.Text.Trim();
                                    oPerson.PERSON_FNAME = this.TxtFNAME.Text.Trim();
                                    if (this.CmbYearBDATE.SelectedIndex != 0 && this.CmbMounthBDate.SelectedIndex != 0 && this.CmbDayBDate.SelectedIndex != 0)
                                        oPerson.PERSON_BDATE = birthdate.Date;
                                    oPerson.PERSON_RELIGION = this.TxtRELIGION.Text.Trim();
                                    oPerson.PERSON_GILDER = this.TxtGILDER.Text.Trim();
                                    oPerson.PERSON_NATIONALITY = (this.cmbNationality.SelectedItem as ComboBoxItem).Content.ToString();



                                    // Gender is stored as a bool: false when RadioGENDER1 is
                                    // checked, true otherwise. Marital status below follows the
                                    // same pattern with RadioMARITAL1.
                                    if (this.RadioGENDER1.IsChecked == true)
                                        oPerson.PERSON_GENDER = false; else oPerson.PERSON_GENDER = true;
                                    oPerson.PERSON_PLACEB = this.TxtPLACEB.Text.Trim();
                                    oPerson.PERSON_PLACEBD = this.TxtPLACEBD.Text.Trim();
                                    oPerson.PERSON_ADDRESS = this.TxtADDRESS.Text.Trim();
                                    oPerson.PERSON_EMAIL = this.TxtEMAIL.Text.Trim();
                                    oPerson.PERSON_EDU = (this.cmbEDU.SelectedItem as ComboBoxItem).Content.ToString();
                                    oPerson.PERSON_PCODE = this.TXTPOSTALCODE.Text.Trim();
                                    // The count comes from the label that check() keeps up to
                                    // date, for example "2" becomes 2.
                                    oPerson.PERSON_NCHILDEREN = int.Parse(this.CmbNCHILDREN1.Content.ToString());
                                    oPerson.PERSON_EDUAS = this.TxtEDUAS.Text.Trim();
                                    // Military status is stored only while the combo is enabled,
                                    // which RadioGENDER2_Checked does once flagstart is true.
                                    if (CmbMSTATUS.IsEnabled) oPerson.PERSON_MSTATUS = this.CmbMSTATUS.SelectionBoxItem.ToString();
                                    if (this.RadioMARITAL1.IsChecked == true) oPerson.PERSON_MARITAL = false;
                                    else oPerson.PERSON_MARITAL = true;
                                    oPerson.PERSON_HSTATUS = this.CmbHSTATUS.SelectionBoxItem.ToString();
                                    oPerson.PERSON_PGRADUATION = this.TxtPGRADUATION.Text.Trim();
                                    oPerson.PERSON_ARANK = this.TxtARANK.Text.Trim();
                                    dbGartevel.PayRollPersons.InsertOnSubmit(oPerson);
                                }
                                catch (Exception exp)
                                {
                                    ClassExceptions.exeption(exp, "خطا در ثبت جدول person");
                                    return;
                                }
                                try
                                {
                                    // With Flag false, the displayed image is put back to the
                                    // packaged default and no picture row is written. With Flag
                                    // true, the shown BitmapImage is re-encoded as JPEG and its
                                    // bytes are stored.
                                    if (this.IMAGE.Source != null)
                                    {
                                        if (Flag == false)
                                            this.IMAGE.Source = new BitmapImage(new Uri("pack://application:,,,/Personals;component/Images/DefultPerson.png"));
                                        else
                                        {
                                            PayRollPicture pic = new PayRollPicture();
                                            MemoryStream memstream = new MemoryStream();
                                            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                                            // CreateImage returns a BitmapImage, so the cast works
                                            // for an image chosen through Button_Click_1.
                                            encoder.Frames.Add(BitmapFrame.Create(this.IMAGE.Source as BitmapImage));
                                            encoder.Save(memstream);
                                            pic.PICTURE_PICTURE = memstream.GetBuffer();
                                            
                                            pic.PayRollPersonal = oPersonal;
                                            dbGartevel.PayRollPictures.InsertOnSubmit(pic);
                                        }
                                    }
                                }
                                catch (Exception exp)
                                {
                                    ClassExceptions.exeption(exp, "خطا در ثبت عکس");
                                    return;
                                }
                                try
                                {
                                    //تلفن
                                    foreach (var c in this.stackpanelTellMob.Children)
                                    {
                                        // Only addtellmob rows whose text is non-blank after
                                        // trimming produce a PayRollTell. The stored number is the
                                        // untrimmed text.
                                        if (c is addtellmob)
                                        {
                                            string j = (c as addtellmob).txtTelMob.Text;
                                            if (j.Trim() != "")
                                            {
                                                PayRollTell Tell = new PayRollTell();
                                                Tell.TELL_TELL = (c as addtellmob).txtTelMob.Text;
                                                Tell.PayRollPersonal = oPersonal;
                                                dbGartevel.PayRollTells.InsertOnSubmit(Tell);
                                            }
                                        }
                                    }

                                    //موبایل
                                    foreach (var c in this.stackpanelmobile.Children)
                                    {

                                        // Mobiles follow the phone rule: each non-blank addtellmob
                                        // row becomes one PayRollMobile that keeps its raw text.
                                        if (c is addtellmob)
                                        {
                                            string j = (c as addtellmob).txtTelMob.Text;
                                            if (j.Trim() != "")
                                            {
                                                PayRollMobile mobile = new PayRollMobile();
                                                mobile.MOBILE_MOBILE = (c as addtellmob).txtTelMob.Text;
                                                mobile.PayRollPersonal = oPersonal;
                                                dbGartevel.PayRollMobiles.InsertOnSubmit(mobile);
                                            }
                                        }
                                    }

                                }
                                catch (Exception exp)
                                {
                                    ClassExceptions.exeption(exp, "");
                                    return;
                                }


                                try
                                {
                                    // The interview date is stored only when all three parts are
                                    // chosen; workdis was parsed above under the same condition.
                                    if (this.CmbYearDOINTERVIEW.SelectedIndex != 0 && this.CmbMounthDOINTERVIEW.SelectedIndex != 0
                                                    && this.CmbDayDOINTERVIEW.SelectedIndex != 0)
                                        Employ.EMPLOYMENT_DOINTERVIEW = workdis;

                                    // Validation above already required a complete employment
                                    // date, so this condition holds whenever execution reaches it.
                                    if (this.CmbYearEmploy.SelectedIndex != 0 && this.CmbMounthEmploy.SelectedIndex != 0
                                                    && this.CmbDayEmploy.SelectedIndex != 0)
                                        Employ.EMPLOYMENT_EMPLOYMENT_DATE = (EmployingDate);

                                    // The working-time text is taken from the combo's displayed
                                    // selection box item.
                                    Employ.EMPLOYMENT_WOWTIME = CmbWOWTIME.SelectionBoxItem.ToString();
                                    Employ.EMPLOYMENT_TRECORDS = this.TxtTRECORDS.Text.Trim();
                                    Employ.EMPLOYMENT_ERECORDS = this.TxtERECORDS.Text.Trim();
                                    Employ.EMPLOYMENT_ASAID = this.TxtASAID.Text.Trim();
                                    // Blank salary saves as 0. double.Parse uses the current
                                    // culture, so any group separators left by TxtRSALARY_KeyUp
                                    // must match it. Convert.ToInt32 then rounds to the nearest
                                    // integer, with ties going to even: 1500.5 gives 1500 and
                                    // 1501.5 gives 1502.
                                    Employ.EMPLOYMENT_RSALARY = (TxtRSALARY.Text.Trim() == "") ? 0 : Convert.ToInt32(double.Parse(this.TxtRSALARY.Text.ToString()));
                                    Employ.EMPLOYMENT_STAPPEAL = this.TxtSTAPPEAL.Text.Trim();
                                    Employ.EMPLOYMENT_HINTRODUCTION = this.TxtHINTRODUCTION.Text.Trim();
                                    Employ.PayRollPersonal = oPersonal;
                                    dbGartevel.PayRollEmployments.InsertOnSubmit(Employ);
                                }
                                catch (Exception exp)
                                {
                                    ClassExceptions.exeption(exp, "خطا در ثبت مشخصات کاریemploy");
                                    return;
                                }
                                //معرف
                                try
                                {
                                    // Sponsor rows are stored with TITLE 1, and reagent rows
                                    // further down with TITLE 0, in the same table. A row counts
                                    // if phone or name is non-blank or family is non-empty. Family
                                    // is not trimmed, so spaces alone still count.
                                    foreach (var c in this.stackpanelSponsor.Children)
                                    {
                                        if (c is UCReagendSponsor)
                                        {
                                            string j = (c as UCReagendSponsor).TxtTELL.Text;
                                            string q = (c as UCReagendSponsor).TxtNAME.Text;
                                            string k = (c as UCReagendSponsor).TxtFAMILY.Text;
                                            if (j.Trim() != "" || q.Trim() != "" || k != "")
                                            {
                                                PayRollReagentAndTheSponsor Sponsor = new PayRollReagentAndTheSponsor();
                                                Sponsor.REAGENTANDTHESPONSOR_NAME = (c as UCReagendSponsor).TxtNAME.Text;
                                                Sponsor.REAGENTANDTHESPONSOR_FAMILY = (c as UCReagendSponsor).TxtFAMILY.Text;
                                                Sponsor.REAGENTANDTHESPONSOR_TELL = (c as UCReagendSponsor).TxtTELL.Text;
                                                Sponsor.REAGENTANDTHESPONSOR_TITLE = Convert.ToInt16(1);
                                                Sponsor.PayRollPersonal = oPersonal;
                                                dbGartevel.PayRollReagentAndTheSponsors.InsertOnSubmit(Sponsor);
                                            }
                                        }
                                    }
                                }
                                catch (Exception exp)
                                {
                                    ClassExceptions.exeption(exp, "");
                                    return;
                                }
                                //معرفین
                                try
                                {
                                    // Reagent rows are handled like the sponsor loop above; only
                                    // TITLE 0 tells them apart in the shared table.
                                    foreach (var c in this.stackpanelReagent.Children)
                                    {
                                        if (c is UCReagendSponsor)
                                        {
                                            string j = (c as UCReagendSponsor).TxtTELL.Text;
                                            string q = (c as UCReagendSponsor).TxtNAME.Text;
                                            string k = (c as UCReagendSponsor).TxtFAMILY.Text;
                                            if (j.Trim() != "" || q.Trim() != "" || k != "")
                                            {
                                                PayRollReagentAndTheSponsor Reagend = new PayRollReagentAndTheSponsor();
                                                Reagend.REAGENTANDTHESPONSOR_NAME = (c as UCReagendSponsor).TxtNAME.Text;
                                                Reagend.REAGENTANDTHESPONSOR_FAMILY = (c as UCReagendSponsor).TxtFAMILY.Text;
                                                Reagend.REAGENTANDTHESPONSOR_TELL = (c as UCReagendSponsor).TxtTELL.Text;
                                                Reagend.REAGENTANDTHESPONSOR_TITLE = Convert.ToInt16(0);
                                                Reagend.PayRollPersonal = oPersonal;
                                                dbGartevel.PayRollReagentAndTheSponsors.InsertOnSubmit(Reagend);
                                            }
                                        }
                                    }
                                }
                                catch (Exception exp)
                                {
                                    ClassExceptions.exeption(exp, "");
                                    return;
                                }
                                try
                                {
                                    foreach (var c in this.stackpanelDependence.Children)
                                    {
                                        if (c is Personals.FolderPersonalsRegister.UCdependences)
                                        {
                                            string j = (c as Personals.FolderPersonalsRegister.UCdependences).TxtNCode.Text;
                                            string q = (c as Personals.FolderPersonalsRegister.UCdependences).TxtName.Text;
                                            string k = (c as Personals.FolderPersonalsRegister.UCdependences).TxtFamily.Text;
                                            // A dependant row is saved if its national code or
                                            // name is non-blank or its family is non-empty.
                                            if (j.Trim() != "" || q.Trim() != "" || k != "")
                                            {
                                                PayRollDependence Dependence = new PayRollDependence();
                                                Dependence.DEPENDENCE_NCODE = (c as Personals.FolderPersonalsRegister.UCdependences).TxtNCode.Text;
                                                Dependence.DEPENDENCE_NAME = (c as Personals.FolderPersonalsRegister.UCdependences).TxtName.Text;
                                                Dependence.DEPENDENCE_FAMILY = (c as Personals.FolderPersonalsRegister.UCdependences).TxtFamily.Text;
                                                Dependence.DEPENDENCE_IDNUM = (c as Personals.FolderPersonalsRegister.UCdependences).TxtID.Text;
                                                Dependence.DEPENDENCE_FNAME = (c as Personals.FolderPersonalsRegister.UCdependences).TxtFatherName.Text;
                                                // The birth date comes straight from the row's date
                                                // picker, without the combo checks used for the main
                                                // dates.
                                                Dependence.DEPENDENCE_BDATE = (c as Personals.FolderPersonalsRegister.UCdependences).DatePicker.SelectedDateTime;
                                                var gn = (c as Personals.FolderPersonalsRegister.UCdependences).RadioGENDER1.IsChecked;
                                                // IsChecked is a bool?. Calling .Value on null
                                                // throws, and the catch below logs it and abandons
                                                // the save.
                                                if (gn.Value)
                                                    Dependence.DEPENDENCE_GENDER = false;
                                                else
                                                    Dependence.DEPENDENCE_GENDER = true;
                                                Dependence.DEPENDENCE_BPLACE = (c as Personals.FolderPersonalsRegister.UCdependences).TxtBPLACE.Text;
                                                // The relation text comes from the options that
                                                // RadioMARITAL1_Checked and RadioMARITAL2_Checked
                                                // put in the combo; check() counts rows whose
                                                // relation matches the localized child text.
                                                Dependence.DEPENDENCE_DEPEND = (c as Personals.FolderPersonalsRegister.UCdependences).CmbDependence.Text;
                                                Dependence.PayRollPersonal = oPersonal;
                                                dbGartevel.PayRollDependences.InsertOnSubmit(Dependence);
                                            }
                                        }
                                    }
                                }
                                catch (Exception exp)
                                {
                                    ClassExceptions.exeption(exp, "");
                                    return;
                                }

                                // One SubmitChanges writes every queued row. Without an ambient
                                // transaction, LINQ to SQL runs the batch in its own transaction,
                                // so either all of the rows land or none do.
                                dbGartevel.SubmitChanges();
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);
                                ClassSettings CS = new ClassSettings();
                                CS.SaveLog(1695, 0, null, null, null, null, null);
                                // clear() sets Flag back to true at its end, so Flag is true once
                                // this reset sequence finishes.
                                this.Flag = false;
                                this.clear();
                                // clear() emptied every dynamic panel. LoadUserContruls adds one
                                // blank row to each and puts the date combos back on their
                                // placeholders.
                                this.LoadUserContruls();
                                this.AUTONumbers.IsChecked = false;
                                // clear() only blanks TextBoxes, so the child-count label is reset
                                // separately.
                                this.CmbNCHILDREN1.Content = "0";
                                this.IMAGE.Source = new BitmapImage(new Uri("pack://application:,,,/Personals;component/Images/DefultPerson.png"));



                            }
                            else
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PersonalCodeIsAlreadyRegistered", "کد پرسنلی قبلا ثبت شده است"), "", MessageBoxButton.OK);
                                return;
                            }
                        }
                        else
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.NationalCodesAlreadyRegistered", "کد ملی قبلا ثبت شده است"), "", MessageBoxButton.OK);
                            return;
                        }
                    }
                    else
                    {
                        csGartevelMessageBox.Show(Lang.ChangLanguage("Message.InsertFieldsStarMandatory", "وارد کردن فيلدهاي داراي علامت * اجباري است"), "", MessageBoxButton.OK);
                        return;
                    }
                }
                catch (Exception exp)
                {
                    // Catches anything the inner blocks don't, such as a date string that
                    // DateTime.Parse rejects or a failed duplicate query.
                    ClassExceptions.exeption(exp, " خطای ثبت");
                }
            }
        }

        /// <summary>
        /// Keyboard handling for the customer search combo. Tab or Enter on index 0, and Space in
        /// any state, opens the drop-down and focuses frmPerson's search box. If the drop-down is
        /// already open and the search text is empty, these keys toggle it closed. Setting
        /// e.Handled keeps the key from doing its normal job, such as moving focus on Tab.
        /// </summary>
        private void cmbPersonName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Tab || e.Key == Key.Return)
                {
                    if (cmbSearchperson.SelectedIndex == 0)
                    {
                        if (cmbSearchperson.IsDropDownOpen == false)
                        {
                            cmbSearchperson.IsDropDownOpen = true;
                            // Opening can be refused by the ComboBox, so focus moves into the
                            // search box only after the drop-down actually reports itself open.
                            if (cmbSearchperson.IsDropDownOpen == true)
                            {
                                frmPerson.txtSearchCuName.Focus();
                            }
                            e.Handled = true;
                        }
                        else
                        {
                            if (frmPerson.txtSearchCuName.Text == "")
                            {
                                cmbSearchperson.IsDropDownOpen = !cmbSearchperson.IsDropDownOpen;
                                e.Handled = true;
                            }
                        }
                    }
                    else
                    {
                        // On a non-zero index with no customer chosen, the drop-down is opened for
                        // searching. Once a customer exists, the combo is pinned to index 1
                        // instead.
                        if (frmPerson.CustomerCode == null || frmPerson.CustomerCode.Customer_ID <= 0)
                        {
                            if (cmbSearchperson.IsDropDownOpen == false)
                            {
                                cmbSearchperson.IsDropDownOpen = true;
                                frmPerson.txtSearchCuName.Focus();
                                e.Handled = true;
                            }
                        }
                        else
                        {
                            cmbSearchperson.SelectedIndex = 1;
                        }
                    }
                }
                else if (e.Key == Key.Space)
                {
                    if (cmbSearchperson.IsDropDownOpen == false)
                    {
                        cmbSearchperson.IsDropDownOpen = true;
                        if (cmbSearchperson.IsDropDownOpen == true)
                        {
                            frmPerson.txtSearchCuName.Focus();
                        }
                        e.Handled = true;
                    }
                    else
                    {
                        if (frmPerson.txtSearchCuName.Text == "")
                        {
                            cmbSearchperson.IsDropDownOpen = !cmbSearchperson.IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
        public static int rowindex2 = 1;
        public static int ChNummob = 0;
        /// <summary>
        /// Recounts dependants whose relation is the localized "child" text and shows the total in
        /// CmbNCHILDREN1. With no children the label shows 0.
        /// </summary>
        public void check()
        {
            try
            {
                int i = 0;
                foreach (var j in stackpanelDependence.Children)
                {
                    if (j is UCdependences)
                    {
                        // The comparison is against localized text, so it only matches if
                        // UCdependences exposes the same string that RadioMARITAL1_Checked adds to
                        // its relation combo.
                        if ((j as UCdependences).TypeDependence == Lang.ChangLanguage("Fixed.Son", "فرزند"))
                        {
                            i++;
                            CmbNCHILDREN1.Content = i.ToString() ;
                        }

                    }
                }
                // Assigned after the loop as well, so an empty panel or a panel with no child rows
                // shows 0.
                CmbNCHILDREN1.Content = i.ToString();
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Walks the visual tree depth-first, checking each child before its own children, and
        /// yields every element of type T or a subclass at any depth. The walk is lazy: each
        /// level's children are read only when the caller asks for the next item. A null root, or
        /// an element whose visual tree has not been built yet, yields nothing.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }
        /// <summary>
        /// Resets the form area under border1 without touching the combo selections, which
        /// LoadUserContruls resets afterwards. Callers run clear() and then LoadUserContruls,
        /// because this method leaves every dynamic panel empty.
        /// </summary>
        public void clear()
        {
            // Every TextBox under border1 is blanked, including those inside the dynamic row
            // controls, which are removed next anyway.
            var tbs = FindVisualChildren<TextBox>(this.border1);
            foreach (var c in tbs)
            {
                c.Text = "";
            }
            var stp = FindVisualChildren<StackPanel>(this.border1);
            foreach (var k in stp)
            {
                // Every StackPanel except stpAutoNumber loses its children. Because
                // FindVisualChildren is lazy, a panel is emptied before its own subtree is
                // visited, so panels nested inside it are never reached.
                if (k.Name != stpAutoNumber.Name)
                {
                    k.Children.Clear();

                }
            }

            // This runs after the panels are emptied, so RadioMARITAL1_Checked, if it fires, finds
            // no dependant rows to rebuild.
            this.RadioGENDER1.IsChecked = true;
            this.RadioMARITAL1.IsChecked = true;
            // Unchecking runs AUTONumbers_Unchecked, which unlocks and empties both personnel-code
            // boxes.
            this.AUTONumbers.IsChecked = false;
            this.Flag = true;
        }

        /// <summary>
        /// Resets the form the same way a successful save does, except that Flag, the picture and
        /// the child-count label are left as they are.
        /// </summary>
        private void BTNNEW_Click(object sender, RoutedEventArgs e)
        {
            clear();
            LoadUserContruls();
        }

        //شماره موبایل
        private void BtnADDMob_Click(object sender, RoutedEventArgs e)
        {
            addtellmob AddMob = new addtellmob(this, "PersonalRegister");
            // New mobile rows tab in order after the postal code, for example the third row gets
            // TXTPOSTALCODE.TabIndex + 1 + 2.
            AddMob.txtTelMob.TabIndex = TXTPOSTALCODE.TabIndex + 1 + (stackpanelmobile.Children.Count);
            this.stackpanelmobile.Children.Add(AddMob);
        }

        /// <summary>
        /// Called back by addtellmob rows, which are used for both phones and mobiles. Removing
        /// from both panels works because Remove does nothing on the panel that doesn't hold the
        /// row.
        /// </summary>
        public void removeItem(addtellmob atmm)
        {
            this.stackpanelTellMob.Children.Remove(atmm);
            this.stackpanelmobile.Children.Remove(atmm);

        }

        // تلفن

        private void BtnADDTELL_Click(object sender, RoutedEventArgs e)
        {
            addtellmob AddTELL = new addtellmob(this, "PersonalRegister");
            // Phone rows tab in order after the email box, offset by how many phone rows already
            // exist.
            AddTELL.txtTelMob.TabIndex = TxtEMAIL.TabIndex + 1 + (stackpanelTellMob.Children.Count);
            this.stackpanelTellMob.Children.Add(AddTELL);
        }

        private void Btndel_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Fills the four date-combo groups plus the mirrored employment group. Each combo gets its
        /// localized placeholder at index 0 first, which the save and ValidEmployee treat as "not
        /// set". Items are appended without clearing, so the method is meant to run once per
        /// control.
        /// </summary>
        public void formcombodate()
        {
            using (Gartevel_dbGartevel7 dbGartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                DateTime j = DTconvert.ConvertDateTimeEnglishToPersian(DateTime.Now.Date);
                this.CmbDayBDate.Items.Add(Lang.ChangLanguage("General.Day", "روز"));
                this.CmbYearBDATE.Items.Add(Lang.ChangLanguage("Fixed.Year", "سال"));
                this.CmbMounthBDate.Items.Add(Lang.ChangLanguage("General.Month", "ماه"));
                this.CmbDaySTARTWORK.Items.Add(Lang.ChangLanguage("General.Day", "روز"));
                this.CmbYearSTARTWORK.Items.Add(Lang.ChangLanguage("Fixed.Year", "سال"));
                this.CmbMounthSTARTWORK.Items.Add(Lang.ChangLanguage("General.Month", "ماه"));
                this.CmbDayDOINTERVIEW.Items.Add(Lang.ChangLanguage("General.Day", "روز"));
                this.CmbYearDOINTERVIEW.Items.Add(Lang.ChangLanguage("Fixed.Year", "سال"));
                this.CmbMounthDOINTERVIEW.Items.Add(Lang.ChangLanguage("General.Month", "ماه"));
                this.CmbDayEmploy.Items.Add(Lang.ChangLanguage("General.Day", "روز"));
                this.CmbYearEmploy.Items.Add(Lang.ChangLanguage("Fixed.Year", "سال"));
                this.CmbMounthEmploy.Items.Add(Lang.ChangLanguage("General.Month", "ماه"));
                this.CmbDayEmployem.Items.Add(Lang.ChangLanguage("General.Day", "روز"));
                this.CmbYearEmployem.Items.Add(Lang.ChangLanguage("Fixed.Year", "سال"));
                this.CmbMounthEmployem.Items.Add(Lang.ChangLanguage("General.Month", "ماه"));

                DateTime date = DateTime.Now;
                PersianCalendar p = new PersianCalendar();
                // Years run from 1325 up to the current Persian year plus one, so a current year
                // of 1403 makes the list end at 1404.
                int year = p.GetYear(date) + 1;
                for (int i = 1325; i <= year; i++)
                {
                    this.CmbYearBDATE.Items.Add(i);
                    this.CmbYearSTARTWORK.Items.Add(i);
                    this.CmbYearDOINTERVIEW.Items.Add(i);
                    this.CmbYearEmploy.Items.Add(i);
                    this.CmbYearEmployem.Items.Add(i);
                }
                for (int i = 1; i <= 12; i++)
                {
                    this.CmbMounthSTARTWORK.Items.Add(i);
                    this.CmbMounthBDate.Items.Add(i);
                    this.CmbMounthDOINTERVIEW.Items.Add(i);
                    this.CmbMounthEmploy.Items.Add(i);
                    this.CmbMounthEmployem.Items.Add(i);
                }
                // Every month offers days 1 to 31, so the parse in BtnSAVE_Click is what decides
                // whether a given day fits its month.
                for (int i = 1; i <= 31; i++)
                {
                    this.CmbDayBDate.Items.Add(i);
                    this.CmbDaySTARTWORK.Items.Add(i);
                    this.CmbDayDOINTERVIEW.Items.Add(i);
                    this.CmbDayEmploy.Items.Add(i);
                    this.CmbDayEmployem.Items.Add(i);
                }
                // These default selections come from j through PersianCalendar.
                // UserControl_Loaded_1 calls LoadUserContruls right after, which sets every date
                // combo back to index 0.
                this.CmbDayBDate.SelectedValue = p.GetYear(j.Date);
                this.CmbMounthBDate.SelectedValue = p.GetMonth(j.Date);
                this.CmbYearBDATE.SelectedValue = p.GetYear(j.Date);
                this.CmbYearEmploy.SelectedValue = p.GetYear(j.Date);
                this.CmbYearSTARTWORK.SelectedValue = p.GetYear(j.Date);
                this.CmbMounthSTARTWORK.SelectedValue = p.GetMonth(j.Date);
                this.CmbDaySTARTWORK.SelectedValue = p.GetDayOfMonth(j.Date);
                this.CmbDayEmploy.SelectedValue = p.GetDayOfMonth(j.Date);
                this.CmbYearDOINTERVIEW.SelectedValue = p.GetYear(j.Date);
                this.CmbMounthDOINTERVIEW.SelectedValue = p.GetMonth(j.Date);
                this.CmbDayDOINTERVIEW.SelectedValue = p.GetDayOfMonth(j.Date);
                this.CmbMounthEmploy.SelectedValue = p.GetMonth(j.Date);

                // The group list is rebuilt with "no group" as an untagged first item, followed by
                // one item per group with the group's ID in Tag. btnAddGroup_Click repeats this
                // after a group is added.
                List<PayRollEmployerGroup> emp = dbGartevel.PayRollEmployerGroups.ToList();
                {
                    this.cmbGroupname.Items.Clear();
                    ComboBoxItem cmbitem = new ComboBoxItem();
                    cmbitem.Content = Lang.ChangLanguage("PayRoll.NoGroup", "بدون گروه");
                    this.cmbGroupname.Items.Add(cmbitem);
                    foreach (var c in emp)
                    {
                        ComboBoxItem cmbitem1 = new ComboBoxItem();
                        cmbitem1.Content = c.EmployerGroup_Name;
                        cmbitem1.Tag = c.ID;
                        this.cmbGroupname.Items.Add(cmbitem1);
                    }
                    cmbGroupname.SelectedIndex = 0;
                }
                
                }
        }

        /// <summary>
        /// Initialises only when flagstart is true. formcombodate must run before LoadUserContruls,
        /// because the latter selects index 0 in combos the former fills.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            if (flagstart == true)
            {
                formcombodate();
                LoadUserContruls();
                LoadCostCenter();
            }
        }

        private void LoadCostCenter()
        {
            // A non-empty list means it was already filled, so a repeated Loaded event does not
            // add duplicate cost centers.
            if (cmbCostCenter.Items.Count > 0)
                return;
            RepositoryService repository = new RepositoryService();
            this.cmbCostCenter.Items.Clear();
            // Placeholder with Tag 0, which BtnSAVE_Click stores as cost center 0.
            this.cmbCostCenter.Items.Add(new ComboBoxItem() { Content = "انتخاب کنید", Tag = 0 });
            List<floatCode> codes = repository.GetAllFolatCode();
            foreach (var c in codes)
            {
                ComboBoxItem cmbitem = new ComboBoxItem();
                cmbitem.Content = c.floatCode_Title;
                cmbitem.Tag = c.ID;
                this.cmbCostCenter.Items.Add(cmbitem);
            }
        }
        

        /// <summary>
        /// Adds a dependant row and places its ten fields in tab order after RadioMARITAL2. The row
        /// is added before the loop, so the panel is never empty inside it. b starts at 1 and rises
        /// once per child, and the last dependant row visited sets the final values. For example,
        /// adding a third row to a panel of dependant rows only ends with b = 4, so TxtNCode gets
        /// RadioMARITAL2.TabIndex + 1 + 40.
        /// </summary>
        private void BtnDependence_Click_1(object sender, RoutedEventArgs e)
        {
            int b = 1;
            var Add = new UCdependences(this, "PersonalRegister");
            this.stackpanelDependence.Children.Add(Add);
            foreach (var k in stackpanelDependence.Children)
            {
                b++;
                if (k is UCdependences)
                {
                    if (stackpanelDependence.Children.Count >= 1)
                    {
                        Add.TxtNCode.TabIndex = RadioMARITAL2.TabIndex + 1 + (b * 10);
                        Add.TxtName.TabIndex = RadioMARITAL2.TabIndex + 2 + (b * 10);
                        Add.TxtFamily.TabIndex = RadioMARITAL2.TabIndex + 3 + (b * 10);
                        Add.TxtID.TabIndex = RadioMARITAL2.TabIndex + 4 + (b * 10);
                        Add.TxtFatherName.TabIndex = RadioMARITAL2.TabIndex + 5 + (b * 10);
                        Add.DatePicker.TabIndex = RadioMARITAL2.TabIndex + 6 + (b * 10);
                        Add.RadioGENDER1.TabIndex = RadioMARITAL2.TabIndex + 7 + (b * 10);
                        Add.RadioGENDER2.TabIndex = RadioMARITAL2.TabIndex + 8 + (b * 10);
                        Add.TxtBPLACE.TabIndex = RadioMARITAL2.TabIndex + 9 + (b * 10);
                        Add.CmbDependence.TabIndex = RadioMARITAL2.TabIndex + 10 + (b * 10);
                    }
                    else
                    {
                        Add.TxtNCode.TabIndex = RadioMARITAL2.TabIndex + 1 + (b);
                        Add.TxtName.TabIndex = RadioMARITAL2.TabIndex + 2 + (b);
                        Add.TxtFamily.TabIndex = RadioMARITAL2.TabIndex + 3 + (b);
                        Add.TxtID.TabIndex = RadioMARITAL2.TabIndex + 4 + (b);
                        Add.TxtFatherName.TabIndex = RadioMARITAL2.TabIndex + 5 + (b);
                        Add.DatePicker.TabIndex = RadioMARITAL2.TabIndex + 6 + (b);
                        Add.RadioGENDER1.TabIndex = RadioMARITAL2.TabIndex + 7 + (b);
                        Add.RadioGENDER2.TabIndex = RadioMARITAL2.TabIndex + 8 + (b);
                        Add.TxtBPLACE.TabIndex = RadioMARITAL2.TabIndex + 9 + (b);
                        Add.CmbDependence.TabIndex = RadioMARITAL2.TabIndex + 10 + (b);
                    }
                }
            }

        }
        /// <summary>
        /// Called back by a UCdependences row. After removal the child count is recomputed, since
        /// the removed row may have been a child.
        /// </summary>
        public void ItemRemoveDep(UCdependences RUcDep)
        {
            this.stackpanelDependence.Children.Remove(RUcDep);
            this.check();
        }
        public static int rowindex3 = 0;
        public static int ChNumTellGrid = 0;
        public static int rowindex4 = 0;
        /// <summary>
        /// Adds a reagent row whose three fields tab after TxtARANK, three tab slots per existing
        /// row. With two rows present the new fields get ARANK+7, ARANK+8 and ARANK+9. With no
        /// rows, both branches give ARANK+1 to ARANK+3.
        /// </summary>
        private void BtnReagent_Click_1(object sender, RoutedEventArgs e)
        {
            UCReagendSponsor add = new UCReagendSponsor(this, "PersonalRegister");
            if (stackpanelReagent.Children.Count >= 1)
            {
                add.TxtNAME.TabIndex = TxtARANK.TabIndex + 1 + (stackpanelReagent.Children.Count * 3);
                add.TxtFAMILY.TabIndex = TxtARANK.TabIndex + 2 + (stackpanelReagent.Children.Count * 3);
                add.TxtTELL.TabIndex = TxtARANK.TabIndex + 3 + (stackpanelReagent.Children.Count * 3);
            }
            else
            {
                add.TxtNAME.TabIndex = TxtARANK.TabIndex + 1 + (stackpanelReagent.Children.Count);
                add.TxtFAMILY.TabIndex = TxtARANK.TabIndex + 2 + (stackpanelReagent.Children.Count);
                add.TxtTELL.TabIndex = TxtARANK.TabIndex + 3 + (stackpanelReagent.Children.Count);
            }
            this.stackpanelReagent.Children.Add(add);
        }
        /// <summary>
        /// Shared by reagent and sponsor rows, which are the same UCReagendSponsor type; removing
        /// from the panel that doesn't hold the row does nothing.
        /// </summary>
        public void ItemRemoveReag(UCReagendSponsor irr)
        {
            this.stackpanelReagent.Children.Remove(irr);
            this.stackpanelSponsor.Children.Remove(irr);
        }

        /// <summary>
        /// Sponsor rows tab after BtnReagent, three tab slots per existing sponsor row, following
        /// the same pattern as BtnReagent_Click_1.
        /// </summary>
        private void BtnSponsor_Click(object sender, RoutedEventArgs e)
        {
            UCReagendSponsor add = new UCReagendSponsor(this, "PersonalRegister");
            if (stackpanelSponsor.Children.Count >= 1)
            {
                add.TxtNAME.TabIndex = BtnReagent.TabIndex + 1 + (stackpanelSponsor.Children.Count * 3);
                add.TxtFAMILY.TabIndex = BtnReagent.TabIndex + 2 + (stackpanelSponsor.Children.Count * 3);
                add.TxtTELL.TabIndex = BtnReagent.TabIndex + 3 + (stackpanelSponsor.Children.Count * 3);
            }
            else
            {
                add.TxtNAME.TabIndex = BtnReagent.TabIndex + 1 + (stackpanelSponsor.Children.Count);
                add.TxtFAMILY.TabIndex = BtnReagent.TabIndex + 2 + (stackpanelSponsor.Children.Count);
                add.TxtTELL.TabIndex = BtnReagent.TabIndex + 3 + (stackpanelSponsor.Children.Count);
            }
            this.stackpanelSponsor.Children.Add(add);
        }

        private void LstNCHILDREN_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Checking the first gender radio disables military status, so BtnSAVE_Click leaves
        /// PERSON_MSTATUS unset. The flagstart check ignores Checked events raised while the XAML
        /// loads.
        /// </summary>
        private void RadioGENDER1_Checked(object sender, RoutedEventArgs e)
        {
            if (flagstart == true)
                this.CmbMSTATUS.IsEnabled = false;
        }

        /// <summary>
        /// Checking the second gender radio enables military status so that BtnSAVE_Click stores
        /// it.
        /// </summary>
        private void RadioGENDER2_Checked(object sender, RoutedEventArgs e)
        {
            if (flagstart == true)
                this.CmbMSTATUS.IsEnabled = true;
        }

        /// <summary>
        /// This and the handlers below build a manual Enter-key chain from field to field, since
        /// plain Enter does not move focus in a WPF TextBox.
        /// </summary>
        private void TxtNCODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtNAME.Focus();
        }

        private void TxtNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtFAMILY.Focus();
        }

        private void TxtFAMILY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtFNAME.Focus();
        }

        private void TxtFNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtIDNum.Focus();
        }

        private void TxtIDNum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.RadioGENDER1.Focus();
        }

        private void TxtNationality_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtRELIGION.Focus();
        }

        private void TxtRELIGION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtGILDER.Focus();
        }

        private void TxtGILDER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.CmbDayBDate.Focus();
        }

        private void TxtPLACEB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtPLACEBD.Focus();
        }

        private void TxtPLACEBD_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Enter in a phone box adds another phone row rather than moving on.
        /// </summary>
        private void txtTELL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.BtnADDTELL_Click(sender, e);
        }

        private void TxtMOB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.BtnADDMob_Click(sender, e);
        }

        private void TxtEDU_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtEDUAS.Focus();
        }

        private void TxtEDUAS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtPGRADUATION.Focus();
        }

        private void TxtPGRADUATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtARANK.Focus();
        }

        /// <summary>
        /// Enter or Tab moves into the first reagent row. The catch covers a first child that is
        /// not a UCReagendSponsor, where the cast gives null.
        /// </summary>
        private void TxtARANK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                if (this.stackpanelReagent.Children.Count != 0)
                {
                    try
                    {
                        (this.stackpanelReagent.Children[0] as UCReagendSponsor).TxtNAME.Focus();
                    }
                    catch (Exception exp)
                    {
                        ClassExceptions.exeption(exp, "");
                    }
                }
            }
        }

        private void TxtHSTATUS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.RadioMARITAL1.Focus();
        }

        private void TxtNPERSSONAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtJOB.Focus();
        }

        private void TxtJOB_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtENTERPRISE.Focus();
        }

        private void TxtENTERPRISE_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void TxtTCOOPERATION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.CmbDaySTARTWORK.Focus();
        }

        /// <summary>
        /// In the date combos, the Left arrow moves from day to month to year and then on to the
        /// next field.
        /// </summary>
        private void CmbDaySTARTWORK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
                this.CmbMounthSTARTWORK.Focus();
        }

        private void CmbMounthSTARTWORK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
                this.CmbYearSTARTWORK.Focus();
        }

        private void CmbYearSTARTWORK_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
                this.TxtA2NUMBER.Focus();
        }

        private void TxtAMOUNTWHPM_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void TxtGNAME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtA1NUMBER.Focus();
        }

        private void TxtA1NUMBER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtA2NUMBER.Focus();
        }

        /// <summary>
        /// Enter in TxtA2NUMBER goes back to TxtA1NUMBER, and Enter in TxtA1NUMBER comes here, so
        /// Enter alternates between the two boxes.
        /// </summary>
        private void TxtA2NUMBER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtA1NUMBER.Focus();
        }

        private void TxtINSNUMBER_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtTTAX.Focus();
        }

        private void TxtTINSURANCE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtPPAYMENT.Focus();
        }

        private void TxtTTAX_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtTINSURANCE.Focus();
        }

        private void TxtPPAYMENT_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.CmbHSTATUS.Focus();
        }

        private void CmbDayDOINTERVIEW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
                this.CmbMounthDOINTERVIEW.Focus();
        }

        private void CmbMounthDOINTERVIEW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
                this.CmbYearDOINTERVIEW.Focus();
        }

        private void CmbYearDOINTERVIEW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
                this.TxtSTAPPEAL.Focus();
        }

        private void TxtSTAPPEAL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.CmbWOWTIME.Focus();
        }

        private void CmbWOWTIME_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left)
                this.TxtTRECORDS.Focus();
        }

        private void TxtTRECORDS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtERECORDS.Focus();
        }

        private void TxtERECORDS_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtRSALARY.Focus();
        }

        private void TxtRSALARY_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtHINTRODUCTION.Focus();
        }

        private void TxtHINTRODUCTION_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                this.TxtASAID.Focus();
        }

        private void TxtASAID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the last field of the chain saves. The KeyEventArgs is passed on as the
            // RoutedEventArgs the click handler expects.
            if (e.Key == Key.Return)
                this.BtnSAVE_Click(sender, e);
        }

        /// <summary>
        /// Each typed chunk of text must convert to an Int32, or e.Handled cancels it. A lone "-"
        /// or "+" throws FormatException and is refused. Convert.ToInt32 parses only ASCII digits,
        /// so digits from other scripts are refused too. The numeric-only handlers below work the
        /// same way.
        /// </summary>
        private void TxtMOBILE_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }

        }

        private void TxtNCODE_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }

        }

        private void TXTPOSTALCODE_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtRSALARY_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                double x = System.Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtIDNum_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtPLACEBD_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtBPAYMENT_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                double x = System.Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtTELL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtNPERSSONAL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtAMOUNTWHPM_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtA1NUMBER_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int value;
            // Unlike the other numeric boxes, this one accepts "-" as well as digits.
            if (!int.TryParse(e.Text, out value) &&
                !(e.Text == "-"))
            {
                e.Handled = true;
            }
        }

        private void TxtINSNUMBER_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtA2NUMBER_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtIDNum_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void TxtMOB_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                int x = System.Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Replaces every merged dictionary with the single one at Name, which may be a relative or
        /// absolute URI. An invalid URI throws to the caller before the old dictionaries would be
        /// restored.
        /// </summary>
        public void Dictionary(string Name)
        {
            this.NameDictionary = Name;
            this.Resources.MergedDictionaries.Clear();
            Uri Source = new Uri(Name, UriKind.RelativeOrAbsolute);
            var uri = new ResourceDictionary() { Source = Source };
            this.Resources.MergedDictionaries.Add(uri);
        }
        
        /// <summary>
        /// Adds one blank row to each of the five dynamic panels, with tab indexes placed after
        /// fixed anchor controls, then puts every date combo on its index-0 placeholder. Setting
        /// the Employ and Employem combos to 0 runs their mirroring SelectionChanged handlers,
        /// which also reset the start-work combos and show the employment-date labels through
        /// ValidEmployee.
        /// </summary>
        public void LoadUserContruls()
        {
            UCdependences UCDEP = new UCdependences(this, "PersonalRegister");
            // Tab indexes follow RadioMARITAL2, offset by the number of rows already in the panel,
            // which is 0 right after clear().
            UCDEP.TxtNCode.TabIndex = RadioMARITAL2.TabIndex + 1 + (stackpanelDependence.Children.Count);
            UCDEP.TxtName.TabIndex = RadioMARITAL2.TabIndex + 2 + (stackpanelDependence.Children.Count);
            UCDEP.TxtFamily.TabIndex = RadioMARITAL2.TabIndex + 3 + (stackpanelDependence.Children.Count);
            UCDEP.TxtID.TabIndex = RadioMARITAL2.TabIndex + 4 + (stackpanelDependence.Children.Count);
            UCDEP.TxtFatherName.TabIndex = RadioMARITAL2.TabIndex + 5 + (stackpanelDependence.Children.Count);
            UCDEP.DatePicker.TabIndex = RadioMARITAL2.TabIndex + 6 + (stackpanelDependence.Children.Count);
            UCDEP.RadioGENDER1.TabIndex = RadioMARITAL2.TabIndex + 7 + (stackpanelDependence.Children.Count);
            UCDEP.RadioGENDER2.TabIndex = RadioMARITAL2.TabIndex + 8 + (stackpanelDependence.Children.Count);
            UCDEP.TxtBPLACE.TabIndex = RadioMARITAL2.TabIndex + 9 + (stackpanelDependence.Children.Count);
            UCDEP.CmbDependence.TabIndex = RadioMARITAL2.TabIndex + 10 + (stackpanelDependence.Children.Count);
            this.stackpanelDependence.Children.Add(UCDEP);

            //تلفن
            addtellmob AddTel = new addtellmob(this, "PersonalRegister");
            AddTel.txtTelMob.TabIndex = TxtEMAIL.TabIndex + 1 + (stackpanelTellMob.Children.Count);
            this.stackpanelTellMob.Children.Add(AddTel);
            //معرفین
            UCReagendSponsor UCREAS = new UCReagendSponsor(this, "PersonalRegister");
            UCREAS.TxtNAME.TabIndex = TxtARANK.TabIndex + 1 + (stackpanelReagent.Children.Count);
            UCREAS.TxtFAMILY.TabIndex = TxtARANK.TabIndex + 2 + (stackpanelReagent.Children.Count);
            UCREAS.TxtTELL.TabIndex = TxtARANK.TabIndex + 3 + (stackpanelReagent.Children.Count);
            this.stackpanelReagent.Children.Add(UCREAS);
            //معرف
            UCReagendSponsor UCSPON = new UCReagendSponsor(this, "PersonalRegister");
            UCSPON.TxtNAME.TabIndex = BtnReagent.TabIndex + 1 + (stackpanelSponsor.Children.Count);
            UCSPON.TxtFAMILY.TabIndex = BtnReagent.TabIndex + 2 + (stackpanelSponsor.Children.Count);
            UCSPON.TxtTELL.TabIndex = BtnReagent.TabIndex + 3 + (stackpanelSponsor.Children.Count);
            this.stackpanelSponsor.Children.Add(UCSPON);

            addtellmob AddMob = new addtellmob(this, "PersonalRegister");
            AddMob.txtTelMob.TabIndex = TXTPOSTALCODE.TabIndex + 1 + (stackpanelmobile.Children.Count);
            this.stackpanelmobile.Children.Add(AddMob);
            DateTime j = DTconvert.ConvertDateTimeEnglishToPersian(DateTime.Now.Date);
            CmbDayBDate.SelectedIndex = 0;
            CmbMounthBDate.SelectedIndex = 0;
            CmbYearBDATE.SelectedIndex = 0;
            CmbYearEmploy.SelectedIndex = 0;
            CmbYearEmployem.SelectedIndex = 0;
            CmbYearSTARTWORK.SelectedIndex = 0;
            CmbMounthSTARTWORK.SelectedIndex = 0;
            CmbDaySTARTWORK.SelectedIndex = 0;
            CmbDayEmploy.SelectedIndex = 0;
            CmbDayEmployem.SelectedIndex = 0;
            CmbYearDOINTERVIEW.SelectedIndex = 0;
            CmbMounthDOINTERVIEW.SelectedIndex = 0;
            CmbDayDOINTERVIEW.SelectedIndex = 0;

            CmbMounthEmploy.SelectedIndex = 0;
            CmbMounthEmployem.SelectedIndex = 0;


        }

        /// <summary>
        /// Lets the user pick one image file and shows it scaled through CreateImage. Flag is set
        /// only after a successful pick, so a cancelled dialog leaves the picture state alone.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.Multiselect = false;
                dlg.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
                // ShowDialog returns bool?; a cancel gives false.
                if ((bool)dlg.ShowDialog())
                {
                    this.IMAGE.Source = CreateImage(new BitmapImage(new Uri(dlg.FileName, UriKind.RelativeOrAbsolute)), 100, 100);
                    this.Flag = true;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Re-encodes the source as JPEG in memory and decodes it again at the requested size. When
        /// both sizes are positive the aspect ratio is not kept, so a 400x200 source becomes
        /// 100x100. A non-positive size is ignored in that dimension. BtnSAVE_Click encodes the
        /// result again when saving.
        /// </summary>
        private static BitmapImage CreateImage(BitmapImage imageSource, int decodePixelWidth, int decodePixelHeight)
        {

            MemoryStream memstream = new MemoryStream();
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(imageSource));
            encoder.Save(memstream);

            byte[] buffer = memstream.GetBuffer();

            if (buffer == null)
                return null;
            BitmapImage img = new BitmapImage();
            img.BeginInit();

            if (decodePixelWidth > 0)
            {
                img.DecodePixelWidth = decodePixelWidth;
            }
            if (decodePixelHeight > 0)
            {
                img.DecodePixelHeight = decodePixelHeight;
            }
            img.StreamSource = new MemoryStream(buffer);
            img.CreateOptions = BitmapCreateOptions.None;
            img.CacheOption = BitmapCacheOption.Default;
            img.EndInit();

            return img;
        }

        /// <summary>
        /// Rebuilds every dependant row's relation list as parent and child only, dropping spouse.
        /// The selected relation text is lost with Items.Clear.
        /// </summary>
        private void RadioMARITAL1_Checked(object sender, RoutedEventArgs e)
        {

            foreach (var j in this.stackpanelDependence.Children)
            {
                if (j is UCdependences)
                {
                    (j as UCdependences).CmbDependence.Items.Clear();
                    (j as UCdependences).CmbDependence.Items.Add(Lang.ChangLanguage("PayRoll.Valed", "والدین"));
                    (j as UCdependences).CmbDependence.Items.Add(Lang.ChangLanguage("Fixed.Son", "فرزند"));
                }
            }
        }

        /// <summary>
        /// Appends spouse to each dependant row's relation list. Checked fires only when the radio
        /// changes to checked, so one toggle adds it once. Going back through RadioMARITAL1_Checked
        /// rebuilds the lists without it.
        /// </summary>
        private void RadioMARITAL2_Checked(object sender, RoutedEventArgs e)
        {
            foreach (var j in this.stackpanelDependence.Children)
            {
                if (j is UCdependences)
                {
                    (j as UCdependences).CmbDependence.Items.Add(Lang.ChangLanguage("PayRoll.Spouse", "همسر"));
                }
            }
        }

        private void TxtNCODE_LostFocus(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Proposes the next personnel code as the largest existing code plus one. Both code boxes
        /// are then locked and both auto-number boxes checked, and autonumt keeps the second
        /// Checked event from repeating the work.
        /// </summary>
        private void AUTONumbers_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbGartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (autonumt == false)
                    {
                        // Every personal row is loaded into memory, because the ordering below
                        // uses double.Parse on the client.
                        var q = dbGartevel.PayRollPersonals.Select(p => p).ToList();
                        if (q.Count != 0)
                        {
                            // Codes are ordered as numbers, not text. For "9", "10" and "2" the
                            // top code is 10, so the next code is 11; a text sort would have
                            // picked "9". A code that doesn't parse throws once First() runs the
                            // sort, and the catch logs it.
                            var last = q.OrderByDescending(w => double.Parse(w.PERSONAL_NPERSSONAL));
                            if (last != null)
                            {
                                this.TxtNPERSSONAL.Text = (double.Parse(last.First().PERSONAL_NPERSSONAL) + 1).ToString();
                                this.TxtNPERSSONALem.Text = (double.Parse(last.First().PERSONAL_NPERSSONAL) + 1).ToString();
                            }
                        }
                        else
                        {
                            // With no personnel yet, numbering starts at 1.
                            this.TxtNPERSSONAL.Text = "1";
                            this.TxtNPERSSONALem.Text = "1";
                        }

                        this.TxtNPERSSONAL.IsEnabled = false;
                        this.TxtNPERSSONALem.IsEnabled = false;
                        autonumt = true;
                        this.AUTONumbers.IsChecked = true;
                        this.AUTONumbersem.IsChecked = true;
                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "خطا در بازیابی شماره پرسنلی");
            }
        }

        /// <summary>
        /// Shows both employment-date warning labels whenever any part of the employment date is
        /// still on its placeholder, and hides them once all three parts are chosen.
        /// </summary>
        private void ValidEmployee()
        {
            if (this.CmbDayEmploy.SelectedIndex != 0 && this.CmbMounthEmploy.SelectedIndex != 0 && this.CmbYearEmploy.SelectedIndex != 0)
            {
                this.lblvalidEmploy.Visibility = Visibility.Hidden;
                this.lblvalidEmployem.Visibility = Visibility.Hidden;
            }
            else
            {
                this.lblvalidEmploy.Visibility = Visibility.Visible;
                this.lblvalidEmployem.Visibility = Visibility.Visible;
            }
        }

        private void CmbDayEmploy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Copies the choice into the mirrored combo. Setting a SelectedIndex to the value it
            // already has raises no SelectionChanged, so the back-and-forth between Employ and
            // Employem stops after one round.
            this.CmbDayEmployem.SelectedIndex = this.CmbDayEmploy.SelectedIndex;
            this.ValidEmployee();
        }

        private void CmbMounthEmploy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.CmbMounthEmployem.SelectedIndex = this.CmbMounthEmploy.SelectedIndex;
            this.ValidEmployee();
        }

        private void CmbYearEmploy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.CmbYearEmployem.SelectedIndex = this.CmbYearEmploy.SelectedIndex;
            this.ValidEmployee();
        }

        private void TXTPOSTALCODE_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                if (this.stackpanelmobile.Children.Count != 0)
                {
                    try
                    {
                        (this.stackpanelmobile.Children[0] as addtellmob).txtTelMob.Focus();
                    }
                    catch (Exception exp)
                    {
                        ClassExceptions.exeption(exp, "");
                        return;
                    }
                }
            }

        }

        private void TxtEMAIL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                if (this.stackpanelTellMob.Children.Count != 0)
                {
                    try
                    {
                        (this.stackpanelTellMob.Children[0] as addtellmob).txtTelMob.Focus();
                    }
                    catch (Exception exp)
                    {
                        ClassExceptions.exeption(exp, "");
                        return;
                    }
                }
            }
        }

        private void RadioMARITAL2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                if (this.stackpanelDependence.Children.Count != 0)
                {
                    try
                    {
                        (this.stackpanelDependence.Children[0] as UCdependences).TxtNCode.Focus();
                    }
                    catch (Exception exp)
                    {
                        ClassExceptions.exeption(exp, "");
                    }
                }
            }


        }


        private void BtnReagent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                if (this.stackpanelSponsor.Children.Count != 0)
                {
                    try
                    {
                        (this.stackpanelSponsor.Children[0] as UCReagendSponsor).TxtNAME.Focus();
                    }
                    catch (Exception exp)
                    {
                        ClassExceptions.exeption(exp, "");
                    }
                }
            }


        }

        /// <summary>
        /// Re-formats the salary while typing, using fa-IR digit grouping with no decimals. For
        /// example 1234567 is shown with fa-IR group separators between 1, 234 and 567, and the
        /// caret moves to the end. The next key's parse uses the current culture with
        /// AllowThousands only. If that culture's group separator differs from fa-IR's, the parse
        /// throws and is logged.
        /// </summary>
        private void TxtRSALARY_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (TxtRSALARY.Text != "")
                {
                        CultureInfo newCulture2 = new CultureInfo("fa-IR");
                        double d = Double.Parse(TxtRSALARY.Text, System.Globalization.NumberStyles.AllowThousands);
                       

                        TxtRSALARY.Text = String.Format(newCulture2, "{0:N0}", d);
                        TxtRSALARY.Select(this.TxtRSALARY.Text.Length, 0);
                    
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "مشکل در  string format");
            }

        }

        private void Txtfocus_GotFocus(object sender, RoutedEventArgs e)
        {
            // Switches the keyboard input language to the culture with identifier 1065 when a
            // field wired to this handler gains focus. txtfocusen_GotFocus does the same with
            // en-US.
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));
        }

        private void txtfocusen_GotFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("en-US"));

        }

        /// <summary>
        /// Unlocks and empties both personnel code boxes. If the other check box is still checked,
        /// it is unchecked too, so auto-numbering is switched off in both.
        /// </summary>
        private void AUTONumbers_Unchecked(object sender, RoutedEventArgs e)
        {
            this.TxtNPERSSONAL.IsEnabled = true;
            this.TxtNPERSSONAL.Text = "";

            this.TxtNPERSSONALem.IsEnabled = true;
            this.TxtNPERSSONALem.Text = "";

            // Unchecking the other box can run this handler again; that pass only repeats the same
            // clearing.
            this.AUTONumbersem.IsChecked = false;
            this.AUTONumbers.IsChecked = false;



            // Cleared so that the next check computes a fresh code.
            autonumt = false;
        }
        /// <summary>
        /// Queues deletes for the personal row keyed by personidrollback and for its child rows. It
        /// takes the first person, picture, phone, mobile and employment row and every
        /// sponsor/reagent and dependant row. Children are queued before the parent row.
        /// </summary>
        public void personDelerRollBack()
        {
            try
            {
                using (Gartevel_dbGartevel7 dbGartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    PayRollPerson dclient = dbGartevel.PayRollPersons.Where(w => w.PERSONALID == personidrollback).FirstOrDefault();
                    dbGartevel.PayRollPersons.DeleteOnSubmit(dclient);
                    PayRollPicture dpic = dbGartevel.PayRollPictures.Where(w => w.PERSONALID == personidrollback).FirstOrDefault();
                    dbGartevel.PayRollPictures.DeleteOnSubmit(dpic);
                    var drep = dbGartevel.PayRollReagentAndTheSponsors.Where(w => w.PERSONALID == personidrollback);
                    dbGartevel.PayRollReagentAndTheSponsors.DeleteAllOnSubmit(drep);
                    PayRollTell dtel = dbGartevel.PayRollTells.Where(w => w.PERSONALID == personidrollback).FirstOrDefault();
                    dbGartevel.PayRollTells.DeleteOnSubmit(dtel);
                    PayRollMobile dmob = dbGartevel.PayRollMobiles.Where(w => w.PERSONALID == personidrollback).FirstOrDefault();
                    dbGartevel.PayRollMobiles.DeleteOnSubmit(dmob);
                    var dep = dbGartevel.PayRollDependences.Where(w => w.PERSONALID == personidrollback);
                    dbGartevel.PayRollDependences.DeleteAllOnSubmit(dep);
                    PayRollEmployment dempl = dbGartevel.PayRollEmployments.Where(w => w.PERSONALID == personidrollback).FirstOrDefault();
                    dbGartevel.PayRollEmployments.DeleteOnSubmit(dempl);
                    PayRollPersonal dpers = dbGartevel.PayRollPersonals.Where(w => w.PERSONALID == personidrollback).FirstOrDefault();
                    dbGartevel.PayRollPersonals.DeleteOnSubmit(dpers);
                }
            }    
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "خطا در رول بک");
            }
        }

        /// <summary>
        /// Copies the code into the mirrored box and warns if it already exists. The text is kept,
        /// and BtnSAVE_Click checks for a duplicate again before inserting.
        /// </summary>
        private void TxtNPERSSONAL_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbGartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (this.TxtNPERSSONAL.Text != "")
                    {
                        this.TxtNPERSSONALem.Text = this.TxtNPERSSONAL.Text;
                        var q = dbGartevel.PayRollPersonals.Where(n => n.PERSONAL_NPERSSONAL == this.TxtNPERSSONAL.Text).ToList();
                        if (q.Count != 0)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PersonalCodeIsAlreadyRegistered", "کد پرسنلی قبلا ثبت شده است") + " \n" + Lang.ChangLanguage("PayRoll.PleaseEnterDifferentCode", "لطفا کد دیگری وارد کنید"), "", MessageBoxButton.OK);
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "خطا در جستجوی کد پرسنلی");
            }
        }

        /// <summary>
        /// Each of the following LostFocus handlers copies a name or family into its twin box,
        /// because the form shows these fields in two places.
        /// </summary>
        private void TxtNAMEem_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                this.TxtNAME.Text = this.TxtNAMEem.Text;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void TxtNAME_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                this.TxtNAMEem.Text = this.TxtNAME.Text;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void TxtFAMILY_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                this.TxtFAMILYem.Text = this.TxtFAMILY.Text;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void TxtFAMILYem_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                this.TxtFAMILY.Text = this.TxtFAMILYem.Text;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Mirror of TxtNPERSSONAL_LostFocus for the second personnel-code box, with the same
        /// duplicate warning.
        /// </summary>
        private void TxtNPERSSONALem_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbGartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (this.TxtNPERSSONALem.Text != "")
                    {
                        this.TxtNPERSSONAL.Text = this.TxtNPERSSONALem.Text;
                        var q = dbGartevel.PayRollPersonals.Where(n => n.PERSONAL_NPERSSONAL == this.TxtNPERSSONALem.Text).ToList();
                        if (q.Count != 0)
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Fixed.PersonalCodeIsAlreadyRegistered", "کد پرسنلی قبلا ثبت شده است") + " \n" + Lang.ChangLanguage("PayRoll.PleaseEnterDifferentCode", "لطفا کد دیگری وارد کنید"), "", MessageBoxButton.OK);
                        }
                    }
                }

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "خطا در جستجوی کد پرسنلی");
            }
        }
        /// <summary>
        /// Besides mirroring back to Employ, the mirrored employment date also drives the
        /// start-work combos. Picking day 15 in either employment combo therefore also sets the
        /// start-work day to 15.
        /// </summary>
        private void CmbDayEmployem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.CmbDayEmploy.SelectedIndex = this.CmbDayEmployem.SelectedIndex;
            this.CmbDaySTARTWORK.SelectedIndex = this.CmbDayEmployem.SelectedIndex;
            this.ValidEmployee();
        }

        private void CmbMounthEmployem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.CmbMounthSTARTWORK.SelectedIndex = this.CmbMounthEmployem.SelectedIndex;
            this.CmbMounthEmploy.SelectedIndex = this.CmbMounthEmployem.SelectedIndex;
            this.ValidEmployee();
        }

        private void CmbYearEmployem_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.CmbYearSTARTWORK.SelectedIndex = this.CmbYearEmployem.SelectedIndex;
            this.CmbYearEmploy.SelectedIndex = this.CmbYearEmployem.SelectedIndex;
            this.ValidEmployee();
        }

        private void CmbYearEmploy_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Opens the job list modally. The chosen job comes back through static fields on
        /// ClassDataBaseGartevel7, and both boxes are filled only when a code is present.
        /// </summary>
        private void btnJob_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinJobList wjob = new WinJobList();
                wjob.FontFamily = this.FontFamily;
                wjob.FontSize = this.FontSize;
                wjob.ShowDialog();
                if (ClassDataBaseGartevel7.jobcodef != "")
                {
                    this.TxtJOB.Text = ClassDataBaseGartevel7.jobnamef;
                    this.TxtJOBcode.Text = ClassDataBaseGartevel7.jobcodef;
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// Each opening clears the previous choice. CustomerCode becomes an empty csCustomer with
        /// ID 0 and the selection is cleared, so closing without a pick leaves no customer, and
        /// BtnSAVE_Click then refuses to save.
        /// </summary>
        private void cmbSearchperson_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                frmPerson.txtSearchCuName.Focus();
                frmPerson.TreeDevSelect();
                frmPerson.lblSEarchPersonDef.Text = "";
                frmPerson.CustomerCode = new csCustomer();
                cmbSearchperson.SelectedItem = null;
                cmbSearchperson.UpdateLayout();

            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        /// <summary>
        /// After the modal group window closes, a fresh query rebuilds the group list so that a
        /// group just added appears. The selection goes back to "no group".
        /// </summary>
        private void btnAddGroup_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbGartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    WinAddGroupEmploye win = new WinAddGroupEmploye();
                    win.ShowDialog();
                    var emp = dbGartevel.PayRollEmployerGroups.ToList();
                    this.cmbGroupname.Items.Clear();
                    ComboBoxItem cmbitem = new ComboBoxItem();
                    cmbitem.Content = Lang.ChangLanguage("PayRoll.NoGroup", "بدون گروه");
                    this.cmbGroupname.Items.Add(cmbitem);
                    foreach (var c in emp)
                    {
                        ComboBoxItem cmbitem1 = new ComboBoxItem();
                        cmbitem1.Content = c.EmployerGroup_Name;
                        cmbitem1.Tag = c.ID;
                        this.cmbGroupname.Items.Add(cmbitem1);
                    }
                    cmbGroupname.SelectedIndex = 0;

                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }

        }


        /// <summary>
        /// When the drop-down closes on a customer, that customer's name, family, national code and
        /// postal code are copied into the form, with null values becoming empty strings. Both name
        /// copies are set directly, because assigning Text raises no LostFocus.
        /// </summary>
        private void cmbSearchperson_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 dbGartevel = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    if (frmPerson.CustomerCode?.Customer_ID > 0)
                    {
                        var pr = dbGartevel.PayRollPersonals.Where(w => w.Customer_ID == frmPerson.CustomerCode.Customer_ID).FirstOrDefault();
                        // A customer already linked to a personal row is rejected: the combo goes
                        // back to index 0 and the choice is cleared.
                        if (pr == null)
                        {
                            TxtNAMEem.Text = frmPerson.CustomerCode.Name ?? "";
                            TxtFAMILYem.Text = frmPerson.CustomerCode.Family ?? "";
                            TxtNCODE.Text = frmPerson.CustomerCode.NationalCode ?? "";
                            TXTPOSTALCODE.Text = frmPerson.CustomerCode.PostalCode ?? "";
                            TxtFAMILY.Text = frmPerson.CustomerCode.Family ?? "";
                            TxtNAME.Text = frmPerson.CustomerCode.Name ?? "";
                        }
                        else
                        {
                            cmbSearchperson.SelectedIndex = 0;
                            frmPerson.CustomerCode = new csCustomer();
                            MessageBox.Show("این شخص جز پرسنل می باشد");
                            return;
                        }
                    }
                    else
                    {

                    }
                }
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }

        private void cmbTCOOPERATIONf_DropDownClosed(object sender, EventArgs e)
        {
            try
            {

                // Copies the choice from cmbTCOOPERATIONf to cmbTCOOPERATION, whose selected
                // content BtnSAVE_Click stores.
                this.cmbTCOOPERATION.SelectedIndex = this.cmbTCOOPERATIONf.SelectedIndex;
            }
            catch (Exception exp)
            {
                ClassExceptions.exeption(exp, "");
            }
        }
    }
}
