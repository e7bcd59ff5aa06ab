/*
 * Lists the banks from RepositoryService in a grid that the search box filters by name. Keyboard
 * focus stays in the box: Up and Down move the grid selection, and Return or a double-click picks
 * a row. SelectBank stores the pick in Selected and closes the window, so callers read Selected
 * after the window has closed; it stays null when nothing was picked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL.fld_ControlClass.fld_Repository;

namespace SharedDLL.fld_Control.Common
{
    /// <summary>
    /// Interaction logic for winBankSelector.xaml
    /// </summary>
    public partial class winBankSelector : Window
    {
        private List<Bank> Banks;
        public Bank Selected { get; private set; }
        public winBankSelector() : base ()
        {
            InitializeComponent();
            Selected = null;
            

            int cnt = 1;
 

            // Each copy gets a running number in Bank_Tell. ToList enumerates the projection once,
            // so three banks get "1", "2" and "3" in repository order, and the numbers stay with
            // their rows when the list is filtered.
            Banks = new RepositoryService().GetBank().Select(p => new Bank()
            {
                Bank_ID = p.Bank_ID,
                Bank_Name = p.Bank_Name,
                Bank_Tell = (cnt++).ToString()

            }).ToList();



            dtgBanks.ItemsSource = Banks;
            txtSearch.Focus();
        }
        private void txtSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                SelectBank();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                if (dtgBanks.SelectedIndex > 0) dtgBanks.SelectedIndex--;
            }
            else if (e.Key == Key.Down)
            {
                int index = dtgBanks.SelectedIndex;
                // count is null when ItemsSource is not a List<Bank>, and then index < count is
                // false, so nothing moves. With three rows count is 2, so the selection stops at
                // index 2.
                int? count = (dtgBanks.ItemsSource as List<Bank>)?.Count - 1;
                if (index < count) dtgBanks.SelectedIndex++;
            }
        }
        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Matching is a case-insensitive substring test on the untrimmed text, so "ab" finds
            // "Cab". Only an all-blank box brings back the full list. A non-empty result also
            // preselects its first row, so Return works without touching the grid.
            if (txtSearch.Text.Trim() == "") dtgBanks.ItemsSource = Banks;
            else
            {
                List<Bank> data = Banks.Where(p =>
                   p.Bank_Name.ToUpperInvariant().Contains(txtSearch.Text.ToUpperInvariant())).ToList();
                dtgBanks.ItemsSource = data;
                if (data.Any()) dtgBanks.SelectedIndex = 0;
            }
        }
        private void dtgBank_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SelectBank();
        }
        private void SelectBank()
        {
            List<Bank> data = dtgBanks.ItemsSource as List<Bank>;
            // One remaining row with no selection counts as picked. In every other case an empty
            // selection leaves Selected null, yet the window still closes.
            if (dtgBanks.SelectedItem == null && data?.Count == 1)
            {
                Selected = data.First();
            }
            else
            {
                Selected = dtgBanks.SelectedItem as Bank;
            }

            Close();
        }
        private void dtgBank_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                SelectBank();
                e.Handled = true;
            }
        }
    }
}
