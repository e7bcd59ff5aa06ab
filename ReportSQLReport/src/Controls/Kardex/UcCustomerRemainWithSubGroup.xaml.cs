/*
 * Shows customer remains by subgroup as a tree grid for a date range and passes the chosen row to
 * whichever host was set. Search fills grdRemain from ClassFillMyForm using the logged-in user and
 * both date pickers. Enter and double-click share one dispatch: Opentab by reflection on a
 * UserControl host, SelectItem on a Window host, or storing the row in CustomerCode when no host
 * is set. Left and Right move through the tree by expanding, jumping to a first child or
 * collapsing. The print split button is filled on load from the report files for atf, and each of
 * its buttons calls Printing.
 */
using AccountingDataContext;
using AsanControls;
using DevExpress.Xpf.Grid;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Report.SQLReport.Controls.CardIndex;

namespace Report.SQLReport.Controls.Kardex
{
    /// <summary>
    /// Interaction logic for UcCustomerRemainWithSubGroup.xaml
    /// </summary>
    public partial class UcCustomerRemainWithSubGroup : UserControl
    {
        /// <summary>
        /// Second host, tried only when frmPass is not a UserControl; its Opentab gets the row's ID
        /// and NameFamily instead of Customer_Coding.
        /// </summary>
        public object frmPass_EditPeople;
        /// <summary>
        /// Main host: a UserControl gets Opentab(ID, Customer_Coding), a Window gets SelectItem();
        /// it is also handed on to the cardex controls opened from the menus.
        /// </summary>
        public object frmPass { get; set; }
       
        /// <summary>
        /// When true, the option 459 gate in the double-click handler is skipped, so rows are
        /// passed or stored without the parent check.
        /// </summary>
        public bool IsReport { get { return _isRport; } set { this._isRport = value; } }
        csLanguageManage Lang = new csLanguageManage();
        bool _isRport = false;
        /// <summary>
        /// Value handed to GetPrintFile to list the report files that become print buttons.
        /// </summary>
        int atf = 156;
        /// <summary>
        /// Holds the row picked when no host is set; it starts as an empty csCustomer, so it is not
        /// null before any selection.
        /// </summary>
        public csCustomer CustomerCode = new csCustomer();
        public UcCustomerRemainWithSubGroup()
        {
            InitializeComponent();
        }


        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Either picker may return null, and both values go to the query unchanged.
                Search(SharedClassStatic.USID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void Search(int? userId, DateTime? v1, DateTime? v2)
        {
            var lst = new ClassFillMyForm().RemainCustomerWithSubGroup(userId, v1, v2);
            // Clearing first makes the grid drop the old rows before the new result is bound.
            grdRemain.ItemsSource = null;
            grdRemain.ItemsSource = lst;
        }

        private void grdRemain_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter checks only the two UserControl hosts; every other case, a Window host
            // included, goes through the double-click handler.
            if (e.Key == Key.Return)
            {
                var frmpassCustomer = frmPass as UserControl;
                var frmpassEditpeople = frmPass_EditPeople as UserControl;
                if (grdRemain.SelectedItem != null && frmpassCustomer!=null)
                {
                    Type type = frmPass.GetType();
                    MethodInfo method = type.GetMethod("Opentab");
                    if (method != null)
                    {
                        method.Invoke(frmPass, new object[] { (grdRemain.SelectedItem as csCustomer).ID, (grdRemain.SelectedItem as csCustomer).Customer_Coding });
                    }
                }
                else if (grdRemain.SelectedItem != null && frmpassEditpeople != null)
                {
                    Type type = frmPass_EditPeople.GetType();
                    MethodInfo method = type.GetMethod("Opentab");
                    if (method != null)
                    {
                        method.Invoke(frmPass_EditPeople, new object[] { (grdRemain.SelectedItem as csCustomer).ID, (grdRemain.SelectedItem as csCustomer).NameFamily });
                    }
                }
                else
                {
                    // The handler ignores sender and e, so passing null is enough here.
                    grdRemain_MouseDoubleClick(null, null);
                    if (Parent is ComboBoxItem)
                    {
                        var cbCustomer = (Parent as ComboBoxItem).Parent as ComboBox;
                        if (CustomerCode != null)
                        {
                            // This runs whenever CustomerCode is not null, including its initial
                            // empty value, and then closes the drop-down the control sits in.
                            cbCustomer.SelectedIndex = 1;
                            cbCustomer.IsDropDownOpen = false;
                        }
                    }
                }
            }
            else if (e.Key == Key.Left && (sender as GridControl).SelectedItem != null)
            {

                // Left expands the row if needed and then selects its first child; on a row
                // without children the selection stays where it was.
                if (Is_Expanded_Current_Row())
                {
                    
                    Goto_firstChild();
                }
                else
                {
                    Expand_Current_Row();
                    Goto_firstChild();
                }
                // Marking the key handled stops the grid from also acting on it.
                e.Handled = true;
            }

            else if (e.Key == Key.Right && (sender as GridControl).SelectedItem != null)
            {
                
                // Right closes an expanded row; on a closed row it closes the parent instead and
                // leaves the selection as it is.
                if (Is_Expanded_Current_Row())
                {
                    Collapse_Current_Row();
                }
                else
                {
                    Collapse_Parent_Row();
                }
                e.Handled = true;
            }
        }
      
        /// <summary>
        /// Acts on the first selected handle; a top-level row has no ParentNode, so nothing
        /// happens.
        /// </summary>
        void Collapse_Parent_Row()
        {
            int[] selected_row = grdRemain.GetSelectedRowHandles();
            var current_row = (grdRemain.View as TreeListView).GetNodeByRowHandle(selected_row[0]);
            if (current_row.ParentNode != null) (grdRemain.View as TreeListView).CollapseNode(current_row.ParentNode.RowHandle);
        }
        void Goto_firstChild()
        {
            int[] selected_row = grdRemain.GetSelectedRowHandles();
            // Only this helper checks for an empty selection; the others index selected_row[0]
            // directly and rely on the key handler having checked SelectedItem.
            if (!selected_row.Any()) return;
            var current_row = (grdRemain.View as TreeListView).GetNodeByRowHandle(selected_row[0]);
            if (current_row.HasChildren)
            {
                // Selecting the child's content object moves the focused row to it.
                grdRemain.SelectedItem = (current_row.Nodes[0].Content as csCustomer);
            }
        }
        /// <summary>
        /// Toggles the selected row; the double-click handler uses it for rows whose checkcode is
        /// true.
        /// </summary>
        void Expnad_Collapse_Row()
        {
            int[] selected_row = grdRemain.GetSelectedRowHandles();
            var current_row = (grdRemain.View as TreeListView).GetNodeByRowHandle(selected_row[0]);
            if (current_row.IsExpanded) (grdRemain.View as TreeListView).CollapseNode(selected_row[0]);
            else (grdRemain.View as TreeListView).ExpandNode(selected_row[0]);
        }
        void Expand_Current_Row()
        {
            int[] selected_row = grdRemain.GetSelectedRowHandles();
            var current_row = (grdRemain.View as TreeListView).GetNodeByRowHandle(selected_row[0]);
            (grdRemain.View as TreeListView).ExpandNode(selected_row[0]);
        }
        void Collapse_Current_Row()
        {
            int[] selected_row = grdRemain.GetSelectedRowHandles();
            var current_row = (grdRemain.View as TreeListView).GetNodeByRowHandle(selected_row[0]);
            (grdRemain.View as TreeListView).CollapseNode(selected_row[0]);
        }
        /// <summary>
        /// Reads the expanded state of the first selected row, which decides between expanding and
        /// collapsing in the key handler.
        /// </summary>
        bool Is_Expanded_Current_Row()
        {
            int[] selected_row = grdRemain.GetSelectedRowHandles();
            var current_row = (grdRemain.View as TreeListView).GetNodeByRowHandle(selected_row[0]);
            return (current_row.IsExpanded);
        }

        /// <summary>
        /// Hosts are tried in this order: frmPass as UserControl, frmPass_EditPeople as
        /// UserControl, frmPass as Window, then no host; only the first match acts.
        /// </summary>
        private void grdRemain_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {

                var frmpassCustomer = frmPass as UserControl;
                var frmpassEditpeople = frmPass_EditPeople as UserControl;
                Window frmpassCardex = frmPass as Window;
                if (grdRemain.SelectedItem != null && frmpassCustomer != null)
                {
                    Type type = frmPass.GetType();
                    MethodInfo method = type.GetMethod("Opentab");
                    if (method != null)
                    {
                        method.Invoke(frmPass, new object[] { (grdRemain.SelectedItem as csCustomer).ID, (grdRemain.SelectedItem as csCustomer).Customer_Coding });
                    }
                }
                else if (grdRemain.SelectedItem != null && frmpassEditpeople != null)
                {
                    Type type = frmPass_EditPeople.GetType();
                    MethodInfo method = type.GetMethod("Opentab");
                    if (method != null)
                    {
                        method.Invoke(frmPass_EditPeople, new object[] { (grdRemain.SelectedItem as csCustomer).ID, (grdRemain.SelectedItem as csCustomer).NameFamily });
                    }
                }
                else if (grdRemain.SelectedItem != null && frmpassCardex != null)
                {
                    var customercode = (grdRemain.SelectedItem as csCustomer).Code;
                    // checkcode decides the gated cases below: true toggles the row open or closed
                    // instead of selecting it.
                    var checkcode = new GetMonitorCustomer().GetCustomerParent(customercode);
                    // With option 459 on and IsReport false, SelectItem runs only for rows where
                    // checkcode is false; otherwise it runs for any selected row.
                    if (new ClassUserOptions().CheckOption_BooleanValue(459) && !IsReport)
                    {
                        if (checkcode == false)
                        {
                            Type type = frmPass.GetType();
                            MethodInfo method = type.GetMethod("SelectItem");
                            if (method != null)
                            {
                                // SelectItem is called with no arguments, so the selected row is
                                // not passed along.
                                method.Invoke(frmPass, new object[] { });
                            }
                        }
                        else
                        {
                            if ((new ClassUserOptions().CheckOption_BooleanValue(459) && !IsReport) && checkcode == true)
                            { Expnad_Collapse_Row(); }
                        }
                    }
                    else
                    {
                        Type type = frmPass.GetType();
                        MethodInfo method = type.GetMethod("SelectItem");
                        if (method != null)
                        {
                            method.Invoke(frmPass, new object[] { });
                        }
                    }
                }
                else if (grdRemain.SelectedItem != null)
                {
                    // Without any host, the chosen row is only stored in CustomerCode; while
                    // option 459 is on and this is not a report, only leaf rows are stored.
                    var customercode = (grdRemain.SelectedItem as csCustomer).Code;
                    var checkcode = new GetMonitorCustomer().GetCustomerParent(customercode);
                    if (new ClassUserOptions().CheckOption_BooleanValue(459) && !IsReport)
                    {
                        if (checkcode == false)
                        {
                            var customer = grdRemain.SelectedItem as csCustomer;
                            CustomerCode = customer;
                          
                        }
                        else
                        {
                            if ((new ClassUserOptions().CheckOption_BooleanValue(459) && !IsReport) && checkcode == true)
                            { Expnad_Collapse_Row(); }
                        }
                    }
                    else
                    {
                        // Outside the 459 gate, any selected row is stored, whatever checkcode
                        // would be.
                        CustomerCode = grdRemain.SelectedItem as csCustomer;
                    }
                  
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Printing the table requires access right 978; without it a message is shown and nothing
        /// prints.
        /// </summary>
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                //*************************( Print Only CustomerRemain By SubGroup If User Have Permission )******************************//
                if (!csForSetting.CheckAccessUser(978))
                {
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                //*************************( CustomerRemain By SubGroup )******************************//
                new csGeneralSettingControlOperation().PrintDev(grdRemain, tbviewTree, 978);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Exports the grid to Excel under a fixed sheet title, passing the same 978 code the print
        /// menu uses.
        /// </summary>
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //*************************( Export To Excel CustomerRemain By SubGroup )******************************//
                new csGeneralSettingControlOperation().ExcelExport(grdRemain, "لیست اشخاص - مانده زیرگروه ها", 978);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Clicking the main part of the split button acts like clicking its first drop-down
        /// button; with no report files nothing happens.
        /// </summary>
        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
                {
                    var frs = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;

                    // Printing does not read its event args, so null is enough.
                    Printing(frs, null);
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Prints the listed remains with the search dates in the header, on the report file named
        /// by the clicked button's Tag.
        /// </summary>
        private void Printing(object sender, RoutedEventArgs e)
        {
            try
            {
                // Before the first search ItemsSource is null and nothing is printed.
                if (grdRemain.ItemsSource != null)
                {
                    // The button's Tag carries the report file name set up by GetPrintFile.
                    string fileName = (sender as Button).Tag.ToString();
                    csSearchHeader searchheader = new csSearchHeader();
                    searchheader.StartDate = dtpStart.SelectedDateTime;
                    searchheader.EndDate = dtpEnd.SelectedDateTime;
                    new csPrintPrepare().PrintCustomerDetailWithSubGroup(fileName, SharedClassStatic.USID, grdRemain.ItemsSource as List<csCustomer>, searchheader);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Loaded can fire more than once, and clearing first keeps each reload from
                // appending another set of buttons.
                stpPrint.Children.Clear();


                List<csReportFilePrint> lstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);

                foreach (var t in lstPrint)
                {
                    stpPrint.Children.Add(t.pButton);
                }
                // Every added button gets Printing, so each one prints with its own Tag.
                foreach (var c in stpPrint.Children)
                {
                    (c as Button).Click += Printing;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the selected customer's cardex in a modal window with the same dates; with no row
        /// selected data is null and the exception goes to ClassExceptions.
        /// </summary>
        private void MenuShowCardex_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var data = grdRemain.SelectedItem as csCustomer;
                var level = 4;
                // These locals shadow the CustomerCode field, which is left untouched.
                var CustomerCode = data.Customer_Coding;
                var CustomerID = data.Customer_ID;


                UcReportCustomerCardex uc;
                Window win;
                // Level 4 and the host frmPass are passed straight to the cardex control.
                uc = new UcReportCustomerCardex(level, CustomerCode, CustomerID, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, false, true,true, frmPass, 0, "", 1);
                win = new Window();
                win.Title = "کاردکس  " + data.NameFamily;
                win.Content = uc;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                // The dialog copies this control's font so both look the same.
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens all operations of the selected customer in a modal window for the same date range;
        /// with no row selected the exception is reported through ClassExceptions.
        /// </summary>
        private void MenuShowAllOperation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var data = grdRemain.SelectedItem as csCustomer;
                int CustomerID = data.Customer_ID;
                var CustomerCode = data.Customer_Coding;
             
                UcReportCustomerDetailCardex uc;
                Window win;
                // Unlike the cardex menu, this control takes the ID before the coding and gets no
                // level.
                uc = new UcReportCustomerDetailCardex(CustomerID, CustomerCode, dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime, false,true, 0, "", frmPass, 1);
                win = new Window();
                win.Title = "ریز عملکردهای   " + data.NameFamily;
                win.Content = uc;
                win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                win.FontSize = this.FontSize;
                win.FontFamily = this.FontFamily;
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
