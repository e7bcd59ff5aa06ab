/*
 * Lets the user choose which message rows in the shared csAllMethod.lstWizard are sent by setting
 * each row's Active flag, then passes the active rows to winDelayMessage. Some controls set a base
 * selection: all rows, no rows, or rows with one of two CustomerVaziatHesab values, each writing
 * every row's flag. Others are narrowing filters (a valid mobile number, one row per SendNumber)
 * that only turn rows off. When a base selection is picked or a filter is cleared, Uncheckedchk
 * rebuilds the flags in that order so stacked filters are applied again. The search box swaps
 * ItemsSource between the full shared list and a filtered copy.
 */
using Design.DefinitionsWindows.fld_MessageProject.Classes;
using Microsoft.Win32;
using SharedDLL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;

namespace Design.DefinitionsWindows.fld_MessageProject
{
    /// <summary>
    /// Interaction logic for ucCustomerListSend.xaml
    /// </summary>
    public partial class ucCustomerListSend : UserControl
    {
        public ucCustomerListSend()
        {
            InitializeComponent();
        }
        #region Events
        private void btnNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The wizard is modal, so this handler returns only after the wizard closes.
                winWizardMessage _window = new winWizardMessage();
                _window.ShowDialog();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnSend_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Sending works from the list the control shows, so while a search is active only
                // matching rows are considered, not all of csAllMethod.lstWizard.
                if (lstWizardMessage.ItemsSource != null)
                {
                    List<csManageMessage> lst = new List<csManageMessage>();
                    lst = (lstWizardMessage.ItemsSource as List<csManageMessage>).Where(p => p.Active == true).ToList();
                    // No dialog opens when no shown row is Active.
                    if (lst.Any())
                    {
                        winDelayMessage _window = new winDelayMessage(2, "", "", lst); _window.ShowDialog();
                    }

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        private void btnHelp_Click(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Each keystroke filters the full csAllMethod.lstWizard, so a longer query narrows the
        /// rows shown and a shorter one widens them again. Clearing the box or restoring the
        /// placeholder goes back to the full csAllMethod.lstWizard. Matching ignores case and
        /// surrounding spaces.
        /// </summary>
        private void txtSearchShowMessage_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Text can change while InitializeComponent is still running, before
                // lstWizardMessage is assigned, which is why the null guard is here.
                if (lstWizardMessage != null)
                {
                    // The placeholder counts as an empty query, so when LostFocus writes it back,
                    // this handler shows the full list again.
                    if (txtSearchShowMessage.Text.Trim() != "" && txtSearchShowMessage.Text.Trim() != "نام_موبایل_تلفن")
                    {
                        List<csManageMessage> lst = csAllMethod.lstWizard;
                        // The three phone fields use ?. with == true, so a null field counts as no
                        // match. For example, the query " 0912 " becomes "0912" and matches a
                        // Mobile of "09121234567".
                        lstWizardMessage.ItemsSource = lst.Where(p => p.CustomerName.Trim().ToLower().Contains(txtSearchShowMessage.Text.Trim().ToLower()) || p.Mobile?.Trim().ToLower().Contains(txtSearchShowMessage.Text.Trim().ToLower()) == true || p.CustomerMob2?.Trim().ToLower().Contains(txtSearchShowMessage.Text.Trim().ToLower()) == true || p.CustomerTell?.Trim().ToLower().Contains(txtSearchShowMessage.Text.Trim().ToLower()) == true).ToList();
                    }
                    else
                    {
                        // Clearing first makes the control rebind even when the same list object
                        // was already assigned, because a dependency property set to its current
                        // value raises no change.
                        lstWizardMessage.ItemsSource = null;
                        lstWizardMessage.ItemsSource = csAllMethod.lstWizard;
                    }
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void txtSearchShowMessage_GotFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Removes the placeholder on focus so the user types into an empty box. An actual
                // query is left alone.
                if (txtSearchShowMessage.Text.Trim() == "نام_موبایل_تلفن")
                {
                    txtSearchShowMessage.Text = "";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void txtSearchShowMessage_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Writing the placeholder back raises TextChanged, which shows the full list.
                if (txtSearchShowMessage.Text.Trim() == "")
                {
                    txtSearchShowMessage.Text = "نام_موبایل_تلفن";
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void rdbCustomerMob_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Applies the mobile filter directly to the current flags, so it narrows whatever
                // selection is already in place.
                CustomerMobChecked();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
         /// <summary>
         /// Only narrows rows that are already Active and never turns a row on. A row stays active
         /// if any of Mobile, CustomerMob2 or CustomerTell matches. The pattern accepts 11
         /// characters: a three-digit prefix and 8 digits, or the four-digit one and 7 digits.
         /// </summary>
         void CustomerMobChecked()
        {
            try
            {
                if (lstWizardMessage != null)
                {
                    // Walks the shared list rather than ItemsSource, so rows hidden by a search
                    // are filtered too.
                    foreach (csManageMessage item in csAllMethod.lstWizard)
                    {
                        if (item.Active == true)
                        {
                            // For example, "09121234567" matches as 091 followed by 8 digits.
                            // "0912123456" has only 10 characters and fails, so the row goes off
                            // unless CustomerMob2 or CustomerTell matches.
                            if (Regex.IsMatch(item.Mobile ?? "", @"^(((091)|(093)|(092))\d{8}|(0902)\d{7})$") || Regex.IsMatch(item.CustomerMob2 ?? "", @"^(((091)|(093)|(092))\d{8}|(0902)\d{7})$") || Regex.IsMatch(item.CustomerTell ?? "", @"^(((091)|(093)|(092))\d{8}|(0902)\d{7})$")) item.Active = true;
                            else item.Active = false;
                        }

                    } lstWizardMessage.Items.Refresh();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void rdbCustomerMob_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                Uncheckedchk();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        void Uncheckedchk()
        {
            try
            {
                // Only the first checked base selection in this order runs. Each one writes every
                // row's flag, which gives the filters below a fresh starting point.
                if (rdbSelectAll != null && rdbSelectAll.IsChecked.Value)
                {
                    AllCustomerChecked();
                }
                else if (rdbonSelect != null && rdbonSelect.IsChecked.Value)
                {
                    UnselectAllCustomer();
                }
                else if (edbBedCustomer != null && edbBedCustomer.IsChecked.Value)
                {
                    SelectAllBedPerson();
                }
                else if (rdbBesCustomer != null && rdbBesCustomer.IsChecked.Value)
                {
                    SelectAllBesPerson();
                }
                // Filters run after the base selection because they only turn rows off. Run before
                // it, their effect would be overwritten.
                if (rdbCustomerMob != null && rdbCustomerMob.IsChecked.Value)
                {
                    CustomerMobChecked();
                }
                // The SendNumber check runs last, so it only keeps one row per number among rows
                // the earlier steps left active.
                if (chkUniqNum != null && chkUniqNum.IsChecked.Value)
                {
                    CheckUniqNum();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void rdbSelectMobTwo_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                MobTwoChecked();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }
        void MobTwoChecked()
        {
            try
            {
                if (lstWizardMessage != null)
                {
                    foreach (csManageMessage item in csAllMethod.lstWizard)
                    {
                        if (item.Active == true)
                        {
                            // Narrower than CustomerMobChecked: only CustomerMob2 is tested.
                            // Uncheckedchk does not call this method, so rebuilding a selection
                            // does not apply it again.
                            if (Regex.IsMatch(item.CustomerMob2 ?? "", @"^(((091)|(093)|(092))\d{8}|(0902)\d{7})$")) item.Active = true;
                            else item.Active = false;
                        }
                    } lstWizardMessage.Items.Refresh();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void rdbSelectMobTwo_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                Uncheckedchk();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }

        }
        private void txtStartRow_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            // Keeps the end row at least one above the start row.
            int numIncre = 1;
            try
            {
                if (txtStartRow != null && txtEndRow != null)
                {
                    // For example, with start 10 and end 10, end becomes 11. With start 10 and end
                    // 12, end is left unchanged.
                    if (txtEndRow.Value <= txtStartRow.Value && txtEndRow.Value != null && txtStartRow.Value != null) txtEndRow.Value = txtStartRow.Value + numIncre;
                    // Raising the minimum stops the user from moving the end value back to or
                    // below the start value.
                    txtEndRow.Minimum = txtStartRow.Value + numIncre;
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        private void chkUniqNum_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                CheckUniqNum();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rows with an empty SendNumber are turned off. A row is also turned off when the next row
        /// in SendNumber order has the same SendNumber, so among rows with equal numbers only
        /// one row stays active. Rows are never turned back on here, so clearing this filter
        /// relies on Uncheckedchk rebuilding the selection.
        /// </summary>
        void CheckUniqNum()
        {
            try
            {
                // Sorting puts equal SendNumbers next to each other, so each duplicate can be
                // found by comparing a row with the next one.
                List<csManageMessage> lstSorted = csAllMethod.lstWizard.OrderBy(o => o.SendNumber).ToList();
                for (int i = 0; i < lstSorted.Count; i++)
                {
                    if (lstSorted[i].SendNumber == "")
                    {
                        lstSorted[i].Active = false;
                    }
                    // For example, sorted numbers "", "111", "111", "222" turn off row 0 (empty)
                    // and row 1 (same as row 2). Rows 2 and 3 stay as they were, so the last row
                    // of each equal run survives.
                    if (lstSorted[i].SendNumber != "" && i < lstSorted.Count - 1)
                    {
                        if (lstSorted[i].SendNumber == lstSorted[i + 1].SendNumber)
                        {
                            lstSorted[i].Active = false;

                        }
                    }
                }
                // The sorted copy only sets the order of the checks. The flags it changed belong
                // to the rows the list displays, and Refresh redraws them.
                lstWizardMessage.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void chkUniqNum_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                Uncheckedchk();
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        private void lstWizardMessage_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list starts with no rows. It fills when txtSearchShowMessage_TextChanged
                // assigns csAllMethod.lstWizard or a filtered copy.
                lstWizardMessage.ItemsSource = null;
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        private void chkCon_Checked(object sender, RoutedEventArgs e)
        {
            // Uses the list's SelectedItem rather than a row taken from sender, then refreshes so
            // the bound cells redraw with the new flag.
            try
            {
                (lstWizardMessage.SelectedItem as csManageMessage).Active = true;
                lstWizardMessage.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        private void chkCon_Unchecked(object sender, RoutedEventArgs e)
        {
            // Same as chkCon_Checked but clears Active on the SelectedItem.
            try
            {
                (lstWizardMessage.SelectedItem as csManageMessage).Active = false;
                lstWizardMessage.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }
        private void chkCon_Loaded(object sender, RoutedEventArgs e)
        {
        }
        private void Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (lstWizardMessage.SelectedIndex != -1)
                {
                    // The static MobSend and Message are reset before the dialog opens and read
                    // back after it closes. Whatever they hold then, including empty strings, is
                    // copied into the selected row's SendNumber and Message.
                    winEditMessageList.MobSend = ""; winEditMessageList.Message = ""; winEditMessageList _window = new winEditMessageList(lstWizardMessage.SelectedItem as csManageMessage); _window.ShowDialog(); (lstWizardMessage.SelectedItem as csManageMessage).Message = winEditMessageList.Message; (lstWizardMessage.SelectedItem as csManageMessage).SendNumber = winEditMessageList.MobSend; lstWizardMessage.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void Report_Click(object sender, RoutedEventArgs e)
        {

        }

        #endregion

        private void rdbSelectAll_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Picking this base selection goes through Uncheckedchk so the active filters are
                // applied again on top of it.
                Uncheckedchk();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        void AllCustomerChecked()
        {
            try
            {
                if (lstWizardMessage != null)
                {
                    foreach (csManageMessage item in csAllMethod.lstWizard)
                    {
                        // Sets every row active, including rows hidden by the current search.
                        item.Active = true;
                    }
                    lstWizardMessage.Items.Refresh();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void rdbonSelect_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Uncheckedchk();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        void UnselectAllCustomer()
        {
            try
            {

                if (lstWizardMessage != null)
                {
                    foreach (csManageMessage item in csAllMethod.lstWizard)
                    {
                        // Clears every row, including rows hidden by the current search.
                        item.Active = false;
                    }
                    lstWizardMessage.Items.Refresh();
                }
                // With nothing selected the filters have nothing to narrow, so they are disabled.
                // Unchecking them raises their Unchecked handlers, which run Uncheckedchk again
                // while all rows are already off.
                rdbCustomerMob.IsEnabled = false;
                chkUniqNum.IsEnabled = false;
                rdbCustomerMob.IsChecked = false;
                chkUniqNum.IsChecked = false;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void edbBedCustomer_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Uncheckedchk();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        void SelectAllBedPerson()
        {
            try
            {
                foreach (csManageMessage item in csAllMethod.lstWizard)
                {
                    // Rows with this CustomerVaziatHesab value go on and every other row goes off,
                    // replacing the previous selection.
                    if (item.CustomerVaziatHesab == "بدهکار")
                    {
                        item.Active = true;
                    }
                    else
                    {
                        item.Active = false;
                    }
                }

                lstWizardMessage.Items.Refresh();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void rdbBesCustomer_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                Uncheckedchk();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
        void SelectAllBesPerson()
        {
            try
            {

                foreach (csManageMessage item in csAllMethod.lstWizard)
                {
                    // Same as SelectAllBedPerson but for the other CustomerVaziatHesab value.
                    if (item.CustomerVaziatHesab == "بستانکار")
                    {
                        item.Active = true;
                    }
                    else
                    {
                        item.Active = false;
                    }
                }
                lstWizardMessage.Items.Refresh();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void rdbonSelect_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Re-enables the two filters that UnselectAllCustomer disabled. Their checked
                // state stays cleared until the user checks them again.
                rdbCustomerMob.IsEnabled = true;
                chkUniqNum.IsEnabled = true;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void check_Checked(object sender, RoutedEventArgs e)
        {
            // Same as chkCon_Checked: acts on the list's SelectedItem.
            try
            {
                (lstWizardMessage.SelectedItem as csManageMessage).Active = true;
                lstWizardMessage.Items.Refresh();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
    }
}
