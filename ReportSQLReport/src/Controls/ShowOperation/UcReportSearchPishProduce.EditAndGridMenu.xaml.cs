/*
 * Handles the grid, menu and keyboard events of a partial user control that lists ClassFactor rows
 * in grdFactor. A double-click picks one of three paths from the isEditProduce, type and IsReport
 * fields. One path stores the selected row's id and closes the host window. The other two ask
 * frmPass, through reflection, to build a form and open it in a new tab of tbcMain. The remaining
 * handlers recompute the selected totals, sort, print, export, save column settings, run a search
 * shortcut and flag rows returned by PishBiniTolid.
 */
namespace Report.SQLReport.Controls.ShowOperation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using SharedDLL.fld_ControlClass.classes;
    using SharedDLL.fld_ControlClass.fld_JournalClass;
    using SharedDLL.fld_Control.fld_OnDemandControl;
    using SharedDLL.DocumentEngine.OperationLoad;


    public partial class UcReportSearchPishProduce
    {
        /// <summary>
        /// Treats the grid's SelectedItem as the row whose checkbox was cleared and sets its
        /// selectrow1 flag to false.
        /// </summary>
        private void chkSelect1_Unchecked_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var items = grdFactor.SelectedItem as ClassFactor;
                items.selectrow1 = false;

                // Hides the sum row once no row in the list is still marked.
                if (!(grdFactor.ItemsSource as List<ClassFactor>).Any(a => a.selectrow1))
                {
                    grdSumRow1.Visibility = Visibility.Collapsed;
                }

                // Sum skips null amounts and returns 0 when nothing is marked, so ?? 0 only
                // converts the nullable result to a plain value. For example, marked rows of 1000
                // and 2500 give 3500, which the "0,##" format shows as "3,500" with no decimals.
                var totalselected =
                    (grdFactor.ItemsSource as List<ClassFactor>)
                    .Where(w => w.selectrow1)
                    .Sum(s => s.Factor_TotalAmount) ?? 0;
                var totalMande =
                    (grdFactor.ItemsSource as List<ClassFactor>)
                    .Where(w => w.selectrow1)
                    .Sum(s => s.Remain) ?? 0;
                txbtotalSum.Text = totalselected.ToString("0,##");
                txbtotalRemain1.Text = totalMande.ToString("0,##");


            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void grdFactor_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Edit mode with type 0 returns the row to the editing screen, other edit modes
                // open it in a tab, and report mode opens an order tab. With none of these flags
                // set, the double-click does nothing.
                if (isEditProduce && type == 0) // رجوع پیش فاکتور خام در صفحه ویرایش تولید
                    EditPishFactor();
                else if (isEditProduce) //  انجام عملیات چاپ و ویرایش پیش تولید
                    GoToEditPishFactor();
                else if (IsReport) ShowPishFactor();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void GoToEditPishFactor()
        {
            try
            {
                Window Owner = frmPass as Window;
                if (grdFactor.SelectedItem != null)
                    if (frmPass != null)
                    {
                        // Looks up a public method by name on frmPass's runtime type, and silently
                        // does nothing if that type has no such method.
                        MethodInfo dynMethod = frmPass.GetType().GetMethod("loadPishProduceConfirm");
                        if (dynMethod != null)
                        {
                            // Passes the row's Factor_ID, the current type and a null third
                            // argument. The object returned becomes the content of the new tab.
                            object frm = dynMethod.Invoke(frmPass,
                                new object[] { (grdFactor.SelectedItem as ClassFactor).Factor_ID, type, null });

                            // Tag keeps the Factor_ID. Title joins a localized label with the
                            // factor number formatted with "#.##".
                            CloseableTabItem TI = new CloseableTabItem
                            {
                                Content = frm,
                                Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID,
                                Title = Lang.ChangLanguage("Message.Orders", "پیش تولید") + " " + (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##")
                            };
                            tbcMain.Items.Add(TI);
                            // Focus is queued on the dispatcher, so it runs after this handler
                            // returns and the tab has already been added.
                            this.Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                        }
                    }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        // نمایش پیش تولید خام قبل از بازگشت به صفحه ویرایش تولید
        private void EditPishFactor()
        {
            try
            {

                if (grdFactor.SelectedItem != null)
                {
                    // A null id is stored as 0. The value is saved on this control before the host
                    // window closes, and that closing only works when the control's direct Parent
                    // is a Window.
                    idEditPishProduce = (grdFactor.SelectedItem as ClassFactor).Factor_ID ?? 0;

                    (this.Parent as Window).Close();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        // جهت نمایش گرید پیش فاکتور در سفارش های فروش
        private void ShowPishFactor()
        {
            try
            {
                Window Owner = frmPass as Window;
                if (grdFactor.SelectedItem != null)
                    if (frmPass != null)
                    {
                        MethodInfo dynMethod = frmPass.GetType().GetMethod("loadPishFactorConfirm");
                        if (dynMethod != null)
                        {
                            // Unlike the edit path, this call passes ReferID and the factor number
                            // rather than the Factor_ID, followed by type.
                            object frm = dynMethod.Invoke(frmPass,
                                new object[] { ReferID, (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum, type });

                            CloseableTabItem TI = new CloseableTabItem
                            {
                                Content = frm,
                                Tag = (grdFactor.SelectedItem as ClassFactor).Factor_ID,
                                Title = Lang.ChangLanguage("Message.Orders", "سفارش") + " " + (grdFactor.SelectedItem as ClassFactor).Factor_FactorNum.Value.ToString("#.##")
                            };
                            tbcMain.Items.Add(TI);
                            this.Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
                        }
                    }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        
        // Focus the grid on load
        private void ucSearch_Loaded(object sender, RoutedEventArgs e)
        {
            this.grdFactor.Focus();
            this.grdFactor.SelectedItem = 0;
        }
        // Print GridControl
        private void MenuPrintTable_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var gen = new SharedDLL.DocumentEngine.OperationLoad.csGeneralSettingControlOperation();
                // Hands the grid, the viewdev view and the number 1062 to the shared print
                // routine.
                gen.PrintDev(grdFactor, viewdev, 1062);

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        // Export Excel GridControl
        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var gen = new csGeneralSettingControlOperation();
                // Exports the grid to Excel with a fixed title and the same number 1062 that
                // printing uses.
                gen.ExcelExport(grdFactor, "مانده صندوق", 1062);
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        // Save grid settings when the expander collapses
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Passes the current column list and the number 116 to the shared grid-settings
                // saver.
                new csSettDevGrid().SaveGridSetting(this.grdFactor.Columns.ToList(), 116);

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        // key down keyboard shortcut 
        private void ucSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // getKey records the pressed key's operation in the static
                // KeyboardShortcut.KeyOperation, which the switch reads next. Only Search is
                // handled, and only when the search button is enabled.
                KeyboardShortcut.getKey((int)e.Key);
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Search:
                        if (btnSearch.IsEnabled)
                            btnSearch_Click(sender, e);
                        break;
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void cmbSortGrid_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                // Index 1 sorts by factor date ascending and index 2 descending; any other index
                // keeps the current order. The source is first cleared to null, then set to a new
                // list, so the grid rebinds to the sorted copy.
                if (cmbSortGrid.SelectedIndex == 1)
                {
                    var items = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = items.OrderBy(s => s.Factor_FactorDate).ToList();
                }
                if (cmbSortGrid.SelectedIndex == 2)
                {
                    var items = (grdFactor.ItemsSource as List<ClassFactor>).ToList();
                    grdFactor.ItemsSource = null;
                    grdFactor.ItemsSource = items.OrderByDescending(s => s.Factor_FactorDate).ToList();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        private void MenuForecast_Click_1(object sender, RoutedEventArgs e)
        {
            // Sends only the selected row, wrapped in a one-item list, to PishBiniTolid with two
            // null arguments and false.
            var newFactorLsit = new List<ClassFactor>();
            newFactorLsit.Add((grdFactor.SelectedItem as ClassFactor));
            var pishBiniTolidFacor_id = PishBiniTolid(newFactorLsit, null, null, false);

            var factor_list = (grdFactor.ItemsSource as List<ClassFactor>);
            // Sets isPrintPishBiniTolid on the row whose Factor_ID equals each returned id.
            foreach (var item in pishBiniTolidFacor_id)
            {
                factor_list.Where(p => p.Factor_ID == item).FirstOrDefault().isPrintPishBiniTolid = true;
            }
            // The list object itself is unchanged, so the grid is refreshed explicitly to show the
            // new flags.
            grdFactor.RefreshData();


        }
    }
}
