/*
 * A WPF user control that loads one payroll employee's record, lets the user edit it and writes it
 * back. The two-argument constructor stores the parent PersonalsEdit screen and the personnel
 * number, and the Loaded handler calls laod. laod fills the date combos, reads the personal,
 * person, picture, employment, phone, mobile, reagent, sponsor and dependant rows, and builds one
 * row control per child record in the stack panels. BtnSAVE_Click validates the form, copies every
 * field back onto the same rows, replaces the child rows with what is on screen, and submits once.
 * The delete, end-employment and return-to-work buttons change the database, then close this
 * control's tab in the parent and refresh its list; all of them depend on personID, which laod
 * sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Collections;
using System.Data;
using System.Data.Linq;
using Microsoft.Win32;
using System.IO;
using System.Globalization;
using Personals.Class;
using System.Windows.Controls.Primitives;
using System.IO.Packaging;
using System.Windows.Media.Effects;
using Personals.FolderPersonalsRegister;
using System.Windows.Threading;

namespace Personals.Class
{
    /// <summary>
    /// Interaction logic for USpersonalRegisterEdit.xaml
    /// </summary>
    public partial class USpersonalRegisterEdit : UserControl
    {
        /// <summary>
        /// Converts dates read from the database before their year, month and day are split out
        /// with pct.
        /// </summary>
        ConvertorDateAndTime DTconvert = new ConvertorDateAndTime();
        /// <summary>
        /// Splits loaded dates into the year, month and day shown in the date combos.
        /// </summary>
        System.Globalization.PersianCalendar pct = new System.Globalization.PersianCalendar();
        /// <summary>
        /// Stays false until laod has filled the gender fields. laod runs its body only while this
        /// is false, and the gender radio handlers change CmbMSTATUS only once it is true.
        /// </summary>
        bool flag = false;
        /// <summary>
        /// The hosting edit screen. Its tab control and its person list are updated after this
        /// employee is deleted, ended or returned to work.
        /// </summary>
        private PersonalsEdit pedit = new PersonalsEdit();
        /// <summary>
        /// The four dates below hold values read from the database by laod while it fills the
        /// combos.
        /// </summary>
        private DateTime BirthDate;
        private DateTime BiginWork;
        private DateTime EmployDate;
        private DateTime RviewEmploy;
        /// <summary>
        /// The four dates below are parsed from the combos by BtnSAVE_Click just before saving.
        /// </summary>
        private DateTime birthdate;
        private DateTime biginworking;
        private DateTime workdis;
        private DateTime EmployingDate;
        /// <summary>
        /// Database key of the employee, set by laod. It is still 0 before a load, so every query
        /// keyed on it matches a record with key 0, if any.
        /// </summary>
        int personID = 0;
       public string DataSource, ConnectionMain, ConnectionM, ConnectionS;
       /// <summary>
       /// The personnel number passed to the constructor. It finds the record in laod and
       /// BtnDelete_Click, and names the parent tab as "TI" followed by this value.
       /// </summary>
       public string personalid;
       /// <summary>
       /// Looks up translated message texts by key, with the inline text as the fallback.
       /// </summary>
       SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public USpersonalRegisterEdit()
        {
        }
        public void Dictionary(string Name)
        {
        }
       /// <summary>
       /// Builds the XAML, translates the control's texts, and keeps the parent screen and
       /// personnel number. Nothing is read from the database here; that waits for the Loaded
       /// event. Name and family are made read-only, so they cannot be edited on this screen.
       /// </summary>
       public USpersonalRegisterEdit(PersonalsEdit _personaledit , string  personalId)
        {
            InitializeComponent();
            // A separate translator instance, used only to convert the texts of this control right
            // after InitializeComponent.
            SharedDLL.TranslateLanguage.Classes.csLanguageManage xx = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

            xx.ConvertLanguage(this, 2);
            personalid = personalId;
            pedit = _personaledit;
            TxtNAME.IsReadOnly = true;
            TxtFAMILY.IsReadOnly = true;
        }

        /// <summary>
        /// One row control type serves both the reagent and sponsor lists, so removal is tried on
        /// both panels.
        /// </summary>
        public void ItemRemoveReag(UCReagendSponsor irr)
        {
            stackpanelReagent.Children.Remove(irr);
            stackpanelSponsor.Children.Remove(irr);

        }
        /// <summary>
        /// After a dependant row is dropped, check recounts the rows of the child type, so the
        /// children label stays in step.
        /// </summary>
        public void ItemRemoveDep(UCdependences RUcDep)
        {
            stackpanelDependence.Children.Remove(RUcDep);
            check();
        }
        /// <summary>
        /// Phone and mobile rows share the addtellmob control, so a removed row is taken out of
        /// both panels.
        /// </summary>
        public void removeItem(addtellmob atmm)
        {
            stackpanelTellMob.Children.Remove(atmm);
            stackpanelmobile.Children.Remove(atmm);
        }
        /// <summary>
        /// Adds an empty mobile row whose tab stop follows the postal code box. For example, with
        /// the postal code box at tab 20 and two mobile rows already present, the new row gets tab
        /// 23.
        /// </summary>
        private void BtnADDMob_Click(object sender, RoutedEventArgs e)
        {
            addtellmob atm = new addtellmob(this);
            atm.txtTelMob.TabIndex = TXTPOSTALCODE.TabIndex+1 + stackpanelmobile.Children.Count;
            stackpanelmobile.Children.Add(atm);
        }

        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
        }

       /// <summary>
       /// Index of this control's tab in the parent, found by name before the tab is removed.
       /// </summary>
       int tabnum = 0;
        public void addnewtupdate()
        {
        }
        /// <summary>
        /// Fills every field from the database for the personnel number given to the constructor.
        /// Its first failure inside the person block shows a message and stops the load, so fields
        /// after the failing one stay empty.
        /// </summary>
        public void laod()
        {
            try
            {
                // One data context for the whole load, disposed when the using block ends.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // Guards against a second load: flag turns true while the gender fields are
                    // filled, and later calls do nothing.
                    if (flag ==false )
                {
                   
                        // Fills the date combos first, so the Text assignments below have items to
                        // match.
                        formcombodate();
                        // q1 is a deferred query. Every First() or Count() below sends its own
                        // query for the same row.
                        var q1 = (from n in db.PayRollPersonals
                                  where n.PERSONAL_NPERSSONAL == personalid.ToString()
                                  select n);
                      

                        // First throws when no row has this personnel number. The inner catch then
                        // reports the error and the load stops.
                        this.personID = (from p in q1
                                         select p.PERSONALID).First();

                        // A true state marks employment as ended; BtnreturnExitWork_Click sets it
                        // back to false. An ended employee gets the return button instead of the
                        // end-employment button.
                        if (q1.First().PERSONAL_STATE == true)
                        {
                            BtnreturnExitWork.Visibility = Visibility.Visible;
                            BtnDelete.Visibility = Visibility.Collapsed;
                        }


                        #region person
                        try
                        {
                            // Rebuilds the cost-center list with a placeholder whose Tag is 0,
                            // followed by one item per float code tagged with its ID.
                            cmbCostCenter.Items.Clear();
                            cmbCostCenter.Items.Add(new System.Windows.Controls.ComboBoxItem() { Content ="انتخاب کنید", Tag = 0 });
                            List<AccountingDataContext.floatCode> floatcodes = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService().GetAllFolatCode();
                            foreach (var item in floatcodes)
                            {
                                cmbCostCenter.Items.Add(new System.Windows.Controls.ComboBoxItem() { Content = item.floatCode_Title, Tag = item.ID });
                            }


                            // Same key as personID, kept locally for the child-table queries
                            // below.
                            int personalidd = (from a in q1
                                               select a.PERSONALID).First();
                            if (q1.Count() != 0)
                            {
                                // A null cost center becomes 0, which selects the placeholder.
                                // Tags are compared as strings, so an ID of 12 matches Tag "12".
                                int temp = (from a in q1
                                            select a.CostCenter).First() ?? 0;
                                foreach (System.Windows.Controls.ComboBoxItem item in cmbCostCenter.Items)
                                {
                                    if (item.Tag.ToString() == temp.ToString())
                                    {
                                        cmbCostCenter.SelectedItem = item;
                                        break;
                                    }
                                }
                                
                                // Each field is read through its own query. A null column makes
                                // ToString throw, and the inner catch ends the load.
                                this.TxtNPERSSONAL.Text = (from a in q1
                                                           select a.PERSONAL_NPERSSONAL).First().ToString();
                                this.TxtNAME.Text = (from a in q1
                                                     select a.PERSONAL_NAME).First().ToString();
                                this.TxtFAMILY.Text = (from a in q1
                                                       select a.PERSONAL_FAMILY).First().ToString();
                                this.TxtA1NUMBER.Text = (from a in q1
                                                         select a.PERSONAL_A1NUMBER).First().ToString();
                                this.TxtA2NUMBER.Text = (from a in q1
                                                         select a.PERSONAL_A2NUMBER).First().ToString();
                                this.TxtINSNUMBER.Text = (from a in q1
                                                          select a.PERSONAL_INSNUMBER).First().ToString();

                                this.TxtJOB.Text = (from a in q1
                                                    select a.PERSONAL_JOB).First().ToString();
                                // Assigned without ToString, so a null job code gives an empty box
                                // rather than an exception.
                                this.TxtJOBcode.Text = (from a in q1
                                                    select a.PERSONAL_JOBCODE).First();
                                (this.cmbGNAME.SelectedItem as ComboBoxItem).Content = (from a in q1
                                                         select a.PERSONAL_GNAME).First().ToString();
                                // Like the job code, a null value here leaves the box empty
                                // instead of throwing.
                                this.Txtsematjob.Text = (from a in q1
                                                         select a.PERSONAL_SematJob).First();
                                this.TxtENTERPRISE.Text = (from a in q1
                                                           select a.PERSONAL_ENTERPRISE).First().ToString();

                                this.TxtTINSURANCE.Text = (from a in q1
                                                           select a.PERSONAL_TINSURANCE).First().ToString();
                                this.TxtTTAX.Text = (from a in q1
                                                     select a.PERSONAL_TTAX).First().ToString();
                                this.TxtWORKHOUSE.Text = (from a in q1
                                                          select a.PERSONAL_WORKHOUSE).First().ToString();

                                (this.cmbTCOOPERATION.SelectedItem as ComboBoxItem).Content = (from a in q1
                                                         select a.PERSONAL_TCOOPERATION).First().ToString();
                                this.TxtNAME.Text = (from a in q1
                                                     select a.PERSONAL_NAME).First().ToString();


                                // The payment and card fields are read the same way; the card id
                                // is saved back as a long.
                                this.TxtPPAYMENT.Text = (from a in q1
                                                         select a.PERSONAL_PPAYMENT).First().ToString();

                                this.TxtCardId.Text = (from a in q1
                                                       select a.PERSONAL_CARDID).First().ToString();


                                // The group combo is rebuilt only when at least one employer group
                                // exists. Index 0 is the "no group" item, and group i sits at
                                // index i + 1.
                                var employgroup = db.PayRollEmployerGroups.ToList();
                               
                                    if (employgroup.Count > 0)
                                    {
                                        cmbGroupname.Items.Clear();
                                        ComboBoxItem newitem = new ComboBoxItem();
                                        newitem.Content = Lang.ChangLanguage("PayRoll.NoGroup", "بدون گروه");
                                        cmbGroupname.Items.Add(newitem);
                                        for (int i = 0; i < employgroup.Count; i++)
                                        {
                                            ComboBoxItem item = new ComboBoxItem();
                                            item.Content = employgroup[i].EmployerGroup_Name;
                                            item.Tag = employgroup[i].ID;
                                            cmbGroupname.Items.Add(item);
                                            // Re-queries the stored group on each pass. When the
                                            // stored group matches the list entry at position 2,
                                            // SelectedIndex becomes 3, one past it because of the
                                            // "no group" item.
                                            if ((from a in q1
                                                 select a.PERSONAL_EmployeGroup).First() != null && employgroup[i].ID == (from a in q1
                                                                                                                          select a.PERSONAL_EmployeGroup).First())
                                            {
                                                cmbGroupname.SelectedIndex = i + 1;
                                            }
                                        }
                                    }
                                

                                // The work-start date is optional. When present, it goes straight
                                // to pct without passing through DTconvert.
                                if ((from a in q1
                                     select a.PERSONAL_WBDATE).First() != null)
                                {
                                    this.BiginWork = ((DateTime)(from a in q1
                                                                 select a.PERSONAL_WBDATE).First()).Date;
                                    // The combos hold numbers, so the Persian year, month and day
                                    // are written as their string forms to select the matching
                                    // items.
                                    this.CmbYearSTARTWORK.Text = pct.GetYear(BiginWork.Date).ToString();
                                    this.CmbMounthSTARTWORK.Text = pct.GetMonth(BiginWork.Date).ToString();
                                    this.CmbDaySTARTWORK.Text = pct.GetDayOfMonth(BiginWork.Date).ToString();
                                }

                            }


                            // Person details live in their own table, keyed by the same
                            // PERSONALID.
                            var q2 = from p in db.PayRollPersons
                                     where p.PERSONALID == personalidd
                                     select p;
                            // The guard tests q1, not q2. A missing person row makes the First()
                            // calls below throw, and the inner catch handles it.
                            if (q1.Count() != 0)
                            {

                                this.TxtNCODE.Text = (from a in q2
                                                      select a.PERSON_NCODE).First().ToString();
                                this.TxtFNAME.Text = (from a in q2
                                                      select a.PERSON_FNAME).First().ToString();
                                this.TxtIDNum.Text = (from a in q2
                                                      select a.PERSON_IDNUM).First().ToString();
                                this.TxtRELIGION.Text = (from a in q2
                                                         select a.PERSON_RELIGION).First().ToString();
                                this.TxtGILDER.Text = (from a in q2
                                                       select a.PERSON_GILDER).First().ToString();
                                (this.cmbNationality.SelectedItem as ComboBoxItem).Content = (from a in q2
                                                            select a.PERSON_NATIONALITY).First().ToString();
                                // Checking a radio raises its Checked handler while flag is still
                                // false, so that handler does nothing. That is why CmbMSTATUS is
                                // enabled and filled here directly.
                                if ((from a in q2
                                     select a.PERSON_GENDER).First() == true)
                                {
                                    this.RadioGENDER2.IsChecked = true;
                                    flag = true;
                                    this.CmbMSTATUS.IsEnabled = true;
                                    this.CmbMSTATUS.Text = (from a in q2
                                                            select a.PERSON_MSTATUS).First().ToString();
                                }
                                else
                                {
                                    // The false gender maps to RadioGENDER1; BtnSAVE_Click writes
                                    // the same mapping back.
                                    this.RadioGENDER1.IsChecked = true;
                                    flag = true;
                                }
                                this.TxtPLACEB.Text = (from a in q2
                                                       select a.PERSON_PLACEB).First().ToString();
                                this.TxtPLACEBD.Text = (from a in q2
                                                        select a.PERSON_PLACEBD).First().ToString();
                                this.TxtADDRESS.Text = (from a in q2
                                                        select a.PERSON_ADDRESS).First().ToString();
                                this.TxtEMAIL.Text = (from a in q2
                                                      select a.PERSON_EMAIL).First().ToString();
                                (this.cmbEDU.SelectedItem as ComboBoxItem).Content = (from a in q2
                                                      select a.PERSON_EDU).First().ToString();
                                this.TxtEDUAS.Text = (from a in q2
                                                      select a.PERSON_EDUAS).First().ToString();

                                this.TXTPOSTALCODE.Text = (from a in q2
                                                           select a.PERSON_PCODE).First().ToString();


                                // Birth date is optional. It passes through DTconvert before its
                                // parts are taken with pct.
                                if ((from a in q2
                                     select a.PERSON_BDATE).First() != null)
                                {
                                    this.BirthDate =DTconvert.ConvertDateTimeEnglishToPersian( ((DateTime)(from a in q2
                                                                              select a.PERSON_BDATE).First()).Date);
                                    this.CmbYearBDATE.Text = pct.GetYear(BirthDate.Date).ToString();
                                    this.CmbMounthBDate.Text = pct.GetMonth(BirthDate.Date).ToString();
                                    this.CmbDayBDate.Text = pct.GetDayOfMonth(BirthDate.Date).ToString();
                                }


                                // A true marital value selects RadioMARITAL2 and loads CmbHSTATUS.
                                // A false value selects RadioMARITAL1 and leaves that combo as it
                                // is.
                                if ((from a in q2
                                     select a.PERSON_MARITAL).First() == true)
                                {
                                    this.RadioMARITAL2.IsChecked = true;
                                    flag = true;
                                    this.CmbHSTATUS.Text = (from a in q2
                                                            select a.PERSON_HSTATUS).First().ToString();
                                }
                                else
                                {
                                    this.RadioMARITAL1.IsChecked = true;

                                    flag = true;
                                }
                                this.TxtPGRADUATION.Text = (from a in q2
                                                            select a.PERSON_PGRADUATION).First().ToString();


 

                                this.TxtARANK.Text = (from a in q2
                                                      select a.PERSON_ARANK).First().ToString();

                            }
                            #endregion
                            #region PICTURE
                            // The picture is optional. Its stored bytes are wrapped in a
                            // MemoryStream and decoded into the image control; with no row, the
                            // image stays as the XAML set it.
                            var q3 = from p in db.PayRollPictures
                                     where p.PERSONALID == personalidd
                                     select p;

                            if (q3.Count() != 0)
                            {
                                BitmapImage bi3 = new BitmapImage();
                                bi3.BeginInit();
                                bi3.CreateOptions = BitmapCreateOptions.None;
                                bi3.CacheOption = BitmapCacheOption.Default;
                                bi3.StreamSource = new System.IO.MemoryStream((from a in q3
                                                                               select a.PICTURE_PICTURE).First().ToArray());
                                bi3.EndInit();
                                this.IMAGE.Source = bi3;

                            }
                            #endregion
                            #region Employment
                            // Employment details are read only when a row exists; otherwise those
                            // fields keep their defaults.
                            var q4 = from p in db.PayRollEmployments
                                     where p.PERSONALID == personalidd
                                     select p;

                            if (q4.Count() != 0)
                            {
                                // The interview and employment dates are filled only when not
                                // null, each through DTconvert and then pct.
                                if ((from a in q4
                                     select a.EMPLOYMENT_DOINTERVIEW).First() != null)
                                {
                                    this.RviewEmploy = DTconvert.ConvertDateTimeEnglishToPersian(((DateTime)(from a in q4
                                                                                                             select a.EMPLOYMENT_DOINTERVIEW).First()).Date);
                                    this.CmbYearDOINTERVIEW.Text = pct.GetYear(RviewEmploy.Date).ToString();
                                    this.CmbMounthDOINTERVIEW.Text = pct.GetMonth(RviewEmploy.Date).ToString();
                                    this.CmbDayDOINTERVIEW.Text = pct.GetDayOfMonth(RviewEmploy.Date).ToString();
                                }
                                if ((from a in q4
                                     select a.EMPLOYMENT_EMPLOYMENT_DATE).First() != null)
                                {
                                    this.EmployDate =DTconvert.ConvertDateTimeEnglishToPersian( ((DateTime)(from a in q4
                                                                               select a.EMPLOYMENT_EMPLOYMENT_DATE).First()).Date);
                                    this.CmbYearEmploy.Text = pct.GetYear(EmployDate.Date).ToString();
                                    this.CmbMounthEmploy.Text = pct.GetMonth(EmployDate.Date).ToString();
                                    this.CmbDayEmploy.Text = pct.GetDayOfMonth(EmployDate.Date).ToString();
                                }
                                this.CmbWOWTIME.Text = (from a in q4
                                                        select a.EMPLOYMENT_WOWTIME).First().ToString();
                                this.TxtTRECORDS.Text = (from a in q4
                                                         select a.EMPLOYMENT_TRECORDS).First().ToString();
                                this.TxtERECORDS.Text = (from a in q4
                                                         select a.EMPLOYMENT_ERECORDS).First().ToString();
                                this.TxtASAID.Text = (from a in q4
                                                      select a.EMPLOYMENT_ASAID).First().ToString();
     
                                // The salary is cast to decimal and shown with group separators
                                // and no decimals, so 1250000 is shown as 1,250,000 under a
                                // culture that groups with commas.
                                this.TxtRSALARY.Text =((decimal) (from a in q4
                                                   select a.EMPLOYMENT_RSALARY).First()).ToString("N0");
                                this.TxtSTAPPEAL.Text = (from a in q4
                                                         select a.EMPLOYMENT_STAPPEAL).First().ToString();
                                this.TxtHINTRODUCTION.Text = (from a in q4
                                                              select a.EMPLOYMENT_HINTRODUCTION).First().ToString();
                            }
                            #endregion

                            #region Tell
                            // One phone row per stored number. With none stored, a single empty
                            // row is added so there is always a box to type into.
                            var tell = db.PayRollTells.Where(t => t.PERSONALID == personalidd).ToList();
                            if (tell.Count() != 0)
                            {
                                for (int i = 0; i < tell.Count(); i++)
                                {
                                    addtellmob atmm = new addtellmob(this);
                                    atmm.txtTelMob.Text = tell[i].TELL_TELL.ToString();
                                    // Phone rows take tab stops right after the email box.
                                    atmm.txtTelMob.TabIndex = TxtEMAIL.TabIndex + 1 + stackpanelmobile.Children.Count;
                                    stackpanelTellMob.Children.Add(atmm);
                                }
                            }
                            else
                            {
                                addtellmob atmm = new addtellmob(this);
                                atmm.txtTelMob.TabIndex = TxtEMAIL.TabIndex + 1 + stackpanelmobile.Children.Count;
                                stackpanelTellMob.Children.Add(atmm);
                            }
                            #endregion
                            #region MOBILE
                            // Mobile rows follow the same pattern as phones, with tab stops after
                            // the postal code box.
                            var mobile = db.PayRollMobiles.Where(m => m.PERSONALID == personalidd).ToList();
                            if (mobile.Count() != 0)
                            {
                                for (int i = 0; i < mobile.Count(); i++)
                                {
                                    addtellmob atm = new addtellmob(this);
                                    atm.txtTelMob.Text = mobile[i].MOBILE_MOBILE.ToString();
                                    atm.txtTelMob.TabIndex = TXTPOSTALCODE.TabIndex+1 + stackpanelmobile.Children.Count+1;
                             stackpanelmobile.Children.Add(atm);
                                }
                            }
                            else
                            {
                                addtellmob atm = new addtellmob(this);
                                atm.txtTelMob.TabIndex = TXTPOSTALCODE.TabIndex+1 + stackpanelmobile.Children.Count+1;
                              stackpanelmobile.Children.Add(atm);
                            }
                            #endregion
                            #region Reagent
                            // Title 0 selects reagents; title 1 is read below for sponsors.
                            var reagent = db.PayRollReagentAndTheSponsors.Where(r => r.PERSONALID == personalidd && r.REAGENTANDTHESPONSOR_TITLE == 0).ToList();
                            if (reagent.Count() != 0)
                            {
                                for (int i = 0; i < reagent.Count(); i++)
                                {
                                    UCReagendSponsor atm = new UCReagendSponsor(this);
                                    atm.TxtTELL.Text = reagent[i].REAGENTANDTHESPONSOR_TELL.ToString();
                                    atm.TxtNAME.Text = reagent[i].REAGENTANDTHESPONSOR_NAME.ToString();
                                    atm.TxtFAMILY.Text = reagent[i].REAGENTANDTHESPONSOR_FAMILY.ToString();
                                    // The first row takes the three stops after TxtARANK, and
                                    // later rows are shifted three further. With TxtARANK at 30,
                                    // the second row (one existing child) gets 35, 36 and 37.
                                    if (i == 0)
                                    {
                                        atm.TxtNAME.TabIndex = TxtARANK.TabIndex + 1 + stackpanelReagent.Children.Count;
                                        atm.TxtFAMILY.TabIndex = TxtARANK.TabIndex + 2 + stackpanelReagent.Children.Count;
                                        atm.TxtTELL.TabIndex = TxtARANK.TabIndex + 3 + stackpanelReagent.Children.Count;
                                    }
                                    else
                                    {
                                        atm.TxtNAME.TabIndex = TxtARANK.TabIndex + 1 + stackpanelReagent.Children.Count+3;
                                        atm.TxtFAMILY.TabIndex = TxtARANK.TabIndex + 2 + stackpanelReagent.Children.Count+3;
                                        atm.TxtTELL.TabIndex = TxtARANK.TabIndex + 3 + stackpanelReagent.Children.Count + 3;
                                    }
                                    
                                    stackpanelReagent.Children.Add(atm);
                                }
                            }
                            else
                            {
                                // With no stored reagent, one empty row is shown so the user can
                                // enter one.
                                UCReagendSponsor atm = new UCReagendSponsor(this);
                                atm.TxtNAME.TabIndex = TxtARANK.TabIndex + 1 + stackpanelReagent.Children.Count;
                                atm.TxtFAMILY.TabIndex = TxtARANK.TabIndex + 2 + stackpanelReagent.Children.Count;
                                atm.TxtTELL.TabIndex = TxtARANK.TabIndex + 3 + stackpanelReagent.Children.Count;
                                stackpanelReagent.Children.Add(atm);
                            }
                            #endregion
                            #region Sponsor
                            // Sponsors use title 1, and their tab stops start after BtnReagent
                            // instead of TxtARANK.
                            var Sponsor = db.PayRollReagentAndTheSponsors.Where(r => r.PERSONALID == personalidd && r.REAGENTANDTHESPONSOR_TITLE == 1).ToList();
                            if (Sponsor.Count() != 0)
                            {
                                for (int i = 0; i < Sponsor.Count(); i++)
                                {
                                    UCReagendSponsor atm = new UCReagendSponsor(this);
                                    atm.TxtTELL.Text = Sponsor[i].REAGENTANDTHESPONSOR_TELL.ToString();
                                    atm.TxtNAME.Text = Sponsor[i].REAGENTANDTHESPONSOR_NAME.ToString();
                                    atm.TxtFAMILY.Text = Sponsor[i].REAGENTANDTHESPONSOR_FAMILY.ToString();
                                    if (i == 0)
                                    {
                                        atm.TxtNAME.TabIndex = BtnReagent.TabIndex + 1 + stackpanelSponsor.Children.Count;
                                        atm.TxtFAMILY.TabIndex = BtnReagent.TabIndex + 2 + stackpanelSponsor.Children.Count;
                                        atm.TxtTELL.TabIndex = BtnReagent.TabIndex + 3 + stackpanelSponsor.Children.Count;
                                    }
                                    else
                                    {
                                        atm.TxtNAME.TabIndex = BtnReagent.TabIndex + 1 + stackpanelSponsor.Children.Count + 3;
                                        atm.TxtFAMILY.TabIndex =BtnReagent.TabIndex + 2 + stackpanelSponsor.Children.Count + 3;
                                        atm.TxtTELL.TabIndex = BtnReagent.TabIndex + 3 + stackpanelSponsor.Children.Count + 3;
                                    }

                                    stackpanelSponsor.Children.Add(atm);
                                }
                                     }
                            else
                            {
                                // With no stored sponsor, one empty row is shown.
                                UCReagendSponsor atm = new UCReagendSponsor(this);
                                atm.TxtNAME.TabIndex = BtnReagent.TabIndex + 1 + stackpanelSponsor.Children.Count;
                                atm.TxtFAMILY.TabIndex =BtnReagent.TabIndex + 2 + stackpanelSponsor.Children.Count;
                                atm.TxtTELL.TabIndex = BtnReagent.TabIndex + 3 + stackpanelSponsor.Children.Count;
                                stackpanelSponsor.Children.Add(atm);
                            }
                            #endregion
                            #region Dependence

                            // Each dependant row has ten tab stops after RadioMARITAL2, and row i
                            // is offset by i * 10. With RadioMARITAL2 at 50, row 2 runs from 71
                            // (national code) to 80 (dependence type).
                            var Dependence = db.PayRollDependences.Where(d => d.PERSONALID == personalidd).ToList();
                            if (Dependence.Count() != 0)
                            {
                                for (int i = 0; i < Dependence.Count(); i++)
                                {
                                    UCdependences us = new UCdependences(this);
                                    us.TxtNCode.Text = Dependence[i].DEPENDENCE_NCODE.ToString();
                                    us.TxtName.Text = Dependence[i].DEPENDENCE_NAME.ToString();
                                    us.TxtFamily.Text = Dependence[i].DEPENDENCE_FAMILY.ToString();
                                    us.TxtID.Text = Dependence[i].DEPENDENCE_IDNUM.ToString();
                                    us.TxtBPLACE.Text = Dependence[i].DEPENDENCE_BPLACE.ToString();
                                    us.TxtFatherName.Text = Dependence[i].DEPENDENCE_FNAME.ToString();
                                    // The dependence type is set as combo text; check later
                                    // compares it with the translated word to count children.
                                    us.CmbDependence.Text = Dependence[i].DEPENDENCE_DEPEND.ToString();
                                    us.DatePicker.SelectedDateTime = Dependence[i].DEPENDENCE_BDATE;
                                    // A true gender selects RadioGENDER2, the same mapping used
                                    // for the employee.
                                    if (Dependence[i].DEPENDENCE_GENDER == true)
                                    {
                                        us.RadioGENDER1.IsChecked = false;
                                        us.RadioGENDER2.IsChecked = true;
                                    }
                                    else
                                    {
                                        us.RadioGENDER1.IsChecked = true;
                                        us.RadioGENDER2.IsChecked = false;
                                    }
                                    if (i == 0)
                                    {
                                        us.TxtNCode.TabIndex = RadioMARITAL2.TabIndex + 1;
                                        us.TxtName.TabIndex =RadioMARITAL2.TabIndex + 2;
                                        us.TxtFamily.TabIndex = RadioMARITAL2.TabIndex + 3;
                                        us.TxtID.TabIndex =RadioMARITAL2.TabIndex + 4;
                                        us.TxtFatherName.TabIndex = RadioMARITAL2.TabIndex + 5;
                                        us.DatePicker.TabIndex =RadioMARITAL2.TabIndex + 6;
                                        us.RadioGENDER1.TabIndex = RadioMARITAL2.TabIndex + 7;
                                        us.RadioGENDER2.TabIndex =RadioMARITAL2.TabIndex + 8;
                                        us.TxtBPLACE.TabIndex = RadioMARITAL2.TabIndex + 9;
                                        us.CmbDependence.TabIndex = RadioMARITAL2.TabIndex + 10;
                                    }
                                    else
                                    {
                                        us.TxtNCode.TabIndex = RadioMARITAL2.TabIndex + 1+i*10;
                                        us.TxtName.TabIndex = RadioMARITAL2.TabIndex + 2 + i * 10;
                                        us.TxtFamily.TabIndex = RadioMARITAL2.TabIndex + 3 + i * 10;
                                        us.TxtID.TabIndex = RadioMARITAL2.TabIndex + 4 + i * 10;
                                        us.TxtFatherName.TabIndex = RadioMARITAL2.TabIndex + 5 + i * 10;
                                        us.DatePicker.TabIndex = RadioMARITAL2.TabIndex + 6 + i * 10;
                                        us.RadioGENDER1.TabIndex = RadioMARITAL2.TabIndex + 7 + i * 10;
                                        us.RadioGENDER2.TabIndex = RadioMARITAL2.TabIndex + 8 + i * 10;
                                        us.TxtBPLACE.TabIndex = RadioMARITAL2.TabIndex + 9 + i * 10;
                                        us.CmbDependence.TabIndex = RadioMARITAL2.TabIndex + 10 + i * 10;
                                    }
                                    stackpanelDependence.Children.Add(us);
                                    // Rows are named usdepe1, usdepe2 and so on, in load order.
                                    us.Name = "usdepe" + (i + 1).ToString();
                                }
                            }
                            else
                            {
                                // With no stored dependant, one empty row takes the first ten tab
                                // stops.
                                UCdependences us = new UCdependences(this);
                                us.TxtNCode.TabIndex = RadioMARITAL2.TabIndex + 1;
                                us.TxtName.TabIndex = RadioMARITAL2.TabIndex + 2;
                                us.TxtFamily.TabIndex = RadioMARITAL2.TabIndex + 3;
                                us.TxtID.TabIndex = RadioMARITAL2.TabIndex + 4;
                                us.TxtFatherName.TabIndex = RadioMARITAL2.TabIndex + 5;
                                us.DatePicker.TabIndex = RadioMARITAL2.TabIndex + 6;
                                us.RadioGENDER1.TabIndex = RadioMARITAL2.TabIndex + 7;
                                us.RadioGENDER2.TabIndex = RadioMARITAL2.TabIndex + 8;
                                us.TxtBPLACE.TabIndex = RadioMARITAL2.TabIndex + 9;
                                us.CmbDependence.TabIndex = RadioMARITAL2.TabIndex + 10;
                                stackpanelDependence.Children.Add(us);
                            }
                            #endregion
                            // Counts the loaded child rows so the children label is correct before
                            // any save.
                            check();

                        }
                        catch (Exception ex)
                        {
                            // The return leaves the rest of the form unfilled after the first
                            // failing read.
                            System.Windows.MessageBox.Show(ex.Message + " خطا در بازیابی شخص ");
                            return;

                        }
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the person block, such as opening the data context.
                System.Windows.MessageBox.Show(ex.Message + " خطا در بازیابی شخص ");
            }
        }

        /// <summary>
        /// Saves the edited employee: the same checks and fields as registering one (PersonalsRegister),
        /// written onto the rows the load read (personal, person, employment). Phones, mobiles,
        /// reagents, sponsors and dependants are replaced by the rows on screen, and the picture
        /// shown is stored.
        /// </summary>
        private void BtnSAVE_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A date must be all placeholders or all chosen. Day 5 with the month left on its
                // placeholder is rejected before anything is saved.
                if (!((CmbDayDOINTERVIEW.SelectedIndex == 0 && CmbMounthDOINTERVIEW.SelectedIndex == 0 && CmbYearDOINTERVIEW.SelectedIndex == 0)
                    || (CmbDayDOINTERVIEW.SelectedIndex > 0 && CmbMounthDOINTERVIEW.SelectedIndex > 0 && CmbYearDOINTERVIEW.SelectedIndex > 0)))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.JustEnterTheDateOfTheInterview", "تاريخ مصاحبه را درست وارد کنيد"), "", MessageBoxButton.OK);
                    return;
                }
                // The same all-or-nothing rule applies to the birth date.
                if (!((CmbDayBDate.SelectedIndex == 0 && CmbMounthBDate.SelectedIndex == 0 && CmbYearBDATE.SelectedIndex == 0)
                    || (CmbDayBDate.SelectedIndex > 0 && CmbMounthBDate.SelectedIndex > 0 && CmbYearBDATE.SelectedIndex > 0)))
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.JustEnterYourDateOfBirth", "تاريخ تولد را درست وارد کنيد"), "", MessageBoxButton.OK);
                    return;
                }
                // Name, family, personnel number and a complete employment date are required.
                if (TxtNAME.Text.Trim() == "" || TxtFAMILY.Text.Trim() == "" || TxtNPERSSONAL.Text.Trim() == ""
                    || CmbYearEmploy.SelectedIndex <= 0 || CmbMounthEmploy.SelectedIndex <= 0 || CmbDayEmploy.SelectedIndex <= 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.InsertFieldsStarMandatory", "وارد کردن فيلدهاي داراي علامت * اجباري است"), "", MessageBoxButton.OK);
                    return;
                }
                // Optional dates are parsed only when all three parts are chosen. A date left on
                // its placeholders keeps its stored value.
                bool haveStartWork = CmbYearSTARTWORK.SelectedIndex > 0 && CmbMounthSTARTWORK.SelectedIndex > 0 && CmbDaySTARTWORK.SelectedIndex > 0;
                bool haveBirth = CmbYearBDATE.SelectedIndex > 0 && CmbMounthBDate.SelectedIndex > 0 && CmbDayBDate.SelectedIndex > 0;
                bool haveInterview = CmbYearDOINTERVIEW.SelectedIndex > 0 && CmbMounthDOINTERVIEW.SelectedIndex > 0 && CmbDayDOINTERVIEW.SelectedIndex > 0;
                // The combo items are joined as year/month/day and parsed with the thread's
                // current culture, so the calendar that culture uses decides how a year such as
                // 1400 is read.
                if (haveStartWork)
                    biginworking = DateTime.Parse(CmbYearSTARTWORK.SelectedItem + "/" + CmbMounthSTARTWORK.SelectedItem + "/" + CmbDaySTARTWORK.SelectedItem).Date;
                if (haveBirth)
                    birthdate = DateTime.Parse(CmbYearBDATE.SelectedItem + "/" + CmbMounthBDate.SelectedItem + "/" + CmbDayBDate.SelectedItem).Date;
                if (haveInterview)
                    workdis = DateTime.Parse(CmbYearDOINTERVIEW.SelectedItem + "/" + CmbMounthDOINTERVIEW.SelectedItem + "/" + CmbDayDOINTERVIEW.SelectedItem).Date;
                // The employment date is always parsed, since the mandatory check above has
                // already required it.
                EmployingDate = DateTime.Parse(CmbYearEmploy.SelectedItem + "/" + CmbMounthEmploy.SelectedItem + "/" + CmbDayEmploy.SelectedItem).Date;
                // Rejects a birth date after the employment date. An empty birth date skips this
                // check.
                if (haveBirth && birthdate.Date > EmployingDate.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.HireDateIsPriorToTheDateOfBirth", "تاریخ استخدام قبل از تاریخ تولد می باشد"), "", MessageBoxButton.OK);
                    return;
                }
                // The national code is optional, but when given it must be exactly 10 characters
                // after trimming.
                if (TxtNCODE.Text.Trim() != "" && TxtNCODE.Text.Trim().Length != 10)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.EnterTheDigitNationalCode", "کد ملی را 10 رقم وارد فرمایید"), "", MessageBoxButton.OK);
                    return;
                }
                // The postal code follows the same rule: empty, or exactly 10 characters.
                if (TXTPOSTALCODE.Text.Trim() != "" && TXTPOSTALCODE.Text.Trim().Length != 10)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.EnterThe10DigitZipCode", "کد پستی را 10 رقم وارد فرمایید"), "", MessageBoxButton.OK);
                    return;
                }
                // Nothing reaches the database before SubmitChanges, so a return or exception
                // before it leaves the stored record unchanged.
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // Uses the key found by laod. If that row is gone, the save stops without a
                    // message.
                    PayRollPersonal oPersonal = db.PayRollPersonals.Where(w => w.PERSONALID == personID).FirstOrDefault();
                    if (oPersonal == null)
                        return;
                    string npersonal = TxtNPERSSONAL.Text.Trim();
                    string ncode = TxtNCODE.Text.Trim();
                    // The personnel number and the national code must stay unique among the other employees.
                    if (db.PayRollPersonals.Any(w => w.PERSONAL_NPERSSONAL == npersonal && w.PERSONALID != personID))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.PersonalCodeIsAlreadyRegistered", "کد پرسنلی قبلا ثبت شده است"), "", MessageBoxButton.OK);
                        return;
                    }
                    // The national code is checked for duplicates only when one was entered, and
                    // rows belonging to this employee are excluded.
                    if (ncode != "" && db.PayRollPersons.Any(w => w.PERSON_NCODE == ncode && w.PERSONALID != personID))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.NationalCodesAlreadyRegistered", "کد ملی قبلا ثبت شده است"), "", MessageBoxButton.OK);
                        return;
                    }
                    // The placeholder's Tag of 0 gives 0; a Tag that does not parse also leaves 0.
                    int costCenter = 0;
                    if (cmbCostCenter.SelectedItem != null)
                        int.TryParse((cmbCostCenter.SelectedItem as ComboBoxItem).Tag.ToString(), out costCenter);
                    oPersonal.CostCenter = costCenter;
                    // Index 0, the "no group" item, stores 0. With no selection (index -1), the
                    // stored group is left unchanged.
                    if (cmbGroupname.SelectedIndex == 0)
                        oPersonal.PERSONAL_EmployeGroup = 0;
                    else if (cmbGroupname.SelectedIndex > 0)
                        oPersonal.PERSONAL_EmployeGroup = int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString());
                    oPersonal.PERSONAL_NPERSSONAL = npersonal;
                    oPersonal.PERSONAL_NAME = TxtNAME.Text.Trim();
                    oPersonal.PERSONAL_FAMILY = TxtFAMILY.Text.Trim();
                    oPersonal.PERSONAL_A1NUMBER = TxtA1NUMBER.Text.Trim();
                    oPersonal.PERSONAL_A2NUMBER = TxtA2NUMBER.Text.Trim();
                    oPersonal.PERSONAL_INSNUMBER = TxtINSNUMBER.Text.Trim();
                    oPersonal.PERSONAL_JOB = TxtJOB.Text.Trim();
                    oPersonal.PERSONAL_JOBCODE = TxtJOBcode.Text.Trim();
                    // Combo-backed fields are written only when an item is selected; otherwise the
                    // stored value stays.
                    if (cmbGNAME.SelectedItem is ComboBoxItem)
                        oPersonal.PERSONAL_GNAME = (cmbGNAME.SelectedItem as ComboBoxItem).Content.ToString();
                    oPersonal.PERSONAL_ENTERPRISE = TxtENTERPRISE.Text.Trim();
                    oPersonal.PERSONAL_TINSURANCE = TxtTINSURANCE.Text.Trim();
                    oPersonal.PERSONAL_TTAX = TxtTTAX.Text.Trim();
                    oPersonal.PERSONAL_WORKHOUSE = TxtWORKHOUSE.Text.Trim();
                    oPersonal.PERSONAL_PPAYMENT = TxtPPAYMENT.Text.Trim();
                    oPersonal.PERSONAL_SematJob = Txtsematjob.Text.Trim();
                    if (cmbTCOOPERATION.SelectedItem is ComboBoxItem)
                        oPersonal.PERSONAL_TCOOPERATION = (cmbTCOOPERATION.SelectedItem as ComboBoxItem).Content.ToString();
                    // An empty card id stores 0. Text that does not parse as a long throws, and
                    // the catch below reports it without saving.
                    oPersonal.PERSONAL_CARDID = TxtCardId.Text.Trim() != "" ? long.Parse(TxtCardId.Text) : 0;
                    if (haveStartWork)
                        oPersonal.PERSONAL_WBDATE = biginworking;

                    // Creates the person row if it is missing, linked through the association so
                    // its key is filled on submit.
                    PayRollPerson oPerson = db.PayRollPersons.Where(w => w.PERSONALID == personID).FirstOrDefault();
                    if (oPerson == null)
                    {
                        oPerson = new PayRollPerson();
                        oPerson.PayRollPersonal = oPersonal;
                        db.PayRollPersons.InsertOnSubmit(oPerson);
                    }
                    oPerson.PERSON_NCODE = ncode;
                    oPerson.PERSON_IDNUM = TxtIDNum.Text.Trim();
                    oPerson.PERSON_FNAME = TxtFNAME.Text.Trim();
                    if (haveBirth)
                        oPerson.PERSON_BDATE = birthdate.Date;
                    oPerson.PERSON_RELIGION = TxtRELIGION.Text.Trim();
                    oPerson.PERSON_GILDER = TxtGILDER.Text.Trim();
                    if (cmbNationality.SelectedItem is ComboBoxItem)
                        oPerson.PERSON_NATIONALITY = (cmbNationality.SelectedItem as ComboBoxItem).Content.ToString();
                    // True unless RadioGENDER1 is checked, matching how laod maps the stored value
                    // to the radios.
                    oPerson.PERSON_GENDER = RadioGENDER1.IsChecked != true;
                    oPerson.PERSON_PLACEB = TxtPLACEB.Text.Trim();
                    oPerson.PERSON_PLACEBD = TxtPLACEBD.Text.Trim();
                    oPerson.PERSON_ADDRESS = TxtADDRESS.Text.Trim();
                    oPerson.PERSON_EMAIL = TxtEMAIL.Text.Trim();
                    if (cmbEDU.SelectedItem is ComboBoxItem)
                        oPerson.PERSON_EDU = (cmbEDU.SelectedItem as ComboBoxItem).Content.ToString();
                    oPerson.PERSON_PCODE = TXTPOSTALCODE.Text.Trim();
                    int children;
                    // The count comes from the label kept by check. When it does not parse, the
                    // stored count is left as is.
                    if (int.TryParse(Convert.ToString(CmbNCHILDREN1.Content), out children))
                        oPerson.PERSON_NCHILDEREN = children;
                    oPerson.PERSON_EDUAS = TxtEDUAS.Text.Trim();
                    // The status is saved only while its combo is enabled, which follows the
                    // gender radios.
                    if (CmbMSTATUS.IsEnabled)
                        oPerson.PERSON_MSTATUS = CmbMSTATUS.SelectionBoxItem.ToString();
                    // Same mapping as gender: true unless RadioMARITAL1 is checked.
                    oPerson.PERSON_MARITAL = RadioMARITAL1.IsChecked != true;
                    oPerson.PERSON_HSTATUS = CmbHSTATUS.SelectionBoxItem.ToString();
                    oPerson.PERSON_PGRADUATION = TxtPGRADUATION.Text.Trim();
                    oPerson.PERSON_ARANK = TxtARANK.Text.Trim();

                    // The picture shown is stored as JPEG bytes, replacing the stored one.
                    if (IMAGE.Source is BitmapSource)
                    {
                        // The shown image is re-encoded on every save, even when it was loaded
                        // from the database unchanged.
                        MemoryStream memstream = new MemoryStream();
                        JpegBitmapEncoder encoder = new JpegBitmapEncoder();
                        encoder.Frames.Add(BitmapFrame.Create((BitmapSource)IMAGE.Source));
                        encoder.Save(memstream);
                        // The picture row is created when missing and its bytes replaced
                        // otherwise.
                        PayRollPicture pic = db.PayRollPictures.Where(w => w.PERSONALID == personID).FirstOrDefault();
                        if (pic == null)
                        {
                            pic = new PayRollPicture();
                            pic.PayRollPersonal = oPersonal;
                            db.PayRollPictures.InsertOnSubmit(pic);
                        }
                        pic.PICTURE_PICTURE = memstream.ToArray();
                    }

                    // The employment row is likewise created when missing, then all its fields are
                    // overwritten.
                    PayRollEmployment Employ = db.PayRollEmployments.Where(w => w.PERSONALID == personID).FirstOrDefault();
                    if (Employ == null)
                    {
                        Employ = new PayRollEmployment();
                        Employ.PayRollPersonal = oPersonal;
                        db.PayRollEmployments.InsertOnSubmit(Employ);
                    }
                    if (haveInterview)
                        Employ.EMPLOYMENT_DOINTERVIEW = workdis;
                    Employ.EMPLOYMENT_EMPLOYMENT_DATE = EmployingDate;
                    Employ.EMPLOYMENT_WOWTIME = CmbWOWTIME.SelectionBoxItem.ToString();
                    Employ.EMPLOYMENT_TRECORDS = TxtTRECORDS.Text.Trim();
                    Employ.EMPLOYMENT_ERECORDS = TxtERECORDS.Text.Trim();
                    Employ.EMPLOYMENT_ASAID = TxtASAID.Text.Trim();
                    // An empty salary stores 0. Otherwise the text is parsed as a double and
                    // converted to int, so an amount above 2,147,483,647 throws and the save is
                    // abandoned.
                    Employ.EMPLOYMENT_RSALARY = TxtRSALARY.Text.Trim() == "" ? 0 : Convert.ToInt32(double.Parse(TxtRSALARY.Text));
                    Employ.EMPLOYMENT_STAPPEAL = TxtSTAPPEAL.Text.Trim();
                    Employ.EMPLOYMENT_HINTRODUCTION = TxtHINTRODUCTION.Text.Trim();

                    // Phones are replaced rather than matched: every stored phone is deleted and
                    // one row is inserted per non-empty box. The text is stored untrimmed.
                    db.PayRollTells.DeleteAllOnSubmit(db.PayRollTells.Where(w => w.PERSONALID == personID).ToList());
                    foreach (addtellmob c in stackpanelTellMob.Children.OfType<addtellmob>())
                    {
                        if (c.txtTelMob.Text.Trim() != "")
                            db.PayRollTells.InsertOnSubmit(new PayRollTell { TELL_TELL = c.txtTelMob.Text, PayRollPersonal = oPersonal });
                    }
                    // Mobiles are replaced in the same way as phones.
                    db.PayRollMobiles.DeleteAllOnSubmit(db.PayRollMobiles.Where(w => w.PERSONALID == personID).ToList());
                    foreach (addtellmob c in stackpanelmobile.Children.OfType<addtellmob>())
                    {
                        if (c.txtTelMob.Text.Trim() != "")
                            db.PayRollMobiles.InsertOnSubmit(new PayRollMobile { MOBILE_MOBILE = c.txtTelMob.Text, PayRollPersonal = oPersonal });
                    }

                    // Title 0 is a reagent and 1 a sponsor, as the load reads them.
                    db.PayRollReagentAndTheSponsors.DeleteAllOnSubmit(db.PayRollReagentAndTheSponsors.Where(w => w.PERSONALID == personID).ToList());
                    // A reagent or sponsor row is kept when any of its three boxes has text; fully
                    // empty rows are dropped.
                    foreach (UCReagendSponsor c in stackpanelReagent.Children.OfType<UCReagendSponsor>())
                    {
                        if (c.TxtTELL.Text.Trim() != "" || c.TxtNAME.Text.Trim() != "" || c.TxtFAMILY.Text.Trim() != "")
                            db.PayRollReagentAndTheSponsors.InsertOnSubmit(new PayRollReagentAndTheSponsor { REAGENTANDTHESPONSOR_NAME = c.TxtNAME.Text, REAGENTANDTHESPONSOR_FAMILY = c.TxtFAMILY.Text, REAGENTANDTHESPONSOR_TELL = c.TxtTELL.Text, REAGENTANDTHESPONSOR_TITLE = Convert.ToInt16(0), PayRollPersonal = oPersonal });
                    }
                    foreach (UCReagendSponsor c in stackpanelSponsor.Children.OfType<UCReagendSponsor>())
                    {
                        if (c.TxtTELL.Text.Trim() != "" || c.TxtNAME.Text.Trim() != "" || c.TxtFAMILY.Text.Trim() != "")
                            db.PayRollReagentAndTheSponsors.InsertOnSubmit(new PayRollReagentAndTheSponsor { REAGENTANDTHESPONSOR_NAME = c.TxtNAME.Text, REAGENTANDTHESPONSOR_FAMILY = c.TxtFAMILY.Text, REAGENTANDTHESPONSOR_TELL = c.TxtTELL.Text, REAGENTANDTHESPONSOR_TITLE = Convert.ToInt16(1), PayRollPersonal = oPersonal });
                    }

                    db.PayRollDependences.DeleteAllOnSubmit(db.PayRollDependences.Where(w => w.PERSONALID == personID).ToList());
                    // A dependant is kept when its national code, name or family is filled. Its
                    // other fields are copied even when empty.
                    foreach (UCdependences c in stackpanelDependence.Children.OfType<UCdependences>())
                    {
                        if (c.TxtNCode.Text.Trim() != "" || c.TxtName.Text.Trim() != "" || c.TxtFamily.Text.Trim() != "")
                        {
                            PayRollDependence Dependence = new PayRollDependence();
                            Dependence.DEPENDENCE_NCODE = c.TxtNCode.Text;
                            Dependence.DEPENDENCE_NAME = c.TxtName.Text;
                            Dependence.DEPENDENCE_FAMILY = c.TxtFamily.Text;
                            Dependence.DEPENDENCE_IDNUM = c.TxtID.Text;
                            Dependence.DEPENDENCE_FNAME = c.TxtFatherName.Text;
                            Dependence.DEPENDENCE_BDATE = c.DatePicker.SelectedDateTime;
                            // Same gender mapping as for the employee: true unless RadioGENDER1 is
                            // checked.
                            Dependence.DEPENDENCE_GENDER = c.RadioGENDER1.IsChecked != true;
                            Dependence.DEPENDENCE_BPLACE = c.TxtBPLACE.Text;
                            Dependence.DEPENDENCE_DEPEND = c.CmbDependence.Text;
                            Dependence.PayRollPersonal = oPersonal;
                            db.PayRollDependences.InsertOnSubmit(Dependence);
                        }
                    }
                    // Sends all updates, inserts and deletes in one call, so a failure here
                    // reaches the catch below.
                    db.SubmitChanges();
                }
                // Shown only after SubmitChanges has returned without an exception.
                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "اطلاعات با موفقيت ثبت شد"), "", MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                // Every validation-free failure in the save, such as a parse error, goes to the
                // shared exception handler with a save-error label.
                SharedDLL.ClassExceptions.exeption(ex, " خطای ثبت");
            }
        }
        /// <summary>
        /// Adds an empty phone row with its tab stop after the email box, offset by the number of
        /// phone rows already present.
        /// </summary>
        private void BtnADDTELL_Click(object sender, RoutedEventArgs e)
        {
            addtellmob atm = new addtellmob(this);
            atm.txtTelMob.TabIndex = TxtEMAIL.TabIndex + 1+ stackpanelTellMob.Children.Count;
            stackpanelTellMob.Children.Add(atm);
        }

        /// <summary>
        /// Adds an empty dependant row, then walks all rows and sets the new row's tab stops on
        /// each pass, so the last pass wins. With one existing row, count ends at 3 and the new
        /// national-code box gets RadioMARITAL2's tab + 31.
        /// </summary>
        private void BtnDependence_Click(object sender, RoutedEventArgs e)
        {
            int count = 1;
            UCdependences us = new UCdependences(this);
            stackpanelDependence.Children.Add(us);
            foreach (object item in stackpanelDependence.Children)
            {
                count++;
                                  if ((item) is UCdependences)
                {
                    if (stackpanelDependence.Children.Count < 1)
                    {
                        us.TxtNCode.TabIndex = RadioMARITAL2.TabIndex + 1 + count;
                        us.TxtName.TabIndex = RadioMARITAL2.TabIndex + 2 + count;
                        us.TxtFamily.TabIndex = RadioMARITAL2.TabIndex + 3 + count;
                        us.TxtID.TabIndex = RadioMARITAL2.TabIndex + 4 + count;
                        us.TxtFatherName.TabIndex = RadioMARITAL2.TabIndex + 5 + count;
                        us.DatePicker.TabIndex = RadioMARITAL2.TabIndex + 6 + count;
                        us.RadioGENDER1.TabIndex = RadioMARITAL2.TabIndex + 7 + count;
                        us.RadioGENDER2.TabIndex = RadioMARITAL2.TabIndex + 8 + count;
                        us.TxtBPLACE.TabIndex = RadioMARITAL2.TabIndex + 9 + count;
                        us.CmbDependence.TabIndex = RadioMARITAL2.TabIndex + 10 + count;
                    }
                    else
                    {
                        us.TxtNCode.TabIndex = RadioMARITAL2.TabIndex + 1 + count * 10;
                        us.TxtName.TabIndex = RadioMARITAL2.TabIndex + 2 + count * 10;
                        us.TxtFamily.TabIndex = RadioMARITAL2.TabIndex + 3 + count * 10;
                        us.TxtID.TabIndex = RadioMARITAL2.TabIndex + 4 + count * 10;
                        us.TxtFatherName.TabIndex = RadioMARITAL2.TabIndex + 5 + count * 10;
                        us.DatePicker.TabIndex = RadioMARITAL2.TabIndex + 6 + count * 10;
                        us.RadioGENDER1.TabIndex = RadioMARITAL2.TabIndex + 7 + count * 10;
                        us.RadioGENDER2.TabIndex = RadioMARITAL2.TabIndex + 8 + count * 10;
                        us.TxtBPLACE.TabIndex = RadioMARITAL2.TabIndex + 9 + count * 10;
                        us.CmbDependence.TabIndex = RadioMARITAL2.TabIndex + 10 + count * 10;
                    }
                }
                                
            }
        }

        /// <summary>
        /// Adds an empty reagent row. The first row takes the three stops after TxtARANK; later
        /// rows are offset by three per existing row, so with two rows present they get +7, +8 and
        /// +9.
        /// </summary>
        private void BtnReagent_Click(object sender, RoutedEventArgs e)
        {
            UCReagendSponsor reagent = new UCReagendSponsor(this);
            if (stackpanelReagent.Children.Count >= 1)
            {
                reagent.TxtNAME.TabIndex = TxtARANK.TabIndex + 1 + stackpanelReagent.Children.Count*3;
                reagent.TxtFAMILY.TabIndex = TxtARANK.TabIndex + 2 + stackpanelReagent.Children.Count*3;
                reagent.TxtTELL.TabIndex = TxtARANK.TabIndex + 3 + stackpanelReagent.Children.Count*3;
            }
            else
            {
                reagent.TxtNAME.TabIndex = TxtARANK.TabIndex + 1 + stackpanelReagent.Children.Count;
                reagent.TxtFAMILY.TabIndex = TxtARANK.TabIndex + 2 + stackpanelReagent.Children.Count;
                reagent.TxtTELL.TabIndex = TxtARANK.TabIndex + 3 + stackpanelReagent.Children.Count;
            }
            stackpanelReagent.Children.Add(reagent);

        }

        /// <summary>
        /// Adds an empty sponsor row, numbered like reagent rows but counted from BtnReagent's tab
        /// index.
        /// </summary>
        private void BtnSponsor_Click(object sender, RoutedEventArgs e)
        {
            UCReagendSponsor reagent = new UCReagendSponsor(this);
            if (stackpanelSponsor.Children.Count >= 1)
            {
                reagent.TxtNAME.TabIndex = BtnReagent.TabIndex + 1 + stackpanelSponsor.Children.Count * 3;
                reagent.TxtFAMILY.TabIndex = BtnReagent.TabIndex + 2 + stackpanelSponsor.Children.Count * 3;
                reagent.TxtTELL.TabIndex = BtnReagent.TabIndex + 3 + stackpanelSponsor.Children.Count * 3;
            }
            else
            {
                reagent.TxtNAME.TabIndex = BtnReagent.TabIndex + 1 + stackpanelSponsor.Children.Count;
                reagent.TxtFAMILY.TabIndex = BtnReagent.TabIndex + 2 + stackpanelSponsor.Children.Count;
                reagent.TxtTELL.TabIndex = BtnReagent.TabIndex + 3 + stackpanelSponsor.Children.Count;
            }
            stackpanelSponsor.Children.Add(reagent);
        }
        /// <summary>
        /// Walks the visual tree depth first, yielding each match before its own descendants, so
        /// nested matches are included as well. A null root yields nothing, and only elements
        /// already in the visual tree are reached.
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
        /// Resets everything inside border1: all text boxes are emptied and all combos go to index
        /// 0, their placeholder. Every StackPanel found there loses all its children, which removes
        /// the phone, mobile, reagent, sponsor and dependant rows.
        /// </summary>
        public void clear()
        {
            foreach (TextBox t in FindVisualChildren<TextBox>(this.border1))
            {
                t.Text = "";
            }
            foreach (StackPanel t in FindVisualChildren<StackPanel>(this.border1))
            {
                t.Children.Clear();
            }
            foreach (ComboBox t in FindVisualChildren<ComboBox>(this.border1))
            {
                t.SelectedIndex = 0;

            }
            // The radios return to the first choice and the picture is removed.
            this.RadioGENDER1.IsChecked = true;
            this.RadioMARITAL1.IsChecked = true;
            this.IMAGE.Source = null;
        }
         /// <summary>
         /// Counts the dependant rows whose type equals the translated word for "son" and shows the
         /// total. The comparison uses the current language's text, so it depends on the same
         /// translation as the row combo. With no match the label shows 0.
         /// </summary>
         public void check()
        {
            // The label is also set inside the loop, but only the final assignment after the loop
            // matters.
            int count = 0;
            foreach (object item in stackpanelDependence.Children)
            {
               
                if ((item) is UCdependences)
                {
                    if (((UCdependences)item).TypeDependence == Lang.ChangLanguage("Fixed.Son", "فرزند"))
                    {
                        count++;
                        this.CmbNCHILDREN1.Content = count.ToString();

                    }
                }
               
            }
            this.CmbNCHILDREN1.Content = count.ToString();
        }

        private void RadioMARITAL2_Checked(object sender, RoutedEventArgs e)
        {
          
           
        }

        /// <summary>
        /// Convert.ToInt32 throws for anything that is not an integer, such as a letter or a space.
        /// The catch then marks the input handled, so the character never reaches the box. A digit
        /// such as 7 passes.
        /// </summary>
        private void TxtMOBILE_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }

        /// <summary>
        /// The national code box accepts only characters that parse as an integer, so its length
        /// check at save counts digits.
        /// </summary>
        private void TxtNCODE_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }
        /// <summary>
        /// The postal code box uses the same filter as the national code box.
        /// </summary>
        private void TXTPOSTALCODE_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }
        /// <summary>
        /// The salary box blocks non-digits, including separators typed by hand; TxtRSALARY_KeyUp
        /// inserts the separators itself.
        /// </summary>
        private void TxtRSALARY_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }

        /// <summary>
        /// The ID number box accepts only input that parses as an integer.
        /// </summary>
        private void TxtIDNum_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer-only filter as the other numeric boxes.
        /// </summary>
        private void TxtPLACEBD_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }


        /// <summary>
        /// Same integer-only filter, applied to whichever box is wired to this handler.
        /// </summary>
        private void TxtBPAYMENT_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }

        /// <summary>
        /// Phone and mobile numbers are limited to digits by this filter.
        /// </summary>
        private void TxtTELL_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }

        /// <summary>
        /// The personnel number box accepts only digits, so the uniqueness check at save compares
        /// numeric strings.
        /// </summary>
        private void TxtNPERSSONAL_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer-only filter as the other numeric boxes.
        /// </summary>
        private void TxtAMOUNTWHPM_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }

        /// <summary>
        /// Unlike the other filters, this one also lets a hyphen through, so a value such as 12-345
        /// can be typed.
        /// </summary>
        private void TxtA1NUMBER_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            int i = 0;
            if (!int.TryParse(e.Text, out i))
                if (e.Text != "-")
                {
                    e.Handled = true;
                }
        }

        /// <summary>
        /// The insurance number box accepts only input that parses as an integer.
        /// </summary>
        private void TxtINSNUMBER_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }

        /// <summary>
        /// Same integer-only filter as the first number box, without its hyphen exception.
        /// </summary>
        private void TxtA2NUMBER_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }

        /// <summary>
        /// A second handler for the ID number box with the same integer-only rule.
        /// </summary>
        private void TxtIDNum_PreviewTextInput_1(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }

        /// <summary>
        /// Mobile boxes use the same integer-only filter.
        /// </summary>
        private void TxtMOB_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            try
            {
                int i = Convert.ToInt32(e.Text);
            }
            catch
            {

                e.Handled = true;
            }
        }


        /// <summary>
        /// Lets the user pick one image file and shows it scaled through CreateImage. Cancelling
        /// leaves the current picture.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;
            fileDialog.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";

            if (fileDialog.ShowDialog().Value == true)
            {
                // The chosen full path becomes a file URI; the image is decoded at 100 by 100
                // before being shown.
                IMAGE.Source = CreateImage(new BitmapImage(new Uri(fileDialog.FileName, UriKind.RelativeOrAbsolute)), 100, 100);
            }
        }
        /// <summary>
        /// Re-encodes the source as JPEG in memory, then decodes it again at the requested size. A
        /// size of 0 or less leaves that dimension unset.
        /// </summary>
        private static BitmapImage CreateImage(BitmapImage imageSource, int decodePixelWidth, int decodePixelHeight)
        {

            MemoryStream memStream = new MemoryStream();
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(imageSource));
            encoder.Save(memStream);

            // GetBuffer returns the stream's whole internal buffer, which can be longer than the
            // encoded data, unlike ToArray.
            byte[] contents = memStream.GetBuffer();

            if (contents == null) return null;

            BitmapImage image = new BitmapImage();

            image.BeginInit();
            // When both width and height are set, the decoder scales to exactly that size, so a
            // non-square picture is stretched to 100 by 100.
            if (decodePixelWidth > 0)
            {
                image.DecodePixelWidth = decodePixelWidth;
            }
            if (decodePixelHeight > 0)
            {
                image.DecodePixelHeight = decodePixelHeight;
            }
            image.StreamSource = new MemoryStream(contents);


            image.CreateOptions = BitmapCreateOptions.None;
            image.CacheOption = BitmapCacheOption.Default;

            image.EndInit();

            return image;
        }
      
        /// <summary>
        /// The status combo is enabled only for RadioGENDER2, and only after laod has set flag.
        /// During the load these handlers do nothing.
        /// </summary>
        private void RadioGENDER2_Checked(object sender, RoutedEventArgs e)
        {
            if (flag)
                this.CmbMSTATUS.IsEnabled = true;
        }


        /// <summary>
        /// Choosing RadioGENDER1 disables the status combo, so BtnSAVE_Click leaves the stored
        /// status unchanged.
        /// </summary>
        private void RadioGENDER1_Checked(object sender, RoutedEventArgs e)
        {
            if (flag)
                this.CmbMSTATUS.IsEnabled = false;
        }
        #region combodate
       
        private void CmbDaySTARTWORK_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            validStartwork();
        }

        private void CmbMounthSTARTWORK_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            validStartwork();
        }
        /// <summary>
        /// Shows the warning label unless day, month and year are all off their placeholder. Any
        /// index other than 0, including -1 for no selection, counts as chosen.
        /// </summary>
        private void validStartwork()
        {
            if (CmbDaySTARTWORK.SelectedIndex != 0 && CmbMounthSTARTWORK.SelectedIndex != 0 && CmbYearSTARTWORK.SelectedIndex != 0)
            {
                this.lblvalidStartwork.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                this.lblvalidStartwork.Visibility = System.Windows.Visibility.Visible;
            }
        }
        private void CmbYearSTARTWORK_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            validStartwork();
        }
         /// <summary>
         /// Same rule for the mandatory employment date; the save itself repeats the check with
         /// SelectedIndex &lt;= 0.
         /// </summary>
         void ValidEmployee()
        {
            if (CmbDayEmploy.SelectedIndex != 0 && CmbMounthEmploy.SelectedIndex != 0 && CmbYearEmploy.SelectedIndex != 0)
            {
                this.lblvalidEmploy.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                this.lblvalidEmploy.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void CmbDayEmploy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ValidEmployee();
        }

        private void CmbMounthEmploy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
           ValidEmployee();
        }

        private void CmbYearEmploy_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ValidEmployee();
        }

        #endregion

        /// <summary>
        /// Puts a translated placeholder at index 0 of every date combo, then the numbers. The save
        /// logic depends on this layout, since it treats index 0 as "not chosen".
        /// </summary>
        public void formcombodate()
        {
            CmbDayBDate.Items.Add(Lang.ChangLanguage("General.Day","روز"));
            CmbYearBDATE.Items.Add(Lang.ChangLanguage("Fixed.Year", "سال"));
            CmbMounthBDate.Items.Add(Lang.ChangLanguage("General.Month", "ماه"));
            //
            CmbDaySTARTWORK.Items.Add(Lang.ChangLanguage("General.Day", "روز"));
            CmbYearSTARTWORK.Items.Add(Lang.ChangLanguage("Fixed.Year", "سال"));
            CmbMounthSTARTWORK.Items.Add(Lang.ChangLanguage("General.Month", "ماه"));
            //
            CmbDayDOINTERVIEW.Items.Add(Lang.ChangLanguage("General.Day", "روز"));
            CmbYearDOINTERVIEW.Items.Add(Lang.ChangLanguage("Fixed.Year", "سال"));
            CmbMounthDOINTERVIEW.Items.Add(Lang.ChangLanguage("General.Month", "ماه"));
            //
            CmbDayEmploy.Items.Add(Lang.ChangLanguage("General.Day", "روز"));
            CmbYearEmploy.Items.Add(Lang.ChangLanguage("Fixed.Year", "سال"));
            CmbMounthEmploy.Items.Add(Lang.ChangLanguage("General.Month", "ماه"));

            DateTime m = System.DateTime.Now;
            System.Globalization.PersianCalendar pc = new System.Globalization.PersianCalendar();

            // Years run from 1325 to one past the current Persian year, so with current year Y the
            // list holds Y - 1323 years.
            for (int i = 1325; i <= pc.GetYear(m) + 1; i++)
            {
                CmbYearBDATE.Items.Add(i);
                CmbYearSTARTWORK.Items.Add(i);
                CmbYearDOINTERVIEW.Items.Add(i);
                CmbYearEmploy.Items.Add(i);
            }

            for (int i = 1; i <= 12; i++)
            {
                CmbMounthSTARTWORK.Items.Add(i);
                CmbMounthBDate.Items.Add(i);
                CmbMounthDOINTERVIEW.Items.Add(i);
                CmbMounthEmploy.Items.Add(i);
            }

            // Days always run from 1 to 31 whatever the month; an impossible date is left for
            // DateTime.Parse to reject at save.
            for (int i = 1; i <= 31; i++)
            {
                CmbDayBDate.Items.Add(i);
                CmbDaySTARTWORK.Items.Add(i);
                CmbDayDOINTERVIEW.Items.Add(i);
                CmbDayEmploy.Items.Add(i);
            }
            // Selecting the placeholders raises the SelectionChanged handlers, which show the
            // warning labels until a full date is chosen.
            CmbDayBDate.SelectedIndex = 0;

            CmbMounthBDate.SelectedIndex = 0;
            CmbYearBDATE.SelectedIndex = 0;
            CmbYearEmploy.SelectedIndex = 0;
            CmbYearSTARTWORK.SelectedIndex = 0;
            CmbMounthSTARTWORK.SelectedIndex = 0;
            CmbDaySTARTWORK.SelectedIndex = 0;
            CmbDayEmploy.SelectedIndex = 0;
            CmbYearDOINTERVIEW.SelectedIndex = 0;
            CmbMounthDOINTERVIEW.SelectedIndex = 0;
            CmbDayDOINTERVIEW.SelectedIndex = 0;
            CmbMounthEmploy.SelectedIndex = 0;

        }



        /// <summary>
        /// After each key, re-reads the salary with thousands separators allowed and rewrites it
        /// grouped in the fa-IR culture. The caret is then moved to the end so typing continues
        /// after the last digit.
        /// </summary>
        private void TxtRSALARY_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            try
            {
                if (TxtRSALARY.Text != "")
                {
                    System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("fa-IR");

                    // Parsing uses the current culture's separators, while formatting below uses
                    // fa-IR. Text that fails to parse shows an error message.
                    double y = Double.Parse(TxtRSALARY.Text, System.Globalization.NumberStyles.AllowThousands);
                    this.TxtRSALARY.Text = string.Format(ci, "{0:N0}", y);      
                    TxtRSALARY.Select(TxtRSALARY.Text.Length , 0);
                }

            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message+"مشکل در  string format");
            }
        }

        /// <summary>
        /// Switches the keyboard input language to the culture with identifier 1065 when a box
        /// wired to this handler gets focus.
        /// </summary>
        private void txtfocus_GotFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));
        }



        /// <summary>
        /// Switches the keyboard input language to en-US for boxes wired to this handler.
        /// </summary>
        private void txtfocusen_GotFocus(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo("en-US"));
        }
        /// <summary>
        /// Read by BtnDelete_Click after the end-employment dialog closes; true means the
        /// employment was ended. It is public so code holding this control can set it, and it is
        /// reset to false after each use.
        /// </summary>
        public bool flagdel = false;
            /// <summary>
            /// These key handlers move focus to the next field on Enter, so the form can be filled
            /// without the mouse.
            /// </summary>
            private void TxtHSTATUS_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    RadioMARITAL1.Focus();

            }

            private void TxtNPERSSONAL_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtJOB.Focus();

            }

            private void TxtJOB_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtENTERPRISE.Focus();

            }

            private void TxtENTERPRISE_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
            }



            private void TxtTCOOPERATION_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    CmbDaySTARTWORK.Focus();

            }

            /// <summary>
            /// In the date combos the Left arrow moves on to the next part, from day to month to
            /// year.
            /// </summary>
            private void CmbDaySTARTWORK_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Left)
                    CmbMounthSTARTWORK.Focus();
            }

            private void CmbMounthSTARTWORK_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Left)
                    CmbYearSTARTWORK.Focus();
            }

            private void TxtAMOUNTWHPM_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtA1NUMBER.Focus();

            }

            private void TxtGNAME_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtINSNUMBER.Focus();
            }

            private void TxtA1NUMBER_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    CmbDayEmploy.Focus();
            }

            private void CmbDayEmploy_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtA2NUMBER.Focus();
            }

            private void TxtA2NUMBER_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {

            }

            private void TxtINSNUMBER_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtWORKHOUSE.Focus();
            }

            private void TxtTINSURANCE_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtPPAYMENT.Focus();
            }

            private void TxtTTAX_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {

            }

            private void TxtWORKHOUSE_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtTINSURANCE.Focus();
            }

            private void TxtPPAYMENT_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtTTAX.Focus();
            }

            private void CmbDayDOINTERVIEW_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Left)
                    CmbMounthDOINTERVIEW.Focus();
            }

            private void CmbMounthDOINTERVIEW_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Left)
                    CmbYearDOINTERVIEW.Focus();
            }

            /// <summary>
            /// From the interview year, the Left arrow moves on to the appeal box.
            /// </summary>
            private void CmbYearDOINTERVIEW_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Left)
                    TxtSTAPPEAL.Focus();
            }

            private void TxtSTAPPEAL_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    CmbWOWTIME.Focus();
            }

            private void CmbWOWTIME_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Left)
                    TxtTRECORDS.Focus();
            }

            private void TxtTRECORDS_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtERECORDS.Focus();
            }

            private void TxtERECORDS_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtRSALARY.Focus();
            }

            private void TxtRSALARY_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtHINTRODUCTION.Focus();
            }

            private void TxtHINTRODUCTION_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                    TxtASAID.Focus();
            }

            /// <summary>
            /// Enter in the last field saves directly, passing the key event on as the routed
            /// arguments.
            /// </summary>
            private void TxtASAID_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return)
                  BtnSAVE_Click(sender, e);
            }

            /// <summary>
            /// Enter or Tab in the postal code box jumps to the first mobile row. A first child
            /// that is not a phone row makes the cast fail, and the message box reports it.
            /// </summary>
            private void TXTPOSTALCODE_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Tab)
                {
                    if (stackpanelmobile.Children.Count != 0)
                    {
                        try
                        {
                            ((addtellmob)stackpanelmobile.Children[0]).txtTelMob.Focus();

                        }
                        catch (Exception ex)
                        {
                            System.Windows.MessageBox.Show(ex.Message);

                        }
                    }
                }
            }

            /// <summary>
            /// Enter or Tab in the email box jumps to the first phone row, if any exists.
            /// </summary>
            private void TxtEMAIL_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Tab)
                {
                    if (stackpanelTellMob.Children.Count != 0)
                    {
                        try
                        {
                            ((addtellmob)stackpanelTellMob.Children[0]).txtTelMob.Focus();

                        }
                        catch (Exception ex)
                        {
                            System.Windows.MessageBox.Show(ex.Message);

                        }
                    }
                }
            }

            /// <summary>
            /// Enter or Tab on the married radio jumps to the first dependant's national code box.
            /// </summary>
            private void RadioMARITAL2_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Tab)
                {
                    if (stackpanelDependence.Children.Count != 0)
                    {
                        try
                        {
                            ((UCdependences)stackpanelDependence.Children[0]).TxtNCode.Focus();


                        }
                        catch (Exception ex)
                        {
                            System.Windows.MessageBox.Show(ex.Message);

                        }
                    }
                }
            }

            /// <summary>
            /// Enter or Tab in TxtARANK jumps to the first reagent's name box.
            /// </summary>
            private void TxtARANK_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Tab)
                {
                    if (stackpanelReagent.Children.Count != 0)
                    {
                        try
                        {
                            ((UCReagendSponsor)stackpanelReagent.Children[0]).TxtNAME.Focus();


                        }
                        catch (Exception ex)
                        {
                            System.Windows.MessageBox.Show(ex.Message);

                        }
                    }
                }
            }
            /// <summary>
            /// Enter or Tab on the reagent button jumps to the first sponsor's name box.
            /// </summary>
            private void BtnReagent_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {
                if (e.Key == System.Windows.Input.Key.Return || e.Key == System.Windows.Input.Key.Tab)
                {
                    if (stackpanelSponsor.Children.Count != 0)
                    {
                        try
                        {
                            ((UCReagendSponsor)stackpanelSponsor.Children[0]).TxtNAME.Focus();


                        }
                        catch (Exception ex)
                        {
                            System.Windows.MessageBox.Show(ex.Message);

                        }
                    }
                }
            }

            private void CmbYearSTARTWORK_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
            {

            }
        
        /// <summary>
        /// Loaded can fire again when the control is re-added to the tree, for example when its tab
        /// is shown again. The flag check inside laod makes such calls skip the reload once a load
        /// has filled the gender fields.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                laod();

            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Ends the employment rather than deleting data. It finds the key by personnel number
        /// through a separate accounting data context, opens the end-employment dialog, and acts
        /// only if flagdel was set to true by the time the dialog closes.
        /// </summary>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (AccountingDataContext.AccountingDataContextDataContext dbDataContext = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta(1, "") as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // First throws when no row has this personnel number, and the catch shows the
                    // message.
                    AccountingDataContext.PayRollPersonal q1 = dbDataContext.PayRollPersonals.Where(i => i.PERSONAL_NPERSSONAL == personalid).First();
                    int PERSONALID = q1.PERSONALID;
                    PersonalEndEmploy pe = new PersonalEndEmploy(this, PERSONALID);
                    pe.ShowDialog();
                    if (flagdel)
                    {
                        // Searches the parent's tabs from index 1 for the one named "TI" plus the
                        // personnel number; if several match, the last one wins.
                        for (int i = 1; i < pedit.tabmain.Items.Count; i++)
                        {
                            if ((pedit.tabmain.Items[i] as CloseableTabItem).Name.ToString() == "TI" + personalid)
                            {
                                tabnum = i;
                            }


                        }
                        pedit.tabmain.Items.RemoveAt(tabnum);
                        // Marks the employee as ended in the parent's in-memory list, then has the
                        // parent refresh its search.
                        pedit.personlist.Where(w => w.PERSONAL_NPERSSONAL == personalid).FirstOrDefault().PERSONAL_STATE = true;
                        pedit.SearchPersons();
                    }
                    // Resets the flag so the next dialog starts from false whatever happened this
                    // time.
                    flagdel = false;



                }
            }
            catch (Exception ex)
            {

                System.Windows.MessageBox.Show(ex.Message);
            }



        }

        /// <summary>
        /// Opens the job list with this control's font. When the job code left in
        /// ClassDataBaseAsan7's static fields is not empty, that code and name fill the job boxes.
        /// </summary>
        private void btnJob_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinJobList win = new WinJobList();
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.ShowDialog();
                if (DataBase.ClassDataBaseAsan7.jobcodef != "")
                {
                    this.TxtJOB.Text = DataBase.ClassDataBaseAsan7.jobnamef;
                    this.TxtJOBcode.Text = DataBase.ClassDataBaseAsan7.jobcodef;

                }
            }
            catch (Exception ex)
            {
                                System.Windows.MessageBox.Show(ex.Message);

            }
        }

        /// <summary>
        /// Permanently deletes the employee after a yes/no confirmation, but only when no bill,
        /// loan, advance or legal-status row refers to them. Otherwise the user is told the person
        /// has account activity and nothing is removed.
        /// </summary>
        private void BtnDeleteReal_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    System.Windows.MessageBoxResult result = SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.ThePersonQuestionRemoved","فرد مورد نظر حذف گردد؟"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.YesNo, MessageBoxImage.Warning);

                    if (result == MessageBoxResult.Yes)
                    {
                        AccountingDataContext.PayRollBill payrollBill = db.PayRollBills.Where(w => w.PERSONALID == this.personID).FirstOrDefault();
                        AccountingDataContext.PayRollLoan payRollLoan = db.PayRollLoans.Where(w => w.PERSONALID == this.personID).FirstOrDefault();
                        AccountingDataContext.PayRollAdvanced payRollAdvanced = db.PayRollAdvanceds.Where(w => w.PERSONALID == this.personID).FirstOrDefault();
                        AccountingDataContext.PayRollLegalStatusPrivate payRollLegalStatusPrivate = db.PayRollLegalStatusPrivates.Where(w => w.PERSONALID == this.personID).FirstOrDefault();
                        // Becomes true when any of the four related tables has a row for this
                        // employee.
                        bool isp = false;
                        if (payrollBill != null)
                        {
                        isp=   true;
                        }
                        if (payRollLoan != null)
                        {
                            isp = true;
                        }
                        if (payRollAdvanced != null)
                        {
                            isp = true;
                        }
                        if (payRollLegalStatusPrivate != null)
                        {
                            isp = true;
                        }

                        if (!isp)
                        {

                            // Loads every row keyed on this employee, including time entries, and
                            // marks them all for deletion with the personal row last. Everything
                            // is removed in the single SubmitChanges below.
                            AccountingDataContext.PayRollPersonal PayRollPersonal = db.PayRollPersonals.Where(w => w.PERSONALID == this.personID).FirstOrDefault();
                            AccountingDataContext.PayRollPerson PayRollPerson = db.PayRollPersons.Where(w => w.PERSONALID == this.personID).FirstOrDefault();
                            AccountingDataContext.PayRollEmployment PayRollEmployment = db.PayRollEmployments.Where(w => w.PERSONALID == this.personID).FirstOrDefault();
                            var PayRollTells = db.PayRollTells.Where(w => w.PERSONALID == this.personID).ToList();
                            var PayRollMobiles = db.PayRollMobiles.Where(w => w.PERSONALID == this.personID).ToList();
                            AccountingDataContext.PayRollPicture PayRollPicture = db.PayRollPictures.Where(w => w.PERSONALID == this.personID).FirstOrDefault();
                            var PayRollDependences = db.PayRollDependences.Where(w => w.PERSONALID == this.personID).ToList();
                            var PayRollReagentAndTheSponsor = db.PayRollReagentAndTheSponsors.Where(w => w.PERSONALID == this.personID).ToList();
                            var PayRollTimeEntryAndExit = db.PayRollTimeEntryAndExits.Where(w => w.PERSONALID == this.personID).ToList();
                            if (PayRollPerson != null)
                            {

                                db.PayRollPersons.DeleteOnSubmit(PayRollPerson);
                            }
                            if (PayRollEmployment != null)
                            {
                                db.PayRollEmployments.DeleteOnSubmit(PayRollEmployment);
                            }
                            if (PayRollTells != null)
                            {
                                db.PayRollTells.DeleteAllOnSubmit(PayRollTells);
                            }
                            if (PayRollMobiles != null)
                            {
                                db.PayRollMobiles.DeleteAllOnSubmit(PayRollMobiles);
                            }
                            if (PayRollPicture != null)
                            {
                                db.PayRollPictures.DeleteOnSubmit(PayRollPicture);
                            }
                            if (PayRollDependences != null)
                            {
                                db.PayRollDependences.DeleteAllOnSubmit(PayRollDependences);
                            }
                            if (PayRollReagentAndTheSponsor != null)
                            {
                                db.PayRollReagentAndTheSponsors.DeleteAllOnSubmit(PayRollReagentAndTheSponsor);
                            }
                            if (PayRollTimeEntryAndExit != null)
                            {
                                db.PayRollTimeEntryAndExits.DeleteAllOnSubmit(PayRollTimeEntryAndExit);
                            }
                            if (PayRollPersonal != null)
                            {
                                db.PayRollPersonals.DeleteOnSubmit(PayRollPersonal);
                            }

                            db.SubmitChanges();
                            // After the delete succeeds, the tab is closed and the employee
                            // removed from the parent's list before the list is refreshed.
                            for (int i = 1; i < pedit.tabmain.Items.Count; i++)
                            {
                                if ((pedit.tabmain.Items[i] as CloseableTabItem).Name.ToString() == "TI" + personalid)
                                {
                                    tabnum = i;
                                }


                            }
                            pedit.tabmain.Items.RemoveAt(tabnum);
                            pedit.personlist.Remove(pedit.personlist.Where(w => w.PERSONAL_NPERSSONAL == personalid).FirstOrDefault());
                            pedit.SearchPersons();
                        }
                        else
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Fixed.ThisPersonHasATurnoverNotBeEliminated", "این شخص دارای گردش حساب است نمی توان حذف کرد"), "", MessageBoxButton.OK);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Puts an ended employee back to work: clears the state and end date, stamps the change
        /// time, saves, then closes the tab and updates the parent's list.
        /// </summary>
        private void BtnreturnExitWork_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    AccountingDataContext.PayRollPersonal PayRollPersonal = db.PayRollPersonals.Where(w => w.PERSONALID == this.personID).FirstOrDefault();
                    if (PayRollPersonal != null)
                    {
                        // False is the state laod treats as still employed; it shows the
                        // end-employment button for it.
                        PayRollPersonal.PERSONAL_STATE = false;
                        PayRollPersonal.PERSONAL_DATEENDEMPLOY = null;
                        PayRollPersonal.PERSONAL_DATESET = System.DateTime.Now;
                        db.SubmitChanges();
                        // The tab is found the same way as in the delete handlers, by name from
                        // index 1 on.
                        for (int i = 1; i < pedit.tabmain.Items.Count; i++)
                        {
                            if ((pedit.tabmain.Items[i] as CloseableTabItem).Name.ToString() == "TI" + personalid)
                            {
                                tabnum = i;
                            }


                        }
                        pedit.tabmain.Items.RemoveAt(tabnum);
                        // Keeps the parent's in-memory list in step with the saved state before
                        // its search is refreshed.
                        pedit.personlist.Where(w => w.PERSONAL_NPERSSONAL == personalid).FirstOrDefault().PERSONAL_STATE = false;
                        pedit.SearchPersons();
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }
    }
}
