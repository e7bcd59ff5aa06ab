/*
 * Hosts a customer search control and a tab control that collects report tabs. Opentab hands off
 * to ShowCardexSearch. That method skips customers who already have a tab, checks the picked date
 * range, and builds one of three report controls depending on the type passed to the constructor.
 * Each new report goes into a closeable tab tagged with the customer coding, and that tab is then
 * focused.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Printing;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_Reports.fld_Bongah
{
    /// <summary>
    /// Interaction logic for UcReportPersonProductBongah.xaml
    /// </summary>
    public partial class UcReportPersonProductBongah : UserControl
    {
        /// <summary>
        /// Fixed at construction. ShowCardexSearch builds the person detail for 1, the customer
        /// cardex for 2 and the detail cardex for 3; any other value adds no tab.
        /// </summary>
        int type;
        csLanguageManage Lang = new csLanguageManage();
        public UcReportPersonProductBongah(int _type)
        {
            type = _type;
            InitializeComponent();
            // Gives the search control a reference back to this control.
            SearchPeople2.frmPass = this;
            SearchPeople2.ShowTextbox = true;
            SearchPeople2.lblSEarchPersonDef.Visibility = Visibility.Hidden;
        }

        private void SearchPeople2_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }
         
        /// <summary>
        /// Always returns false after trying to show the tab.
        /// </summary>
        public bool Opentab(int _idCu, long? _Coding)
            {
                ShowCardexSearch(_idCu, _Coding);
                return false;
            }

        #region Methode

        /// <summary>
        /// Matches a tab by comparing its Tag string with the coding string, the same form
        /// ShowCardexSearch stores in Tag; it also re-hides the search label as a side effect.
        /// </summary>
        private bool isTabForCustomerOpen(long? _coding)
        {
            bool outValue = false;
            foreach (var item in tbcMain.Items)
            {
                if (item is CloseableTabItem)
                    if ((item as CloseableTabItem).Tag.ToString() == _coding.ToString())
                    {
                        outValue = true;
                    }
            }
            SearchPeople2.lblSEarchPersonDef.Visibility = Visibility.Hidden;
            return outValue;
        }

        private void ShowCardexSearch(int _CustomerId, long? _Coding)
        {
            try
            {
                bool isTabForCustOpen = isTabForCustomerOpen(_Coding);
                if (isTabForCustOpen) return;

                // A missing start date becomes 1800-01-01, and the time is cut to 00:00:00 so the
                // start day is included in full.
                DateTime DateStart = dtpStart.SelectedDateTime ?? new DateTime(1800, 1, 1);
                var DateStartTime = new DateTime(DateStart.Year, DateStart.Month, DateStart.Day, 0, 0, 0);
                // A missing end date becomes now plus 100 years; 23:59:59 keeps the whole end day,
                // so an end of 5 March covers up to 5 March 23:59:59.
                DateTime DateEnd = dtpEnd.SelectedDateTime ?? (DateTime.Now).AddYears(100);
                var DateEndTime = new DateTime(DateEnd.Year, DateEnd.Month, DateEnd.Day, 23, 59, 59);
                // Checked only when both pickers have values, and only the dates are compared, so
                // a start and end on the same day pass.
                if (dtpStart.SelectedDateTime != null &&
                    dtpEnd.SelectedDateTime != null &&
                    (dtpStart.SelectedDateTime.Value.Date) > (dtpEnd.SelectedDateTime.Value.Date))
                {
                    //تاریخ شروع بزرگتر از تاریخ پایان می باشد
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.TheDateIsLargerThanTheDate", "تاریخ شروع بزرگتر از تاریخ پایان می باشد"), Lang.ChangLanguage("Message.Error", "خطا"), MessageBoxButton.OK,
                MessageBoxImage.Error);
                    return;
                }
                if (type == 1)
                {
                    // Receives the computed times, so the detail control always gets non-null
                    // dates from this path, even when the pickers are empty.
                    UcReportPersonDetailBongah ucPerson = new UcReportPersonDetailBongah(SearchPeople2.CustomerCode.Customer_Coding, SearchPeople2.CustomerCode.ID, SearchPeople2.CustomerCode.Mobile, SearchPeople2.CustomerCode.Address, DateStartTime, DateEndTime);
                    CloseableTabItem TI = new CloseableTabItem();
                    TI.Content = ucPerson;
                    // This Tag is what isTabForCustomerOpen compares against to prevent duplicate
                    // tabs.
                    TI.Tag = SearchPeople2.CustomerCode.Customer_Coding.ToString();
                    TI.Title = SearchPeople2.CustomerCode.Family;
                    tbcMain.Items.Add(TI);
                    // Focusing through BeginInvoke queues the call until the current work
                    // finishes, after the new tab has been added to the control.
                    this.Dispatcher.BeginInvoke(new System.Action(() => TI.Focus()), null);
                }
                else if (type == 2)
                {
                    UcReportCustomerCardexBongah ucCard = new UcReportCustomerCardexBongah(SearchPeople2.CustomerCode.ID, SearchPeople2.CustomerCode.Customer_Coding, DateStartTime, DateEndTime);
                    CloseableTabItem TI = new CloseableTabItem();
                    TI.Content = ucCard;
                    TI.Tag = SearchPeople2.CustomerCode.Customer_Coding.ToString();
                    TI.Title = SearchPeople2.CustomerCode.Family;
                    tbcMain.Items.Add(TI);
                    this.Dispatcher.BeginInvoke(new System.Action(() => TI.Focus()), null);
                }
                else if (type == 3)
                {
                    UcReportDetailCardexBongah ucCard = new UcReportDetailCardexBongah(SearchPeople2.CustomerCode.ID,
                        SearchPeople2.CustomerCode.Customer_Coding,SearchPeople2.CustomerCode.Name, SearchPeople2.CustomerCode.Family, DateStartTime, DateEndTime);
                    CloseableTabItem TI = new CloseableTabItem();
                    TI.Content = ucCard;
                    TI.Tag = SearchPeople2.CustomerCode.Customer_Coding.ToString();
                    TI.Title = SearchPeople2.CustomerCode.Family;
                    tbcMain.Items.Add(TI);
                    this.Dispatcher.BeginInvoke(new System.Action(() => TI.Focus()), null);
                }
 
               
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

    }
}
