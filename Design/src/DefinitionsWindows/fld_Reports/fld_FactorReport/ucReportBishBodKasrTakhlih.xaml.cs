/*
 * Shows a grid report from GetReportKasrTakhliyhBishBod, with the mode fixed by the Refer value
 * given at construction. The mode picks the header of the value column, the data is fetched into
 * the grid, and stored column settings are applied. Column settings are saved again whenever the
 * expander collapses, under the same grid key 191. The update button reruns the same query.
 */
using static SharedDLL.ClassExceptions;
using SharedDLL.fld_ControlClass.fld_CurrencyOrder;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Design.DefinitionsWindows.fld_Reports.fld_FactorReport
{
    /// <summary>
    /// Interaction logic for ucReportBishBodKasrTakhlih.xaml
    /// </summary>
    public partial class UcReportBishBodKasrTakhlih : UserControl
    {
        int Refer;
        public UcReportBishBodKasrTakhlih(int _refer)
        {
            InitializeComponent();

            Refer = _refer;
            // Sets the header before the data and column settings are loaded.
            colapsed(Refer);
            getReport(Refer);
            // Key 191 must match the one in Expander_Collapsed, or saved layouts would not be
            // reloaded here.
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().LoadGridSetting(grdBishBodKasrTakhliyh.Columns.ToList(), 191);
        }

        public void getReport(int refer)
        {
            try
            {
                // The query reads the Refer field set in the constructor, not the refer parameter.
                var model = new csCurrencyOrdersManagement().GetReportKasrTakhliyhBishBod(Refer);
                // Clearing first makes the grid rebind even if the same collection instance comes
                // back.
                grdBishBodKasrTakhliyh.ItemsSource = null;
                grdBishBodKasrTakhliyh.ItemsSource = model;
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }


        public void colapsed(int refer)
        {
            //int Refer 1= مقدار کسر تخلیه 
            // Refer 2= مقدار بیش بود 
            try 
            { 
            
            // Values other than 1 or 2 leave the header as defined in the XAML.
            if (refer == 1)
            {
                value.Header = "مقدار کسر تخلیه";
              
            }
            if (refer == 2)
            {
                value.Header = "مقدار بیش بود";
            }
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }


        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // getReport handles its own exceptions, so this catch only sees errors raised
                // outside it.
                getReport(Refer);

            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            try
            {
                // Persists the current column layout each time the expander collapses.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSetting(grdBishBodKasrTakhliyh.Columns.ToList(), 191);
            }
            catch (Exception ex)
            {
                exeption(ex, "");
            }
        }
    }
}
