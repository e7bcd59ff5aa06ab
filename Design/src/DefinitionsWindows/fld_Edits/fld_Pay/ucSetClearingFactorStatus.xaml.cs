/*
 * Shows a grid of ClassFactor records filtered by clearing status, which the user picks with three
 * radio buttons. Search turns the checked button into a nullable type code, and LoadFactors
 * fetches the matching list, numbers its rows and binds it to grdFactor. The row buttons either
 * open the selected record through the hosting form's loadFactorConfirm method, found by
 * reflection, or open winAddAmountForClearFactor and then reload the grid. The grid's column
 * layout is loaded in the constructor and saved when the expander collapses, both under key 180.
 * Exceptions are passed to ClassExceptions.exeption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.fld_ControlClass.fld_JournalClass;
using Report.SQLReport.Classess;
using Report.SQLReport;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using System.Windows.Xps.Packaging;
using System.Windows.Documents.Serialization;
using System.Printing;
using DevExpress.Xpf.Printing;
using SharedDLL.fld_Control.fld_OnDemandControl;
using Report;
using Microsoft.AspNet.SignalR.Client.Hubs;
using ReportHub = Report;
using System.Reflection;
using DataBase;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.fld_AccountDocument;
using SharedDLL.fld_ControlClass.fld_Store;
using SharedDLL.fld_ControlClass.fld_Bank;

namespace Design.DefinitionsWindows.fld_Edits.fld_Pay
{
    /// <summary>
    /// Interaction logic for ucSetClearingFactorStatus.xaml
    /// </summary>
    public partial class ucSetClearingFactorStatus : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Must be set by the host before btnShowFactor_Click can do anything, because that handler
        /// looks up a public method named loadFactorConfirm on this object by reflection.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Holds the last status filter: null, 1 or 2. It keeps its earlier value if no radio
        /// button is checked when Search runs.
        /// </summary>
        int? type;
        public ucSetClearingFactorStatus()
        {
            InitializeComponent();
            // Loads the saved column layout before the first Search fills the grid, using the same
            // key 180 that Expander_Collapsed_1 saves under.
            new csSettDevGrid().LoadGridSetting(grdFactor.Columns.ToList(), 180);
            Search();
        }

        /// <summary>
        /// بارگزاری فاکتور های قابل تسویه
        /// </summary>
        private void LoadFactors(int? _typeFactor)
        {
            try
            {
                List<ClassFactor> Factors = new ClassFillMyForm().ListClearingFactors(_typeFactor);
                // Rows are numbered from 1 in list order, so three records get 1, 2 and 3.
                int i = 1;
                foreach (var item in Factors)
                {
                    item.row = i++;
                }
                // Clears the old source first so the grid rebinds to the new list.
                grdFactor.ItemsSource = null;
                grdFactor.ItemsSource = Factors;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, string.Empty);

            }
        }

        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdFactor, tbView, 982);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, string.Empty);

            }
        }
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdFactor, "اصلاح وضعیت تسویه فاکتور", 982);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, string.Empty);

            }
        }
        private void btnShowFactor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window frm = frmPass as Window;
                // With no row selected, the cast yields null and this line throws, so the catch
                // block reports the error.
                int? facID = (grdFactor.SelectedItem as ClassFactor).Factor_ID;
                int? Refer = (grdFactor.SelectedItem as ClassFactor).Factor_ReferID;
                // Only these Refer codes open a window. For any other code, or when frmPass is
                // null, the click does nothing.
                if ((frmPass != null) && (Refer == 1 || Refer == 2 || Refer == 31 || Refer == 32 || Refer == 49 || Refer == 51 || Refer == 53 || Refer == 40))
                {
                    MethodInfo method = frmPass.GetType().GetMethod("loadFactorConfirm");
                    if (method != null)
                    {
                        bool approvalMode = false;
                        // Approval mode is switched on only for Refer 51.
                        if (Refer == 51)
                            approvalMode = true;
                        // The six arguments must match loadFactorConfirm's parameters or Invoke
                        // throws. A null facID becomes 0 through Convert.ToInt32.
                        var solution = method.Invoke(frmPass, new object[] { Refer, Convert.ToInt32(facID), approvalMode, true, true, true});
                        // The title is the first text for Refer 1, the second for Refer 2 and the
                        // third for every other allowed code.
                        Window winfac1 = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = solution, Title = Refer == 1 ? "فاکتور خرید" : Refer == 2 ? "فاکتور فروش" : "سفارشات ارزی" };
                        winfac1.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, string.Empty);

            }
        }
        private void btnGhangeStatus_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ClassFactor fac = grdFactor.SelectedItem as ClassFactor;
                // The "#.##" format drops trailing zeros, so a number of 125 shows as "125".
                winAddAmountForClearFactor win = new winAddAmountForClearFactor(fac.Factor_TotalAmount, fac.Factor_reciveAmount, fac.Recive_ID, fac.Factor_CustomerID, fac.Factor_ID, fac.RecivePayment_Refer, fac.Factor_ReferID) { FontFamily = this.FontFamily, FontSize = this.FontSize, Title = " تسویه فاکتور شماره " + (fac?.Factor_FactorNum)?.ToString("#.##") };
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.ShowInTaskbar = true;
                win.ShowDialog();
                // Reloads with the current filter after the dialog closes, so a status change made
                // there shows in the grid.
                Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, string.Empty);

            }
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new csSettDevGrid().SaveGridSetting(grdFactor.Columns.ToList(), 180);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, string.Empty);
            }
        }

        private void UserControl_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 reloads the grid with the current filter, like the view button.
                if (e.Key == Key.F2)
                {
                    Search();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, string.Empty);

            }
        }

        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }

        /// <summary>
        /// The checks run in order, so if more than one button were checked, the last one checked
        /// would win. If none is checked, the previous type is used.
        /// </summary>
        void Search()
        {
            if (rdbNotClearing.IsChecked == true)
            {
                type = null;
            }
            if (rdbDuringClearing.IsChecked == true)
            {
                type = 1;
            }
            if (rdbClearing.IsChecked == true)
            {
                type = 2;
            }
            LoadFactors(type);
        }
    }
}
