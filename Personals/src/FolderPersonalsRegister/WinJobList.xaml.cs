/*
 * Lets the user search a job list by code and/or description and pick one job. The Search button
 * and the Enter key both run the same search, which builds a string predicate from whichever text
 * boxes are filled, queries PayRollJobLists in a new context and binds the results to lsv.
 * Double-clicking a row copies its code and description into static fields on
 * ClassDataBaseGartevel7 and closes the window.
 */
using DataBase;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase.Class;

namespace Personals.FolderPersonalsRegister
{
    /// <summary>
    /// Interaction logic for WinJobList.xaml
    /// </summary>
    public partial class WinJobList : Window
    {
        public WinJobList()
        {
            InitializeComponent();
        }



        void searchjob()
        {
            try
            {
                using (Gartevel_dbGartevel7 dbGartevel6 = new Gartevel_dbGartevel7(ClassDataBaseGartevel7.ConnectionString))
                {
                    string A = txtcodejobt.Text == string.Empty ? "" : "Job_Code.Contains(@0)";
                    string B = txtnamejobt.Text == string.Empty ? "" : "Job_Desc.Contains(@1)";
                    // The joiner is added only when both filters are present, so code alone gives
                    // "Job_Code.Contains(@0)" and both give "Job_Code.Contains(@0) &&
                    // Job_Desc.Contains(@1)".
                    string C = (A == string.Empty || B == string.Empty) ? "" : " && ";
                    string D = A + C + B;

                    // With both boxes empty, no query runs and lsv keeps its previous results.
                    if (D != "")
                    {
                        // Persian ی and ک are replaced with the Arabic forms ي and ك before
                        // matching.
                        string codeValue = txtcodejobt.Text.Replace("ی", "ي").Replace("ک", "ك");
                        string nameValue = txtnamejobt.Text.Replace("ی", "ي").Replace("ک", "ك");

                        // Both values are always passed because the placeholders @0 and @1 are
                        // bound by position.
                        var list1 = dbGartevel6.PayRollJobLists.AsQueryable().Where(D, codeValue, nameValue).ToList();
                        lsv.ItemsSource = list1;
                    }

                }
            }
            catch (Exception eX)
            {

                MessageBox.Show(eX.Message);
            }
        }


        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.searchjob();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        

        private void Window_KeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Enter)
                {
                    this.searchjob();
                }
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }
        
        
        private void lsv_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (this.lsv.SelectedIndex!=-1)
                {
                    AccountingDataContext.PayRollJobList c = this.lsv.SelectedItem as AccountingDataContext.PayRollJobList;

                    // These static fields hold the selected job after the window closes.
                    ClassDataBaseGartevel7.jobcodef = c.Job_Code;
                    ClassDataBaseGartevel7.jobnamef = c.Job_Desc;

                    this.Close();
                }
            }
            catch (Exception)
            {

                throw;
            }
        }
    }
}
