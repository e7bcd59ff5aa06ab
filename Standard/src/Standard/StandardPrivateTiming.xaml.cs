/*
 * Lists employees in a grid and opens each double-clicked one in a new closable tab holding a
 * UCcontentHolidayPrivate view. The list is loaded from the database when the control is loaded,
 * and the three search boxes then filter that in-memory copy. As in StandardPrivate, the
 * constructor clears the shared Auto fields on ClassDataBaseAsan7, and opening a tab clicks
 * BTNLoad to focus the tabs after the first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using System.Windows.Controls.Primitives;
using DataBase.Class;
using Standard.Class;
using Standard.FolderStandardPrivate;
using SharedDLL;
using Standard.FolderStandardUserControl;

namespace Standard
{
    /// <summary>
    /// Interaction logic for StandardPrivateTiming.xaml
    /// </summary>
    public partial class StandardPrivateTiming : UserControl
    {
        public string DataSource, ConnectionS, DictionaryItem;

        public StandardPrivateTiming()
        {
            ClassDataBaseAsan7.AutoFamily = "";
            ClassDataBaseAsan7.AutoName = "";
            ClassDataBaseAsan7.AutoPersonal = "";
            InitializeComponent();
        }

        private void BtnFamily_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {

        }
        List<PayRollPersonal> personallist = new List<PayRollPersonal>();
        #region methods
        /// <summary>
        /// Opens a tab for employee npersonal. FirstOrDefault gives null when no employee matches;
        /// reading its name then throws before the tab is added, and the catch shows the message.
        /// </summary>
        public void addRowDataGrid(int npersonal)
        {
            try
            {
                using (Asan_dbAsan7 context = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    var qrp = context.PayRollPersonals.FirstOrDefault(w => w.PERSONALID == npersonal);
                    SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem tabItem = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                    tabItem.Title = qrp.PERSONAL_NAME + " " + qrp.PERSONAL_FAMILY;
                    tabControlmain.Items.Add(tabItem);
                    tabItem.Focus();
                    ButtonAutomationPeer peer = new ButtonAutomationPeer(BTNLoad);
                    IInvokeProvider invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    // UCcontentHolidayPrivate gets only this control and the employee id, none of
                    // the mode values StandardPrivate passes.
                    UCcontentHolidayPrivate allhistory = new UCcontentHolidayPrivate(this, qrp.PERSONALID);
                    invokeProv.Invoke();
                    tabItem.Content = allhistory;
                    tabItem.Name = "TI" + qrp.PERSONAL_NPERSSONAL.ToString();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Applies no filter: it reloads the employees with PERSONAL_STATE false, shows them and
        /// their count. Later text filters work on this replaced list.
        /// </summary>
        private void SearchPerson()
        {
            try
            {
                using (Asan_dbAsan7 context = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    personallist = context.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                    dtglistpersonal.ItemsSource = personallist;
                    LblNumberPerssonal.Content = personallist.Count;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion
        #region event
        private void dataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Each double-click adds a new tab, even when that employee's tab is already open;
                // with no selected row nothing happens.
                if (dtglistpersonal.SelectedIndex != -1)
                {
                    int idpersonal = (dtglistpersonal.SelectedItem as PayRollPersonal).PERSONALID;
                    addRowDataGrid(idpersonal);
                }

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
                string myString1 = (TxtNPERSONAL.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)");
                string myString2 = (TxtFAMILY.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)");
                string myStri1 = ((myString1 == string.Empty) || (myString2 == string.Empty) ? "" : " && ");
                string myString3 = (TxtNAME.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)");
                // Builds the predicate the same way as StandardPrivate.SearchAll. For example,
                // only the number "12" gives "PERSONAL_NPERSSONAL.Contains(@0)", and all three
                // boxes give three clauses joined by " && ".
                string myStri2 = ((myString1 + myStri1 + myString2 == string.Empty) || (myString3 == string.Empty) ? "" : " && ");
                string myString = myString1 + myStri1 + myString2 + myStri2 + myString3;
                object[] searchValues = { TxtNPERSONAL.Text ?? "", TxtFAMILY.Text ?? "", TxtNAME.Text ?? "" };
                if (myString != "")
                {
                    // Only the list loaded by SearchPerson is filtered here, with no database
                    // call.
                    var finallist = personallist.AsQueryable().Where(myString, searchValues).ToList();
                    dtglistpersonal.ItemsSource = finallist;
                }
                else
                    dtglistpersonal.ItemsSource = personallist;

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
                string myString = e.Text;
                // Blocks any typed text that Convert.ToInt32 cannot parse, such as "a", by marking
                // the event handled.
                Convert.ToInt32(myString);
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
                // Focuses each focusable tab after the first in turn, and the catch rethrows any
                // exception unchanged to the caller.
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

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is filled on Loaded, after InitializeComponent has created the grid and
                // label it writes to.
                SearchPerson();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
           
        }
        #endregion

    }
}
