/*
 * A WPF settings screen for company-wide payroll rules: it fills many text boxes and radio pairs
 * from one legal-status row, builds editable tax-bracket controls, mirrors one insurance and tax
 * inclusion row in 40 checkboxes, and lists the shared shift-work rows. The constructor stores the
 * edit flags and seeds four shift rows when none exist. UserControl_Loaded_1 then uses those flags
 * to choose which legal-status row to show, and falls back to DefaultSetting, which copies the
 * first PayRollSettingManagers row, when none is found. chkfillBimeh loads or creates the
 * inclusion row into bimeall, and chktick_Checked writes checkbox changes into that object only
 * after loadischeck is set. BtnSAVE_Click stores the screen as a new row, replaces every tax row,
 * and then marks the previous row recycled with a link to the new row's id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Globalization;
using System.Collections;
using SharedDLL;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.GartevelMessageBox;
using FarsiLibrary;
using Standard.FolderStandardUserControl;
using DataBase;


namespace Standard
{
    /// <summary>
    /// Interaction logic for StandardPublic.xaml
    /// </summary>
    public partial class StandardPublic : UserControl
    {
        /// <summary>
        /// Language manager used for every ChangLanguage call in this class; each call passes a
        /// resource key and a second, default text. The constructor builds a separate instance for
        /// its ConvertLanguage call.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// _flagisForlag and _flagTypeEdite decide which legal-status row UserControl_Loaded_1
        /// reads, and _idEdite is the id that row is looked up by. They are only stored here, so
        /// they must be set before the Loaded event runs.
        /// </summary>
        public StandardPublic(bool _flagisForlag = false,DateTime? datestartv=null,bool _flagTypeEdite=false,int _idEdite=0)
        {
            // Must come first: every control used below, dtgNobat included, is created here.
            // XAML-set IsChecked values raise their Checked handlers during this call, while
            // flagformload is still false.
            InitializeComponent();
            using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
            {
                // Applied once to the whole control after its elements exist; the second argument
                // is passed through as is.
                new csLanguageManage().ConvertLanguage(this, 2);
                // Records when this control was built. The field is public, so a host can read it;
                // nothing else in the class reads it.
                dateTimeset = DateTime.Now;
                // flagformload only turns true after InitializeComponent. From here on,
                // rdoDaysanavat_Checked and rdomonthlySanavat_Checked act on their boxes, which
                // they skip while XAML sets the initial radio state.
                idEdite = _idEdite; flagisForlag = _flagisForlag; flagformload = true; flagTypeEdite = _flagTypeEdite;
                // The shared shift rows are the non-recycled rows with PERSONALID 0. Recycled !=
                // true lets rows whose Recycled is null through as well. The seed below writes
                // exactly this kind of row.
                var list = db.PayRollNobatKaris.Where(w => w.PERSONALID == 0 && w.Recycled != true).ToList();
                // Seeding happens whenever this filter returns nothing, including when every
                // earlier shared row has been recycled. In that case a fresh set of four rows is
                // added.
                if (list.Count == 0)
                {
                    // The four seeded rows get codes 0 to 3 and percents 0, 10, 15 and 22.5. Their
                    // names come from the language keys, with the given texts as defaults.
                    PayRollNobatKari p1 = new PayRollNobatKari()
                    {
                        NOBATKARI_Code = 0,
                        NOBATKARI_Name = Lang.ChangLanguage("PayRoll.NoShift", "بدون نوبت کاری"),
                        Recycled = false,
                        NOBATKARI_Percent = 0.0,
                        PERSONALID = 0,
                        DateSet = DateTime.Now
                    };
                    PayRollNobatKari p2 = new PayRollNobatKari()
                    {
                        NOBATKARI_Code = 1,
                        NOBATKARI_Name = Lang.ChangLanguage("PayRoll.MorningAndEvening", "صبح و عصر"),
                        Recycled = false,
                        NOBATKARI_Percent = 10,
                        PERSONALID = 0,
                        DateSet = DateTime.Now
                    };
                    PayRollNobatKari p3 = new PayRollNobatKari()
                    {
                        NOBATKARI_Code = 2,
                        NOBATKARI_Name = Lang.ChangLanguage("PayRoll.MorningAfternoonAndEvening", "صبح و عصر و شب"),
                        Recycled = false,
                        NOBATKARI_Percent = 15,
                        PERSONALID = 0,
                        DateSet = DateTime.Now
                    };
                    PayRollNobatKari p4 = new PayRollNobatKari()
                    {
                        NOBATKARI_Code = 3,
                        NOBATKARI_Name = Lang.ChangLanguage("PayRoll.AfternoonAndEveningMorningAndEvening", "عصر و شب / صبح و شب"),
                        Recycled = false,
                        NOBATKARI_Percent = 22.5,
                        PERSONALID = 0,
                        DateSet = DateTime.Now
                    };
                    // All four rows are queued and then written by the single SubmitChanges call
                    // below. The constructor has no catch, so a database failure here escapes to
                    // whoever creates the control.
                    db.PayRollNobatKaris.InsertOnSubmit(p1);
                    db.PayRollNobatKaris.InsertOnSubmit(p2);
                    db.PayRollNobatKaris.InsertOnSubmit(p3);
                    db.PayRollNobatKaris.InsertOnSubmit(p4);
                    db.SubmitChanges();
                    // Reloaded through the same filter as the first query, so the grid shows the
                    // rows exactly as the database now returns them.
                    lstnobat = db.PayRollNobatKaris.Where(w => w.PERSONALID == 0 && w.Recycled != true).ToList();
                    // The grid is bound to a plain List, which raises no change notifications.
                    // Items added to lstnobat later would not appear until ItemsSource is set
                    // again.
                    dtgNobat.ItemsSource = lstnobat;
                }
                else
                {
                    lstnobat = list;
                    dtgNobat.ItemsSource = lstnobat;
                }
            }
        }
        #region:: Definition Variables
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// False until the constructor has finished InitializeComponent. It guards the two sanavat
        /// radio handlers so that initial XAML checks do not zero TxtYEARS or TxtYEARSNum. It is
        /// never set back to false.
        /// </summary>
        bool flagformload = false;
        /// <summary>
        /// When true, UserControl_Loaded_1 looks a row up by idEdite instead of reading the live
        /// row. flagTypeEdite then decides whether idEdite is matched against RecycleID or ID.
        /// </summary>
        bool flagisForlag = false;
        /// <summary>
        /// The row key passed in by the host. It is read as LEGALSTATUSPUBLIC_RecycleID or as ID,
        /// depending on flagTypeEdite.
        /// </summary>
        public int idEdite = 0;
        public DateTime dateTimeset = new DateTime();
        /// <summary>
        /// Only meaningful together with flagisForlag; see the branch at the start of the
        /// legal-status lookup in UserControl_Loaded_1.
        /// </summary>
        bool flagTypeEdite = false;
        /// <summary>
        /// Holds the shared shift rows shown in dtgNobat. These entities come from a context that
        /// the constructor disposes at the end of its using block.
        /// </summary>
        List<PayRollNobatKari> lstnobat = new List<PayRollNobatKari>();
        #endregion
        /// <summary>
        /// The in-memory inclusion row. chkfillBimeh replaces it with the loaded or newly inserted
        /// row, and chktick_Checked sets its nullable flags. The context that produced it is
        /// disposed when chkfillBimeh returns.
        /// </summary>
        PayRollBIMEHPUBLIC bimeall = new PayRollBIMEHPUBLIC();
        /// <summary>
        /// Stays false until chkfillBimeh has set every checkbox or inserted the blank row. While
        /// it is false, Checked events raised by loading are ignored by chktick_Checked, so bimeall
        /// is never written before it holds the loaded row.
        /// </summary>
        bool loadischeck = false;
        /// <summary>
        /// Loads the first PayRollBIMEHPUBLIC row into bimeall and copies its 20 insurance flags
        /// and 20 tax flags into the checkboxes. A null column shows as unchecked. When the table
        /// is empty, it inserts a row with all 40 flags false. Any exception is shown in a message
        /// box, and loadischeck then keeps its earlier value.
        /// </summary>
        private void chkfillBimeh()
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // No ordering is applied, so the table is treated as holding a single settings
                    // row.
                    var list = db.PayRollBIMEHPUBLICs.FirstOrDefault();
                    if (list != null)
                    {
                        
                        bimeall = list;
                        // Each nullable column maps null to false. Setting IsChecked to true
                        // raises the box's Checked event, which chktick_Checked ignores until
                        // loadischeck is set below.
                        chkBRWORKRS.IsChecked = list.BIMEHPUBLIC_BRWORKRS == null ? false : list.BIMEHPUBLIC_BRWORKRS.Value;
                        chkNAOVERTIME.IsChecked = list.BIMEHPUBLIC_NAOVERTIME == null ? false : list.BIMEHPUBLIC_NAOVERTIME.Value;
                        chkFAOVERTIME.IsChecked = list.BIMEHPUBLIC_FAOVERTIME == null ? false : list.BIMEHPUBLIC_FAOVERTIME.Value;
                        chkANWORK.IsChecked = list.BIMEHPUBLIC_ANWORK == null ? false : list.BIMEHPUBLIC_ANWORK.Value;
                        chkAMISSION.IsChecked = list.BIMEHPUBLIC_AMISSION == null ? false : list.BIMEHPUBLIC_AMISSION.Value;
                        chkMREWARD.IsChecked = list.BIMEHPUBLIC_MREWARD == null ? false : list.BIMEHPUBLIC_MREWARD.Value;
                        // chkJazb is tied to the EFFICIENCY column here, just as TxtJazb shows
                        // LEGALSTATUSPUBLIC_EFFICIENCY in the Loaded handler and chktick_Checked
                        // writes chkJazb back to BIMEHPUBLIC_EFFICIENCY.
                        chkJazb.IsChecked = list.BIMEHPUBLIC_EFFICIENCY == null ? false : list.BIMEHPUBLIC_EFFICIENCY.Value;
                        chkAHOUSING.IsChecked = list.BIMEHPUBLIC_AHOUSING == null ? false : list.BIMEHPUBLIC_AHOUSING.Value;
                        chkAFOOD.IsChecked = list.BIMEHPUBLIC_AFOOD == null ? false : list.BIMEHPUBLIC_AFOOD.Value;
                        chkALUNCH.IsChecked = list.BIMEHPUBLIC_ALUNCH == null ? false : list.BIMEHPUBLIC_ALUNCH.Value;
                        chkCRAMOUNT.IsChecked = list.BIMEHPUBLIC_CRAMOUNT == null ? false : list.BIMEHPUBLIC_CRAMOUNT.Value;
                        chkPERSUASIVE.IsChecked = list.BIMEHPUBLIC_PERSUASIVE == null ? false : list.BIMEHPUBLIC_PERSUASIVE.Value;
                        chkBON.IsChecked = list.BIMEHPUBLIC_BON == null ? false : list.BIMEHPUBLIC_BON.Value;
                        chkTRANSPOTATION.IsChecked = list.BIMEHPUBLIC_TRANSPORTATION == null ? false : list.BIMEHPUBLIC_TRANSPORTATION.Value;
                        chkFamilyFavorates.IsChecked = list.BIMEHPUBLIC_FAMILYFAVORATES == null ? false : list.BIMEHPUBLIC_FAMILYFAVORATES.Value;//mosaede khanevadegei
                        chkSayer.IsChecked = list.BIMEHPUBLIC_OTHERS == null ? false : list.BIMEHPUBLIC_OTHERS.Value;//Sayer
                        chkHageShift.IsChecked = list.BIMEHPUBLIC_ASHIFT == null ? false : list.BIMEHPUBLIC_ASHIFT.Value;
                        chkDLAW.IsChecked = list.BIMEHPUBLIC_DLAW == null ? false : list.BIMEHPUBLIC_DLAW.Value;
                        chkAAD.IsChecked = list.BIMEHPUBLIC_AAD == null ? false : list.BIMEHPUBLIC_AAD.Value;
                        chkRefahAndAngize.IsChecked = list.BIMEHPUBLIC_RefahAndAngize == null ? false : list.BIMEHPUBLIC_RefahAndAngize.Value;    


                        // This second group holds the tax-inclusion columns. Each one has a box
                        // whose name ends in tax, and the same null-to-unchecked rule applies.
                        chkBRWORKRStax.IsChecked = list.BIMEHPUBLIC_BRWORKRStax == null ? false : list.BIMEHPUBLIC_BRWORKRStax.Value;
                        chkNAOVERTIMEtax.IsChecked = list.BIMEHPUBLIC_NAOVERTIMEtax == null ? false : list.BIMEHPUBLIC_NAOVERTIMEtax.Value;
                        chkFAOVERTIMEtax.IsChecked = list.BIMEHPUBLIC_FAOVERTIMEtax == null ? false : list.BIMEHPUBLIC_FAOVERTIMEtax.Value;
                        chkANWORKtax.IsChecked = list.BIMEHPUBLIC_ANWORKtax == null ? false : list.BIMEHPUBLIC_ANWORKtax.Value;
                        chkAMISSIONtax.IsChecked = list.BIMEHPUBLIC_AMISSIONtax == null ? false : list.BIMEHPUBLIC_AMISSIONtax.Value;
                        chkMREWARDtax.IsChecked = list.BIMEHPUBLIC_MREWARDtax == null ? false : list.BIMEHPUBLIC_MREWARDtax.Value;
                        chkJazbtax.IsChecked = list.BIMEHPUBLIC_EFFICIENCYtax == null ? false : list.BIMEHPUBLIC_EFFICIENCYtax.Value;
                        chkAHOUSINGtax.IsChecked = list.BIMEHPUBLIC_AHOUSINGtax == null ? false : list.BIMEHPUBLIC_AHOUSINGtax.Value;
                        chkAFOODtax.IsChecked = list.BIMEHPUBLIC_AFOODtax == null ? false : list.BIMEHPUBLIC_AFOODtax.Value;
                        chkALUNCHtax.IsChecked = list.BIMEHPUBLIC_ALUNCHtax == null ? false : list.BIMEHPUBLIC_ALUNCHtax.Value;
                        chkCRAMOUNTtax.IsChecked = list.BIMEHPUBLIC_CRAMOUNTtax == null ? false : list.BIMEHPUBLIC_CRAMOUNTtax.Value;
                        chkPERSUASIVEtax.IsChecked = list.BIMEHPUBLIC_PERSUASIVEtax == null ? false : list.BIMEHPUBLIC_PERSUASIVEtax.Value;
                        chkBONtax.IsChecked = list.BIMEHPUBLIC_BONtax == null ? false : list.BIMEHPUBLIC_BONtax.Value;
                        chkTRANSPOTATIONtax.IsChecked = list.BIMEHPUBLIC_TRANSPORTATIONtax == null ? false : list.BIMEHPUBLIC_TRANSPORTATIONtax.Value;
                        chkFamilyFavoratestax.IsChecked = list.BIMEHPUBLIC_FAMILYFAVORATEStax == null ? false : list.BIMEHPUBLIC_FAMILYFAVORATEStax.Value;//mosaede khanevadegei
                        chkSayertax.IsChecked = list.BIMEHPUBLIC_OTHERStax == null ? false : list.BIMEHPUBLIC_OTHERStax.Value;//Sayer
                        chkHageShifttax.IsChecked = list.BIMEHPUBLIC_ASHIFTtax == null ? false : list.BIMEHPUBLIC_ASHIFTtax.Value;
                        chkDLAWtax.IsChecked = list.BIMEHPUBLIC_DLAWtax == null ? false : list.BIMEHPUBLIC_DLAWtax.Value;
                        chkAADtax.IsChecked = list.BIMEHPUBLIC_AADtax == null ? false : list.BIMEHPUBLIC_AADtax.Value;
                        chkRefahAndAngizetax.IsChecked = list.BIMEHPUBLIC_RefahAndAngizetax == null ? false : list.BIMEHPUBLIC_RefahAndAngizetax.Value;
                        // Set only after all 40 boxes have been assigned, so later user clicks are
                        // the only checks that write into bimeall.
                        loadischeck = true;

                    }
                    else
                    {
                        // With no stored row, a new one is built with every flag false and
                        // inserted at once. The checkboxes are not assigned in this branch, so
                        // they keep the state they already had.
                        PayRollBIMEHPUBLIC newbim = new PayRollBIMEHPUBLIC();
                        newbim.BIMEHPUBLIC_BRWORKRS = false;
                        newbim.BIMEHPUBLIC_NAOVERTIME = false;
                        newbim.BIMEHPUBLIC_FAOVERTIME = false;
                        newbim.BIMEHPUBLIC_ANWORK = false;
                        newbim.BIMEHPUBLIC_AMISSION = false;
                        newbim.BIMEHPUBLIC_MREWARD = false;
                        newbim.BIMEHPUBLIC_EFFICIENCY = false;
                        newbim.BIMEHPUBLIC_AHOUSING = false;
                        newbim.BIMEHPUBLIC_AFOOD = false;
                        newbim.BIMEHPUBLIC_ALUNCH = false;
                        newbim.BIMEHPUBLIC_CRAMOUNT = false;
                        newbim.BIMEHPUBLIC_PERSUASIVE = false;
                        newbim.BIMEHPUBLIC_BON = false;
                        newbim.BIMEHPUBLIC_TRANSPORTATION = false;
                        newbim.BIMEHPUBLIC_FAMILYFAVORATES = false;
                        newbim.BIMEHPUBLIC_OTHERS = false;
                        newbim.BIMEHPUBLIC_ASHIFT = false;
                        newbim.BIMEHPUBLIC_DLAW = false;
                        newbim.BIMEHPUBLIC_AAD = false;
                        newbim.BIMEHPUBLIC_RefahAndAngize = false;
                        newbim.BIMEHPUBLIC_BRWORKRStax = false;
                        newbim.BIMEHPUBLIC_NAOVERTIMEtax = false;
                        newbim.BIMEHPUBLIC_FAOVERTIMEtax = false;
                        newbim.BIMEHPUBLIC_ANWORKtax = false;
                        newbim.BIMEHPUBLIC_AMISSIONtax = false;
                        newbim.BIMEHPUBLIC_MREWARDtax = false;
                        newbim.BIMEHPUBLIC_EFFICIENCYtax = false;
                        newbim.BIMEHPUBLIC_AHOUSINGtax = false;
                        newbim.BIMEHPUBLIC_AFOODtax = false;
                        newbim.BIMEHPUBLIC_ALUNCHtax = false;
                        newbim.BIMEHPUBLIC_CRAMOUNTtax = false;
                        newbim.BIMEHPUBLIC_PERSUASIVEtax = false;
                        newbim.BIMEHPUBLIC_BONtax = false;
                        newbim.BIMEHPUBLIC_TRANSPORTATIONtax = false;
                        newbim.BIMEHPUBLIC_FAMILYFAVORATEStax = false;
                        newbim.BIMEHPUBLIC_OTHERStax = false;
                        newbim.BIMEHPUBLIC_ASHIFTtax = false;
                        newbim.BIMEHPUBLIC_DLAWtax = false;
                        newbim.BIMEHPUBLIC_AADtax = false;
                        newbim.BIMEHPUBLIC_RefahAndAngizetax = false;
                        // bimeall now refers to the entity just inserted, so chktick_Checked
                        // changes this same object.
                        bimeall = newbim;
                        db.PayRollBIMEHPUBLICs.InsertOnSubmit(newbim);
                        db.SubmitChanges();
                        loadischeck = true;
                    }
                }
            }
            catch (Exception EX)
            {
                // Reached when the query, the insert or a checkbox assignment fails. Boxes set
                // before the failing statement keep their new values.
                MessageBox.Show(EX.Message, "خطا در بازیابی مشمول بیمه");
            }
        }
        #region: Event
    
        /// <summary>
        /// Fills the screen each time the control is loaded. It shows or hides the Thursday
        /// efficiency panels, picks a legal-status row from the edit flags, fills the boxes and
        /// radio pairs, rebuilds the tax-bracket controls and loads the inclusion checkboxes. When
        /// no row is found, it uses DefaultSetting. Failures are reported through the shared
        /// exception helper at three nested levels.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The system setting is found by its English name. A missing row, a false flag
                    // and a null flag all hide the four Thursday efficiency elements.
                    var flagcalculationfull = db.PayRollSettingSystems.Where(w => w.SETTINGSYSTEM_ENGLISHNAME == "ThursdayEffecencyOvertimeFlag").FirstOrDefault();
                    if (flagcalculationfull != null)
                    {
                        if (flagcalculationfull.SETTINGSYSTEM_FLAG == true)
                        {
                            stpThEffecencyin.Visibility = System.Windows.Visibility.Visible;
                            stpThEffecencyout.Visibility = System.Windows.Visibility.Visible;
                            lblThEffecencyin.Visibility = System.Windows.Visibility.Visible;
                            lblThEffecencyout.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            // Hidden rather than Collapsed, so the hidden panels still take up
                            // their layout space.
                            stpThEffecencyin.Visibility = System.Windows.Visibility.Hidden;
                            stpThEffecencyout.Visibility = System.Windows.Visibility.Hidden;
                            lblThEffecencyin.Visibility = System.Windows.Visibility.Hidden;
                            lblThEffecencyout.Visibility = System.Windows.Visibility.Hidden;
                        }
                    }
                    else
                    {
                        stpThEffecencyin.Visibility = System.Windows.Visibility.Hidden;
                        stpThEffecencyout.Visibility = System.Windows.Visibility.Hidden;
                        lblThEffecencyin.Visibility = System.Windows.Visibility.Hidden;
                        lblThEffecencyout.Visibility = System.Windows.Visibility.Hidden;
                    }
                    // Errors from the legal-status part are reported with a message naming that
                    // table; the outer catch covers the visibility lookup.
                    try
                    {
                        PayRollLegalStatusPublic legal = new PayRollLegalStatusPublic();
                        // Example: if saving created row 12 and so recycled row 7, row 7 has
                        // RecycleID 12. An idEdite of 12 with both flags true therefore shows row
                        // 7, the version that row 12 replaced.
                        if (flagisForlag && flagTypeEdite)
                        {
                            legal = db.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_RecycleID == idEdite).FirstOrDefault();
                        }
                        else if (flagisForlag && !flagTypeEdite)
                        {
                            // With flagTypeEdite false, the row with ID equal to idEdite is shown
                            // whether or not it is recycled.
                            legal = db.PayRollLegalStatusPublics.Where(w => w.ID == idEdite).FirstOrDefault();
                        }
                        else
                        {
                            // Without flagisForlag, the live row is shown: one whose Recycle is
                            // false or null. This is the same filter BtnSAVE_Click uses to find
                            // the row it recycles.
                            legal = db.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();
                        }
                        // A found row means stored settings exist, so checkBoxDefault is cleared;
                        // the else branch checks it and loads defaults instead.
                        if (legal != null)
                        {
                            checkBoxDefault.IsChecked = false;
                            // Statements guarded by "!= null" leave a box's current text when the
                            // column is null, while the ternary forms below write "0". N0 and n0
                            // group thousands and round to a whole number under the current
                            // culture, so 12500.6 shows as 12,501, and that rounded text is what a
                            // later save parses.
                            if (legal.LEGALSTATUSPUBLIC_BRWORKRS != null) TxtBRWORKRS.Text = legal.LEGALSTATUSPUBLIC_BRWORKRS.Value.ToString("N0");
                            // Plain ToString keeps any fraction, so 1.4 stays 1.4. The same goes
                            // for FAOVERTIME, ANWORK, AMISSION and APLEAVE below.
                            if (legal.LEGALSTATUSPUBLIC_NAOVERTIME != null) TXTNAOVERTIME.Text = legal.LEGALSTATUSPUBLIC_NAOVERTIME.Value.ToString();
                            if (legal.LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT != null) TXTNAOVERTIMEMablagh.Text = legal.LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT.Value.ToString("n0");
                            if (legal.LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT != null) TXTAbsentMablagh.Text = legal.LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT.Value.ToString("n0");
                            if (legal.LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT != null) TXTHOLYDAYMablagh.Text = legal.LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT.Value.ToString("n0");
                            // True selects rdoRegularOverZarib, false selects
                            // rdoRegularOverMablagh, and null falls back to rdoRegularOverZarib.
                            // Checking a radio runs its Checked handler, which enables one box of
                            // the pair and disables the other. A radio that is already checked
                            // raises no new event.
                            if (legal.LEGALSTATUSPUBLICFLAGREGOVERMODEL != null)
                            {
                                if (legal.LEGALSTATUSPUBLICFLAGREGOVERMODEL == true)
                                {
                                    rdoRegularOverZarib.IsChecked = true;
                                }
                                else
                                {
                                    rdoRegularOverMablagh.IsChecked = true;
                                }
                            }
                            else
                            {
                                rdoRegularOverZarib.IsChecked = true;
                            }
                            // The absence pair follows the same rule: true or null selects
                            // rdoAbsentZarib, false selects rdoAbsentMablagh.
                            if (legal.LEGALSTATUSPUBLIC_FLAGABSENTMODEL != null)
                            {
                                if (legal.LEGALSTATUSPUBLIC_FLAGABSENTMODEL == true)
                                {
                                    rdoAbsentZarib.IsChecked = true;
                                }
                                else
                                {
                                    rdoAbsentMablagh.IsChecked = true;
                                }
                            }
                            else
                            {
                                rdoAbsentZarib.IsChecked = true;
                            }
                            // The holiday pair follows the same rule. Its handlers switch between
                            // TxtFAOVERTIME and TXTHOLYDAYMablagh.
                            if (legal.LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL != null)
                            {
                                if (legal.LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL == true)
                                {
                                    rdoholydayOverZarib.IsChecked = true;
                                }
                                else
                                {
                                    rdoholydayOverMablagh.IsChecked = true;
                                }
                            }
                            else
                            {
                                rdoholydayOverZarib.IsChecked = true;
                            }
                            if (legal.LEGALSTATUSPUBLIC_FAOVERTIME != null) TxtFAOVERTIME.Text = legal.LEGALSTATUSPUBLIC_FAOVERTIME.Value.ToString();
                            if (legal.LEGALSTATUSPUBLIC_ANWORK != null) TxtANWORK.Text = legal.LEGALSTATUSPUBLIC_ANWORK.Value.ToString();
                            if (legal.LEGALSTATUSPUBLIC_AMISSION != null) TxtAMISSION.Text = legal.LEGALSTATUSPUBLIC_AMISSION.Value.ToString();
                            if (legal.LEGALSTATUSPUBLIC_APLEAVE != null) TxtAPLEAVE.Text = legal.LEGALSTATUSPUBLIC_APLEAVE.Value.ToString();
                            double? valuemextra = legal.LEGALSTATUSPUBLIC_MEXTRA;
                            // A null OTHERS amount shows as "0", so a later save stores 0 rather
                            // than null.
                            if (legal.LEGALSTATUSPUBLIC_OTHERS != null)
                            {
                                TxtSayer.Text = legal.LEGALSTATUSPUBLIC_OTHERS.Value.ToString("n0");
                            }
                            else
                            {
                                TxtSayer.Text = "0";
                            }

                            TxtMEABSENTEEISM.Text = legal.LEGALSTATUSPUBLIC_MEABSENTEEISM == null ? "0" : legal.LEGALSTATUSPUBLIC_MEABSENTEEISM.Value.ToString();
                            TxtMREWARD.Text = legal.LEGALSTATUSPUBLIC_MREWARD == null ? "0" : legal.LEGALSTATUSPUBLIC_MREWARD.Value.ToString("N0");
                            TxtJazb.Text = legal.LEGALSTATUSPUBLIC_EFFICIENCY == null ? "0" : legal.LEGALSTATUSPUBLIC_EFFICIENCY.Value.ToString("N0");
                            TxtBimehBro.Text = legal.LEGALSTATUSPUBLIC_BimehBroWork == null ? "0" : legal.LEGALSTATUSPUBLIC_BimehBroWork.Value.ToString("N0");
                            TxtAHOUSING.Text = legal.LEGALSTATUSPUBLIC_AHOUSING == null ? "0" : legal.LEGALSTATUSPUBLIC_AHOUSING.Value.ToString("N0");
                            TxtInsurance.Text = legal.LEGALSTATUSPUBLIC_Insurance == null ? "0" : legal.LEGALSTATUSPUBLIC_Insurance.Value.ToString("N0");
                            TxtAFOOD.Text = legal.LEGALSTATUSPUBLIC_AFOOD == null ? "0" : legal.LEGALSTATUSPUBLIC_AFOOD.Value.ToString("N0");
                            TxtALUNCH.Text = legal.LEGALSTATUSPUBLIC_ALUNCH == null ? "0" : legal.LEGALSTATUSPUBLIC_ALUNCH.Value.ToString("N0");
                            TxtCRAMOUNT.Text = legal.LEGALSTATUSPUBLIC_CRAMOUNT == null ? "0" : legal.LEGALSTATUSPUBLIC_CRAMOUNT.Value.ToString("N0");
                            // ADRINSURANCE and ABSENTPERCENT use plain ToString and keep any
                            // fraction. TxtMABSENCE_TextChanged then converts with
                            // Convert.ToInt32, which cannot read a fractional text.
                            TxtADRINSURANCE.Text = legal.LEGALSTATUSPUBLIC_ADRINSURANCE == null ? "0" : legal.LEGALSTATUSPUBLIC_ADRINSURANCE.Value.ToString();
                            TXTRefahAndAngize.Text = legal.LEGALSTATUSPUBLIC_RefahAndAngize == null ? "0" : legal.LEGALSTATUSPUBLIC_RefahAndAngize.Value.ToString("n0");
                            TxtMABSENCE.Text = legal.LEGALSTATUSPUBLIC_ABSENTPERCENT == null ? "0" : legal.LEGALSTATUSPUBLIC_ABSENTPERCENT.Value.ToString();
                            // A null daily fee shows as "0"; otherwise the value is shown grouped
                            // and rounded to a whole number.
                            if (legal.LEGALSTATUSPUBLIC_DaylyFee != null)
                            {
                                TxtDaylyFee.Text = legal.LEGALSTATUSPUBLIC_DaylyFee == null ? "0" : legal.LEGALSTATUSPUBLIC_DaylyFee.Value.ToString("n0");
                            }
                            else
                            {
                                TxtDaylyFee.Text = "0";
                            }
                            // Monthly sanavat mode is selected only when YEARS is above 0. A
                            // stored 0 changes neither the boxes nor the radios. BtnSAVE_Click
                            // writes 0 into whichever mode was not chosen, so rows it saved select
                            // exactly one mode here.
                            if (legal.LEGALSTATUSPUBLIC_YEARS != null)
                            {
                                if (legal.LEGALSTATUSPUBLIC_YEARS.Value > 0)
                                {
                                    TxtYEARS.Text = legal.LEGALSTATUSPUBLIC_YEARS == null ? "0" : legal.LEGALSTATUSPUBLIC_YEARS.Value.ToString("N0");
                                    // With flagformload already true, this runs
                                    // rdomonthlySanavat_Checked, which enables TxtYEARS and sets
                                    // TxtYEARSNum to "0" before the day count is filled further
                                    // down.
                                    rdomonthlySanavat.IsChecked = true;
                                    TxtYEARSTaxPercent.Text = legal.LEGALSTATUSPUBLIC_YearsTaxPercentMonthly == null ? "0" : legal.LEGALSTATUSPUBLIC_YearsTaxPercentMonthly.Value.ToString("N0");
                                }
                            }
                            else
                            {
                                TxtYEARS.Text = "0";
                                TxtYEARSTaxPercent.Text = "0";
                            }
                            TxtAGIFT.Text = legal.LEGALSTATUSPUBLIC_AGIFT == null ? "0" : legal.LEGALSTATUSPUBLIC_AGIFT.Value.ToString("N0");
                            // The TimeSpan is turned into text and parsed back as a DateTime on
                            // today's date. For example, 07:30:00 becomes today at 07:30.
                            // BtnSAVE_Click keeps only TimeOfDay from it.
                            if (legal.LEGALSTATUSPUBLIC_STNSHIFT != null) TxtSTNSHIFT.Value = DateTime.Parse(legal.LEGALSTATUSPUBLIC_STNSHIFT.Value.ToString());
                            if (legal.LEGALSTATUSPUBLIC_ETNSHIFT != null) TxtETNSHIFT.Value = DateTime.Parse(legal.LEGALSTATUSPUBLIC_ETNSHIFT.Value.ToString());
                            TxtPERSUASIVE.Text = legal.LEGALSTATUSPUBLIC_PERSUASIVE == null ? "0" : legal.LEGALSTATUSPUBLIC_PERSUASIVE.Value.ToString("N0");
                            TxtMADVANCE.Text = legal.LEGALSTATUSPUBLIC_MADVANCE == null ? "0" : legal.LEGALSTATUSPUBLIC_MADVANCE.Value.ToString("N0");
                            TxtBON.Text = legal.LEGALSTATUSPUBLIC_BON == null ? "0" : legal.LEGALSTATUSPUBLIC_BON.Value.ToString("N0");
                            TxtFamilyFavorates.Text = legal.LEGALSTATUSPUBLIC_FAMILYFAVORATES == null ? "0" : legal.LEGALSTATUSPUBLIC_FAMILYFAVORATES.Value.ToString("N0");
                            TxtTRANSPOTATION.Text = legal.LEGALSTATUSPUBLIC_TRANSPORTATION == null ? "0" : legal.LEGALSTATUSPUBLIC_TRANSPORTATION.Value.ToString("N0");
                            TxtHageShift.Text = legal.LEGALSTATUSPUBLIC_ASHIFT == null ? "0" : legal.LEGALSTATUSPUBLIC_ASHIFT.Value.ToString("N0");
                            TxtDlaw.Text = legal.LEGALSTATUSPUBLIC_DLAW == null ? "0" : legal.LEGALSTATUSPUBLIC_DLAW.Value.ToString("N0");
                            TxtAAD.Text = legal.LEGALSTATUSPUBLIC_AAD == null ? "0" : legal.LEGALSTATUSPUBLIC_AAD.Value.ToString("N0");
                            // The festive-day count shows with plain ToString; a null count leaves
                            // the box unchanged.
                            if (legal.LEGALSTATUSPUBLIC_FESTIVE_DAY != null) TxtFestiveNum.Text = legal.LEGALSTATUSPUBLIC_FESTIVE_DAY == null ? "0" : legal.LEGALSTATUSPUBLIC_FESTIVE_DAY.Value.ToString();
                            // This runs after the monthly check. If a row has both YEARS and
                            // YEARS_DAY above 0, day mode wins: rdoDaysanavat_Checked sets
                            // TxtYEARS to "0", and the tax percent is zeroed here.
                            if (legal.LEGALSTATUSPUBLIC_YEARS_DAY != null)
                            {
                                if (legal.LEGALSTATUSPUBLIC_YEARS_DAY.Value > 0)
                                {
                                    TxtYEARSNum.Text = legal.LEGALSTATUSPUBLIC_YEARS_DAY == null ? "0" : legal.LEGALSTATUSPUBLIC_YEARS_DAY.Value.ToString();
                                    rdoDaysanavat.IsChecked = true;
                                    TxtYEARSTaxPercent.Text = "0";
                                }
                            }
                            else
                            {
                                TxtYEARSNum.Text = "0";
                            }
                            // TBTHURSDAY goes to txtmaskBefor and txtbeformin, the same pair
                            // BtnSAVE_Click reads back. Nonzero parts are written without padding,
                            // so 7:05 shows as "7" and "5". Hours from a time of day stay at 23 or
                            // below and minutes at 59 or below, so the clamping TextChanged
                            // handlers leave them as they are.
                            if (legal.LEGALSTATUSPUBLIC_TBTHURSDAY != null)
                            {
                                if (legal.LEGALSTATUSPUBLIC_TBTHURSDAY.Value == new TimeSpan(0, 0, 0))
                                {
                                    txtmaskBefor.Text = "00";
                                    txtbeformin.Text = "00";
                                }
                                else
                                {
                                    txtmaskBefor.Text = legal.LEGALSTATUSPUBLIC_TBTHURSDAY.Value.Hours.ToString();
                                    txtbeformin.Text = legal.LEGALSTATUSPUBLIC_TBTHURSDAY.Value.Minutes.ToString();
                                }
                            }
                            // NSWHOURS fills the Th pair of the "before" boxes; a null value
                            // leaves both boxes as they were.
                            if (legal.LEGALSTATUSPUBLIC_NSWHOURS != null)
                            {
                                if (legal.LEGALSTATUSPUBLIC_NSWHOURS.Value == new TimeSpan(0, 0, 0))
                                {
                                    txtmaskBeforTh.Text = "00";
                                    txtbeforminTh.Text = "00";
                                }
                                else
                                {
                                    txtmaskBeforTh.Text = legal.LEGALSTATUSPUBLIC_NSWHOURS.Value.Hours.ToString();
                                    txtbeforminTh.Text = legal.LEGALSTATUSPUBLIC_NSWHOURS.Value.Minutes.ToString();
                                }
                            }
                            // TETHURSDAY fills txtOvertimeAfter and txtOvertimemin, and NEWHOURS
                            // below fills their Th counterparts. These match the pairs read at
                            // save.
                            if (legal.LEGALSTATUSPUBLIC_TETHURSDAY != null)
                            {
                                if (legal.LEGALSTATUSPUBLIC_TETHURSDAY.Value == new TimeSpan(0, 0, 0))
                                {
                                    txtOvertimeAfter.Text = "00";
                                    txtOvertimemin.Text = "00";
                                }
                                else
                                {
                                    txtOvertimeAfter.Text = legal.LEGALSTATUSPUBLIC_TETHURSDAY.Value.Hours.ToString();
                                    txtOvertimemin.Text = legal.LEGALSTATUSPUBLIC_TETHURSDAY.Value.Minutes.ToString();
                                }
                            }
                            if (legal.LEGALSTATUSPUBLIC_NEWHOURS != null)
                            {
                                if (legal.LEGALSTATUSPUBLIC_NEWHOURS.Value == new TimeSpan(0, 0, 0))
                                {
                                    txtOvertimeAfterTh.Text = "00";
                                    txtOvertimeminTh.Text = "00";
                                }
                                else
                                {
                                    txtOvertimeAfterTh.Text = legal.LEGALSTATUSPUBLIC_NEWHOURS.Value.Hours.ToString();
                                    txtOvertimeminTh.Text = legal.LEGALSTATUSPUBLIC_NEWHOURS.Value.Minutes.ToString();
                                }
                            }
                            // ThursdayTime fills txtHourThursday and txtMinThursday. A zero value
                            // shows as "00" and "00".
                            if (legal.LEGALSTATUSPUBLIC_ThursdayTime != null)
                            {
                                if (legal.LEGALSTATUSPUBLIC_ThursdayTime.Value == new TimeSpan(0, 0, 0))
                                {
                                    txtHourThursday.Text = "00";
                                    txtMinThursday.Text = "00";
                                }
                                else
                                {
                                    txtHourThursday.Text = legal.LEGALSTATUSPUBLIC_ThursdayTime == null ? "0" : legal.LEGALSTATUSPUBLIC_ThursdayTime.Value.Hours.ToString();
                                    txtMinThursday.Text = legal.LEGALSTATUSPUBLIC_ThursdayTime.Value.Minutes.ToString();
                                }
                            }
                            #region::: Fill Tax

                            try
                            {
                                // Every tax row is read without ordering, and controls are added
                                // in the order the rows come back. A row with an upper bound
                                // becomes a removable middle bracket; a row with a null
                                // TAX_TOAMOUNT becomes the top bracket in stpTaxEnd.
                                var queryCall = db.PayRollTaxes.ToList();
                                // Both lists are cleared, so a second Load does not add another
                                // top bracket.
                                stackpanelTax.Children.Clear();
                                stpTaxEnd.Children.Clear();
                                if (queryCall.Count() != 0)
                                {
                                    foreach (var item in queryCall)
                                    {
                                        if (item.TAX_TOAMOUNT != null)
                                        {
                                            UCTax ucNewTax = new UCTax(this);
                                            // FROMAMOUNT and PERCENT are read with .Value. A null
                                            // in either throws, and the catch below then skips the
                                            // remaining rows and chkfillBimeh. The percent uses
                                            // invariant formatting, so 7.5 always shows as "7.5".
                                            ucNewTax.Txtamontfrom.Text = item.TAX_FROMAMOUNT.Value.ToString("n0");
                                            ucNewTax.Txtamontto.Text = item.TAX_TOAMOUNT.Value.ToString("n0");
                                            ucNewTax.Txtpercent.Text = item.TAX_PERCENT.Value.ToString(CultureInfo.InvariantCulture);
                                            stackpanelTax.Children.Add(ucNewTax);
                                        }
                                        else
                                        {
                                            UCTax ucNewTax = new UCTax(this);
                                            // The top bracket shows its stored lower bound plus
                                            // one: a stored 50,000,000 shows as 50,000,001. Its
                                            // close button is hidden and its upper bound is
                                            // read-only, and BtnSAVE_Click uses that read-only
                                            // state to recognise it.
                                            ucNewTax.Txtamontfrom.Text = (item.TAX_FROMAMOUNT.Value + 1).ToString("n0");
                                            ucNewTax.Txtamontto.Text = Lang.ChangLanguage("PayRoll.Last", "آخر");
                                            ucNewTax.Txtpercent.Text = item.TAX_PERCENT.Value.ToString(CultureInfo.InvariantCulture);
                                            ucNewTax.button_close.Visibility = Visibility.Hidden;
                                            ucNewTax.Txtamontto.IsReadOnly = true;
                                            stpTaxEnd.Children.Add(ucNewTax);
                                        }
                                    }
                                }
                                else
                                {
                                    // With no stored brackets, one top bracket starting at "1"
                                    // with a 0 percent is offered, so stpTaxEnd always has a
                                    // control for loadtax to update.
                                    UCTax ucNewTax = new UCTax(this);
                                    ucNewTax.button_close.Visibility = Visibility.Hidden;
                                    ucNewTax.Txtamontto.IsReadOnly = true;
                                    ucNewTax.Txtamontfrom.Text = "1";
                                    ucNewTax.Txtamontto.Text = Lang.ChangLanguage("PayRoll.Last", "آخر");
                                    ucNewTax.Txtpercent.Text = "0";
                                    stpTaxEnd.Children.Add(ucNewTax);
                                }
                                // Called inside the tax try, so a failure while building brackets
                                // also skips loading the inclusion checkboxes. chkfillBimeh
                                // reports its own errors.
                                chkfillBimeh();
                            }
                            catch (Exception ex)
                            {
                                SharedDLL.ClassExceptions.exeption(ex, "");
                            }

                            #endregion
                        }
                        else
                        {
                            // No stored legal-status row: the box is checked and the text boxes
                            // come from the settings-manager row. The inclusion checkboxes are
                            // still loaded.
                            checkBoxDefault.IsChecked = true;
                            DefaultSetting();
                            chkfillBimeh();
                        }
                    }
                    catch (Exception ex)
                    {
                        SharedDLL.ClassExceptions.exeption(ex, "رخ داده است LegalStatusPublics خطا در جدول ");
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Lazily yields every descendant of depObj in the visual tree that is a T, walking
        /// depth-first and yielding each match before its own descendants. A null root yields
        /// nothing. Each level of depth adds one nested iterator, and elements not yet in the
        /// visual tree, for example before loading, are not found.
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            if (depObj != null)
            {
                // GetChildrenCount is evaluated again on each pass, so the count reflects the tree
                // at the moment each child is fetched.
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
        /// Fills the fields from the first PayRollSettingManagers row. First() throws when that
        /// table is empty, and the outer catch then only shows a message. Fields already filled
        /// before a failing line keep their new values.
        /// </summary>
        /// <summary>
        /// A number typed with digit grouping ("12,500") as a double; an empty or unreadable box
        /// counts as 0.
        /// </summary>
        private static double ToDoubleOrZero(string text)
        {
            double value;
            // Before parsing, both the ASCII comma and the Arabic thousands separator are removed
            // and the text is trimmed. The rest is parsed with the current culture's defaults. For
            // example, "12,500" becomes 12500, and null becomes 0.
            return double.TryParse((text ?? "").Replace(",", "").Replace("٬", "").Trim(), out value) ? value : 0;
        }

        /// <summary>
        /// Hours and minutes from two boxes as a time of day; empty boxes count as 0.
        /// </summary>
        private static TimeSpan ToTime(string hours, string minutes)
        {
            return new TimeSpan((int)ToDoubleOrZero(hours), (int)ToDoubleOrZero(minutes), 0);
        }

        /// <summary>
        /// Saves the company-wide payroll settings, the fields UserControl_Loaded_1 shows. The live
        /// row is moved to the recycle bin (its RecycleID is the id of the row that replaces it)
        /// and a new row holds the values. The sanavat amount is stored in the mode chosen (monthly
        /// amount or days); the tax brackets are replaced by the rows on screen.
        /// </summary>
        private void BtnSAVE_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    // The live row is read before the new one is queued, so this query cannot
                    // return the row being created.
                    PayRollLegalStatusPublic old = db.PayRollLegalStatusPublics.Where(w => w.LEGALSTATUSPUBLIC_Recycle == false || w.LEGALSTATUSPUBLIC_Recycle == null).FirstOrDefault();
                    PayRollLegalStatusPublic legal = new PayRollLegalStatusPublic();
                    legal.USID = ClassDataBaseGartevel7.USID.ToString();
                    legal.LEGALSTATUSPUBLIC_DATESET = DateTime.Now;
                    legal.LEGALSTATUSPUBLIC_Recycle = false;
                    legal.LEGALSTATUSPUBLIC_BRWORKRS = ToDoubleOrZero(TxtBRWORKRS.Text);
                    legal.LEGALSTATUSPUBLIC_NAOVERTIME = ToDoubleOrZero(TXTNAOVERTIME.Text);
                    legal.LEGALSTATUSPUBLIC_REGULAROVERHOURLYAMOUNT = ToDoubleOrZero(TXTNAOVERTIMEMablagh.Text);
                    legal.LEGALSTATUSPUBLIC_ABSENTHOURLYAMOUNT = ToDoubleOrZero(TXTAbsentMablagh.Text);
                    legal.LEGALSTATUSPUBLIC_HOLYDAYHOURLYAMOUNT = ToDoubleOrZero(TXTHOLYDAYMablagh.Text);
                    // Each model flag is true only when its first radio is checked. If the second
                    // radio is checked, or neither is, false is stored, and the Loaded handler
                    // shows false as the second radio.
                    legal.LEGALSTATUSPUBLICFLAGREGOVERMODEL = rdoRegularOverZarib.IsChecked == true;
                    legal.LEGALSTATUSPUBLIC_FLAGABSENTMODEL = rdoAbsentZarib.IsChecked == true;
                    legal.LEGALSTATUSPUBLIC_FLAGHOLYDAYMODEL = rdoholydayOverZarib.IsChecked == true;
                    legal.LEGALSTATUSPUBLIC_FAOVERTIME = ToDoubleOrZero(TxtFAOVERTIME.Text);
                    legal.LEGALSTATUSPUBLIC_ANWORK = ToDoubleOrZero(TxtANWORK.Text);
                    legal.LEGALSTATUSPUBLIC_AMISSION = ToDoubleOrZero(TxtAMISSION.Text);
                    legal.LEGALSTATUSPUBLIC_APLEAVE = ToDoubleOrZero(TxtAPLEAVE.Text);
                    legal.LEGALSTATUSPUBLIC_OTHERS = ToDoubleOrZero(TxtSayer.Text);
                    legal.LEGALSTATUSPUBLIC_MEABSENTEEISM = ToDoubleOrZero(TxtMEABSENTEEISM.Text);
                    legal.LEGALSTATUSPUBLIC_MREWARD = ToDoubleOrZero(TxtMREWARD.Text);
                    legal.LEGALSTATUSPUBLIC_EFFICIENCY = ToDoubleOrZero(TxtJazb.Text);
                    legal.LEGALSTATUSPUBLIC_BimehBroWork = ToDoubleOrZero(TxtBimehBro.Text);
                    legal.LEGALSTATUSPUBLIC_AHOUSING = ToDoubleOrZero(TxtAHOUSING.Text);
                    legal.LEGALSTATUSPUBLIC_Insurance = ToDoubleOrZero(TxtInsurance.Text);
                    legal.LEGALSTATUSPUBLIC_AFOOD = ToDoubleOrZero(TxtAFOOD.Text);
                    legal.LEGALSTATUSPUBLIC_ALUNCH = ToDoubleOrZero(TxtALUNCH.Text);
                    legal.LEGALSTATUSPUBLIC_CRAMOUNT = ToDoubleOrZero(TxtCRAMOUNT.Text);
                    legal.LEGALSTATUSPUBLIC_ADRINSURANCE = ToDoubleOrZero(TxtADRINSURANCE.Text);
                    legal.LEGALSTATUSPUBLIC_RefahAndAngize = ToDoubleOrZero(TXTRefahAndAngize.Text);
                    legal.LEGALSTATUSPUBLIC_ABSENTPERCENT = ToDoubleOrZero(TxtMABSENCE.Text);
                    legal.LEGALSTATUSPUBLIC_DaylyFee = ToDoubleOrZero(TxtDaylyFee.Text);
                    // Only the chosen sanavat mode is stored; the load shows the monthly amount
                    // when YEARS > 0 and the day count when YEARS_DAY > 0.
                    if (rdoDaysanavat.IsChecked == true)
                    {
                        legal.LEGALSTATUSPUBLIC_YEARS = 0;
                        legal.LEGALSTATUSPUBLIC_YearsTaxPercentMonthly = 0;
                        legal.LEGALSTATUSPUBLIC_YEARS_DAY = ToDoubleOrZero(TxtYEARSNum.Text);
                    }
                    else
                    {
                        // In monthly mode, for example, TxtYEARS "1,200,000" is stored as 1200000
                        // together with its tax percent, and YEARS_DAY is set to 0.
                        legal.LEGALSTATUSPUBLIC_YEARS = ToDoubleOrZero(TxtYEARS.Text);
                        legal.LEGALSTATUSPUBLIC_YearsTaxPercentMonthly = ToDoubleOrZero(TxtYEARSTaxPercent.Text);
                        legal.LEGALSTATUSPUBLIC_YEARS_DAY = 0;
                    }
                    legal.LEGALSTATUSPUBLIC_AGIFT = ToDoubleOrZero(TxtAGIFT.Text);
                    // Only the time of day of the picker's value is kept; an empty picker stores
                    // 00:00.
                    legal.LEGALSTATUSPUBLIC_STNSHIFT = TxtSTNSHIFT.Value.HasValue ? TxtSTNSHIFT.Value.Value.TimeOfDay : new TimeSpan(0, 0, 0);
                    legal.LEGALSTATUSPUBLIC_ETNSHIFT = TxtETNSHIFT.Value.HasValue ? TxtETNSHIFT.Value.Value.TimeOfDay : new TimeSpan(0, 0, 0);
                    legal.LEGALSTATUSPUBLIC_PERSUASIVE = ToDoubleOrZero(TxtPERSUASIVE.Text);
                    legal.LEGALSTATUSPUBLIC_MADVANCE = ToDoubleOrZero(TxtMADVANCE.Text);
                    legal.LEGALSTATUSPUBLIC_BON = ToDoubleOrZero(TxtBON.Text);
                    legal.LEGALSTATUSPUBLIC_FAMILYFAVORATES = ToDoubleOrZero(TxtFamilyFavorates.Text);
                    legal.LEGALSTATUSPUBLIC_TRANSPORTATION = ToDoubleOrZero(TxtTRANSPOTATION.Text);
                    legal.LEGALSTATUSPUBLIC_ASHIFT = ToDoubleOrZero(TxtHageShift.Text);
                    legal.LEGALSTATUSPUBLIC_DLAW = ToDoubleOrZero(TxtDlaw.Text);
                    legal.LEGALSTATUSPUBLIC_AAD = ToDoubleOrZero(TxtAAD.Text);
                    legal.LEGALSTATUSPUBLIC_FESTIVE_DAY = ToDoubleOrZero(TxtFestiveNum.Text);
                    // Each time pair matches the one the Loaded handler fills, so a load followed
                    // by a save keeps the same hours and minutes.
                    legal.LEGALSTATUSPUBLIC_TBTHURSDAY = ToTime(txtmaskBefor.Text, txtbeformin.Text);
                    legal.LEGALSTATUSPUBLIC_NSWHOURS = ToTime(txtmaskBeforTh.Text, txtbeforminTh.Text);
                    legal.LEGALSTATUSPUBLIC_TETHURSDAY = ToTime(txtOvertimeAfter.Text, txtOvertimemin.Text);
                    legal.LEGALSTATUSPUBLIC_NEWHOURS = ToTime(txtOvertimeAfterTh.Text, txtOvertimeminTh.Text);
                    legal.LEGALSTATUSPUBLIC_ThursdayTime = ToTime(txtHourThursday.Text, txtMinThursday.Text);
                    // Only queued here; nothing is written before the SubmitChanges call after the
                    // tax loop.
                    db.PayRollLegalStatusPublics.InsertOnSubmit(legal);

                    // The brackets on screen replace the stored ones. The top bracket has a
                    // read-only upper bound and is stored with a null TAX_TOAMOUNT.
                    db.PayRollTaxes.DeleteAllOnSubmit(db.PayRollTaxes.ToList());
                    // Middle brackets are queued first and the top bracket last. The top bracket
                    // is recognised only by its read-only upper bound, which the Loaded handler
                    // sets on the stpTaxEnd control alone.
                    foreach (UCTax uctax in stackpanelTax.Children.OfType<UCTax>().Concat(stpTaxEnd.Children.OfType<UCTax>()))
                    {
                        bool last = uctax.Txtamontto.IsReadOnly;
                        db.PayRollTaxes.InsertOnSubmit(new PayRollTax
                        {
                            TAX_FROMAMOUNT = ToDoubleOrZero(uctax.Txtamontfrom.Text),
                            TAX_TOAMOUNT = last ? (double?)null : ToDoubleOrZero(uctax.Txtamontto.Text),
                            TAX_PERCENT = ToDoubleOrZero(uctax.Txtpercent.Text),
                            USID = ClassDataBaseGartevel7.USID.ToString(),
                            DATESET = DateTime.Now
                        });
                    }
                    // Writes the new legal-status row, the tax deletions and the new tax rows in
                    // one SubmitChanges call. After it succeeds, legal.ID holds the key the
                    // database assigned.
                    db.SubmitChanges();

                    // The previous row is recycled in a second submit because it needs legal.ID,
                    // which only exists after the first submit. Until then, the old row still
                    // matches the live-row filter.
                    if (old != null)
                    {
                        old.LEGALSTATUSPUBLIC_Recycle = true;
                        // This link is what the Loaded handler follows when both edit flags are
                        // true: the RecycleID of the replaced row equals the id of its successor.
                        old.LEGALSTATUSPUBLIC_RecycleID = legal.ID;
                        old.LEGALSTATUSPUBLIC_RecycleUSID = ClassDataBaseGartevel7.USID;
                        old.LEGALSTATUSPUBLIC_RecycleDateSet = DateTime.Now;
                        db.SubmitChanges();
                    }
                    // Cleared because a stored row now exists, matching the rule the Loaded
                    // handler uses for this box.
                    checkBoxDefault.IsChecked = false;
                }
                csGartevelMessageBox.Show(Lang.ChangLanguage("Message.SavedSuccessfully", "با موفقیت ذخیره شد"), "", MessageBoxButton.OK);
            }
            catch (Exception ex)
            {
                // Any exception, from parsing a control or from either submit, is shown with its
                // message and the success message is skipped.
                MessageBox.Show(ex.Message + "رخ داده است BtnSAVE_Click در تابع StandardPublic خطا در");
            }
        }
        /// <summary>
        /// Copies default amounts and the two main Thursday time pairs from the settings-manager
        /// row into the text boxes. Nothing is stored until BtnSAVE_Click runs, and the radio
        /// pairs, sanavat mode and tax brackets are not changed here.
        /// </summary>
        private void DefaultSetting()
        {
            try
            {
                #region:: default textbox

                using (Gartevel_dbGartevel7 db = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    var queryAll = db.PayRollSettingManagers.Select(SM => SM).First();
                    TxtBRWORKRS.Text = Convert.ToString(queryAll.SETTINGMANAGER_BRWORKRS.Value.ToString("N0"));
                    // Convert.ToString on a null nullable value gives an empty string, so a null
                    // column leaves an empty box, which a save stores as 0.
                    TXTNAOVERTIME.Text = Convert.ToString(queryAll.SETTINGMANAGER_NAOVERTIME);
                    TxtFAOVERTIME.Text = Convert.ToString(queryAll.SETTINGMANAGER_FAOVERTIME);
                    TxtANWORK.Text = Convert.ToString(queryAll.SETTINGMANAGER_ANWORK);
                    TxtAMISSION.Text = Convert.ToString(queryAll.SETTINGMANAGER_AMISSION);
                    TxtAPLEAVE.Text = Convert.ToString(queryAll.SETTINGMANAGER_APLEAVE);
                    TxtMEABSENTEEISM.Text = queryAll.SETTINGMANAGER_MEABSENTEEISM.Value.ToString();
                    TxtMREWARD.Text = Convert.ToString(queryAll.SETTINGMANAGER_MREWARD.Value.ToString("N0"));
                    TxtJazb.Text = Convert.ToString(queryAll.SETTINGMANAGER_EFFICIENCY.Value.ToString("N0"));
                    TxtAHOUSING.Text = Convert.ToString(queryAll.SETTINGMANAGER_AHOUSING.Value.ToString("N0"));
                    TxtAFOOD.Text = Convert.ToString(queryAll.SETTINGMANAGER_AFOOD.Value.ToString("N0"));
                    // The sanavat tax percent is always reset to "0", whatever the manager row
                    // holds.
                    TxtYEARSTaxPercent.Text = "0";
                    TxtALUNCH.Text = Convert.ToString(queryAll.SETTINGMANAGER_ALUNCH.Value.ToString("N0"));
                    TxtCRAMOUNT.Text = Convert.ToString(queryAll.SETTINGMANAGER_CRAMOUNT.Value.ToString("N0"));
                    TxtADRINSURANCE.Text = Convert.ToString(queryAll.SETTINGMANAGER_ADRINSURANCE);
                    TxtMABSENCE.Text = Convert.ToString(queryAll.SETTINGMANAGER_ABSENTPERCENT);
                    // Both the monthly amount and the day count are filled, but the radios are
                    // left as they are. The save keeps only the value of the mode currently
                    // checked.
                    TxtYEARS.Text = Convert.ToString(queryAll.SETTINGMANAGER_YEARS.Value.ToString("N0"));
                    TxtAGIFT.Text = Convert.ToString(queryAll.SETTINGMANAGER_AGIFT.Value.ToString("N0"));
                    // A null time column turns into an empty string, which DateTime.Parse cannot
                    // read. The outer catch then stops this method here.
                    TxtSTNSHIFT.Value = DateTime.Parse(queryAll.SETTINGMANAGER_STNSHIFT.ToString());
                    TxtETNSHIFT.Value = DateTime.Parse(queryAll.SETTINGMANAGER_ETNSHIFT.ToString());
                    TxtPERSUASIVE.Text = Convert.ToString(queryAll.SETTINGMANAGER_PERSUASIVE.Value.ToString("N0"));
                    TxtMADVANCE.Text = Convert.ToString(queryAll.SETTINGMANAGER_MADVANCE.Value.ToString("N0"));
                    TxtBON.Text = Convert.ToString(queryAll.SETTINGMANAGER_BON.Value.ToString("N0"));
                    TxtTRANSPOTATION.Text = Convert.ToString(queryAll.SETTINGMANAGER_TRANSPORTATION.Value.ToString("N0"));
                    TxtFestiveNum.Text = queryAll.SETTINGMANAGER_FESTIVE_DAY.Value.ToString();
                    TxtYEARSNum.Text = queryAll.SETTINGMANAGER_YEARS_DAY.Value.ToString();
                    TxtFamilyFavorates.Text = Convert.ToString(queryAll.SETTINGMANAGER_FAMILYFAVORATES.Value.ToString("N0"));
                    // These five boxes are set to "0" instead of being read from the manager row,
                    // so TxtJazb shows 0 whatever the row holds.
                    TxtJazb.Text = "0";
                    TxtHageShift.Text = "0";
                    TxtDlaw.Text = "0";
                    TxtAAD.Text = "0";
                    TXTRefahAndAngize.Text = "0";
                    // OTHERS is written with plain ToString, without the grouping used by the
                    // other amounts.
                    if (queryAll.SETTINGMANAGER_OTHERS != null)
                    {
                        TxtSayer.Text = queryAll.SETTINGMANAGER_OTHERS.ToString();
                    }
                    else
                    {
                        TxtSayer.Text = "0";
                    }
                    // Only the TBTHURSDAY and TETHURSDAY pairs are reset here. The Th pairs and
                    // the Thursday time keep their current text.
                    if (queryAll.SETTINGMANAGER_TBTHURSDAY != null)
                    {
                        if (queryAll.SETTINGMANAGER_TBTHURSDAY.Value == new TimeSpan(0, 0, 0))
                        {
                            txtmaskBefor.Text = "00";
                            txtbeformin.Text = "00";
                        }
                        else
                        {
                            txtmaskBefor.Text = queryAll.SETTINGMANAGER_TBTHURSDAY.Value.Hours.ToString();
                            txtbeformin.Text = queryAll.SETTINGMANAGER_TBTHURSDAY.Value.Minutes.ToString();
                        }
                    }
                    if (queryAll.SETTINGMANAGER_TETHURSDAY != null)
                    {
                        if (queryAll.SETTINGMANAGER_TETHURSDAY.Value == new TimeSpan(0, 0, 0))
                        {
                            txtOvertimeAfter.Text = "00";
                            txtOvertimemin.Text = "00";
                        }
                        else
                        {
                            txtOvertimeAfter.Text = queryAll.SETTINGMANAGER_TETHURSDAY.Value.Hours.ToString();
                            txtOvertimemin.Text = queryAll.SETTINGMANAGER_TETHURSDAY.Value.Minutes.ToString();
                        }
                    }

                    #endregion
                    #region:: tax break
                    try
                    {
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message + "خطا در باز یابی جدول مالیات");
                    }                    
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Fields filled before the failing statement keep their new values, and the
                // message includes the exception text.
                MessageBox.Show(ex.Message + "رخ داده است DefaultSetting() درتابع  StandardPublicخطا در ");
            }

        }
        /// <summary>
        /// Lets a typed character through only if it parses as an Int32 or is "/" or ".".
        /// Int32.TryParse reads only ASCII digits, so other digit sets are blocked. Pasted text
        /// does not pass through this event.
        /// </summary>
        private void Txtnum_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int result;
            if (!Int32.TryParse(e.Text, out result) && e.Text != "/" && e.Text != ".")
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Same filter as Txtnum_PreviewTextInput: ASCII digits, "/" and "." are accepted,
        /// everything else is discarded.
        /// </summary>
        private void TXTNumPercentPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int result;
            if (!Int32.TryParse(e.Text, out result) && e.Text != "/" && e.Text != ".")
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// On each key release, the whole text is parsed with AllowThousands alone, which permits
        /// group separators but no decimal point, sign or surrounding spaces. It is then rewritten
        /// with fa-IR N0 grouping and the caret is moved to the end. Text containing "." fails to
        /// parse and shows the error message.
        /// </summary>
        private void TxtDouble_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if ((sender as TextBox).Text != "")
                {
                    var culture = new System.Globalization.CultureInfo("fa-IR");
                    double s = double.Parse((sender as TextBox).Text, System.Globalization.NumberStyles.AllowThousands);
                    (sender as TextBox).Text = String.Format(culture, "{0:N0}", s);
                    (sender as TextBox).Select((sender as TextBox).Text.Length, 0);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "string Format مشکل در ");
            }
        }
        private void txt99_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // In effect the value is checked whenever the box is not empty. Anything above 99
                // becomes "99". Setting Text raises this handler once more, and "99" passes
                // unchanged. Non-numeric text throws and is reported.
                if ((sender as TextBox).Text != "" || (sender as TextBox).Text.Trim().Length > 5)
                {
                    if (Convert.ToDouble((sender as TextBox).Text) > 99)
                    {
                        (sender as TextBox).Text = "99";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "");
            }
        }
        #endregion
        #region:: Method
        /// <summary>
        /// Only a Yes reloads the defaults into the boxes; nothing is stored until Save. The
        /// checkbox toggles itself before Click is raised, so its checked state changes whichever
        /// answer is given.
        /// </summary>
        private void checkBoxDefault_Click(object sender, RoutedEventArgs e)
        {
            if (csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.WouldYouLikeYourSettingsBackDefault", "آیا مایلید تنظیمات شما به حالت پیش فرض برگردد؟"), "", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                DefaultSetting();
        }
        #region :: Tax
        /// <summary>
        /// Removes the given control from the middle brackets only. The bounds of the neighbouring
        /// brackets stay as they are until loadtax runs again.
        /// </summary>
        public void ItemRemoveuctax(UCTax uctax)
        {
            stackpanelTax.Children.Remove(uctax);
        }
        /// <summary>
        /// Recomputes bracket lower bounds from the upper bounds. For each middle bracket except
        /// the last, it sets the next bracket's lower bound to this upper bound plus one, so an
        /// upper bound of 10,000,000 gives a next lower bound of 10,000,001. The top bracket's
        /// lower bound is then taken from the last middle bracket. Bounds are parsed with the
        /// current culture, which reads the grouped text this code writes.
        /// </summary>
        public void loadtax()
        {
            if (stackpanelTax.Children.Count > 0)
            {
                double amontfrom = 0;
                double amontto = 0;
                // The loop stops one short of the last middle bracket because each pass also
                // writes to and checks the bracket at i + 1.
                for (int i = 0; i < stackpanelTax.Children.Count - 1; i++)
                {
                    if (stackpanelTax.Children[i] is UCTax)
                    {
                        if (((UCTax)stackpanelTax.Children[i]).Txtamontto.Text != "")
                        {
                            amontto = double.Parse(((UCTax)stackpanelTax.Children[i]).Txtamontto.Text);
                            amontfrom = double.Parse(((UCTax)stackpanelTax.Children[i]).Txtamontfrom.Text);
                            // A bracket whose lower bound is not below its upper bound only shows
                            // a message and gets focus; the walk continues. A bad next bracket at
                            // i + 1 ends the walk with a message.
                            if (amontfrom >= amontto)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheSecondValueLargerThan", "لطفا مقدار دوم را بزرکتر از اول وارد فرمایید"), "", MessageBoxButton.OK);
                                ((UCTax)stackpanelTax.Children[i]).Txtamontto.Focus();
                            }
                            if (((UCTax)stackpanelTax.Children[i]).Txtamontto.Text != "")
                            {
                                ((UCTax)stackpanelTax.Children[i + 1]).Txtamontfrom.Text = (amontto + 1).ToString("n0");
                                if (((UCTax)stackpanelTax.Children[i + 1]).Txtamontfrom.Text != "")
                                {
                                    if (((UCTax)stackpanelTax.Children[i + 1]).Txtamontto.Text != "")
                                    {
                                        amontto = double.Parse(((UCTax)stackpanelTax.Children[i + 1]).Txtamontto.Text);
                                        amontfrom = double.Parse(((UCTax)stackpanelTax.Children[i + 1]).Txtamontfrom.Text);
                                        if (amontfrom >= amontto)
                                        {
                                            csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheSecondValueLargerThan", "لطفا مقدار دوم را بزرکتر از اول وارد فرمایید"), "", MessageBoxButton.OK);
                                            return;
                                           

                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A middle bracket with an empty upper bound stops the walk, so the
                            // brackets after it and the top bracket are not updated.
                            csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheAmount", "لطفا مبلغ دوم را وارد کنید"), "",MessageBoxButton.OK);
                            return;
                        }

                    }
                }
                // If the last middle bracket has no upper bound yet, the top bracket copies its
                // lower bound as text instead of adding one.
                if (((UCTax)stackpanelTax.Children[stackpanelTax.Children.Count - 1]).Txtamontto.Text != "")
                    ((UCTax)stpTaxEnd.Children[0]).Txtamontfrom.Text = (double.Parse(((UCTax)stackpanelTax.Children[stackpanelTax.Children.Count - 1]).Txtamontto.Text) + 1).ToString("N0");
                else
                    ((UCTax)stpTaxEnd.Children[0]).Txtamontfrom.Text = ((UCTax)stackpanelTax.Children[stackpanelTax.Children.Count - 1]).Txtamontfrom.Text;
            }
            else
            {
                ((UCTax)stpTaxEnd.Children[0]).Txtamontfrom.Text = "0";
            }

        }
        /// <summary>
        /// Adds a new middle bracket. Every existing middle bracket must first have an upper bound
        /// above its lower bound. The new bracket gets no bounds of its own here; loadtax fills its
        /// lower bound, and the very first bracket starts at "1".
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                UCTax ucNewTax = new UCTax(this);

                if (stackpanelTax.Children.Count > 0)
                {
                    double amontto = 0;
                    double amontfrom = 0;
                    for (int i = 0; i < stackpanelTax.Children.Count; i++)
                    {
                        if (stackpanelTax.Children[i] is UCTax)
                        {
                            if (((UCTax)stackpanelTax.Children[i]).Txtamontto.Text == "")
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.EnterTheSecondLastValue", "مقدار دوم آخرین مقدار را وارد کنید") + "!", "", MessageBoxButton.OK);
                                return;
                            }
                            // Bounds are parsed with double.Parse under the current culture, so
                            // text that cannot be parsed throws and is shown by the catch below.
                            amontto = double.Parse(((UCTax)stackpanelTax.Children[i]).Txtamontto.Text);
                            amontfrom = double.Parse(((UCTax)stackpanelTax.Children[i]).Txtamontfrom.Text);
                            if (amontfrom >= amontto)
                            {
                                csGartevelMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseEnterTheSecondValueLargerThan", "لطفا مقدار دوم را بزرکتر از اول وارد فرمایید"), "", MessageBoxButton.OK);
                                return;

                            }
                        }
                    }
                    // Example: with one bracket 1 to 10,000,000, the new bracket gets a lower
                    // bound of 10,000,001 from loadtax. The top bracket gets that same lower bound
                    // until the new upper bound is entered and loadtax runs again.
                    stackpanelTax.Children.Add(ucNewTax);
                    loadtax();
                }
                else
                {
                    if (stackpanelTax.Children.Count == 0)
                    {
                        ucNewTax.Txtamontfrom.Text = "1";
                        stackpanelTax.Children.Add(ucNewTax);
                    }
                    else
                    {
                        ucNewTax.Txtamontfrom.Text = "0";
                        stackpanelTax.Children.Add(ucNewTax);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "");
            }
        }
        #endregion

        /// <summary>
        /// Limits the absence value to at most 30. Convert.ToInt32 rejects fractions and other
        /// non-integer text, which throws and is shown in a message box.
        /// </summary>
        private void TxtMABSENCE_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (TxtMABSENCE.Text != "")
                {
                    if (Convert.ToInt32(TxtMABSENCE.Text) > 30)
                    {
                        TxtMABSENCE.Text = "30";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "");
            }
        }

        private void chkbpeymant_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "توجه خطا !");
            }
        }

        /// <summary>
        /// Copies the sender's IsChecked into the matching bimeall flag, chosen by the control's
        /// Name. Names must equal the XAML names exactly, and a name with no branch changes
        /// nothing. Nothing happens before chkfillBimeh sets loadischeck, and the database row is
        /// not written here.
        /// </summary>
        private void chktick_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (loadischeck)
                {
                    // A sender that is not a CheckBox makes the cast null, and reading Name
                    // throws. The catch at the end reports that.
                    if ((sender as CheckBox).Name == "chkBRWORKRS")
                    {
                        bimeall.BIMEHPUBLIC_BRWORKRS = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkNAOVERTIME")
                    {
                        bimeall.BIMEHPUBLIC_NAOVERTIME = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkFAOVERTIME")
                    {
                        bimeall.BIMEHPUBLIC_FAOVERTIME = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkANWORK")
                    {
                        bimeall.BIMEHPUBLIC_ANWORK = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAMISSION")
                    {
                        bimeall.BIMEHPUBLIC_AMISSION = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkPERSUASIVE")
                    {
                        bimeall.BIMEHPUBLIC_PERSUASIVE = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkMREWARD")
                    {
                        bimeall.BIMEHPUBLIC_MREWARD = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAHOUSING")
                    {
                        bimeall.BIMEHPUBLIC_AHOUSING = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAFOOD")
                    {
                        bimeall.BIMEHPUBLIC_AFOOD = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkBON")
                    {
                        bimeall.BIMEHPUBLIC_BON = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkTRANSPOTATION")
                    {
                        bimeall.BIMEHPUBLIC_TRANSPORTATION = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkALUNCH")
                    {
                        bimeall.BIMEHPUBLIC_ALUNCH = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkCRAMOUNT")
                    {
                        bimeall.BIMEHPUBLIC_CRAMOUNT = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkFamilyFavorates")
                    {
                        bimeall.BIMEHPUBLIC_FAMILYFAVORATES = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkJazb")
                    {
                        bimeall.BIMEHPUBLIC_EFFICIENCY = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkSayer")
                    {
                        bimeall.BIMEHPUBLIC_OTHERS = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkHageShift")
                    {
                        bimeall.BIMEHPUBLIC_ASHIFT = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkDLAW")
                    {
                        bimeall.BIMEHPUBLIC_DLAW = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAAD")
                    {
                        bimeall.BIMEHPUBLIC_AAD = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkRefahAndAngize")
                    {
                        bimeall.BIMEHPUBLIC_RefahAndAngize = (sender as CheckBox).IsChecked;
                    }

                    else if ((sender as CheckBox).Name == "chkBRWORKRStax")
                    {
                        bimeall.BIMEHPUBLIC_BRWORKRStax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkNAOVERTIMEtax")
                    {
                        bimeall.BIMEHPUBLIC_NAOVERTIMEtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkFAOVERTIMEtax")
                    {
                        bimeall.BIMEHPUBLIC_FAOVERTIMEtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkANWORKtax")
                    {
                        bimeall.BIMEHPUBLIC_ANWORKtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAMISSIONtax")
                    {
                        bimeall.BIMEHPUBLIC_AMISSIONtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkPERSUASIVEtax")
                    {
                        bimeall.BIMEHPUBLIC_PERSUASIVEtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkMREWARDtax")
                    {
                        bimeall.BIMEHPUBLIC_MREWARDtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAHOUSINGtax")
                    {
                        bimeall.BIMEHPUBLIC_AHOUSINGtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAFOODtax")
                    {
                        bimeall.BIMEHPUBLIC_AFOODtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkBONtax")
                    {
                        bimeall.BIMEHPUBLIC_BONtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkTRANSPOTATIONtax")
                    {
                        bimeall.BIMEHPUBLIC_TRANSPORTATIONtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkALUNCHtax")
                    {
                        bimeall.BIMEHPUBLIC_ALUNCHtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkCRAMOUNTtax")
                    {
                        bimeall.BIMEHPUBLIC_CRAMOUNTtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkFamilyFavoratestax")
                    {
                        bimeall.BIMEHPUBLIC_FAMILYFAVORATEStax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkJazbtax")
                    {
                        bimeall.BIMEHPUBLIC_EFFICIENCYtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkSayertax")
                    {
                        bimeall.BIMEHPUBLIC_OTHERStax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkHageShifttax")
                    {
                        bimeall.BIMEHPUBLIC_ASHIFTtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkDLAWtax")
                    {
                        bimeall.BIMEHPUBLIC_DLAWtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkAADtax")
                    {
                        bimeall.BIMEHPUBLIC_AADtax = (sender as CheckBox).IsChecked;
                    }
                    else if ((sender as CheckBox).Name == "chkRefahAndAngizetax")
                    {
                        bimeall.BIMEHPUBLIC_RefahAndAngizetax = (sender as CheckBox).IsChecked;
                    }
                }
            }
            catch (Exception ex)
            { 
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clamps the hour box behind TBTHURSDAY to 23. Setting Text raises this handler again, and
        /// "23" passes. Non-integer text makes int.Parse throw, which is shown in a message box.
        /// </summary>
        private void txtmaskBefor_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtmaskBefor .Text.Trim() != "")
                {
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
        /// Clamps the hour box behind TETHURSDAY to 23, with the same re-entry and parse-failure
        /// behaviour.
        /// </summary>
        private void txtOvertimeAfter_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtOvertimeAfter.Text.Trim() != "")
                {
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
        /// <summary>
        /// Clamps the minute box behind TBTHURSDAY to 59, so ToTime never receives more than 59
        /// minutes from it.
        /// </summary>
        private void txtbeformin_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtbeformin.Text.Trim() != "")
                {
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
        /// Clamps the minute box behind TETHURSDAY to 59.
        /// </summary>
        private void txtOvertimemin_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtOvertimemin.Text.Trim() != "")
                {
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
        /// <summary>
        /// Blocks any typed character that Convert.ToInt32 cannot read, so only digits get through.
        /// Unlike Txtnum_PreviewTextInput, "." and "/" are rejected.
        /// </summary>
        private void txtInt_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // The result is not used; the conversion is done only so that its exception can
                // mark the input as handled.
                int input = Convert.ToInt32(e.Text);
            }
            catch
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// With the first option of the regular overtime pair, the TXTNAOVERTIME box is editable
        /// and the hourly-amount box is not. Both are still saved.
        /// </summary>
        private void rdoRegularOverZarib_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                TXTNAOVERTIME.IsEnabled = true;
                TXTNAOVERTIMEMablagh.IsEnabled = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// The reverse of rdoRegularOverZarib_Checked: only the hourly amount can be edited.
        /// </summary>
        private void rdoRegularOverMablagh_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                TXTNAOVERTIME.IsEnabled =false;
                TXTNAOVERTIMEMablagh.IsEnabled =true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clamps the hour box behind NSWHOURS to 23.
        /// </summary>
        private void txtmaskBeforTh_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtmaskBeforTh.Text.Trim() != "")
                {
                    if (int.Parse(txtmaskBeforTh.Text.Trim()) > 23)
                    {
                        txtmaskBeforTh.Text = "23";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clamps the minute box behind NSWHOURS to 59.
        /// </summary>
        private void txtbeforminTh_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtbeforminTh.Text.Trim() != "")
                {
                    if (int.Parse(txtbeforminTh.Text.Trim()) > 59)
                    {
                        txtbeforminTh.Text = "59";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clamps the hour box behind NEWHOURS to 23.
        /// </summary>
        private void txtOvertimeAfterTh_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtOvertimeAfterTh.Text.Trim() != "")
                {
                    if (int.Parse(txtOvertimeAfterTh.Text.Trim()) > 23)
                    {
                        txtOvertimeAfterTh.Text = "23";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Clamps the minute box behind NEWHOURS to 59.
        /// </summary>
        private void txtOvertimeminTh_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtOvertimeminTh.Text.Trim() != "")
                {
                    if (int.Parse(txtOvertimeminTh.Text.Trim()) > 59)
                    {
                        txtOvertimeminTh.Text = "59";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// In the holiday pair, the first option enables TxtFAOVERTIME and disables
        /// TXTHOLYDAYMablagh; the save stores both values.
        /// </summary>
        private void rdoholydayOverZarib_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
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
                TXTHOLYDAYMablagh.IsEnabled =true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// In the absence pair, the first option enables TxtMEABSENTEEISM and disables
        /// TXTAbsentMablagh.
        /// </summary>
        private void rdoAbsentZarib_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                TxtMEABSENTEEISM.IsEnabled =true;
                TXTAbsentMablagh.IsEnabled =false;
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

        /// <summary>
        /// Clamps the Thursday-time hour to 23.
        /// </summary>
        private void txtHourThursday_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtHourThursday.Text.Trim() != "")
                {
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
        /// <summary>
        /// Clamps the Thursday-time minute to 59.
        /// </summary>
        private void txtMinThursday_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (txtMinThursday.Text.Trim() != "")
                {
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

        private void TxtBimehBro_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                double input = Convert.ToDouble(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }
        #endregion

        /// <summary>
        /// Day mode: enables the day count, disables the monthly amount and its tax percent, and
        /// sets the monthly amount to "0". The flagformload guard skips this while
        /// InitializeComponent applies the XAML state.
        /// </summary>
        private void rdoDaysanavat_Checked(object sender, RoutedEventArgs e)
        {
            if (flagformload)
            {
                TxtYEARSNum.IsEnabled = true;
                TxtYEARS.IsEnabled = false;
                TxtYEARS.Text = "0";
                TxtYEARSTaxPercent.IsEnabled = false;
            }
        }

        private void rdomonthlySanavat_Checked(object sender, RoutedEventArgs e)
        {
 // Monthly mode: the reverse of rdoDaysanavat_Checked, setting the day count to "0". The same
 // flagformload guard applies.
 if (flagformload)
            {
                TxtYEARSNum.IsEnabled = false;
                TxtYEARS.IsEnabled = true;
                TxtYEARSNum.Text = "0";
                TxtYEARSTaxPercent.IsEnabled = true;
            }
        }
    }
}
