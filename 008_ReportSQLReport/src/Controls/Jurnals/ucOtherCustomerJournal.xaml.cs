using System;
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
            // Runs the search as soon as the control is built, so the grid is filled before the
            // user presses search.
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
        /// Row shape for the grid. Property names must match the FieldName values of the XAML
        /// columns, or the columns stay empty.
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
        /// <summary>
        /// Opens the selected invoice through the host window. Nothing happens unless a row is
        /// selected and frmPass has been set by the owner.
        /// </summary>
        private void ShowFactor()
        {
            try
            {
                Window frm = frmPass as Window;
                if (grdOtherCustomer.SelectedItem != null && frmPass != null)
                {
                    // The host is reached by reflection, so loadFactorConfirm must be a public
                    // method on whatever object is put in frmPass. If no such method exists,
                    // nothing is shown.
                    MethodInfo mi = frmPass.GetType().GetMethod("loadFactorConfirm");
                    if (mi != null)
                    {
                        Boolean isFactorWithOutGood = false;
                        // The selected row is cast to csOtherCustomer. ReferFactor and FactorId
                        // are passed first, then four flags, in the order loadFactorConfirm
                        // expects.
                        Object obj = mi.Invoke(frmPass, new object[] { (grdOtherCustomer.SelectedItem as csOtherCustomer).ReferFactor, (grdOtherCustomer.SelectedItem as csOtherCustomer).FactorId, isFactorWithOutGood, true, true, false });
                        Window ShowFactor = new Window();
                        // Whatever loadFactorConfirm returns becomes the content of a new modal
                        // window.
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
        /// The owning form. It stays null unless the caller assigns it, and then the show button
        /// does nothing.
        /// </summary>
        public object frmPass;
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation csgs = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                // Prints the grid as currently shown in viewdev. The number 1033 is the report key
                // that the print and export helpers share.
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
                // Exports to Excel under the same key 1033 as printing, with the Persian report
                // title as the file heading.
                new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation().ExcelExport(grdOtherCustomer, "گزارش اشخاص متفرقه", 1033);

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }
    }
}
