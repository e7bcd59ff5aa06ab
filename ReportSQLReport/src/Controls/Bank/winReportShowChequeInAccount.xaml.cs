/*
 * A WPF window that lists cheques returned by GetShowChequPayStatusInAccount for the refer, bank
 * id and date given to its constructor, shown in grdCheque. Window size is restored from setting
 * 145, and column layout is read from and saved to setting 148. Pressing F2 while the grid has
 * focus reruns the same query.
 */
using AccountingDataContext;
using DevExpress.Xpf.Grid;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass.classes;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Report.SQLReport.Controls.Bank
{
    /// <summary>
    /// Interaction logic for winReportShowChequeInAccount.xaml
    /// </summary>
    public partial class winReportShowChequeInAccount : Window
    {
        /// <summary>
        /// These hold the constructor's arguments, so F2 can rerun the query with the same inputs.
        /// </summary>
        private int refer = 0, BankId = 0;
        private DateTime dtpdate = DateTime.Now;
        private int width = 700, height = 500;
        private GetChequeOperationLoad LoadOperation = new GetChequeOperationLoad();
        public winReportShowChequeInAccount(int _refer, int _BankID, DateTime _dtpdate)
        {
            refer = _refer;
            BankId = _BankID;
            dtpdate = _dtpdate;
            // This must come before the grid's columns are read and search fills grdCheque.
            InitializeComponent();
            new csSettDevGrid().LoadGridSettingWindow(145, width, height, out width, out height);
            new csSettDevGrid().LoadGridSetting(grdCheque.Columns.ToList(), 148);
            this.Width = width;
            this.Height = height;
            search();
        }
        private void search()
        {
            try
            {
                // The grid is cleared first, so an exception from the query leaves it empty.
                grdCheque.ItemsSource = null;
                grdCheque.ItemsSource = LoadOperation.GetShowChequPayStatusInAccount(refer, BankId, dtpdate);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
           
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
          
        }
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // This uses the same key 148 that the constructor loads from.
                new csSettDevGrid().SaveGridSetting(grdCheque.Columns.ToList(), 148);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void grdCheque_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 is caught only while focus is inside the grid, because this handler is
                // attached to grdCheque, not to the window.
                if (e.Key == Key.F2)
                {
                    search();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
