/*
 * A WPF window that shows cheque records in the grdCheque grid, filled from GetChequeOperationLoad
 * in one of two modes chosen by the constructor. The three-argument constructor queries
 * GetShowChequPayStatusOwner with a refer, bank id and date. The nullable-date constructor sets
 * isDaryaftani and loads receivable documents through GetAsandDaryaftani. The mode flag and the
 * stored date let F2 rerun the same query. Window size is restored from setting 144, column layout
 * is read from and saved to setting 147, and the print split button prints the grid's current
 * filtered and sorted rows with a template picked from setting 143.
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
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;

namespace Report.SQLReport.Controls.Bank
{
    /// <summary>
    /// Interaction logic for winReportShowCheque.xaml
    /// </summary>
    public partial class winReportShowCheque : Window
    {
        /// <summary>
        /// Query inputs for the owner-status mode; in receivable mode they stay 0 and are not read.
        /// </summary>
        private int refer = 0, BankId = 0;
        private DateTime dtpdate = DateTime.Now;
        /// <summary>
        /// Defaults handed to LoadGridSettingWindow, which writes back any saved size through its
        /// out parameters.
        /// </summary>
        private int width = 700, height = 500;
        private GetChequeOperationLoad LoadOperation = new GetChequeOperationLoad();
        /// <summary>
        /// Set only by the receivable constructor; Window_PreviewKeyDown reads it to decide which
        /// query F2 reruns.
        /// </summary>
        private bool isDaryaftani = false;
        private DateTime? daryaftaniDate = null;
        public winReportShowCheque(int _refer, int _BankID, DateTime _dtpdate)
        {
            refer = _refer;
            BankId = _BankID;
            dtpdate = _dtpdate;
            // This must run before grdCheque is touched, because the columns read on the next
            // lines and the grid filled by search exist only after the XAML is loaded.
            InitializeComponent();
            new csSettDevGrid().LoadGridSettingWindow(144, width, height, out width, out height);
            this.Width = width;
            this.Height = height;
            new csSettDevGrid().LoadGridSetting(grdCheque.Columns.ToList(), 147);
            search();
        }
        /// <summary>
        /// This overload shows receivable documents; refer, BankId and dtpdate keep their defaults,
        /// and an F2 press here reloads the receivable list for the same date.
        /// </summary>
        public winReportShowCheque(DateTime? _dtpdate)
        {
            isDaryaftani = true;
            daryaftaniDate = _dtpdate;
            InitializeComponent();
            new csSettDevGrid().LoadGridSettingWindow(144, width, height, out width, out height);
            this.Width = width;
            this.Height = height;
            LoadAsandDaryaftany(_dtpdate);
        }
        private void LoadAsandDaryaftany(DateTime? dtpdate)
        {
            try
            {
                this.Title = "لیست اسناد دریافتنی";
                // The grid is cleared first, so a failed load leaves it empty instead of still
                // showing the old rows.
                grdCheque.ItemsSource = null;
                List<csListCheckDocument> source = LoadOperation.GetAsandDaryaftani(dtpdate);
                // Newest documents by CalendarDate are listed first.
                grdCheque.ItemsSource = source.OrderByDescending(a => a.CalendarDate).ToList();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void search()
        {
            try
            {
                grdCheque.ItemsSource = null;
                grdCheque.ItemsSource = LoadOperation.GetShowChequPayStatusOwner(refer, BankId, dtpdate);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
         
        }
        /// <summary>
        /// The print-template key passed to GetPrintFile.
        /// </summary>
        int atf = 143;
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dropdown is cleared first, so a repeated Loaded event does not add the
                // template buttons twice.
                stpPrint.Children.Clear();
                List<csReportFilePrint> source = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint a in source)
                {

                    stpPrint.Children.Add(a.pButton);
                }
                // Every template button gets the split button's click handler, which prints with
                // the clicked button's template.
                foreach (Button a in stpPrint.Children)
                {
                    a.Click += splbtnPrint_Click_1;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing prints when there are no templates. A click from a template button
                // inside the dropdown uses that button; a click on the split button itself falls
                // back to the first template.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    Button sndr = ((splbtnPrint.DropDownContent as StackPanel).Children.Contains(sender as UIElement) ? sender : (splbtnPrint.DropDownContent as StackPanel).Children[0]) as Button;
                    Print(sndr, null);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Print(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag holds the template name. A missing Tag throws here, and the
                // handler below reports it.
                string pName = (sender as Button).Tag.ToString();

                // Only the rows the grid currently shows are printed, after the user's filtering
                // and in the user's sort order.
                List<csListCheckDocument> filtereddata = GridManager< csListCheckDocument>.GetFilteredSortData(grdCheque);
                new csPrintPrepare().PrintAsnadPardakhti(pName, "صورت وضعیت بانک ها- اسناد دریافتنی", SharedClassStatic.USID, filtereddata.ToList());
                // A log entry of type 916 is written only after the print call returns without
                // error.
                new csSaveLog().SaveLog(916, 0);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }


        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // This saves under the same key 147 that the three-argument constructor loads, so
                // column changes persist between openings.
                new csSettDevGrid().SaveGridSetting(grdCheque.Columns.ToList(), 147);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
      
        private void grdCheque_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 refreshes with the query that matches how the window was opened, reusing the
                // stored arguments.
                if (e.Key == Key.F2)
                {
                    if (isDaryaftani)
                        LoadAsandDaryaftany(daryaftaniDate);
                    else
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
