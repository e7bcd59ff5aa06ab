/*
 * Lists car drivers loaded from the database, filtered by the search text, and opens a chosen
 * driver in a closable tab. Search reloads the whole CarDriver table on each call, narrows it in
 * memory by FullName, and rebinds the list view; it runs on load, on the button and on every key
 * release in the search box. A double-click or Return on the list calls ShowDriver, which adds a
 * tab keyed by the driver's ID, or focuses the existing tab with that key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using SharedDLL;
using DataBase;
using System.Windows.Threading;
using System.Windows.Controls.DataVisualization.Charting;
using MarkupConverter;
using System.Windows.Media.Effects;
using SharedDLL.Model.Bongah;
using Design.DefinitionsWindows.fld_Definitions.fld_StoreProduct;
namespace Design.DefinitionsWindows.fld_Bongah
{
    /// <summary>
    /// Interaction logic for ucDriverEdit.xaml
    /// </summary>
    public partial class ucDriverEdit : UserControl
	{
        /// <summary>
        /// Result of the last Search; replaced as a whole on each call, never appended to.
        /// </summary>
        List<CarDriver> listCarDriver;

		public ucDriverEdit()
		{
			this.InitializeComponent();

		}

        /// <summary>
        /// Searching at load fills the list with every driver, since empty text skips the name
        /// filter.
        /// </summary>
        private void txtSearch_Loaded_1(object sender, RoutedEventArgs e)
        {
            txtSearch.Focus();
            Search();
        }
        private void btnSearch_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                Search();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void lsvDriver_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ShowDriver();
        }
        /// <summary>
        /// Set only by ShowDriver; -1 and 0 mean no driver has been opened yet.
        /// </summary>
        int indexlsv = -1;
        int cardriveId = 0;
        private void ShowDriver()
        {

            try
            {
                // SelectedIndex is -1 when no row is selected, so nothing opens.
                if (lsvDriver.SelectedIndex != -1)
                {
                    indexlsv = lsvDriver.SelectedIndex;


                    CarDriver cd = lsvDriver.SelectedItem as CarDriver;

                    TabItem ti = new TabItem();
                    // The tab name is the identity key: driver 12 gives "tb12", so opening driver
                    // 12 again matches the tab already shown.
                    ti.Name = "tb" + cd.CarDriverID.ToString();
                    cardriveId = cd.CarDriverID;
                    bool tf = false;
                    int tfinde = -1;
                    ucDrivers ucDriver = new ucDrivers(this.cardriveId, cd.Customer_ID, cd);
                    ti.Content = ucDriver;
                    // Remembers the index of the matching tab; the cast expects every item in
                    // tbcMain to be a TabItem.
                    for (int i = 0; i < tbcMain.Items.Count; i++)
                    {
                        if ((tbcMain.Items[i] as TabItem).Name == ti.Name)
                        {
                            tfinde = i;
                            tf = true;
                        }
                    }

                    foreach (object item in tbcMain.Items)
                    {
                        if ((item as TabItem).Name == ti.Name)
                            tf = true;
                    }
                    if (!tf)
                    {
                        // The header control gets tbcMain and this tab item, and its label shows
                        // the driver's full name.
                        ucClosableTab tab = new ucClosableTab(tbcMain, ti);
                        tab.lblName.Content = cd.FullName;
                        ti.Header = tab;
                        ti.IsSelected = true;
                        tbcMain.Items.Add(ti);
                    }
                    else
                    {
                        (tbcMain.Items[tfinde] as TabItem).Focus();
                    }

                    tf = false;

                }
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }




        }

        private void Search()
        {
            try
            {

                // ToList reads all rows before the context is disposed, so the filtering below
                // runs in memory.
                using (var _db = new BongahDataContext())
                {
                    listCarDriver = _db.CarDriver.ToList();

                }
                // Contains is case-sensitive: "ab" matches "xaby" but not "XABY".
                if (txtSearch.Text.Trim() != "")
                    listCarDriver = listCarDriver.Where(c => c.FullName.Contains(txtSearch.Text.Trim())).ToList();

                // Clearing ItemsSource first drops the old binding before the new list is
                // attached.
                lsvDriver.ItemsSource = null;
                lsvDriver.ItemsSource = listCarDriver;

            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void lsvDriver_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                ShowDriver();
        }

        private void txtSearch_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {

                // Every key release queries the database again.
                Search();
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }
        }

        private void txtSearch_GotFocus_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Switches the keyboard input language to the culture with identifier 1065 when
                // the box gains focus; any failure goes to ClassExceptions.
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = System.Windows.Forms.InputLanguage.FromCulture(System.Globalization.CultureInfo.GetCultureInfo(1065));
            }
            catch (Exception ex) { ClassExceptions.exeption(ex, ""); }

        }
    }
}
