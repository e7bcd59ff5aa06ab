/*
 * Shows active personnel with a clearing status in a grid, filters that grid as the user types,
 * and opens one closeable report tab per person. loadfirst fills personlist from the database and
 * labels each person by their clearing record. SearchAll builds a string predicate from three text
 * boxes and filters personlist in memory, so it works only on what the last load read. A
 * double-click focuses the person's tab, found by the "TI" + personnel-number name, or creates it
 * in addRowDataGrid.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using DataBase.Class;
using Report.Class;
using SharedDLL;

#endregion

namespace Report
{
    /// <summary>
    ///     Interaction logic for UCClearing.xaml
    /// </summary>
    public partial class UCClearing : UserControl
    {
        /// <summary>
        /// Holds the last loaded active personnel. SearchAll filters this list and never queries
        /// the database.
        /// </summary>
        public List<PayRollPersonal> personlist = new List<PayRollPersonal>();

        /// <summary>
        /// Set true by the constructor. UserControl_Loaded_1 reloads the list only while it is
        /// true, so callers can clear it to skip loading.
        /// </summary>
        public bool FlagLoad = false;

        public UCClearing()
        {
            InitializeComponent();
            FlagLoad = true;
        }

        #region Function

        /// <summary>
        /// Builds a tab holding a ReportTarkKar for the person. If no row has this id, First()
        /// throws and the catch reports it before any tab is added.
        /// </summary>
        public void addRowDataGrid(int personalid)
        {
            try
            {
                using (var db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    var personal = db.PayRollPersonals.Where(p => p.PERSONALID == personalid);

                    var tab = new CloseableTabItem();
                    tab.Title = personal.First().PERSONAL_NAME+" "+personal.First().PERSONAL_FAMILY;
                    tabControlMain.Items.Add(tab);
                    tab.Focus();
                    // Invoking BTNLoad through its automation peer raises its Click handler. That
                    // handler focuses each focusable tab from index 1 in turn, so the last one,
                    // this newly appended tab, ends with focus.
                    ButtonAutomationPeer buttonAutomationPeer = new ButtonAutomationPeer(BTNLoad);
                    IInvokeProvider btnClick = buttonAutomationPeer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
                    
                    var Report = new ReportTarkKar(this,personal.First().PERSONALID);
                    btnClick.Invoke();
                    tab.Content = Report;
                    // The name must match the pattern the double-click handler searches for, or a
                    // second tab would open for the same person.
                    tab.Name = "TI" + personal.First().PERSONAL_NPERSSONAL;
                }
            }
            catch (Exception e)
            {
               ClassExceptions.exeption(e,"");
            }
        }

        #endregion

        #region textchanged;

        /// <summary>
        /// Re-runs the filter after every key release in the search box.
        /// </summary>
        private void TxtNPERSONAL_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                SearchAll();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        #endregion

        #region preview;

        private void TxtNPERSONAL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Used only as a check. A character that does not parse as an integer throws, and
                // marking the event handled stops it from being entered.
                Convert.ToInt32(e.Text);
            }
            catch (Exception exception)
            {
                e.Handled = true;
            }
        }

        #endregion

        #region button;

        private void BTNLoad_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Starts at 1, so the first tab item is never touched.
                for (int i = 1; i < tabControlMain.Items.Count; i++)
                {
                    if (((CloseableTabItem)tabControlMain.Items[i]).Focusable)
                    {
                        ((CloseableTabItem)tabControlMain.Items[i]).Focus();
                    }
                }
            }
            catch (Exception)
            { 
                throw;
            } 
        }

        #endregion

        public void loadfirst()
        {
            try
            {
                using (var dbs = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    // Only personnel whose PERSONAL_STATE is true are listed.
                    personlist = dbs.PayRollPersonals.Where(w=>w.PERSONAL_STATE==true).ToList();
                    // All clearing rows are read once and matched in memory, using the first row
                    // found for each person.
                    var clearing = dbs.PayRollClearings.ToList();
                    for (int i = 0; i < personlist.Count; i++)
                    {
                        var val = clearing
                            .Where(w => w.PERSONALID == personlist[i].PERSONALID).FirstOrDefault();

                        if (val != null)
                        {
                            // All four clearing flags must be true for the first status text. If
                            // any flag is not true, the person gets the partial text, and with no
                            // clearing row they get the third text. The label overwrites
                            // PERSONAL_GNAME, so the grid shows status in that field.
                            if (val.CLEARING_ISFESTIVECLEAR == true &&
                                val.CLEARING_ISLEAVCLEAR == true &&
                                val.CLEARING_ISLOANCLEAR == true &&
                                val.CLEARING_ISYEARSCLEAR == true)
                            {
                                personlist[i].PERSONAL_GNAME = "تسویه گردیده است";
                            }

                            else
                            {
                                personlist[i].PERSONAL_GNAME = "تسویه ناقص";
                            }
                        }
                        else
                        {
                            personlist[i].PERSONAL_GNAME = "تسویه نشده";
                        }
                    }

                    
                    dtglistpersonal.ItemsSource = personlist;
                }
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
            }
        }

        #region Function for all states

        private void SearchAll()
        {
            try
            {
                // Each non-empty box adds a Contains clause. @0, @1 and @2 bind to the number,
                // family and name texts in that order. For example, with only family and name
                // filled, s1 and ands1 stay empty, ands2 becomes " && ", and Result is
                // "PERSONAL_FAMILY.Contains(@1) && PERSONAL_NAME.Contains(@2)".
                var s1 = TxtNPERSONAL.Text == string.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)";
                var s2 = TxtFAMILY.Text == string.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)";
                var ands1 = s1 == string.Empty || s2 == string.Empty ? "" : " && ";
                var s3 = TxtNAME.Text == string.Empty ? "" : "PERSONAL_NAME.Contains(@2)";
                var ands2 = s1 + ands1 + s2 == string.Empty || s3 == string.Empty ? "" : " && ";
                var Result = s1 + ands1 + s2 + ands2 + s3;
                if (Result != "")
                {

                    var nlist = personlist.AsQueryable().Where(Result, TxtNPERSONAL.Text, TxtFAMILY.Text, TxtNAME.Text).ToList();
                    dtglistpersonal.ItemsSource = nlist;

                }
                else
                {
                    // With all three boxes empty, the full list is shown again.
                    dtglistpersonal.ItemsSource = personlist;
                }
            }
            catch (Exception e)
            {
                ClassExceptions.exeption(e, "");
            }
        }

        #endregion

        #region Reconstructon

        private void dtglistpersonal_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // With no selection the cast yields null, so the property access throws and the
                // catch reports it.
                var id = ((PayRollPersonal) dtglistpersonal.SelectedItem).PERSONALID;

                for (int i = 1; i < tabControlMain.Items.Count; i++)
                {
                    // Compares tab names with the selected person's personnel number. On a match,
                    // that tab is focused and no new tab is created.
                    if ((tabControlMain.Items[i] as CloseableTabItem).Name == "TI" + ((PayRollPersonal)dtglistpersonal.SelectedItem).PERSONAL_NPERSSONAL)
                        {
                            ((CloseableTabItem) tabControlMain.Items[i]).Focus();
                            return;
                        }
                    
                    
                }
                
                
                 
                addRowDataGrid(id);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }

        #endregion

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire again each time the control re-enters the visual tree, and each
                // time the list is reloaded from the database.
                if (FlagLoad)
                {
                    this.loadfirst();
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception, "");
            }
        }
    }
}
