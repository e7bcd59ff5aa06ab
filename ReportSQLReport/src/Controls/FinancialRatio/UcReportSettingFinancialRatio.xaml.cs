/*
 * Lists the financial-ratio settings and lets the user change and save the account coding of each
 * row. Load binds the list. The change button opens a modal account search and copies the chosen
 * account into the row's csFinancialRatio, which also enables that row's save button. The save
 * button writes the row's ID and Coding through UpdateCodeFinancial and then disables itself
 * again. Both handlers find their row through the DataContext of the clicked button.
 */
using AccountingDataContext;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.fld_ControlClass.fld_FinancialRatio;
using SharedDLL.fld_Control.fld_SearchControl;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.DocumentEngine.OperationLoad;
using System.Windows.Controls.Primitives;

namespace Report.SQLReport.Controls.FinancialRatio
{
    public partial class UcReportSettingFinancialRatio : UserControl
    {
        csLanguageManage Lang = new csLanguageManage();
        GetFinancialRatio LoadOperation = new GetFinancialRatio();
        public bool IsSave = false;

        public UcReportSettingFinancialRatio()
        {
            InitializeComponent();
        }

        public void Load()
        {
            try
            {
                // Must be called by the host; each call replaces the list's ItemsSource with the
                // rows returned by LoadFinancialRatio.
                lsvFinancialRatio.ItemsSource = LoadOperation.LoadFinancialRatio();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnChangeAccount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The button sits in a list row template, so its DataContext is that row's
                // csFinancialRatio.
                var dc = (sender as Button).DataContext as SharedDLL.fld_ControlClass.fld_FinancialRatio.csFinancialRatio;
                ucSearchAccountName ucAcc = new ucSearchAccountName();
                Window wnd = new Window() { WindowStartupLocation = WindowStartupLocation.CenterScreen, Content = ucAcc };
                wnd.FontFamily = this.FontFamily;
                wnd.FontSize = this.FontSize;
                wnd.SizeToContent = SizeToContent.WidthAndHeight;
                wnd.WindowStyle = WindowStyle.ToolWindow;
                // ShowDialog blocks until the search window closes, so SelectCoding is read only
                // after the user is done.
                wnd.ShowDialog();

                // A result whose ID is 0 or less, or whose coding equals the current one, leaves
                // the row untouched and its save button as it was.
                if (ucAcc.SelectCoding.Coding != dc.Coding && ucAcc.SelectCoding.ID > 0)
                {
                    dc.btnEnable = true;
                    dc.Title = ucAcc.SelectCoding.Title;
                    // A null Coding from the search is stored as 0.
                    dc.Coding = ucAcc.SelectCoding.Coding ?? 0;
                    // Refresh redraws the rows so the new Title, Coding and enabled save button
                    // appear.
                    lsvFinancialRatio.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnsaveCodingChange_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<csFinancialRatio> ListCoding = new List<csFinancialRatio>();
                var dc = (sender as Button).DataContext as csFinancialRatio;
                var ID = ((sender as Button).DataContext as csFinancialRatio).ID;
                var Coding = ((sender as Button).DataContext as csFinancialRatio).Coding;

                // UpdateCodeFinancial returns whether the save succeeded; on false nothing is
                // shown and the button stays enabled so the user can try again.
                var Save = LoadOperation.UpdateCodeFinancial(ID, Coding);
                if (Save)
                {
                    // Both texts come from Lang.ChangLanguage by key, with the given text as the
                    // fallback.
                    AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ChangeSystemCode", "تغییرات در نسیت های مالی ثبت شد")
                        , Lang.ChangLanguage("Header.Message", "پیام"),
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);

                    // The save button stays disabled until another account change on this row
                    // enables it.
                    dc.btnEnable = false;
                    lsvFinancialRatio.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
