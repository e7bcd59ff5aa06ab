/*
 * A WPF user control for browsing payroll personnel and opening their records in tabs. On load,
 * every PayRollPersonal row is read once into personlist, and later searches filter that in-memory
 * list, never the database. Typing in the search boxes or switching the radio buttons rebuilds a
 * Dynamic LINQ predicate and rebinds dtglistpersonal. A search with one exact match, or a
 * double-click on a grid row, opens a CloseableTabItem in tabmain holding a
 * USpersonalRegisterEdit. Each such tab is named "TI" plus the personnel number with slashes
 * removed, and that name is how an already open tab is found and refocused instead of being
 * duplicated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using DataBase.Class;
using Personals.Class;
using SharedDLL.AsanMessageBox;
using SharedDLL.TranslateLanguage.Classes;

namespace Personals
{
    /// <summary>
    /// Interaction logic for PersonalsEdit.xaml
    /// </summary>
    public partial class PersonalsEdit : UserControl
    {
        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        /// <summary>
        /// Passed to each USpersonalRegisterEdit through its Dictionary method before that editor's
        /// load button is invoked.
        /// </summary>
        public string DictioneryItem;
        /// <summary>
        /// Guards rdoAllPersonal_Checked, so a Checked event raised while the XAML is still being
        /// built, before the list is loaded, does not run a search.
        /// </summary>
        private bool flagload = false;
        /// <summary>
        /// Cache of all personnel rows, filled by loadfirst; the grid and every search read from
        /// this list, so database changes appear only after loadfirst runs again.
        /// </summary>
        public List<PayRollPersonal> personlist = new List<PayRollPersonal>();

        private csLanguageManage Lang = new csLanguageManage();

        public PersonalsEdit()
        {
            // The shared static autocomplete values are cleared before the XAML is built.
            ClassDataBaseAsan7.AutoFamily = "";
            ClassDataBaseAsan7.AutoName = "";
            ClassDataBaseAsan7.AutoPersonal = "";
            InitializeComponent();
            flagload = true;
        }

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is re-added to the
        /// visual tree, and each time the statics are cleared and personlist is reloaded from the
        /// database.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            ClassDataBaseAsan7.AutoFamily = "";
            ClassDataBaseAsan7.AutoName = "";
            ClassDataBaseAsan7.AutoPersonal = "";
            loadautocompletbox();
            loadfirst();
            flagload = true;
        }

        private void loadfirst()
        {
            try
            {
                using (var db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    personlist = db.PayRollPersonals.ToList();
                    // Shows only rows whose PERSONAL_STATE is false, the same set the
                    // rdoAllPersonal branch of SearchPersons shows.
                    dtglistpersonal.ItemsSource = personlist.Where(w => w.PERSONAL_STATE == false);
                }
            }
            catch (Exception cc)
            {
                System.Windows.MessageBox.Show(cc.Message);
            }
        }

        public void loadautocompletbox()
        {
        }

        /// <summary>
        /// Builds a plain TabItem with an InfoContent form. The header and the personal fields come
        /// from the grid's selected row, while the person and employment details are looked up by
        /// Personalid.
        /// </summary>
        public void AddToGroupBox(int Personalid)
        {
            using (var db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                TabItem tabMy = new TabItem();


                InfoContent persPointFM = new InfoContent(12,this);

                PayRollPersonal personal = dtglistpersonal.SelectedItem as PayRollPersonal;

                persPointFM = new InfoContent(personal.PERSONALID,this);
              tabMy.Header = personal.PERSONAL_NAME + " " + personal.PERSONAL_FAMILY;

                persPointFM.TxtNPERSSONAL.Text = personal.PERSONAL_NPERSSONAL;
                persPointFM.TxtNAME.Text = personal.PERSONAL_NAME;
                persPointFM.TxtFAMILY.Text = personal.PERSONAL_FAMILY;
                persPointFM.TxtA1NUMBER.Text = personal.PERSONAL_A1NUMBER;
                persPointFM.TxtA2NUMBER.Text = personal.PERSONAL_A2NUMBER;
                persPointFM.TxtINSNUMBER.Text = personal.PERSONAL_INSNUMBER;
                persPointFM.TxtJOB.Text = personal.PERSONAL_JOB;
                persPointFM.TxtGNAME.Text = personal.PERSONAL_GNAME;
                persPointFM.TxtENTERPRISE.Text = personal.PERSONAL_ENTERPRISE;
                persPointFM.TxtAMOUNTWHPM.Text = personal.PERSONAL_AMOUNTWHPM.ToString();
                persPointFM.TxtTINSURANCE.Text = personal.PERSONAL_TINSURANCE;
                persPointFM.TxtTTAX.Text = personal.PERSONAL_TTAX;
                persPointFM.TxtWORKHOUSE.Text = personal.PERSONAL_WORKHOUSE;
                persPointFM.TxtPPAYMENT.Text = personal.PERSONAL_PPAYMENT;
                persPointFM.TxtTCOOPERATION.Text = personal.PERSONAL_TCOOPERATION;
                if (personal.PERSONAL_WBDATE.HasValue)
                {
                    // Date parts map straight to combo indexes: day 7 selects index 7, and year
                    // 1370 minus 1340 selects index 30.
                    persPointFM.CmbDaySTARTWORK.SelectedIndex = personal.PERSONAL_WBDATE.Value.Day;
                    persPointFM.CmbMounthSTARTWORK.SelectedIndex = personal.PERSONAL_WBDATE.Value.Month;
                    persPointFM.CmbYearSTARTWORK.SelectedIndex = personal.PERSONAL_WBDATE.Value.Year - 1340;
                }

                // FirstOrDefault means a missing PayRollPerson row leaves those fields at their
                // defaults instead of throwing.
                PayRollPerson fpersonal = db.PayRollPersons.Where(w => w.PERSONALID == Personalid).FirstOrDefault();
                if (fpersonal != null)
                {
                    persPointFM.TxtNCODE.Text = fpersonal.PERSON_NCODE;
                    persPointFM.TxtIDNum.Text = fpersonal.PERSON_IDNUM;
                    persPointFM.TxtFNAME.Text = fpersonal.PERSON_FNAME;
                    if (fpersonal.PERSON_BDATE.HasValue)
                    {
                        persPointFM.CmbDayBDate.SelectedIndex = fpersonal.PERSON_BDATE.Value.Day;
                        persPointFM.CmbMounthBDate.SelectedIndex = fpersonal.PERSON_BDATE.Value.Month;
                        persPointFM.CmbYearBDATE.SelectedIndex = fpersonal.PERSON_BDATE.Value.Year - 1340;
                    }
                    persPointFM.TxtRELIGION.Text = fpersonal.PERSON_RELIGION;
                    persPointFM.TxtGILDER.Text = fpersonal.PERSON_GILDER;
                    persPointFM.TxtPLACEB.Text = fpersonal.PERSON_PLACEB;
                    persPointFM.TxtPLACEBD.Text = fpersonal.PERSON_PLACEBD;
                    persPointFM.TxtADDRESS.Text = fpersonal.PERSON_ADDRESS;
                    persPointFM.TxtEMAIL.Text = fpersonal.PERSON_EMAIL;
                    persPointFM.TxtEDU.Text = fpersonal.PERSON_EDU;
                    persPointFM.CmbNCHILDREN.SelectedIndex = Convert.ToInt32(fpersonal.PERSON_NCHILDEREN);
                    persPointFM.TxtEDUAS.Text = fpersonal.PERSON_EDUAS;
                    persPointFM.CmbMSTATUS.SelectedItem = fpersonal.PERSON_MSTATUS;
                    // Only false checks RadioMARITAL1; any other value checks RadioMARITAL2.
                    if (fpersonal.PERSON_MARITAL == false)
                        persPointFM.RadioMARITAL1.IsChecked = true;
                    else
                        persPointFM.RadioMARITAL2.IsChecked = true;

                    persPointFM.TxtHSTATUS.Text = fpersonal.PERSON_HSTATUS;
                    persPointFM.TxtPGRADUATION.Text = fpersonal.PERSON_PGRADUATION;
                    persPointFM.TxtARANK.Text = fpersonal.PERSON_ARANK;
                }

                PayRollEmployment femployment = db.PayRollEmployments.Where(w => w.PERSONALID == Personalid).FirstOrDefault();
                if (femployment != null)
                {
                    if (femployment.EMPLOYMENT_DOINTERVIEW.HasValue)
                    {
                        persPointFM.CmbDayDOINTERVIEW.SelectedIndex = Convert.ToInt16(femployment.EMPLOYMENT_DOINTERVIEW.Value.Day);
                        persPointFM.CmbMounthDOINTERVIEW.SelectedIndex = Convert.ToInt16(femployment.EMPLOYMENT_DOINTERVIEW.Value.Month);
                        // The employment year uses a different base than the other dates: year
                        // 1385 minus 1360 selects index 25.
                        persPointFM.CmbYearDOINTERVIEW.SelectedIndex = Convert.ToInt16(femployment.EMPLOYMENT_DOINTERVIEW.Value.Year - 1360);
                    }
                    // The stored working-time text is compared to the translated part-time label;
                    // a match selects index 0 and anything else, including null, selects index 1.
                    if (femployment.EMPLOYMENT_WOWTIME == Lang.ChangLanguage("PayRoll.PartTime", "پاره وقت"))
                    {
                        persPointFM.CmbWOWTIME.SelectedIndex = 0;
                    }
                    else
                    {
                        persPointFM.CmbWOWTIME.SelectedIndex = 1;
                    }
                    persPointFM.TxtTRECORDS.Text = femployment.EMPLOYMENT_TRECORDS;
                    persPointFM.TxtERECORDS.Text = femployment.EMPLOYMENT_ERECORDS;
                    persPointFM.TxtASAID.Text = femployment.EMPLOYMENT_ASAID;
                    persPointFM.TxtRSALARY.Text = femployment.EMPLOYMENT_RSALARY.ToString();
                    persPointFM.TxtSTAPPEAL.Text = femployment.EMPLOYMENT_STAPPEAL;
                    persPointFM.TxtHINTRODUCTION.Text = femployment.EMPLOYMENT_HINTRODUCTION;
                }


                tabMy.Content = persPointFM;
                // The tab is added but not focused, unlike the tabs opened by searchlegal and
                // addRowDataGrid.
                tabmain.Items.Add(tabMy);

            }
        }

        public void DelTabItem(TabItem s)
        {
            tabmain.Items.Remove(s);
        }


        private void TxtNPERSONAL_TextChanged(object sender, RoutedEventArgs e)
        {
        }

        private void TxtNAME_TextChanged(object sender, RoutedEventArgs e)
        {
        }

        private void TxtFAMILY_TextChanged(object sender, RoutedEventArgs e)
        {

        }

        private void TxtNPERSONAL_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {



        }

        private void TxtNAME_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }

        private void TxtFAMILY_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {



        }

        /// <summary>
        /// Exact-match lookup over active personnel (PERSONAL_STATE false) using whichever of the
        /// three boxes are filled. One match opens or refocuses its tab, several matches open the
        /// Search dialog, and none does nothing.
        /// </summary>
        public void searchlegal()
        {

            if (TxtNPERSONAL.Text == "" && TxtNAME.Text == "" && TxtFAMILY.Text == "")
            {
                csAsanMessageBox.Show(Lang.ChangLanguage("PayRoll.PleaseCompleteTheInformationBelow", "لطفا اطلاعات را کامل نمایید"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK);


            }
            else
            {


                // Placeholder numbers are fixed by argument order in the Where call: @0 is the
                // number, @1 the family name, @2 the first name. So an empty box just drops its
                // clause without renumbering the others.
                string st1 = TxtNPERSONAL.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL==@0";
                string st3 = TxtFAMILY.Text == string.Empty ? "" : "PERSONAL_FAMILY==@1";
                string andop = st1 == string.Empty || st3 == string.Empty ? "" : " && ";
                string st2 = TxtNAME.Text == string.Empty ? "" : "PERSONAL_NAME==@2";
                // Joins are added only between non-empty parts. For example, with only family and
                // name filled: st1 is "", andop is "", and andop2 is " && ", giving
                // "PERSONAL_FAMILY==@1 && PERSONAL_NAME==@2".
                string andop2 = (st1 + andop + st3) == string.Empty || st2 == string.Empty ? "" : " && ";
                string LINQCooperation = st1 + andop + st3 + andop2 + st2;

                var query1 =
                    personlist.Where(w => w.PERSONAL_STATE == false).AsQueryable().Where(LINQCooperation, TxtNPERSONAL.Text, TxtFAMILY.Text, TxtNAME.Text).ToList();



                if (query1.Count() == 1)
                {
                    // The loop starts at 1, so the first tab in tabmain is never matched or
                    // refocused.
                    for (int i = 1; i < tabmain.Items.Count; i++)
                    {

                        // Slashes are stripped because a WPF element Name cannot contain them;
                        // number "12/5" gives the name "TI125".
                        if (tabmain.Items[i] is CloseableTabItem && ((CloseableTabItem)tabmain.Items[i]).Name ==
                        ("TI" + (Regex.Replace(query1.First().PERSONAL_NPERSSONAL, "/", ""))))
                        {
                            ((CloseableTabItem)tabmain.Items[i]).Focus();
                            return;
                        }

                    }


                    CloseableTabItem tabMy = new CloseableTabItem();



                    tabMy.Title = query1.First().PERSONAL_NAME + " " + query1.First().PERSONAL_FAMILY;
                    tabmain.Items.Add(tabMy);

                    tabMy.Focus();
                    USpersonalRegisterEdit c3 = new USpersonalRegisterEdit(this,query1.First().PERSONAL_NPERSSONAL);

                    // Dictionary is called before the load button is invoked, so the editor has
                    // DictioneryItem when its load logic runs.
                    c3.Dictionary(DictioneryItem);
                    // Invoking through the automation peer raises BTNLoad's Click event on the
                    // editor, just as a user click would.
                    var peer = new ButtonAutomationPeer(c3.BTNLoad);
                    var provider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    provider.Invoke();
                    tabMy.Content = c3;



                    // The name is assigned last, and the duplicate checks in searchlegal and
                    // dataGrid1_MouseDoubleClick rely on it.
                    tabMy.Name = "TI" +
                           Regex.Replace(
                               query1.First().PERSONAL_NPERSSONAL.ToString(), "/", "");
                }
                else if (query1.Count() > 1)
                {
                    Class.Search search = new Class.Search(TxtNPERSONAL.Text, TxtNAME.Text, TxtFAMILY.Text, this);
                    search.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Focuses every focusable CloseableTabItem after the first tab in turn, so the last one in
        /// the list ends up focused.
        /// </summary>
        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                for (int i = 1; i < tabmain.Items.Count; i++)
                {

                    if (tabmain.Items[i] is CloseableTabItem && ((CloseableTabItem)tabmain.Items[i]).Focusable)
                    {
                        ((CloseableTabItem)tabmain.Items[i]).Focus();
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Opens a tab for the given personnel number straight from the database, without checking
        /// for an already open tab; dataGrid1_MouseDoubleClick does that check before calling it.
        /// </summary>
        public void addRowDataGrid(string npersonal)
        {
            try
            {
                using (var db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {

                    // If no row matches, First throws, and the catch below shows the exception
                    // message.
                    var result = from p in db.PayRollPersonals where p.PERSONAL_NPERSSONAL == npersonal select p;


                    CloseableTabItem tabMy = new CloseableTabItem();


                    tabMy.Title = result.First().PERSONAL_NAME + " " + result.First().PERSONAL_FAMILY;
                    tabmain.Items.Add(tabMy);

                    tabMy.Focus();

                    // This is the control's own BTNLoad, so invoking it runs BTNLoad_Click.
                    // Because the new tab was just added at the end of tabmain, it is the one left
                    // focused.
                    var peer = new ButtonAutomationPeer(BTNLoad);
                    var provider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    USpersonalRegisterEdit c3 = new USpersonalRegisterEdit(this,result.First().PERSONAL_NPERSSONAL);


                    c3.Dictionary(DictioneryItem);

                    provider.Invoke();


                    tabMy.Content = c3;
                    tabMy.Name = "TI" +
                           Regex.Replace(
                               result.First().PERSONAL_NPERSSONAL.ToString(), "/", "");
                }
            }
            catch (Exception cc)
            {
                System.Windows.MessageBox.Show(cc.Message);
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            searchlegal();
        }

        private void TxtFAMILY_Populated(object sender, PopulatedEventArgs e)
        {

        }

        private void TxtFAMILY_Populating(object sender, PopulatingEventArgs e)
        {

        }

        /// <summary>
        /// Opens the Search dialog with no criteria and clears all three search boxes once the
        /// modal dialog closes.
        /// </summary>
        private void BtnPersonalNum_Click(object sender, RoutedEventArgs e)
        {
            Class.Search sh = new Class.Search(this);
            sh.ShowDialog();

            TxtFAMILY.Text = TxtNAME.Text = TxtNPERSONAL.Text = "";
        }

        /// <summary>
        /// Any exception here, including one from an empty grid selection, ends in a message box
        /// instead of opening a tab.
        /// </summary>
        private void dataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                string npersonal = ((PayRollPersonal)dtglistpersonal.SelectedItem).PERSONAL_NPERSSONAL;

                for (int i = 1; i < tabmain.Items.Count; i++)
                {

                    if (((tabmain.Items[i] as Personals.Class.CloseableTabItem)).Name ==
                      ("TI" + (Regex.Replace(((PayRollPersonal)dtglistpersonal.SelectedItem).PERSONAL_NPERSSONAL, "/", ""))))
                    {
                        ((CloseableTabItem)tabmain.Items[i]).Focus();
                        return;
                    }

                }

                // Reached only when no open tab carries this number's "TI" name.
                addRowDataGrid(npersonal);
            }
            catch (Exception cc)
            {
                System.Windows.MessageBox.Show(cc.Message);
            }

        }

        /// <summary>
        /// Runs a search on every key release in the number box, so the grid filters as the user
        /// types.
        /// </summary>
        private void TxtNPERSONAL_PreviewKeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {

            try
            {
                SearchPersons();
            }
            catch (Exception cc)
            {
                System.Windows.MessageBox.Show(cc.Message);
            }
        }

        /// <summary>
        /// Substring search over personlist. The radio buttons choose active rows (PERSONAL_STATE
        /// false) or rows where it is true, and when all three boxes are empty, the whole chosen
        /// set is shown.
        /// </summary>
        public void SearchPersons()
        {
            try
            {
                // Contains makes this a partial match: number "12" matches "112" and "1203". The
                // placeholder order matches that of searchlegal.
                string st1 = TxtNPERSONAL.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string st3 = TxtFAMILY.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                string andop = st1 == string.Empty || st3 == string.Empty ? "" : " && ";
                string st2 = TxtNAME.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                string andop2 = (st1 + andop + st3) == string.Empty || st2 == string.Empty ? "" : " && ";
                string LINQCooperation = st1 + andop + st3 + andop2 + st2;

                // An empty predicate string would not be valid in Where, so the no-criteria case
                // binds the state filter alone.
                if (LINQCooperation != "")
                {
                    if (rdoAllPersonal.IsChecked == true)
                    {
                        var query = personlist.AsQueryable().Where(w => w.PERSONAL_STATE == false).Where(LINQCooperation, TxtNPERSONAL.Text, TxtFAMILY.Text, TxtNAME.Text).ToList();
                        dtglistpersonal.ItemsSource = query;
                        dtglistpersonal.Items.Refresh();
                    }
                    else
                    {
                        var query = personlist.AsQueryable().Where(w => w.PERSONAL_STATE == true).Where(LINQCooperation, TxtNPERSONAL.Text, TxtFAMILY.Text, TxtNAME.Text).ToList();
                        dtglistpersonal.ItemsSource = query;
                        dtglistpersonal.Items.Refresh();
                    }
                }
                else
                {
                    if (rdoAllPersonal.IsChecked == true)
                    {
                        dtglistpersonal.ItemsSource = personlist.Where(w => w.PERSONAL_STATE == false).ToList();
                    }
                    else
                    {
                        dtglistpersonal.ItemsSource = personlist.Where(w => w.PERSONAL_STATE == true).ToList();
                    }
                }

                dtglistpersonal.Items.Refresh();

            }
            catch (Exception cc)
            {
                System.Windows.MessageBox.Show(cc.Message, "خطا");
            }
        }

        private void TxtNPERSONAL_PreviewKeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Lets a typed piece of text through only if it parses as an Int32: "5" passes, while "a"
        /// or "-" fails and is marked handled, so it is never inserted.
        /// </summary>
        private void TxtNPERSONAL_PreviewTextInput(object sender, TextCompositionEventArgs e)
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
        /// Only runs the search once flagload is set, unlike the handler for the other radio
        /// button.
        /// </summary>
        private void rdoAllPersonal_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagload) SearchPersons();

            }
            catch (Exception cc)
            {
                System.Windows.MessageBox.Show(cc.Message, "خطا در لود افراد در حاضر");
            }
        }

        /// <summary>
        /// Runs without the flagload check, so its Checked event always triggers a search against
        /// the current personlist.
        /// </summary>
        private void rdoExitePersonal_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchPersons();
            }
            catch (Exception cc)
            {
                System.Windows.MessageBox.Show(cc.Message, "خطا در لود افراد ترک کار");
            }
        }

        private void tarkkar()
        {
            try
            {
                SearchPersons();
            }
            catch (Exception cc)
            {
                System.Windows.MessageBox.Show(cc.Message, "خطا");
            }
        }
    }
}
