/*
 * Lets the user assign one province and city to every tax-office record that still has CityCode 0.
 * The constructor takes the records and the zone list, lists the uncoded records, and fills the
 * province combo from the zones, which then fills the city combo with that province's cities.
 * btnSabt_Click writes the chosen city's codes and names onto the uncoded records, which are the
 * same objects the caller passed in, and then closes the window. Each of the three table buttons
 * reads a fixed-filter row set from an Access database over OLE DB, binds it to the list's
 * DataContext and records the chosen table in the static WhichTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using DataBase.Class;
namespace Design.DefinitionsWindows.fld_Reports.fld_TTMS
{
    public partial class WinAddCodeCityOstan:Window
    {
        /// <summary>
        /// This is the list instance the caller passed in, so records edited here change for the
        /// caller too.
        /// </summary>
        public List<csTaxOfficeKharid>  LstAllF= new List<csTaxOfficeKharid>();
        List<csZoneOstanTax> listZone = new List<csZoneOstanTax>();
        public WinAddCodeCityOstan(List<csTaxOfficeKharid> _ListAllF, List<csZoneOstanTax> _listZone)
        {
        listZone = _listZone;
        LstAllF = _ListAllF;
            InitializeComponent();
            // Only records with CityCode 0 are listed; these are the ones AtfCitySet fills.
            lsvOstan.ItemsSource = LstAllF.Where(w=>w.CityCode==0).ToList();
            // Fills both combos so that a province and a city are already selected before the user
            // acts.
            comboboxOstanfill();
        }
        private void AtfCitySet()
        {
            try
            {
            // int.Parse throws if the Tag is not numeric. If no zone matches, attf is null and the
            // first record assignment throws; the catch logs the exception.
            var attf=listZone.Where(w => w.ShahrCode == int.Parse((cmbShahr.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString())).FirstOrDefault();
            var quary = LstAllF.Where(w=>w.CityCode==0).ToList();
            // Every uncoded record gets the same state and city codes and names from the one
            // selected zone.
            foreach (var item in quary)
	        {
              item.StateCode=attf.OstanCode;
		      item.CityCode=attf.ShahrCode;
              item.StateCodest = attf.Ostan;
              item.CityCodest = attf.Shahr;
	        }
            // After the update no listed record has CityCode 0 any more, so running this again
            // finds nothing to change.
            lsvOstan.ItemsSource = quary;
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnKharid_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // WhichTable is static, so the last button pressed in any instance decides its value.
            WhichTable = 1;
            // A fixed query with no parameters, returning only rows with StateCode 10 and CityCode
            // 1000000.
            string tedad = "SELECT Radif,ForoushandeName FROM Kharid_Detail where StateCode=10 AND CityCode=1000000";
            DataSet ds = new DataSet();
            ds.Clear();

            string connectionstring = @"C:\Users\user\Downloads\TTMS_ver4010\TTMS_ver4010\TTMS.mdb";
            System.Data.OleDb.OleDbConnection myconnection = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + connectionstring + "'");
            System.Data.OleDb.OleDbCommand myoledatacommand = new System.Data.OleDb.OleDbCommand();
            myoledatacommand.Connection = myconnection;
            System.Data.OleDb.OleDbDataAdapter myoledatadapter = new System.Data.OleDb.OleDbDataAdapter(myoledatacommand);
            ds.Clear();
            myoledatacommand.CommandType = CommandType.Text;
            myoledatacommand.CommandText = tedad;
            myconnection.Open();
            myoledatadapter.Fill(ds, "ab5");
            myconnection.Close();
            // The table is set as DataContext, while the ItemsSource set in the constructor and in
            // AtfCitySet is left as it was.
            lsvOstan.DataContext = ds.Tables["ab5"];
        }

        private void btnForoush_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            WhichTable = 2;
            // Same steps as btnKharid_Click, run against Foroush_Detail, with WhichTable set to 2.
            string tedad = "SELECT Radif,KharidarName FROM Foroush_Detail where StateCode=10 AND CityCode=1000000";
            DataSet ds = new DataSet();
            ds.Clear();

            string connectionstring = @"C:\Users\user\Downloads\TTMS_ver4010\TTMS_ver4010\TTMS.mdb";
            System.Data.OleDb.OleDbConnection myconnection = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + connectionstring + "'");
            System.Data.OleDb.OleDbCommand myoledatacommand = new System.Data.OleDb.OleDbCommand();
            myoledatacommand.Connection = myconnection;
            System.Data.OleDb.OleDbDataAdapter myoledatadapter = new System.Data.OleDb.OleDbDataAdapter(myoledatacommand);
            ds.Clear();
            myoledatacommand.CommandType = CommandType.Text;
            myoledatacommand.CommandText = tedad;
            myconnection.Open();
            myoledatadapter.Fill(ds, "ab");
            myconnection.Close();
            lsvOstan.DataContext = ds.Tables["ab"];
        }

        private void btnEmtenae_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            WhichTable = 3;
            // Same steps against Emtenae_Detail, with WhichTable set to 3.
            string tedad = "SELECT Radif,KharidarName FROM Emtenae_Detail where StateCode=10 AND CityCode=1000000";
            DataSet ds = new DataSet();
            ds.Clear();

            string connectionstring = @"C:\Users\user\Downloads\TTMS_ver4010\TTMS_ver4010\TTMS.mdb";
            System.Data.OleDb.OleDbConnection myconnection = new System.Data.OleDb.OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source='" + connectionstring + "'");
            System.Data.OleDb.OleDbCommand myoledatacommand = new System.Data.OleDb.OleDbCommand();
            myoledatacommand.Connection = myconnection;
            System.Data.OleDb.OleDbDataAdapter myoledatadapter = new System.Data.OleDb.OleDbDataAdapter(myoledatacommand);
            ds.Clear();
            myoledatacommand.CommandType = CommandType.Text;
            myoledatacommand.CommandText = tedad;
            myconnection.Open();
            myoledatadapter.Fill(ds, "ab1");
            myconnection.Close();
            lsvOstan.DataContext = ds.Tables["ab1"];
        }

        private void btnSabt_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The message and Close run even if AtfCitySet caught and logged an exception.
            AtfCitySet();
            System.Windows.MessageBox.Show("اطلاعات استان و شهر کامل شد");
            Close();
        }

        #region Fill ComboBox
        void Fillcombo()
        {
            // Cleared first so that switching provinces does not mix in cities from the previous
            // one.
            cmbShahr.Items.Clear();
            var Quary1 = listZone.Where(w => w.OstanCode == int.Parse((cmbOstan.SelectedItem as System.Windows.Controls.ComboBoxItem).Tag.ToString())).ToList();
            foreach (var item in Quary1)
            {
                System.Windows.Controls.ComboBoxItem cmb = new System.Windows.Controls.ComboBoxItem();
                cmb.Content = item.Shahr;
                cmb.Tag = item.ShahrCode;
                cmbShahr.Items.Add(cmb);
            }
            // Selecting the first city means AtfCitySet has a city to read whenever the province
            // has at least one.
            cmbShahr.SelectedIndex = 0;
        }

        void comboboxOstanfill()
        {
            // Grouping by OstanCode gives one entry per province, named after the first zone in
            // each group.
            var Quary = listZone.GroupBy(p => p.OstanCode).Select(w => new { namec = w.FirstOrDefault().Ostan, code = w.FirstOrDefault().OstanCode }).ToList();
            foreach (var item in Quary)
            {
                System.Windows.Controls.ComboBoxItem cmb = new System.Windows.Controls.ComboBoxItem();
                cmb.Content = item.namec;
                cmb.Tag = item.code;
                cmbOstan.Items.Add(cmb);
            }
            cmbOstan.SelectedIndex = 0;
            // Called directly because DropDownClosed, which normally refreshes the cities, does
            // not fire when the selection is set in code.
            Fillcombo();
        }
        #endregion

        private void cmbOstan_DropDownClosed(object sender, EventArgs e)
        {
            // Runs every time the dropdown closes, even without a change, so the city choice goes
            // back to the first one.
            Fillcombo();
        }
        /// <summary>
        /// Set to 1, 2 or 3 by the Kharid, Foroush or Emtenae button; stays 0 until one of them is
        /// pressed.
        /// </summary>
        public static int WhichTable=0;

        
    }
}
