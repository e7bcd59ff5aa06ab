/*
 * Lets the user pick one storage from a grid that a search box filters, and returns the choice
 * through Selected once the window closes. The constructor loads all storages once into a local
 * list. Typing filters that list, and arrow keys in the search box move the grid selection. Return
 * or a double-click calls SelectStorage, which sets Selected and closes the window.
 */
using SharedDLL.fld_ControlClass.fld_Repository;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using AccountingDataContext;

namespace SharedDLL.fld_Control.Common
{
    public partial class winStorageSelector : Window
    {
        public Storage Selected { get; private set; }


        List<Storage> Storages;
        public winStorageSelector()
        {
            InitializeComponent();
            Selected = null;
            var cnt = 1;
            // Projects each storage into a new Storage holding only ID and name, and reuses
            // Storage_Tell as a 1-based row number in text: the first storage gets "1", the second
            // "2".
            Storages = (from p in new RepositoryService().GetStorage()
                        select new Storage
                        {
                            Storage_ID = p.Storage_ID,
                            Storage_Name = p.Storage_Name,
                            Storage_Tell = (cnt++).ToString()
                        }).ToList();
            dtgStorage.ItemsSource = Storages;
            txtSearch.Focus();
            FontFamily = SharedClassStatic.fontfamily;
            FontSize = SharedClassStatic.fontsize;
        }




        private void txtSearch_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (txtSearch.Text.Trim() == "")
                dtgStorage.ItemsSource = Storages;
            else
            {
                // Matching is a case-insensitive substring test on the untrimmed text, while the
                // blank check trims, so "  " shows all rows but " a" matches only names containing
                // a space before an a.
                var FilteredStorages = Storages.Where(p => p.Storage_Name.ToUpperInvariant().Contains(txtSearch.Text.ToUpperInvariant())).ToList();
                dtgStorage.ItemsSource = FilteredStorages;
                if (FilteredStorages.Any())
                    dtgStorage.SelectedIndex = 0;
            }

        }

        private void dtgStorage_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            SelectStorage();
        }

        private void SelectStorage()
        {
            // When nothing is selected and exactly one row is shown, that row is taken; otherwise
            // Selected is the grid's selection, which may be null, and the window closes either
            // way.
            var _list = dtgStorage.ItemsSource as List<AccountingDataContext.Storage>;
            if (dtgStorage.SelectedItem == null && _list?.Count == 1)
            {
                Selected = _list.First();
            }
            else
            {
                Selected = dtgStorage.SelectedItem as Storage;

            }
            Close();
        }

        private void txtSearch_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                SelectStorage();
                e.Handled = true;
            }
            else if (e.Key == Key.Up)
            {
                if (dtgStorage.SelectedIndex > 0)
                    dtgStorage.SelectedIndex--;
            }
            else if (e.Key == Key.Down)
            {
                var selectedIndex = dtgStorage.SelectedIndex;
                var _list = dtgStorage.ItemsSource as List<AccountingDataContext.Storage>;
                // A null ItemsSource makes this comparison false, so Down does nothing; with no
                // selection (-1), Down selects the first row.
                if (selectedIndex < _list?.Count - 1)
                    dtgStorage.SelectedIndex++;
            }
        }

        private void dtgStorage_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                SelectStorage();
                e.Handled = true;
            }
        }
    }
}
