/*
 * Lists payroll personnel whose PERSONAL_STATE is false in dataGrid1 and narrows them by personnel
 * number, family name and name. Each text-box change rebuilds a Dynamic LINQ where-string from the
 * non-empty boxes and rebinds the grid; the three-argument overload does the same from values
 * passed to the constructor. Double-clicking a row works with the PersonalsEdit window held in
 * personaledit: it focuses that personnel's open tab there or asks it to add one through
 * addRowDataGrid. Both constructors must call InitializeComponent before any search, since the
 * searches write to dataGrid1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Data;
using DataBase;
using DataBase.Class;
using SharedDLL;
using System.Text.RegularExpressions;

namespace Personals.Class
{
    /// <summary>
    /// Interaction logic for Search.xaml
    /// </summary>
    ///  کلاس جستوجو وجود پرسنل برای صفحه ویرایش
    public partial class Search : Window
    {
        /// <summary>
        /// Replaced by the PersonalsEdit passed to either constructor; the double-click handler
        /// uses it to reach tabmain and addRowDataGrid.
        /// </summary>
        PersonalsEdit personaledit = new PersonalsEdit();

        /// <summary>
        /// Compared with "PersonalDelete" on double-click; any other value, including null, takes
        /// the open-or-add path.
        /// </summary>
        string TypeModel;
        /// <summary>
        /// Filters with the given values at once, so the grid opens already narrowed; the search
        /// does not touch personaledit, so storing it afterwards is fine.
        /// </summary>
        public Search(string _personal, string _name, string _family, PersonalsEdit _personaledit)
        {
            InitializeComponent();
            searchForDataGrdid(_personal, _name, _family);
            personaledit = _personaledit;
        }
        public Search(PersonalsEdit _personaledit)
        {
            InitializeComponent();
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString)) //باز کردن اتصال به بیس
                {
                    var search = from Per in db.PayRollPersonals
                                 where Per.PERSONAL_STATE == false
                                 select Per;

                    dataGrid1.ItemsSource = search;
                    personaledit = _personaledit;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clears all merged dictionaries first, so the window's resources come only from the
        /// dictionary at the given URI.
        /// </summary>
        public void Dictionary(string Name)
        {
            this.Resources.MergedDictionaries.Clear();
            this.Resources.MergedDictionaries.Add(new ResourceDictionary() { Source = new Uri(Name, UriKind.RelativeOrAbsolute) });
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }
        //جستوجو بر اساس شماره پرسنلی
        private void TxtNPERSSONAL_TextChanged(object sender, TextChangedEventArgs e)
        {
            searchForDataGrdid();
        }
        //جستوجو بر اساس نام خانوادگی
        private void TxtFAMILY_TextChanged(object sender, TextChangedEventArgs e)
        {
            searchForDataGrdid();
        }
        //جستوجو بر اساس نام
        private void TxtNAME_TextChanged(object sender, TextChangedEventArgs e)
        {
            searchForDataGrdid();
        }
        //جستوجو برای نوع انتخاب پرسنل
        public void searchForDataGrdid()
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString)) //باز کردن اتصال به بیس
                {
                    // Each @n placeholder is tied to a fixed argument position, so all three box
                    // texts are always passed below even when their clause is left out.
                    var personalnpersonal = (TxtNPERSSONAL.Text == String.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)");
                    var family = (TxtFAMILY.Text == String.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)");
                    // and2 joins name to whatever came before; e.g. only family and name filled
                    // gives "" + "" + "PERSONAL_FAMILY.Contains(@1)" + " && " +
                    // "PERSONAL_NAME.Contains(@2)".
                    var and1 = (personalnpersonal == String.Empty || family == String.Empty ? "" : " && ");
                    var name = (TxtNAME.Text == String.Empty ? "" : "PERSONAL_NAME.Contains(@2)");
                    var and2 = (personalnpersonal + and1 + family == String.Empty || name == String.Empty ? "" : " && ");

                    var queryWhere = personalnpersonal + and1 + family + and2 + name;
                    // An empty string means every box is empty, so the else branch lists all
                    // personnel with PERSONAL_STATE false.
                    if (queryWhere != "")
                    {
                        var search = from p in
                                         db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).AsQueryable().Where(queryWhere, TxtNPERSSONAL.Text, TxtFAMILY.Text, TxtNAME.Text)
                                     select p;

                        dataGrid1.ItemsSource = search;
                    }
                    else
                    {
                        var search = from p in
                                         (from w in db.PayRollPersonals
                                          where w.PERSONAL_STATE == false
                                          select w).ToList()
                                     select p;

                        dataGrid1.ItemsSource = search;
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        public void searchForDataGrdid(string _personal, string _name, string _family)
        {
            try
            {
                using (Asan_dbAsan7 db = new Asan_dbAsan7(ClassDataBaseAsan7.ConnectionString)) //باز کردن اتصال به بیس
                {
                    // A null argument does not equal String.Empty, so its clause is kept, and the
                    // ?? below passes an empty string for it.
                    var personalnpersonal = (_personal == String.Empty ? "" : "PERSONAL_NPERSSONAL.Contains(@0)");
                    var family = (_family == String.Empty ? "" : "PERSONAL_FAMILY.Contains(@1)");
                    var and1 = (personalnpersonal == String.Empty || family == String.Empty ? "" : " && ");
                    var name = (_name == String.Empty ? "" : "PERSONAL_NAME.Contains(@2)");
                    var and2 = (personalnpersonal + and1 + family == String.Empty || name == String.Empty ? "" : " && ");

                    var queryWhere = personalnpersonal + and1 + family + and2 + name;

                    if (queryWhere != "")
                    {
                        var search = from p in
                                         db.PayRollPersonals.Where(w => w.PERSONAL_STATE == false).AsQueryable().Where(queryWhere, _personal ?? String.Empty, _family ?? String.Empty, _name ?? String.Empty)
                                     select p;

                        dataGrid1.ItemsSource = search;
                    }
                    else
                    {
                        dataGrid1.ItemsSource = (from w in db.PayRollPersonals
                                                 where w.PERSONAL_STATE == false
                                                 select w).ToList();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void dataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
        private void dataGrid1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicking where no row is selected does nothing.
            if (dataGrid1.SelectedItem == null) return;

            if (TypeModel == "PersonalDelete")
            {

            }
            else
            {
                // Items come from PayRollPersonals queries, so the cast to PayRollPersonal matches
                // what the searches bind.
                var npersonal = ((PayRollPersonal)dataGrid1.SelectedItem).PERSONAL_NPERSSONAL;
             
                for (int i = 0; i < personaledit.tabmain.Items.Count; i++)
                {
                    // Tabs are recognised by the name "TI" plus the personnel number with every
                    // "/" removed; a match means this person is already open.
                    if (personaledit.tabmain.Items[i] is CloseableTabItem && (((CloseableTabItem)(personaledit.tabmain.Items[i]))).Name == "TI" + Regex.Replace(((PayRollPersonal)dataGrid1.SelectedItem).PERSONAL_NPERSSONAL, "/", ""))
                    {
                        ((CloseableTabItem)(personaledit.tabmain.Items[i])).Focus();
                        // Returning here keeps addRowDataGrid from opening a second tab for the
                        // same person.
                        return;
                    }
                }
                personaledit.addRowDataGrid(npersonal);
            }
        }

        private void TxtNPERSSONAL_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // The parsed value is discarded; the call only tests that the typed text converts
                // to an Int32.
                Convert.ToInt32(e.Text);
            }
            catch
            {
                // Marking the event handled stops the text from reaching the box, so input that
                // does not convert is rejected.
                e.Handled = true;
            }
        }
    }
}
