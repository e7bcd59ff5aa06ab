/*
 * Lists personnel whose PERSONAL_STATE is false and whose first non-recycled private legal-status
 * record has LEGALSTATUSPRIVATE_Negahbani set. The user can narrow the list by personnel number,
 * family name and first name, and can open one closeable tab per person that holds a
 * CyclicShiftContent for that person. The constructor loads the full list once into lstPersonal,
 * and every search filters that in-memory list, not the database. A double-click on a row focuses
 * the person's existing tab, which is found by its "TI"+PERSONALID name. If the person has no tab
 * yet, addRowDataGrid creates one and clicks BTNLoad through code.
 */
using DataBase;
using DataBase.Class;
using SharedDLL;
using Standard.FolderStandardUserControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;

namespace Standard
{
    /// <summary>
    /// Interaction logic for StandardShiftCyclic.xaml
    /// </summary>
    public partial class StandardShiftCyclic : UserControl
    {
        /// <summary>
        /// Master list from the last load; searchall filters it and shows it unchanged when every
        /// search box is empty.
        /// </summary>
        List<PayRollPersonal> lstPersonal = new List<PayRollPersonal>();

        public StandardShiftCyclic()
        {
            InitializeComponent();
            loadPersons();
        }
        private void loadPersons()
        {
            try
            {
                using (Asan_dbAsan7 dbAsan7 = new Asan_dbAsan7(DataBase.ClassDataBaseAsan7.ConnectionString))
                {
                    // A person is kept when PERSONAL_STATE is false and the first of their
                    // legal-status records that is not recycled (flag false or null) has
                    // LEGALSTATUSPRIVATE_Negahbani true.
                    lstPersonal = dbAsan7.PayRollPersonals.Where(w => w.PERSONAL_STATE == false && w.PayRollLegalStatusPrivates.Where(p => p.PERSONALID == w.PERSONALID && (p.LEGALSTATUSPRIVATE_Recycle == false || p.LEGALSTATUSPRIVATE_Recycle == null)).FirstOrDefault().LEGALSTATUSPRIVATE_Negahbani == true).ToList();
                    // The grid is bound to this same list instance, which is also what searchall
                    // restores when no filter text is entered.
                    dtglistpersonal.ItemsSource = lstPersonal;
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
                // SelectedIndex is -1 when no row is selected, and then the double-click does
                // nothing.
                if (dtglistpersonal.SelectedIndex != -1)
                {
                    var r = (PayRollPersonal)dtglistpersonal.SelectedItem;
                    // The loop starts at index 1, so the first tab item is never compared. Tabs
                    // are named "TI" plus PERSONALID in addRowDataGrid, so a match means this
                    // person already has a tab and it only gets focus.
                    for (int i = 1; i < tabControlmain.Items.Count; i++)
                    {
                        if ((tabControlmain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Name == "TI" + ((PayRollPersonal)dtglistpersonal.SelectedItem).PERSONALID)
                        {
                            ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)tabControlmain.Items[i]).Focus();
                            return;
                        }
                    }
                    addRowDataGrid(r);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void addRowDataGrid(PayRollPersonal npersonal)
        {
            try
            {
                SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                TI.Title = npersonal.PERSONAL_NAME + " " + npersonal.PERSONAL_FAMILY;
                tabControlmain.Items.Add(TI);
                TI.Focus();

                // Invoking the button through its automation peer raises BTNLoad's Click as if it
                // were pressed, so BTNLoad_Click runs after the new tab has been added.
                ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad); ;
                IInvokeProvider provider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                CyclicShiftContent cyclicShiftContent = new CyclicShiftContent(npersonal.PERSONALID);
                provider.Invoke();

                TI.Content = cyclicShiftContent;
                // The double-click handler matches this name to avoid opening a second tab for the
                // same person.
                TI.Name = "TI" + npersonal.PERSONALID.ToString();
                TI.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        void searchall()
        {
            try
            {
                // Each box adds a Contains clause only when it has text, and " && " is added only
                // between two non-empty parts. The three texts are always passed in the same
                // order, so @0, @1 and @2 keep their meaning. Example: number "12", empty family
                // and name "Ali" give "PERSONAL_NPERSSONAL.Contains(@0) &&
                // PERSONAL_NAME.Contains(@2)".
                string str1 = TxtNPERSONAL.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string str2 = TxtFAMILY.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                string s1 = str1 == string.Empty || str2 == string.Empty ? "" : " && ";
                string str3 = TxtNAME.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                // "+" binds tighter than "==", so this tests whether anything comes before str3.
                string s2 = str1 + s1 + str2 == string.Empty || str3 == string.Empty ? "" : " && ";
                string query = str1 + s1 + str2 + s2 + str3;
                if (query != "")
                {
                    var personlist = lstPersonal.AsQueryable().Where(query, TxtNPERSONAL.Text, TxtFAMILY.Text, TxtNAME.Text).ToList<PayRollPersonal>();
                    dtglistpersonal.ItemsSource = personlist;
                }
                else
                {
                    dtglistpersonal.ItemsSource = lstPersonal;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void TxtNPERSONAL_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            searchall();
        }

        private void TxtNPERSONAL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // The parsed value is discarded; the call only tests the typed text. A failure
                // marks the event handled so the text is not inserted; for example "7" is accepted
                // and "a" is blocked.
                Convert.ToInt64(e.Text);
            }
            catch
            {
                e.Handled = true;
            }
        }

        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Focuses each focusable tab from index 1 in turn, so the last focusable tab ends
                // up focused.
                for (int i = 1; i < tabControlmain.Items.Count; i++)
                {
                    if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)tabControlmain.Items[i]).Focusable)
                    {
                        ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)tabControlmain.Items[i]).Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, string.Empty);
            }
        }
    }
}
