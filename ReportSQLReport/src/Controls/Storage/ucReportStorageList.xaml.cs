/*
 * Lists all storages in a grid and, on a double click, opens the selected storage's kardex report
 * in a new closable tab for the chosen date range. The constructor records the form type and loads
 * the storages right away. The double-click handler validates the dates, then calls ShowCardex,
 * which passes the form type, the storage and both dates to the kardex control. Failures in each
 * step are routed to ClassExceptions instead of propagating.
 */
using DevExpress.Xpf.Grid;
using Report.SQLReport.Controls.Kardex;
using SharedDLL.fld_Control.fld_OnDemandControl;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using SharedDLL;
using DevExpress.Xpf.Bars;
using FarsiLibrary.WPF.Converters;
using AccountingDataContext;
using System.Data.SqlTypes;
using DevExpress.Utils;
using DevExpress.Xpf.Ribbon;
using Report.fld_Report;
using Report.SQLReport.Classess;
using System.Security.Policy;
using AsanControls;
using DevExpress.Xpf.Map;

namespace Report.SQLReport.Controls.Storage
{
    /// <summary>
    /// Interaction logic for ucReportStorageList.xaml
    /// </summary>
    public partial class ucReportStorageList : UserControl
    {
        int? TypeForm = 0;

        public ucReportStorageList(int? _TypeForm)
        {
            TypeForm = _TypeForm;
            InitializeComponent();
            SearchStore();
        }
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();

        private void SearchStore()
        {
            try
            {
                SharedDLL.fld_ControlClass.fld_Repository.RepositoryService rep = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
                List<AccountingDataContext.Storage> StoreList = rep.GetStorage();

                // Clearing ItemsSource first forces the grid to take a fresh binding to the new
                // list.
                grdStore.ItemsSource = null;
                grdStore.ItemsSource = StoreList;

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }

        private void grdStore_CustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            if (e.Column.FieldName == "_RowNumber1")
            {

                // ListSourceRowIndex is zero-based, so the first data row shows 1 and the tenth
                // shows 10.
                e.Value = e.ListSourceRowIndex + 1;
            }
        }
        private void grdStore_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Only calendar dates are compared, and only when both pickers have a value: a
                // start later in the same day than the end passes, and an open-ended range skips
                // the check.
                if (dtpFromDate.SelectedDateTime.HasValue && dtpToDate.SelectedDateTime.HasValue && dtpFromDate.SelectedDateTime.Value.Date > dtpToDate.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // With no row selected the cast yields null and the property access throws, which
                // the catch reports.
                ShowCardex((grdStore.SelectedItem as AccountingDataContext.Storage).Storage_Name, (grdStore.SelectedItem as AccountingDataContext.Storage).Storage_ID);

            }
            catch (Exception exc)
            {
                ClassExceptions.exeption(exc, "");
            }
        }
        public void ShowCardex(string storename, int? storeid)
        {
            try
            {
                ucReportStorageProductCardex Frm = new ucReportStorageProductCardex(TypeForm, storeid, storename, null, dtpFromDate.SelectedDateTime, dtpToDate.SelectedDateTime, "");
                System.Windows.Controls.TabItem Ti = new System.Windows.Controls.TabItem();
                Ti.Content = Frm;

                UcClosableTab Uc = new UcClosableTab(tbcMain, Ti);
                Uc.lblName.Content = storename;
                Ti.Header = Uc;

                Ti.IsSelected = true;
                tbcMain.Items.Add(Ti);
                // Focus is deferred through the dispatcher so it runs after the newly added tab
                // has been processed by the TabControl.
                this.Dispatcher.BeginInvoke(new Action(() => { Ti.Focus(); }));

            }
            catch (Exception exc)
            {
                SharedDLL.ClassExceptions.exeption(exc, "");
            }
        }
    }
}
