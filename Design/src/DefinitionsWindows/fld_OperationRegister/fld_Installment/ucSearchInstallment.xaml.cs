/*
 * Lists installment records matching the text in txtSearch and opens a chosen one for receiving
 * payment. The list is refilled by Search on construction, on Loaded and on every key in the
 * search box that is not used for navigation. Enter in the search box selects the first row and
 * moves focus to the list. Enter or a double-click on the list then opens a closable tab in
 * tbcMain that hosts ucReciveInstalment for that installment. The Clearing flag, set only by the
 * bool constructor, is passed to every tab this control opens.
 */
using DataBase;
using DataBase.GetFromDatabase;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
using Design.DefinitionsWindows.fld_OperationRegister.fld_Pay;
using SharedDLL;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_Installment
{
    /// <summary>
    /// Interaction logic for ucSearchInstallment.xaml
    /// </summary>
    public partial class ucSearchInstallment : UserControl
    {
        /// <summary>
        /// One query object is shared by every Search call.
        /// </summary>
        GetInstallment LoadOperation = new GetInstallment();
        bool Clearing = false;
        public ucSearchInstallment()
        {
            try
            {
                InitializeComponent();
                Search();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        public ucSearchInstallment(bool _Clearing)
        {
            try
            {
                // Assigned before Search so that any tab opened later receives the chosen mode.
                Clearing = _Clearing;
                InitializeComponent();
                Search();
                txbHeader.Text = "تسویه کامل اقساط";
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        public void Search()
        {
            try
            {
                // Drops the old list before the result of the new query is bound.
                lsvInstallment.ItemsSource = null;
                lsvInstallment.ItemsSource = LoadOperation.GetReciveInstallmentSearch(txtSearch.Text);


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// With 3 rows, Down at index 1 moves to 2, but Down at index 2 fails the bound check and
        /// falls through to Search.
        /// </summary>
        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Focus moves to the list, so the next Enter is handled by lsvInstallment_KeyUp_1
                // and opens the selected row.
                lsvInstallment.SelectedIndex = 0;
                lsvInstallment.Focus();
            }
            else if (e.Key == Key.Down && lsvInstallment.SelectedIndex < lsvInstallment.Items.Count - 1)
                lsvInstallment.SelectedIndex++;
            else if (e.Key == Key.Up && lsvInstallment.SelectedIndex > 0)
                lsvInstallment.SelectedIndex--;
            else
                Search();
        }

        private void lsvInstallment_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            ShowInstalment();
        }

        private void lsvInstallment_KeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ShowInstalment();
            }
        }

        private void ShowInstalment()
        {
            // Nothing happens when no row is selected; otherwise the row is read as csInstalment
            // for its name and Id.
            if (lsvInstallment.SelectedItem != null)
            {
                TabItem tab = new TabItem();
                ucClosableTab uc = new ucClosableTab(tbcMain, tab);
                uc.lblName.Content = (lsvInstallment.SelectedItem as SharedDLL.fld_ControlClass.fld_Installment.csInstalment).CustomerName;
                tab.Header = uc;
                // Besides the Id and mode, the new control gets a fresh ucReceive and this search
                // control.
                ucReciveInstalment userControl = new ucReciveInstalment((lsvInstallment.SelectedItem as SharedDLL.fld_ControlClass.fld_Installment.csInstalment).Id, Clearing, new ucReceive(), this);
                tab.Content = userControl;
                // Marking the tab as selected before adding it makes it the active tab once it is
                // added.
                tab.IsSelected = true;
                tbcMain.Items.Add(tab);
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Refreshes the list each time the control is loaded, not only when it is constructed.
            Search();
        }

        private void tbcitemSearch_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
