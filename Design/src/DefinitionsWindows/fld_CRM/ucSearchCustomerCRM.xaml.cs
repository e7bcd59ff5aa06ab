/*
 * A user control that hosts a customer search control and opens one closeable tab per customer,
 * each holding a contact-entry form. Opentab passes its arguments to ShowCardexSearch.
 * ShowCardexSearch first asks isTabForCustomerOpen whether a tab tagged with that coding already
 * exists. Only if none exists does it build a new tab, using the customer currently selected in
 * SearchPeople2. The search label is hidden in the constructor and again on every duplicate check.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_CRM
{
    /// <summary>
    /// Interaction logic for ucSearchCustomerCRM.xaml
    /// </summary>
    public partial class ucSearchCustomerCRM : UserControl
    {
        private int type;
        private csLanguageManage Lang = new csLanguageManage();
        public bool ISCustomerOrCoding = false;
        public ucSearchCustomerCRM()
        {
            try
            {

                InitializeComponent();

                SearchPeople2.frmPass = this;
                SearchPeople2.ShowTextbox = true;
                SearchPeople2.lblSEarchPersonDef.Visibility = Visibility.Hidden;

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");

            }
        }

        private void SearchPeople2_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }
      

        /// <summary>
        /// Returns false in every case. The tab is opened, or left alone if one already exists,
        /// only as a side effect of ShowCardexSearch.
        /// </summary>
        public bool Opentab(int _idCu, long? _Coding)
        {
            ShowCardexSearch(_idCu, _Coding);
            return false;
        }

        /// <summary>
        /// Compares each CloseableTabItem's Tag text with the coding's text and skips other tab
        /// items. A null coding becomes an empty string, so it matches only a tab whose Tag text is
        /// empty. The loop keeps scanning after a match.
        /// </summary>
        private bool isTabForCustomerOpen(long? _coding)
        {
            bool find = false;
            foreach (var item in tbcMain.Items)
            {
                if (item is CloseableTabItem)
                    if ((item as CloseableTabItem).Tag.ToString() ==_coding.ToString())
                    {
                        find = true;
                    }
            }
            SearchPeople2.lblSEarchPersonDef.Visibility = Visibility.Hidden;
            return find;
        }


        private void ShowCardexSearch(int _CustomerId, long? _Coding)
        {
            try
            {
                // When a tab with this coding exists, the method returns without adding a tab and
                // without focusing the existing one.
                bool isOpen = isTabForCustomerOpen(_Coding);
                if (isOpen)
                    return;
                // The new tab's content, Tag and title come from SearchPeople2's selected
                // customer, not from the method's arguments. The Tag set here is the value
                // isTabForCustomerOpen compares later.
                var insertCustomer = new ucinsertContactCRM(SearchPeople2.CustomerCode.ID);
                var TI = new CloseableTabItem();
                TI.Content = insertCustomer;
                TI.Tag = SearchPeople2.CustomerCode.Customer_Coding.ToString();
                TI.Title = SearchPeople2.CustomerCode.Family;
                tbcMain.Items.Add(TI);
                // Focus is queued on the dispatcher, so it runs after the Add has been processed
                // rather than inside this call.
                this.Dispatcher.BeginInvoke(new Action(() => { TI.Focus(); }));


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }
    }
}
