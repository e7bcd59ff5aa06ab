/*
 * A WPF user control that collects a customer, a date range and an optional float code, then opens
 * a currency kardex view for that customer in a closeable tab. The constructor hands this control
 * to the customer search control as frmPass, fills the float code combo with a placeholder at
 * index 0, and seeds the time pickers. Opentab delegates to ShowCardexSearch, which skips
 * customers that already have a tab, validates the dates, builds ucCurrencyCustomerCardex and adds
 * it to tbcMain. Exceptions are passed to ClassExceptions.exeption instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using AccountingDataContext;
using SharedDLL;

namespace Report.SQLReport.Controls.Kardex
{
    /// <summary>
    /// Interaction logic for UcReportSearchCurrencyCardex.xaml
    /// </summary>
    public partial class UcReportSearchCurrencyCardex : UserControl
    {
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        int type;
        public UcReportSearchCurrencyCardex(int _type)
        {
            try
            {
                type = _type;
                InitializeComponent();
                // stpTime is made visible only when user option 452 checks true; otherwise it
                // keeps the visibility set in XAML.
                if (new SharedDLL.fld_ControlClass.classes.ClassUserOptions().CheckOption_BooleanValue(452, null))
                {
                    stpTime.Visibility = Visibility.Visible;
                }
                SearchPeople2.frmPass = this;
                SearchPeople2.ShowTextbox = true;
                SearchPeople2.lblSEarchPersonDef.Visibility = Visibility.Collapsed;
                SetFloatlist();
                // Both pickers use day 2 of the current month, spanning the whole day; in March
                // they hold the 2nd at 00:00:00 and 23:59:59.
                tpkStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 0, 0, 0);
                tpkEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2, 23, 59, 59);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, string.Empty);
            }
        }

        public void SetFloatlist()
        {
            try
            {
                var _list = new List<SharedDLL.fld_ControlClass.fld_AccountDocument.csFloatCode>();
                // Index 0 is a placeholder with ID 0; ShowCardexSearch treats SelectedIndex 0 as
                // no float code filter and passes null.
                _list.Add(new SharedDLL.fld_ControlClass.fld_AccountDocument.csFloatCode() { floatCodeID = 0, floatCodeTitle = "انتخاب کنید..." });
                _list.AddRange(new SharedDLL.DocumentEngine.OperationLoad.LoadfloatCodeAndReferfloat().GetListOffloatCode().ToList());

                cmbFloatCode.ItemsSource = _list;
                cmbFloatCode.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, string.Empty);
            }
        }


        private void SearchPeople2_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        #region Functions---------------------------------------------------------
        public Boolean Opentab(Int32 _idCu, Int64? _Coding)
        {
            ShowCardexSearch(_idCu, _Coding);
            // The result is always false, whether or not a tab was opened.
            return false;
        }

        /// <summary>
        /// Matches by comparing each CloseableTabItem's Tag string with the coding's string form,
        /// the same value ShowCardexSearch stores in Tag. As a side effect, it also collapses the
        /// search label.
        /// </summary>
        private Boolean isTabForCustomerOpen(Int64? _coding)
        {
            Boolean isOpen = false;
            foreach (var item in tbcMain.Items)
            {
                if (item is SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem)
                    if ((item as SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem).Tag.ToString() == _coding.ToString())
                    {
                        isOpen = true;
                    }
            }
            SearchPeople2.lblSEarchPersonDef.Visibility = Visibility.Collapsed;
            return isOpen;
        }

        private void ShowCardexSearch(Int32 _CustomerId, Int64? _Coding)
        {
            try
            {
                Boolean isOpen = isTabForCustomerOpen(_Coding);
                int? _nullint = null;
                // An existing tab for this coding stops the method before any validation, so a
                // duplicate request does nothing.
                if (isOpen == true) return;
                // Maps type to a permission number: 1 to 89, 2 to 90, 3 to 91, 4 to 88, and any
                // other value to 0.
                var _permssion = (type == 1) ? 89 : ((type == 2) ? 90 : ((type == 3) ? 91 : ((type == 4) ? 88 : 0)));

                // Only the date parts are compared, so a start later than the end on the same day
                // passes. If either date is unset, the check is skipped.
                if (dtpStart.SelectedDateTime.HasValue && dtpEnd.SelectedDateTime.HasValue
                    && dtpStart.SelectedDateTime.Value.Date > dtpEnd.SelectedDateTime.Value.Date)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"),
                                System.Windows.MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // The customer is read from SearchPeople2 here, while the duplicate check above
                // used the _Coding argument.
                Controls.CardIndex.ucCurrencyCustomerCardex _ucCardexCustomer = new CardIndex.ucCurrencyCustomerCardex(SearchPeople2.CustomerCode,
                    dtpStart.SelectedDateTime, dtpEnd.SelectedDateTime,
                    cmbFloatCode.SelectedIndex > 0 ? new Nullable<int>((cmbFloatCode.SelectedItem as SharedDLL.fld_ControlClass.fld_AccountDocument.csFloatCode).floatCodeID) : _nullint,
                    frmPassShow);

                SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem TI = new SharedDLL.fld_Control.fld_OnDemandControl.CloseableTabItem();
                TI.Content = _ucCardexCustomer;
                // This Tag string is what isTabForCustomerOpen compares against on later calls.
                TI.Tag = SearchPeople2.CustomerCode.Customer_Coding.ToString();
                TI.Title = SearchPeople2.CustomerCode.Family;
                tbcMain.Items.Add(TI);
                // Focus is queued on the dispatcher, so it runs after the tab has been added and
                // this call returns.
                this.Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, string.Empty);
            }
        }

        /// <summary>
        /// Forwarded unchanged to every new kardex control that ShowCardexSearch creates.
        /// </summary>
        public Object frmPassShow;
        #endregion//Functions
        public Boolean ISCustomerOrCoding = false;
        public Boolean ISRemainMonthlyShow = false;
        private void SearchAccountCoding_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, string.Empty);
            }
        }
    }
}
