/*
 * A WPF user control for finding a car driver by typing words and picking one from a DevExpress
 * grid. The constructor calls SearchDriver while the box is still empty, which loads every driver
 * into lstAllDriver, and then restores the grid's column layout under key 171. Collapsing the
 * expander saves the layout under the same key. Typing reruns SearchDriver, which filters the
 * cached list in memory, while an empty box reloads the full list from GetCarDriver. Clicking a
 * row or pressing Enter in the grid stores the chosen driver in DriverCode and shows its name in a
 * label.
 */
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.Model;
using SharedDLL.Model.Bongah;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace SharedDLL.fld_Control.fld_SearchControl
{
    /// <summary>
    /// Interaction logic for ucSearchDriver.xaml
    /// </summary>
    public partial class ucSearchDriver : UserControl
    {
        /// <summary>
        /// Set to false while the constructor runs and to true after the first load; nothing shown
        /// here reads it.
        /// </summary>
        public bool flagLoad { get; set; }
        public bool ShowTextbox = false;
        /// <summary>
        /// Holds the last picked driver. It starts as an empty CarDriver, not null, but becomes
        /// null if the picked row's id is not found in lstAllDriver.
        /// </summary>
        public CarDriver DriverCode = new CarDriver();

        /// <summary>
        /// Cache that word searches filter; it is refreshed only when the search box is empty.
        /// </summary>
        List<CarDriver> lstAllDriver = new List<CarDriver>();
        public object frmPass;
        public object frmPass_EditPeople;
        public ucSearchDriver()
        {

            try
            {
                flagLoad = false;
                InitializeComponent();
                txtSearchDriverName.Focus();
                // The box is empty at construction, so this takes the else branch and fills
                // lstAllDriver from GetCarDriver.
                SearchDriver();

                flagLoad = true;
                var flb = new csSettDevGrid();
                // Key 171 must match the key used in Expander_Collapsed_1, or saved layouts won't
                // be found.
                flb.LoadGridSetting(treeDevSearchDriver.Columns.ToList(), 171);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }


        public void SearchDriver()
        {
            try
            {

                // Text made only of spaces counts as empty and triggers a full reload instead of a
                // filter.
                if (txtSearchDriverName.Text.Trim() != string.Empty)
                {
                    var sq1 = txtSearchDriverName.Text.ToUpper().Split(' ').ToList();
                    // Splitting on single spaces leaves empty entries for repeated spaces, e.g.
                    // "ali  12" gives ALI, empty, 12; they are dropped here.
                    var myDat = sq1.Where(w => w != "").ToList();
                    // Each word of the split list above must appear somewhere in the four fields
                    // glued together with no separator, so "ali 12" matches a driver whose name
                    // holds "ali" and whose car number holds "12".
                    var stTeticket = lstAllDriver.Where(w => myDat.All(d => (w.FullName + w.CarNumber + w.CellPhone + w.OfficeName).ToUpper().Contains(d))).ToList();
                    treeDevSearchDriver.ItemsSource = null;
                    treeDevSearchDriver.ItemsSource = stTeticket;
                }
                else
                {

                    // A fresh list replaces the cache, so later word searches see drivers added
                    // since the last reload.
                    lstAllDriver = (new GetCarDriver().fillCarDriver()).ToList();
                    treeDevSearchDriver.ItemsSource = null;
                    treeDevSearchDriver.ItemsSource = lstAllDriver;


                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        #region event






        private void treeDevSearchDriver_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {

        }

        private void treeDevSearchDriver_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            try
            {

                // Enter acts as a click on the selected row, then keeps focus on the grid.
                if (e.Key == Key.Return)
                {
                    // Passing null is possible because the click handler never reads its event
                    // args.
                    treeDevSearchDriver_MouseLeftButtonUp(treeDevSearchDriver, null);
                    treeDevSearchDriver.Focus();
                }
                else if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Right || e.Key == Key.Left || e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl)
                {
                }
                else
                {
                    // Any key other than arrows and Ctrl sends focus back to the search box, so
                    // typing in the grid continues the search.
                    txtSearchDriverName.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void treeDevSearchDriver_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
        }

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                var flb = new csSettDevGrid();
                // Saves the current column layout under the same key 171 that the constructor
                // loads.
                flb.SaveGridSetting(treeDevSearchDriver.Columns.ToList(), 171);

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearchDriverName_TextChanged(object sender, TextChangedEventArgs e)
        {
            SearchDriver();
        }

        private void txtSearchDriverName_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Down arrow moves from the box into the grid; together with the grid's key
                // handler this lets the user switch between them by keyboard.
                if (e.Key == Key.Down)
                {
                    treeDevSearchDriver.Focus();
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                txtSearchDriverName.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnSearchCu_Click(object sender, RoutedEventArgs e)
        {
            SearchDriver();
        }

        #endregion

        private void treeDevSearchDriver_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (treeDevSearchDriver.SelectedItem != null)
                {
                    CarDriver cutmersearch = treeDevSearchDriver.SelectedItem as CarDriver;
                    lblSEarchPersonDef.Visibility = Visibility.Visible;
                    lblSEarchPersonDef.Text = cutmersearch.FullName.ToString();
                    // DriverCode is looked up by CarDriverID in the cache rather than taken from
                    // the row itself; if there is no match it becomes null.
                    DriverCode = lstAllDriver.Where(w => w.CarDriverID == cutmersearch.CarDriverID).FirstOrDefault();
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }


        }
    }
}
