/*
 * Lets the user tick invoices for settlement in a grid. The constructor keeps the caller's earlier
 * list. LoadFactor then loads a fresh list, copies the earlier ticks onto it and puts it in
 * lstClearingFactor, which the caller can read back. Ticking a first row narrows the grid to that
 * row's customer, clearing the last tick widens it again, and flagset records which view is shown.
 * Enter in the search box filters the grid, and a blank box shows the full list.
 */
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using SharedDLL;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Pay
{
    /// <summary>
    /// Interaction logic for winClearingFactor.xaml
    /// </summary>
    public partial class winClearingFactor : Window
    {
        /// <summary>
        /// Holds the caller's earlier ticks until LoadFactor runs, then the fresh rows whose
        /// isSelect flags the chkSelect handlers read.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.OperationRegister.FactorClass.csFactorClear> lstClearingFactor { get; set; }     
        int CustomerID = 0;
        int VisitorID = 0;
        string CustomerNameFamily = "";
        List<SharedDLL.fld_ControlClass.csCustomer> lstCustomer;   
        /// <summary>
        /// True while chkSelect_Checked has narrowed the grid to one customer; it stops later ticks
        /// from rebuilding the view and tells chkSelect_Unchecked when to restore it.
        /// </summary>
        Boolean flagset = false;
        public winClearingFactor(int _CustomerID, int _VisitorID, List<SharedDLL.fld_ControlClass.csCustomer> _lstCustomer, List<SharedDLL.fld_ControlClass.OperationRegister.FactorClass.csFactorClear> _lstClearingFactor)
        {
           
            InitializeComponent();
            lstClearingFactor = _lstClearingFactor;
            this.FontSize = Classes.StaticVariable.mainWindows.FontSize;
            this.FontFamily = Classes.StaticVariable.mainWindows.FontFamily;
            CustomerID = _CustomerID;
            VisitorID = _VisitorID;
            lstCustomer = _lstCustomer;
            LoadFactor();
        }
        private void LoadFactor()
        {
            try
            {
                int Customerid = 0;
                // The fresh list comes from GetNotClearFactor with the visitor, 0 and the caller's
                // customers; the earlier list is read only for its ticks and customer.
                List<SharedDLL.fld_ControlClass.OperationRegister.FactorClass.csFactorClear> lstFactor = new DataBase.GetFromDatabase.GetFactorForLoad().GetNotClearFactor(VisitorID, 0, lstCustomer);

                if (lstClearingFactor != null && lstClearingFactor.Count > 0)
                {
                    // The customer comes from the first earlier row, ticked or not; a null
                    // CustomerID becomes 0, which below means no customer filter.
                    Customerid = lstClearingFactor.FirstOrDefault().CustomerID == null ? 0 : (int)lstClearingFactor.FirstOrDefault().CustomerID;

                    foreach (var item in lstClearingFactor)
                    {
                        // Copies earlier ticks onto the freshly loaded rows by FactorID. An
                        // earlier invoice that has been settled since is no longer loaded, and its
                        // tick is dropped.
                        var factor = lstFactor.Where(w => w.FactorID == item.FactorID).FirstOrDefault();
                        if (factor != null)
                            factor.isSelect = item.isSelect;
                    }
                }


                if (VisitorID > 0)
                {
                    txbVisitorAlarm.Visibility = Visibility.Visible;
                }
                // From here on, every handler works on the fresh list, not the one passed in.
                lstClearingFactor = lstFactor;

                // If the earlier rows belong to customer 7, the grid opens on customer 7's
                // invoices only while flagset stays false.
                if (Customerid > 0)
                {
                    grdAllFactor.ItemsSource = lstClearingFactor.Where(w => w.CustomerID == Customerid).ToList();
                }
                else
                {
                    grdAllFactor.ItemsSource = lstClearingFactor;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
                this.Close();
        }

        private void grdAllFactor_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (grdAllFactor.SelectedIndex > -1)
                    {

                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            grdAllFactor.Focus();
            grdAllFactor.SelectedIndex = 0;
        }

        private void chkSelect_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // The filter follows the first ticked row in list order, not necessarily the row
                // just clicked; once flagset is set, further ticks leave the view alone.
                SharedDLL.fld_ControlClass.OperationRegister.FactorClass.csFactorClear oo = lstClearingFactor.Where(w => w.isSelect == true).FirstOrDefault();
                if (oo != null && flagset == false)
                {
                    flagset = true;
                    int? IdCustomer = lstClearingFactor.Where(w => w.isSelect == true).FirstOrDefault().CustomerID;
                    grdAllFactor.ItemsSource = null;
                    grdAllFactor.ItemsSource = lstClearingFactor.Where(w => w.CustomerID == IdCustomer).ToList();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void chkSelect_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Nothing changes while any row is still ticked; the full list comes back only
                // when the last tick is cleared after the view was narrowed.
                if (lstClearingFactor.Where(w => w.isSelect == true).Any())
                {

                }
                else if (flagset == true)
                {
                    flagset = false;
                    grdAllFactor.ItemsSource = null;
                    grdAllFactor.ItemsSource = lstClearingFactor;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {


            if (e.Key == Key.Return)
            {
                // The filter uses case-sensitive string.Contains over the whole list, across
                // customers, so typing 12 finds invoice numbers 120 and 312 as well as names
                // containing "12".
                List<SharedDLL.fld_ControlClass.OperationRegister.FactorClass.csFactorClear> c = lstClearingFactor.Where(p => p.CustomerNameFamily.Contains(txtSearch.Text) || p.FactorNumber.ToString().Contains(txtSearch.Text)).ToList();
                grdAllFactor.ItemsSource = null;
                grdAllFactor.ItemsSource = c;

            }

        }

        /// <summary>
        /// The handler runs on caret moves as well as edits, so it rebinds the full list whenever
        /// the box is blank or holds only spaces.
        /// </summary>
        private void txtSearch_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (txtSearch.Text.Trim() == "")
            {
                grdAllFactor.ItemsSource = null;
                grdAllFactor.ItemsSource = lstClearingFactor;
            }
        }
    }
}
