/*
 * Lists the conflict entries handed to the constructor in dtgLeavesave and offers a one-item
 * context menu on right-click. The list is bound only when the Loaded handler runs. With the
 * parameterless constructor the grid stays empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DataBase;
using SharedDLL.TranslateLanguage.Classes;
using Report.Class;

namespace Report.FolderReportUserControls
{
    /// <summary>
    /// Interaction logic for WinBillConfilict.xaml
    /// </summary>
    public partial class WinBillConfilict : Window
    {
        /// <summary>
        /// Starts empty, so the window still binds a valid source when no list is passed in.
        /// </summary>
        List<ClassConflictList> billlistcon = new List<ClassConflictList>();
        public bool isSaveTimeEnter = false;
        ContextMenu m = new ContextMenu();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        public WinBillConfilict(List<ClassConflictList> _billlistcon)
        {
            this.billlistcon = _billlistcon;
            InitializeComponent();
        }
        public WinBillConfilict()
        {
            InitializeComponent();
        }

        private void dtgLeavesave_LoadingRow(object sender, DataGridRowEventArgs e)
        {

        }

        private void dtgLeavesave_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A right-click with no selected row leaves the previous menu, if any, in place.
                if (this.dtgLeavesave.SelectedIndex != -1)
                {
                    // The single shared menu is cleared first, so repeated right-clicks do not
                    // pile up items.
                    this.m.Items.Clear();
                    MenuItem M_item_delete = new MenuItem();
                    // The item's caption depends on whether Typelm contains the translated text
                    // for key PayRoll.DailyGossip. If it does, the caption is the time-entry text;
                    // otherwise it is the delete text.
                    if ((this.dtgLeavesave.SelectedItem as ClassMIssLeavGheybat).Typelm.Contains(Lang.ChangLanguage("PayRoll.DailyGossip", "غیبت روزانه")))
                    {
                        M_item_delete.Header = Lang.ChangLanguage("PayRoll.RecordTimeOfArrivalAndDeparture", "ثبت ساعت ورود و خروج");
                    }
                    else
                    {
                        M_item_delete.Header = Lang.ChangLanguage("General.Delete", "حذف");
                    }
                    // A new MenuItem is created on each right-click, so the handler is attached
                    // once per item and does not accumulate.
                    M_item_delete.Click += new RoutedEventHandler(this.M_item_delete_Click);
                    this.m.Items.Add(M_item_delete);
                    this.dtgLeavesave.ContextMenu = this.m;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void M_item_delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            // Binding here rather than in the constructor means the grid only receives the list
            // once the window has loaded.
            dtgLeavesave.ItemsSource = billlistcon;
        }
    }
}
