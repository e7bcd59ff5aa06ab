/*
 * Lists invoices that have occasional-person details attached, filtered by date. The user can open
 * one invoice, print the list or export it to Excel. Search runs once on construction and again on
 * each search click, and each run rebuilds the grid from a fresh data context. Opening an invoice
 * depends on the host setting frmPass to an object with a public loadFactorConfirm method; the
 * selected row supplies the ids passed to it. Print and export both use key 1033.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using SharedDLL;

namespace Report.SQLReport.Controls.Jurnals
{
    public partial class ucOtherCustomerJournal : UserControl
    {
        public ucOtherCustomerJournal()
        {
            InitializeComponent();
            // Runs with the date pickers' initial values, so the grid is filled as soon as the
            // control is built.
            Search();

        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            Search(); 
        }

        private void btnShow_Click(object sender, RoutedEventArgs e)
        {
            ShowFactor();
        }

        /// <summary>
        /// Fills the grid with the invoices that carry an occasional person's details (an
        /// OtherCustomer row tied to the invoice), newest first, between the picked dates.
        /// Deleted invoices are left out; a date left empty does not limit the list.
        /// </summary>
        private void Search()
        {
            try
            {
                // A null from either picker removes that bound from the filter below.
                DateTime? fromDate = FromDate.SelectedDateTime;
                DateTime? toDate = ToDate.SelectedDateTime;
                using (AccountingDataContext.AccountingDataContextDataContext db = new SharedDLL.DatabaseContext.GetContaxt().GetContaxta() as AccountingDataContext.AccountingDataContextDataContext)
                {
                    // Customers and Refers are left joins, so an invoice with no matching customer
                    // or refer row still appears. Both bounds compare only the day part and are
                    // inclusive: an invoice at 17:30 on the To day is kept. Rows sort by invoice
                    // date, then by invoice number, both descending.
                    List<csOtherCustomer> lst = (from o in db.OtherCustomers
                                                 join f in db.Factors on o.OtherCustomer_FactorID equals f.Factor_ID
                                                 join c in db.Customers on f.Factor_CustomerID equals c.Customer_ID into cj
                                                 from c in cj.DefaultIfEmpty()
                                                 join r in db.Refers on f.Factor_ReferID equals r.Refer_ID into rj
                                                 from r in rj.DefaultIfEmpty()
                                                 where (f.Factor_Recycle == false || f.Factor_Recycle == null)
                                                 && (fromDate == null || f.Factor_FactorDate.Value.Date >= fromDate.Value.Date)
                                                 && (toDate == null || f.Factor_FactorDate.Value.Date <= toDate.Value.Date)
                                                 orderby f.Factor_FactorDate descending, f.Factor_FactorNum descending
                                                 select new csOtherCustomer
                                                 {
                                                     CustomerName = o.OtherCustomer_CustomerName,
                                                     CustomerMobile = o.OtherCustomer_CustomerMobile,
                                                     CustomerTell = o.OtherCustomer_CustomerTell,
                                                     CustomerAddress = o.OtherCustomer_CustomerAddress,
                                                     FactorId = f.Factor_ID,
                                                     FactorNum = f.Factor_FactorNum,
                                                     FactorAmount = f.Factor_TotalAmount,
                                                     FactorDescription = f.Factor_Description,
                                                     FactorDate = f.Factor_FactorDate,
                                                     FactorSetDate = f.Factor_DateSet,
                                                     ReferFactor = f.Factor_ReferID,
                                                     FactorType = r.Refer_Name,
                                                     CustomerBase = c.Customer_Name + " " + c.Customer_family
                                                 }).ToList();
                    // Row numbers are given after sorting and start at 1, so the newest invoice
                    // gets row 1.
                    int row = 1;
                    foreach (csOtherCustomer item in lst)
                        item.Row = row++;
                    grdOtherCustomer.ItemsSource = null;
                    grdOtherCustomer.ItemsSource = lst;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Grid row for one invoice and its occasional person. CustomerBase joins the invoice
        /// customer's name and family with a space, FactorType is the refer name, and ReferFactor
        /// is the refer id later passed to loadFactorConfirm.
        /// </summary>
        class csOtherCustomer
        {
            public int Row { get; set; }
            public string CustomerAddress { get; internal set; }
            public string CustomerMobile { get; internal set; }
            public string CustomerTell { get; internal set; }
            public string CustomerName { get; internal set; }
            public int? FactorId { get; internal set; }
            public decimal? FactorAmount { get; internal set; }
            public string FactorDescription { get; internal set; }
            public string CustomerBase { get; internal set; }
            public decimal? FactorNum { get; set; }
            public DateTime? FactorDate { get; set; }
            public DateTime? FactorSetDate { get; set; }
            public int? ReferFactor { get; set; }
            public string FactorType { get; set; }
        }
        private void ShowFactor()
        {
            try
            {
                Window frm = frmPass as Window;
                // Nothing happens without both a selected row and a host object in frmPass.
                if (grdOtherCustomer.SelectedItem != null && frmPass != null)
                {
                    // The method is looked up by name on the host's runtime type; if the host has
                    // no such public method, the click does nothing.
                    MethodInfo mi = frmPass.GetType().GetMethod("loadFactorConfirm");
                    if (mi != null)
                    {
                        Boolean isFactorWithOutGood = false;
                        // Arguments in order are the row's refer id, its invoice id, false, true,
                        // true and false. Whatever the method returns becomes the content of a new
                        // modal window.
                        Object obj = mi.Invoke(frmPass, new object[] { (grdOtherCustomer.SelectedItem as csOtherCustomer).ReferFactor, (grdOtherCustomer.SelectedItem as csOtherCustomer).FactorId, isFactorWithOutGood, true, true, false });
                        Window ShowFactor = new Window();
                        ShowFactor.Content = obj;               
                        ShowFactor.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        /// <summary>
        /// Set by the hosting code; ShowFactor uses it as the target of the reflected call.
        /// </summary>
        public object frmPass;
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation csgs = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                // Prints the grid through the viewdev view under key 1033, the same key the Excel
                // export below uses.
                csgs.PrintDev(grdOtherCustomer, viewdev, 1033);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdOtherCustomer, "گزارش اشخاص متفرقه", 1033);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
    }
}
