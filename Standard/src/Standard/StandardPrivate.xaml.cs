/*
 * Lists employees in a grid and opens each chosen employee in a closable tab holding a
 * StandardContent view. The constructor clears the shared AutoFamily, AutoName and AutoPersonal
 * fields on ClassDataBaseAsan7. It loads the employee list and the legal-status records once
 * through loadfirst. When flagisForlag is set, it opens the tab of the employee tied to idEdite at
 * once. SearchAll filters these in-memory lists by the three text boxes and the rdochose option,
 * so typing never queries the database, and opening a tab clicks BTNLoad, whose handler focuses
 * the tabs after the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using DataBase.Class;
using System.IO.Packaging;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Media.Animation;
using Standard.Class;
using System.Windows.Controls.Primitives;
using SharedDLL;
using Standard.FolderStandardPrivate;

namespace Standard
{
    /// <summary>
    /// Interaction logic for StandardPrivate.xaml
    /// </summary>
    public partial class StandardPrivate : UserControl
    {
        public string DataSource, ConnectionMain, ConnectionM, ConnectionS, DictioneryItem;

        public StandardPrivate(bool _flagisForlag = false, DateTime? datestartv = null, bool _flagTypeEdite = false, int _idEdite = 0)
        {
            using (Asan_dbAsan7 context = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                ClassDataBaseAsan7.AutoFamily = "";
                ClassDataBaseAsan7.AutoName = "";
                ClassDataBaseAsan7.AutoPersonal = "";
                // dateTimeset records the moment of construction and is passed to every
                // StandardContent opened from this control.
                dateTimeset = DateTime.Now;
                idEdite = _idEdite;
                flagisForlag = _flagisForlag;
                flagTypeEdite = _flagTypeEdite;
                InitializeComponent();
                // InitializeComponent must run first, because loadfirst assigns the grid's
                // ItemsSource.
                loadfirst();
                // In edit mode idEdite is matched against LEGALSTATUSPRIVATE_RecycleID, otherwise
                // against the record's own ID. Without flagisForlag no tab is opened.
                if (flagisForlag && _flagTypeEdite)
                {
                    var qrpcs = context.PayRollLegalStatusPrivates.FirstOrDefault(w => w.LEGALSTATUSPRIVATE_RecycleID == idEdite);
                    if (qrpcs != null && qrpcs.PERSONALID.HasValue)
                    {
                        // PERSONALID is nullable; a record with no employee opens no tab.
                        addRowDataGrid(qrpcs.PERSONALID.Value);
                    }
                }
                else if (flagisForlag && !_flagTypeEdite)
                {
                    var qrpcs = context.PayRollLegalStatusPrivates.FirstOrDefault(w => w.ID == idEdite);
                    if (qrpcs != null && qrpcs.PERSONALID.HasValue)
                    {
                        addRowDataGrid(qrpcs.PERSONALID.Value);
                    }
                }

            }
        }

        public void Dictionary(string Name)
        {
        }

        /// <summary>
        /// Loads both lists once, so later records show up only after a new load. On an error a
        /// message is shown, and any list not yet assigned keeps its empty initial value.
        /// </summary>
        private void loadfirst()
        {
            try
            {
                using (Asan_dbAsan7 context = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    personlist = context.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                    dtglistpersonal.ItemsSource = personlist;
                    // LEGALSTATUSPRIVATE_Recycle is nullable, so null is tested as well as false;
                    // a null never equals false and would otherwise be dropped.
                    Privatel = context.PayRollLegalStatusPrivates.Where(w => w.LEGALSTATUSPRIVATE_Recycle == false || w.LEGALSTATUSPRIVATE_Recycle == null).ToList();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public List<PayRollPersonal> personlist = new List<PayRollPersonal>();

        private bool flagisForlag = false;
        public int idEdite = 0;
        public DateTime dateTimeset = default(DateTime);
        private bool flagTypeEdite = false;

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "رخ داده است UserControl_Loaded_1 درقسمت " + " StandardPrivate خطا در ");

            }

        }

        /// <summary>
        /// Counts the same employees as loadfirst with a fresh query and writes the count into
        /// LblNumberPerssonal.
        /// </summary>
        public void loadautocompletbox()
        {
            using (Asan_dbAsan7 context = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
            {
                var q = context.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                LblNumberPerssonal.Content = q.Count.ToString();
            }
        }

        private void AutoCompletPersonal_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {

                string myString = e.Text;
                // Any typed text Convert.ToInt32 cannot parse throws and is marked handled, so it
                // never reaches the box: "5" passes, "a" or "-" is blocked.
                Convert.ToInt32(myString);

            }
            catch
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Opens a tab for the employee whose PERSONALID is npersonal. If none matches, First
        /// throws before the tab is added and the catch shows the message. The tab is named "TI"
        /// plus the employee number, the name dataGrid1_MouseDoubleClick looks for to avoid opening
        /// the same employee twice.
        /// </summary>
        public void addRowDataGrid(int npersonal)
        {
            try
            {
                using (Asan_dbAsan7 context = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    var qrp = context.PayRollPersonals.Where(p => p.PERSONALID == npersonal);
                    SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem tabItem = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                    tabItem.Title = qrp.First().PERSONAL_NAME + " " + qrp.First().PERSONAL_FAMILY;
                    tabControlMain.Items.Add(tabItem);
                    tabItem.Focus();
                    // BTNLoad is clicked through its automation peer, which raises its Click
                    // handler as if the user pressed it.
                    ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
                    IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    // StandardContent receives this control plus the mode flags, dateTimeset and
                    // idEdite given to the constructor.
                    StandardContent allhistory = new StandardContent(this, qrp.First().PERSONALID, flagisForlag, dateTimeset, flagTypeEdite, idEdite);
                    invokeProv.Invoke();
                    tabItem.Content = allhistory;
                    tabItem.Name = "TI" + qrp.First().PERSONAL_NPERSSONAL.ToString();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {

                int idpersonal = ((PayRollPersonal)dtglistpersonal.SelectedItem).PERSONALID;
                // Index 0 is skipped, so the search starts at the second tab. A match focuses that
                // tab and returns; for example, employee number 1024 is found by the tab name
                // "TI1024". Only when no tab matches does addRowDataGrid run.
                for (int i = 1; i < tabControlMain.Items.Count; i++)
                {
                    if ((tabControlMain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Name == "TI" + ((PayRollPersonal)dtglistpersonal.SelectedItem).PERSONAL_NPERSSONAL)
                    {
                        ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)tabControlMain.Items[i]).Focus();
                        return;
                    }
                    else
                    {
                        continue;
                    }
                }
                addRowDataGrid(idpersonal);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TxtNPERSONAL_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Re-filters on every key release, so the grid follows the text as it is typed.
                SearchAll();

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TxtNPERSONAL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Uses the same digit-only gate as AutoCompletPersonal_PreviewTextInput.
                string myString = e.Text;
                Convert.ToInt32(myString);
            }
            catch
            {
                e.Handled = true;
            }
        }

        public List<PayRollLegalStatusPrivate> Privatel = new List<PayRollLegalStatusPrivate>();
        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Calls Focus on each focusable tab from the second one on, in order, so the last
                // focusable tab in the list ends up with focus.
                for (int i = 1; i < tabControlMain.Items.Count; i++)
                {
                    if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)tabControlMain.Items[i]).Focusable)
                    {
                        ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)tabControlMain.Items[i]).Focus();
                    }
                }

            }

            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void SearchAll()
        {
            try
            {
                string myString1 = (TxtNPERSONAL.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)");
                string myString2 = (TxtFAMILY.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)");
                string myStri1 = ((myString1 == string.Empty) || (myString2 == string.Empty) ? "" : " && ");
                string myString3 = (TxtNAME.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)");
                // A " && " joiner appears only between two non-empty parts. Example: with the
                // number box empty, family "Ah" and name "Ali", myStri1 is empty because myString1
                // is. The left part is then "PERSONAL_FAMILY.Contains(@1)", and with myString3 set
                // myStri2 is " && ". The result is "PERSONAL_FAMILY.Contains(@1) &&
                // PERSONAL_NAME.Contains(@2)".
                string myStri2 = ((myString1 + myStri1 + myString2 == string.Empty) || (myString3 == string.Empty) ? "" : " && ");
                string myString = myString1 + myStri1 + myString2 + myStri2 + myString3;
                // All three values are always passed, so @0, @1 and @2 keep pointing at the
                // number, family and name boxes whichever parts are present.
                object[] searchValues = { TxtNPERSONAL.Text ?? "", TxtFAMILY.Text ?? "", TxtNAME.Text ?? "" };
                if (myString != "")
                {

                    if (rdochose.IsChecked == true)
                    {


                        // With rdochose checked, only employees that have a legal-status record in
                        // Privatel are kept. An employee with several such records appears once
                        // per record, and records without a PERSONALID match nobody.
                        var query = from pr in Privatel
                                    join per in personlist on pr.PERSONALID equals per.PERSONALID
                                    select per;

                        
                        // The string predicate is applied in memory over the joined list through
                        // AsQueryable.
                        var finallist = query.ToList().AsQueryable().Where(myString, searchValues).ToList();

                        dtglistpersonal.ItemsSource = finallist;

                    }
                    else
                    {

                        var finallist = personlist.AsQueryable().Where(myString, searchValues).ToList();

                        dtglistpersonal.ItemsSource = finallist;

                    }
                }
                else
                {
                    // With every box empty no predicate is built, and the grid shows the
                    // unfiltered list for the chosen option.
                    if (rdochose.IsChecked == true)
                    {

                        var query = from pr in Privatel
                                    join per in personlist on pr.PERSONALID equals per.PERSONALID
                                    select per;

                        dtglistpersonal.ItemsSource =query.ToList();
                        
                    }
                    else
                    {
                        dtglistpersonal.ItemsSource = personlist;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        private void rdoAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Re-runs the search only while flagload is true; rdochose_Checked has no such
                // check.
                if (flagload)
                {
                    SearchAll();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public bool flagload = false;

        private void rdochose_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                SearchAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
