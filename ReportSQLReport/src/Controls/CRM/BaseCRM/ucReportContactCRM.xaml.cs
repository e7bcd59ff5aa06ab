/*
 * Shows contact CRM records in a DevExpress grid, filtered by customer, user, date range, title
 * and phone number, and paged through ucPaging. Every reload goes through SearchDocument, which
 * reads the filters and the pager's PageIndex and PageSize, binds the result to the grid and
 * returns the total count that callers assign back to ucPaging.TotalCount. The host object frmPass
 * is reached by reflection to open a contact or load reminder details. Print buttons are built
 * from the report file list, and they print the grid's currently filtered and sorted rows.
 */
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using SharedDLL;
using SharedDLL.fld_Control;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System.Windows;
using System.Reflection;
using SharedDLL.TranslateLanguage.Classes;
using System.Windows.Controls;
using Report.fld_Report;
using SharedDLL.fld_ControlClass.classes;
using System.Windows.Threading;
using AsanControls;
using FarsiLibrary.WPF.Controls;
using SharedDLL.fld_ControlClass.fld_CRM;

namespace Report.SQLReport.Controls.CRM.BaseCRM
{
    public partial class ucReportContactCRM : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Created in the constructor before PagingInitial reads it, so the pager and the command
        /// binding share the same instance.
        /// </summary>
        private readonly RoutedUICommand changedIndex;
        public object frmPass;
        /// <summary>
        /// Passed as the first argument to GetPrintFile to choose which print layouts fill the
        /// print drop-down.
        /// </summary>
        int atf = 124;
        /// <summary>
        /// PagingInitial runs the first search before LoadUser fills cmbUsers. At that point
        /// cmbUsers.SelectedIndex is -1, which is not &gt; 0, so the first load has no user filter.
        /// </summary>
        public ucReportContactCRM(object _frmPass)
        {
            frmPass = _frmPass;
            InitializeComponent();
            changedIndex = new RoutedUICommand("ChangedIndex", "ChangedIndex", typeof(ucReportContactCRM));
            PagingInitial();
            LoadUser();
        }


        /// <summary>
        /// آماده سازی کنترل صفحه بندی
        /// </summary>
        void PagingInitial()
        {
            try
            {
                // The pager executes changedIndex when its page changes. Adding the binding to
                // this control's CommandBindings routes that command to
                // OnChangeIndexCommandHandler.
                ucPaging.ChangedIndexCommand = changedIndex;
                CommandBinding runRedo = new CommandBinding();
                runRedo.Command = changedIndex;
                runRedo.Executed += new ExecutedRoutedEventHandler(OnChangeIndexCommandHandler);
                CommandBindings.Add(runRedo);
                // SearchDocument catches its own exceptions, so a failed first load leaves
                // TotalCount at 0 instead of failing the constructor.
                ucPaging.TotalCount = SearchDocument();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// SearchDocument reads the pager's new PageIndex, so this handler reloads the requested
        /// page and refreshes the total.
        /// </summary>
        private void OnChangeIndexCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            ucPaging.TotalCount = SearchDocument();
        }

        private void LoadUser()
        {
            try
            {
                List<ComboBoxItem> lstCmbUsers = new LoadComboBoxes().LoadUsers();
                // The placeholder sits at index 0 with Tag 0, and SearchDocument treats index 0 as
                // no user filter.
                lstCmbUsers.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                cmbUsers.ItemsSource = null;
                cmbUsers.ItemsSource = lstCmbUsers;
                cmbUsers.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        /// <summary>
        /// خروجی پرینت از گرید
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Prints the grid as displayed, through the shared settings helper.
                new csGeneralSettingControlOperation().PrintDev(grd, viewdev, 1070);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// اکسپورت اکسل از گرید
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // "CrmReport" is passed to ExcelExport with the grid; the same 1070 value is used
                // for printing.
                new csGeneralSettingControlOperation().ExcelExport(grd, "CrmReport", 1070);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }



        /// <summary>
        /// جستجوی مدارک
        /// </summary>
        private int SearchDocument()
        {
            // This single null value means "no filter" for both the customer and the user
            // arguments.
            int? pintNullUserID = null;
            int pintTotalCount = 0;
            try
            {
                // When the pager's today option is on, the start date is overwritten with today
                // before the query, replacing any date the user chose.
                if (ucPaging.IsToday)
                {
                    dtpStart.SelectedDateTime = DateTime.Today;
                }
                // The customer filter uses the id held by CustomerFrm only when a customer is
                // chosen. The user id is parsed from the selected item's Tag text, so Tag 17
                // becomes "17" and then 17. The total row count across all pages comes back
                // through the out argument.
                List<classContactCRM> lstCRM = new LoadContactCRM().loadContactCRM(cmbCustomer.SelectedIndex>0 ? CustomerFrm.CustomerCode.Customer_ID : pintNullUserID
                    , cmbUsers.SelectedIndex > 0 ? int.Parse((cmbUsers.SelectedItem as ComboBoxItem).Tag.ToString()) : pintNullUserID
                    , dtpStart.SelectedDateTime
                    , dtpEnd.SelectedDateTime
                    , txtTitle.Text
                    , txtTellNumber.Text
                    , ucPaging.PageIndex, ucPaging.PageSize, out pintTotalCount);

                // Clearing the source first makes the grid drop the old page's rows before binding
                // the new list.
                grd.ItemsSource = null;
                grd.ItemsSource = lstCRM;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            // If loadContactCRM throws, pintTotalCount keeps its initial 0, so the pager shows no
            // rows.
            return pintTotalCount;
        }


        private void btnView_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new search starts again from page 1 and refreshes the pager's TotalCount.
                ucPaging.ResetPageIndex();
                ucPaging.TotalCount = SearchDocument();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// With a Window host, the selected row goes to the host's OpenWinCRMcontact method, if the
        /// host has one. The grid is then reloaded, since the opened contact may have changed it.
        /// </summary>
        private void grd_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (grd.SelectedItem != null)
                {

                    if (frmPass is Window)
                    {
                        Window frmWin = frmPass as Window;
                        MethodInfo OpenWinCRMcontact = frmPass.GetType().GetMethod("OpenWinCRMcontact");
                        if (OpenWinCRMcontact != null)
                        {
                            OpenWinCRMcontact.Invoke(frmPass, new object[] { grd.SelectedItem });
                        }

                        // The row handle is captured before the reload. After reloading, focus
                        // returns to the same position: handle 2 refocuses the third row of the
                        // new data.
                        int intRowindex = grd.GetSelectedRowHandles()[0];

                        ucPaging.TotalCount = SearchDocument();

                        grd.View.FocusedRowHandle = intRowindex;

                    }
                    else
                    {
                        // With a non-Window host, only the reload happens and nothing is opened.
                        UserControl usrCnt = frmPass as UserControl;
                        ucPaging.TotalCount = SearchDocument();
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show("برای ثبت باید شخص انتخاب گردد", "توجه ", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }




        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey stores the mapped operation in KeyboardShortcut.KeyOperation, which the
                // switch then reads.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.enumF3:
                        // F3 acts like clicking View only while that button is enabled, so it also
                        // resets to page 1.
                        if (btnView.IsEnabled)
                            btnView_Click_1(sender, e);
                        break;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once in WPF, and clearing first keeps the print
                // buttons from being added twice.
                stpPrint.Children.Clear();
                List<csReportFilePrint> pReportFilePrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (csReportFilePrint pfrm in pReportFilePrint)
                {
                    stpPrint.Children.Add(pfrm.pButton);
                }
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucReportCRM_Click;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void ucReportCRM_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button's Tag holds the key that ContactCRMPrint uses to pick the print
                // layout.
                string tackUniqueKey = (sender as Button).Tag.ToString();
                string FileName = (sender as Button).Content.ToString();
                // The printed rows follow the grid's current filter and sort, not the raw list
                // bound in SearchDocument.
                List<classContactCRM> pListCRMContact = GridManager<classContactCRM>.GetFilteredSortData(grd);
                // The control's ToolTip text is passed along when it is set, otherwise null.
                new csPrintPrepare().ContactCRMPrint(tackUniqueKey, SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, this.ToolTip?.ToString(), pListCRMContact);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Clicking the main part of the split button prints with the first layout in the
                // drop-down, and does nothing when the list is empty.
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {

                    Button pbutton = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                    ucReportCRM_Click(pbutton, null);
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");

            }
        }

        private void grd_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F2 refreshes only the grid rows; the pager's TotalCount keeps its previous value
                // here.
                if (e.Key == Key.F2)
                {
                    SearchDocument();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        private void menuReminder_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Window frmWin = frmPass as Window;
                if (grd.SelectedItem != null && frmPass != null)
                {
                    // The host's LoadRemindeDetail method is looked up by name. It receives the
                    // row's LastReminderID and returns the content shown in a modal window.
                    MethodInfo LoadRemindeDetail = frmPass.GetType().GetMethod("LoadRemindeDetail");
                    if (LoadRemindeDetail != null)
                    {
                        object control = LoadRemindeDetail.Invoke(frmPass, new object[] { (grd.SelectedItem as classContactCRM).LastReminderID });
                        // Default size is 520 by 400. LoadGridSettingWindow may replace it with a
                        // stored size through the out arguments.
                        int endialogW = 520;
                        int endialogH = 400;
                        new csSettDevGrid().LoadGridSettingWindow(113, endialogW, endialogH, out endialogW, out endialogH);
                        // The dialog takes this control's font so the reminder content matches the
                        // report's look.
                        Window frm = new Window { WindowStartupLocation = WindowStartupLocation.CenterScreen, FontSize = this.FontSize, FontFamily = this.FontFamily, Content = control, Width = endialogW, Height = endialogH, ShowInTaskbar = true, ShowActivated = true };
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void menuReminder_Loaded(object sender, RoutedEventArgs e)
        {
            int? pintReminderID = null;
            // With no selected row, or a null id, the lifted comparison pintReminderID > 0 is
            // false, so the menu item is disabled. The menu is enabled only for rows that have a
            // positive LastReminderID.
            pintReminderID = (grd.SelectedItem as classContactCRM)?.LastReminderID;
            if (pintReminderID > 0)
                (sender as MenuItem).IsEnabled = true;
            else
                (sender as MenuItem).IsEnabled = false;
        }
    }
}
