/*
 * Lists personnel whose PERSONAL_STATE is false, filters them by employer group and by personnel
 * number, family name and first name, and opens one closeable tab per person. Each tab holds a
 * ShiftContent built for that person and the selected group. On load the group combo box is filled
 * first, then loadfirst reads the people from the shared ClassDataBaseAsan7.asan_dbAsan7 context
 * into personlist, and every later search filters that in-memory list. Key-up in the search boxes
 * and closing the combo drop-down both rerun serchNext. A double-click focuses the person's
 * existing tab, found by its "TI"+PERSONALID name, or creates a new one through addRowDataGrid.
 */
using DataBase;
using DataBase.Class;
using SharedDLL;
using Standard.FolderStandardShiftPrivate;
using SharedDLL.TranslateLanguage.Classes;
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
    /// Interaction logic for StandardShiftPrivate.xaml
    /// </summary>
    public partial class StandardShiftPrivate : UserControl
    {
        /// <summary>
        /// Employer groups read on load; in the code here they are used only to fill cmbGroupname.
        /// </summary>
        List<PayRollEmployerGroup> allemploygroup = new List<PayRollEmployerGroup>();
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Master list filled by loadfirst; serchNext filters it, and shows it unchanged when no
        /// box has text and the first combo item is selected.
        /// </summary>
        public List<PayRollPersonal> personlist = new List<PayRollPersonal>();

        #region Value

        public string DataSource;
        public string ConnectionMain;
        public string ConnectionM;
        public string ConnectionS;
        public string DictionaryItem;
        #endregion
        public StandardShiftPrivate()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {

                allemploygroup = new List<PayRollEmployerGroup>();
                allemploygroup = (from q in ClassDataBaseAsan7.asan_dbAsan7.PayRollEmployerGroups select q).ToList<PayRollEmployerGroup>();
                cmbGroupname.Items.Clear();
                // The first item has Tag 0 and stands for no group filter. serchNext relies on
                // index 0 and addRowDataGrid on tag 0 meaning this. Every other item's Tag holds
                // the group ID.
                ComboBoxItem itemc = new ComboBoxItem();
                itemc.Content = "همه";
                itemc.Tag = 0;
                cmbGroupname.Items.Add(itemc);
                foreach (var item in allemploygroup)
                {
                    ComboBoxItem item1 = new ComboBoxItem();
                    item1.Content = item.EmployerGroup_Name;
                    item1.Tag = item.ID;
                    cmbGroupname.Items.Add(item1);
                }
                // Selecting index 0 before loadfirst means the first list shown is not limited to
                // any group.
                cmbGroupname.SelectedIndex = 0;
                loadfirst();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public void Dictionary(string Name)
        {
        }

        void loadfirst()
        {
            try
            {
                personlist = ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList<PayRollPersonal>();
                dtglistpersonal.ItemsSource = personlist;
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
                // The parsed value is discarded; any text that does not parse as an Int32 marks
                // the event handled so it is not inserted into the number box.
                int i = Convert.ToInt32(e.Text);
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
                // Focuses each focusable tab from index 1 in turn, so the last focusable tab keeps
                // focus.
                for (int i = 1; i < tabControlmain.Items.Count; i++)
                {
                    if (((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)tabControlmain.Items[i]).Focusable)
                    {
                        ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)tabControlmain.Items[i]).Focus();
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
        }

        private void TxtNPERSONAL_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                serchNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        void serchNext()
        {
            try
            {
                // The query is built the same way as in the cyclic view, with the three texts
                // always passed as @0, @1 and @2. Example: only family "Ah" gives
                // "PERSONAL_FAMILY.Contains(@1)".
                string str1 = TxtNPERSONAL.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                string str2 = TxtFAMILY.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                string s1 = str1 == string.Empty || str2 == string.Empty ? "" : " && ";
                string str3 = TxtNAME.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                string s2 = str1 + s1 + str2 == string.Empty || str3 == string.Empty ? "" : " && ";
                string query = str1 + s1 + str2 + s2 + str3;
                if (query != "")
                {
                    // A SelectedIndex above 0 means a real group is chosen. Its Tag is parsed back
                    // to an int and compared with PERSONAL_EmployeGroup before the text query
                    // runs. Example: group tag 5 and family "Ah" keep people in group 5 whose
                    // family name contains "Ah".
                    if (cmbGroupname.SelectedIndex > 0)
                    {
                        var personlist1 = personlist.AsQueryable().Where(w => w.PERSONAL_EmployeGroup == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())).Where(query, TxtNPERSONAL.Text, TxtFAMILY.Text, TxtNAME.Text).ToList<PayRollPersonal>();
                        dtglistpersonal.ItemsSource = personlist1;
                    }
                    else
                    {
                        var personlist1 = personlist.AsQueryable().Where(query, TxtNPERSONAL.Text, TxtFAMILY.Text, TxtNAME.Text).ToList<PayRollPersonal>();
                        dtglistpersonal.ItemsSource = personlist1;
                    }
                }
                else
                {
                    if (cmbGroupname.SelectedIndex > 0)
                    {
                        // With every text box empty, only the group filter applies.
                        var personlist1 = personlist.Where(w =>
                            {
                                return w.PERSONAL_EmployeGroup == int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString());
                            }).ToList<PayRollPersonal>();

                        dtglistpersonal.ItemsSource = personlist1;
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

        public void addRowDataGrid(int npersonal)
        {

            try
            {
                // q is a query, not a list, so each First() call below runs it again. First throws
                // when no person has this ID, and the catch reports that.
                var q = (from p in ClassDataBaseAsan7.asan_dbAsan7.PayRollPersonals
                         where p.PERSONALID == npersonal
                         select p);
                SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                TI.Title = q.First().PERSONAL_NAME + " " + q.First().PERSONAL_FAMILY;
                tabControlmain.Items.Add(TI);
                TI.Focus();

                // Invoking BTNLoad through its automation peer raises its Click, so BTNLoad_Click
                // runs after the new tab has been added.
                ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
                IInvokeProvider provider = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                // The group ID passed on is the selected item's Tag when it is positive and 0
                // otherwise, so the first item, whose Tag is 0, passes 0.
                ShiftContent shiftContent = new ShiftContent(this, q.First().PERSONALID, ((int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString())) > 0 ? int.Parse((cmbGroupname.SelectedItem as ComboBoxItem).Tag.ToString()) : 0));
                provider.Invoke();
                TI.Content = shiftContent;
                // The double-click handler matches this name to find the tab again instead of
                // opening a duplicate.
                TI.Name = "TI" + q.First().PERSONALID.ToString();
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
                // The ID is read before the tab search, and it is only used to create a tab when
                // no existing tab matches.
                int personnelid = ((PayRollPersonal)dtglistpersonal.SelectedItem).PERSONALID;
                for (int i = 1; i < tabControlmain.Items.Count; i++)
                {
                    if ((tabControlmain.Items[i] as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Name == "TI" + ((PayRollPersonal)dtglistpersonal.SelectedItem).PERSONALID)
                    {
                        ((SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)tabControlmain.Items[i]).Focus();
                        return;
                    }
                }
                addRowDataGrid(personnelid);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Reruns the search when the drop-down closes, so a new group choice is applied together
        /// with the current text filters.
        /// </summary>
        private void cmbGroupname_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                serchNext();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
