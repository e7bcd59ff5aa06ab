/*
 * Shows six message counts, computed once when the control is built. Each count comes from a
 * separate csAllMethod query whose result is counted and written into its text block. Nothing in
 * this control refreshes the numbers later.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using AccountingDataContext;
using DataBase;
using SharedDLL.fld_Control.fld_SearchControl;
using System.Transactions;
using Microsoft.Win32;
using SharedDLL.GartevelMessageBox;
using ReportPayroll;
using System.Data.Linq;
using SharedDLL.TranslateLanguage.Classes;






namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for SumaryReport.xaml
    /// </summary>
    public partial class SumaryReport : UserControl
    {
        public SumaryReport()
        {
            InitializeComponent();
            // LoadData has to run after InitializeComponent because it writes to named text
            // blocks. It has no try/catch, so a failing query throws out of the constructor.
            LoadData();
        }

        private void LoadData()
        {
            // Each line makes its own csAllMethod call. The numeric arguments select what that
            // call returns, so changing one affects only its own text block.
            txbSendMessage.Text = new csAllMethod().AllSendMessage(null).Count().ToString();
            txbReciveMessage.Text = csAllMethod.LoadMessage(null, 0).Count().ToString();
            txbNotSendMessageDelay.Text = csAllMethod.NotSendMessage(null, 1).Count().ToString();
            txbNotSendMessageFast.Text = csAllMethod.NotSendMessage(null, 2).Count().ToString();
            txbSendSecretary.Text = csAllMethod.AllSendMessageSecretary(7, null).Count().ToString();
            txbSendAdminSecretary.Text = csAllMethod.AllSendMessageSecretary(8, null).Count().ToString();
        }
       
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }
    }

}
