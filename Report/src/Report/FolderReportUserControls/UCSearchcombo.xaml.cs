/*
 * Lets the user find personnel by typing into a search box. Loaded reads the PayRollPersonals rows
 * with PERSONAL_STATE false into the dbp field once and shows them all. Each key release then
 * refilters that in-memory list, so searching never goes back to the database.
 */
using DataBase;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;




namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for UCSearchcombo.xaml
    /// </summary>
    public partial class UCSearchcombo : UserControl
    {
        /// <summary>
        /// Starts empty, so typing before Loaded has filled it gives an empty grid.
        /// </summary>
        List<PayRollPersonal> dbp = new List<PayRollPersonal>();
        private void txtSearch_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Matches against the personnel code, name and family joined with no separator, so
                // a search can span two fields; Contains is case-sensitive, and an empty box
                // matches every person.
                var temp = dbp.Where(per =>(per.PERSONAL_NPERSSONAL+per.PERSONAL_NAME+per.PERSONAL_FAMILY).Contains(txtSearch.Text));
                // The Where is deferred, so the grid enumerates the filter itself; dbp is not
                // changed by searching.
                dtgpersonlist.ItemsSource = temp;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }


        public UCSearchcombo()
        {
            InitializeComponent();
        }

        private void dtgpersonlist_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (dtgpersonlist.SelectedIndex == -1)
                    return;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                using (var dbAsan7 = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString))
                {
                    dbp = dbAsan7.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).ToList();
                    dtgpersonlist.ItemsSource = dbp;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex);
            }
        }
    }
}
