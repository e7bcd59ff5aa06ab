/*
 * Lists invoices that have no technical serial, filtered by the invoice type chosen with radio
 * buttons, and opens the selected invoice on a double-click. load maps the checked radio button to
 * a type code, stores it in Refer, fetches the invoices and binds them numbered by invoice number.
 * It runs in the constructor and again on btn1_Click, which also updates the pager count.
 * ShowFactor relies on frmPass, which this class never assigns, having a public loadFactorConfirm
 * method, and it shows that method's result in a modal window. Print and Excel export pass the
 * grid to the shared operation class.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Interop;
using AccountingDataContext;
using Report.SQLReport.Classess;
using Report.fld_Report;
using SharedDLL.DocumentEngine.OperationLoad;
using DevExpress.Xpf.Grid;
using SharedDLL.fld_ControlClass;
using SharedDLL;
using SharedDLL.fld_Control;
using SharedDLL.DatabaseContext;
using System.Reflection;
using SharedDLL.fld_ControlClass.fld_JournalClass;

namespace Report.SQLReport.Controls.fld_Serial
{
    /// <summary>
    /// Interaction logic for ucFactorsHaveNotSerial.xaml
    /// </summary>
    public partial class ucFactorsHaveNotSerial : UserControl
    {
        #region Fields
       
       RoutedUICommand changedIndex;       
        #endregion
        #region properties
        public object frmPass = null;
        /// <summary>
        /// Invoice type from the last load. ShowFactor passes it as the first argument, so the
        /// invoice opens with the type it was listed under.
        /// </summary>
        private int? Refer = 0;
        #endregion

        #region Constructors
        public ucFactorsHaveNotSerial()
        {
            InitializeComponent();
            load();
        }
        #endregion

        #region Events

        private void btn1_Click(object sender, RoutedEventArgs e)
        {
            load();
            // Runs after load so the pager counts the rows of the new list.
            ucPaging.TotalCount = Lsv1.VisibleRowCount;
        }



        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {

                csGeneralSettingControlOperation printOperation = new csGeneralSettingControlOperation();
                // 1027 is the same value the Excel export below uses.
                printOperation.PrintDev(Lsv1, viewdev, 1027);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                csGeneralSettingControlOperation export = new csGeneralSettingControlOperation();
                export.ExcelExport(Lsv1, "فاکتورهای فاقد سریال فنی", 1027);
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }

      

    

        private void grdMain_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #region Factors
        //--------------------------------- Factors tab -------------

        private void Lsv1_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                ShowFactor();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, " ");
            }
        }

        private void ShowFactor()
        {
            try
            {
               
                Window win = frmPass as Window;
                // Nothing opens without both a selected row and a host object.
                if (Lsv1.SelectedItem != null && frmPass != null)
                {
                    Type type = frmPass.GetType();
                    // GetMethod with only a name finds public methods. If the host has none by
                    // that name, the double-click does nothing; if it has several overloads,
                    // GetMethod throws and the handler catches it.
                    MethodInfo mi = type.GetMethod("loadFactorConfirm");
                    if (mi != null)
                    {
                        bool oprational = (Refer == 51) ? true : false;
                        // The six arguments are positional and must fit the host method's
                        // parameters, or Invoke throws into the handler. The returned object
                        // becomes the content of a new modal window.
                        var frm = mi.Invoke(frmPass, new object[] { Refer, (Lsv1.SelectedItem as ClassFactor).Factor_ID, false, true, true, false });
                        Window w = new Window();
                        w.Content = frm;
                        w.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion
        #endregion

        #region Methods
        //---------------------------------Helpers--------------------------

        //----------------------------------------------------------------
        #endregion

        public void load()
        {
            try
            {
                // Stays 0 when no radio button is checked. rdoBuy gives 1, rdoSale 2, rdoReturnBuy
                // 31 and rdoReturnSale 32; they are tested in that order, so the first checked one
                // wins.
                int rdoType = 0;
                if (rdoBuy.IsChecked == true)
                    rdoType = 1;
                else if (rdoSale.IsChecked == true)
                    rdoType = 2;
                else if (rdoReturnBuy.IsChecked == true)
                    rdoType = 31;
                else if (rdoReturnSale.IsChecked == true)
                    rdoType = 32;
                // The listed invoices are opened with the type they were searched for.
                Refer = rdoType;

                using (AccountingDataContextDataContext AccountingDB = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                {
                    var lstFctor = new ClassFillMyForm().FactorsHaveNotTechnicalSerial(rdoType);

                    // Rows are ordered by invoice number and numbered from 1. For example, numbers
                    // 12, 5 and 9 give row 1 for 5, row 2 for 9 and row 3 for 12. The query is
                    // deferred and runs when the grid reads it.
                    var lstNumbered = lstFctor.AsEnumerable()
                        .OrderBy(m => m.Factor_FactorNum)
                        .Select((x, index) => new ClassFactor()
                        {
                            row = index + 1,
                            CustomerName = x.CustomerName,
                            Description = x.Description,
                            Factor_FactorDate = x.Factor_FactorDate,
                            Factor_FactorNum = x.Factor_FactorNum,
                            Factor_DateSet = x.Factor_DateSet,
                            Factor_TotalAmount = x.Factor_TotalAmount,
                            Factor_ID = x.Factor_ID
                        });

                    // Clearing first makes the grid drop the previous rows before the new query is
                    // bound.
                    Lsv1.ItemsSource = null;
                    Lsv1.ItemsSource = lstNumbered;
                }

            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
