/*
 * Lists gift cards filtered by a status chosen with radio buttons, and opens a detail tab for a
 * card on double-click. Search runs only from the search button or F2, not from the constructor,
 * so the grid starts empty. The double-click handler reads the selected row, builds a
 * ucShowGiftCardDetail with the card and customer ids and the frmPass value, and adds it as a
 * closable tab to tbcMain.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Win32;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using Report.SQLReport.Classess;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Account;
using SharedDLL.fld_ControlClass.fld_GiftCards;
using SharedDLL.fld_ControlClass.fld_ListClass;
using SharedDLL.TranslateLanguage.Classes;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Report.SQLReport.Controls.List
{
    /// <summary>
    /// Interaction logic for ucReportGiftCards.xaml
    /// </summary>
    public partial class ucReportGiftCards : UserControl
    {
        /// <summary>
        /// Passed unchanged into every detail control that is opened.
        /// </summary>
        public object frmPass;
        public ucReportGiftCards()
        {
            InitializeComponent();
            expSearch.Focus();
        }
        private void PrintTable_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().PrintDev(grdGiftCards, tbView, 1020);
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }

        private void MenuExcelExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                new csGeneralSettingControlOperation().ExcelExport(grdGiftCards, "کارت هدیه", 1020);
            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
        public void Search()
        {


            // "All" sends null, so no status filter is applied; the credit option sends 2, and any
            // other choice sends 1.
            int? searchStatus = 0;
            if (rdbAll.IsChecked == true)
                searchStatus = null;
            else
                if (rdbCredit.IsChecked == true)
                searchStatus = 2;
            else
                searchStatus = 1;


            // Search has no exception handler of its own, so a failing query reaches whoever
            // called it.
            List<cs_ReportGiftCard> giftcards = new ClassFillMyForm().ReportGiftCard(searchStatus);
            grdGiftCards.ItemsSource = null;
            grdGiftCards.ItemsSource = giftcards;

        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
            {
                Search();
            }
        }

        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            Search();
        }
        /// <summary>
        /// Overwritten on every double-click; they only carry the selected card's ids into the
        /// detail control.
        /// </summary>
        int GiftCardId;
        int CustomerId;
        private void grdGiftCards_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // With no selected row, SelectedItem is null and this throws; the catch reports
                // it.
                GiftCardId = (grdGiftCards.SelectedItem as cs_ReportGiftCard).GiftCard_Id;
                // A card with no customer is passed on with customer id 0.
                CustomerId = (grdGiftCards.SelectedItem as cs_ReportGiftCard).GiftCard_CustomerID ?? 0;

                ucShowGiftCardDetail usAccountStatus = new ucShowGiftCardDetail(GiftCardId, CustomerId, frmPass);


                // For a null customer id the Tag becomes an empty string, since ToString on a null
                // nullable int gives "".
                CloseableTabItem TI = new CloseableTabItem { Content = usAccountStatus, Tag = (grdGiftCards.SelectedItem as cs_ReportGiftCard).GiftCard_CustomerID.ToString() };
                TI.Title = " کارت هدیه با شماره سریال" + (grdGiftCards.SelectedItem as cs_ReportGiftCard).GiftCard_Serial.ToString();
                tbcMain.Items.Add(TI);


                // Focusing through the dispatcher waits until the new tab has been added and laid
                // out; focusing it straight away could come too early.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    TI.Focus();
                }));



            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
    }
}
