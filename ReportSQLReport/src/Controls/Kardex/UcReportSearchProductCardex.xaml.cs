/*
 * Builds the kardex search screen: the user sets filters (store, unit, date and time range,
 * customer, product attribute values, relocation and child-operation options) and each request
 * opens a new report tab for one product. The constructor loads all products, fills the unit and
 * storage combos and builds one combo per product attribute at runtime. Changing any attribute
 * combo rebuilds a comma-separated list of selected value ids, which ShowCardex passes to the
 * report with the other filters. Opentab finds the product by id and calls ShowCardex, which
 * checks access, skips products that already have a tab, then adds and focuses a closable tab. The
 * print split button fills its drop-down with one button per print file, and each prints the
 * product list.
 */
using AccountingDataContext;
using Microsoft.Windows.Controls;
using Report.fld_Report;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.Common;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_Control.fld_SearchControl;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Attribute;
using SharedDLL.fld_ControlClass.onDemandClass;
using SharedDLL.GetFromSharedDLL;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using static SharedDLL.ClassExceptions;

namespace Report.SQLReport.Controls.Kardex
{
    using Product = AccountingDataContext.Product;
    /// <summary>
    /// Interaction logic for UcReportSearchProductCardex.xaml
    /// </summary>
    public partial class UcReportSearchProductCardex : UserControl
    {
        GetReportLoad LoadOperation = new GetReportLoad();
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        GetAttribute LoadOperationAttribute = new GetAttribute();
        /// <summary>
        /// Filled once in the constructor with every product; Opentab looks products up here by
        /// Product_ID.
        /// </summary>
        List<Product> lstProduct;
        /// <summary>
        /// Full storage list with the placeholder at index 0; the store filter handlers build
        /// filtered lists from it and put it back when the search text is empty.
        /// </summary>
        List<ComboBoxItem> lstStorage;
        /// <summary>
        /// Passed as the first argument to GetPrintFile when the print buttons are built.
        /// </summary>
        int atf = 101;
        string HeaderName = "لیست کالاها";
        /// <summary>
        /// Set from the constructor argument; it hides the print button and is handed to every
        /// report tab.
        /// </summary>
        bool IsRemove = false;
        /// <summary>
        /// Comma-separated ids of the chosen attribute values, such as "7,15"; null when every
        /// attribute combo shows its placeholder.
        /// </summary>
        string lstSearchAttribute = null;
        public UcReportSearchProductCardex(bool _IsRemove = false)
        {
            try
            {
                // Named controls exist only after InitializeComponent, so it must run before every
                // other step.
                InitializeComponent();
                // Only the visibility of the time panel depends on the user option; the time
                // pickers get their default values below either way.
                if (new ClassUserOptions().CheckOption_BooleanValue(452))
                {
                    stpTime.Visibility = Visibility.Visible;
                }
                IsRemove = _IsRemove;
                SearchProduct.frmPass = this;
                SearchProduct.ShowTextbox = true;
                SearchProduct.txbProductName.Visibility = Visibility.Collapsed;
                lstProduct = LoadOperation.Load_Product_All();
                LoadUnit();
                LoadStorage();
                CreateControlRunTime();
                // Defaults the start time to 00:00 and the end time to 23:59:59; ShowCardex reads
                // only the hour and minute of these values, so the day part has no effect.
                tmpStart.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2,0,0,0);
                tmpEnd.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 2,23,59,59);
                if (IsRemove)
                {
                    splbtnPrint.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                // An exception here skips the rest of the set-up, for example the default times
                // and hiding the print button.
                SharedDLL.ClassExceptions.exeption(ex);
            }
        }
        private void LoadUnit()
        {
            try
            {
                var lstUnit = new SharedDLL.LoadComboBoxes().LoadUnits();
                // Placeholder item with Tag 0 at index 0; ShowCardex treats index 0 as no unit and
                // sends 0.
                lstUnit.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                // Clearing ItemsSource before assigning it makes the combo bind to the new list.
                cmbUnit.ItemsSource = null;
                cmbUnit.ItemsSource = lstUnit;
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void LoadStorage()
        {
            try
            {
                lstStorage = new SharedDLL.LoadComboBoxes().LoadStorageCombo();
                // The placeholder at index 0 makes ShowCardex send a null store id.
                lstStorage.Insert(0, new ComboBoxItem { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });
                TextBox txt = new TextBox { Width = 250 };cmbStore.StaysOpenOnEdit = true;
                cmbStore.ItemsSource = null;
                cmbStore.ItemsSource = lstStorage;
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        /// <summary>
        /// Filters the store combo as text is typed: blank or whitespace text restores the full
        /// list; otherwise an entry is kept if its Tag is "-1" or its Content contains the text.
        /// The placeholder's Tag is 0, so it is kept only when its text matches.
        /// </summary>
        private void CmbStore_TextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                string strSearch = (sender as ComboBox).Text;
                if (strSearch.Trim() == "")
                {
                    cmbStore.ItemsSource = lstStorage;
                }
                else
                {
                    List<ComboBoxItem> lstItems = new List<ComboBoxItem>();
                    foreach (ComboBoxItem item in lstStorage)
                    {
                        // Tag?.ToString() returns null for entries without a Tag, so those entries
                        // go through the text match instead.
                        if (item.Tag?.ToString() == "-1")
                        {
                            lstItems.Add(item);
                        }
                        else
                        {
                            // string.Contains is ordinal and case-sensitive, so typing "ab" does
                            // not match an entry that contains "AB".
                            if (item.Content.ToString().Contains(strSearch))
                            {
                                lstItems.Add(item);
                            }
                        }
                    }
                    cmbStore.ItemsSource = lstItems;
                    // Opens the drop-down so the user sees the filtered entries while typing.
                    cmbStore.IsDropDownOpen = true;
                }
            }
            catch (Exception ex)
            {
                exeption(ex, " ");
            }
        }
        /// <summary>
        /// Same filter as CmbStore_TextInput, driven by a TextBox's text; the sender has to be a
        /// TextBox or the cast yields null and the handler receives the exception.
        /// </summary>
        private void Txt_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                string strSearch = (sender as TextBox).Text;
                if (strSearch.Trim() == "")
                {
                    cmbStore.ItemsSource = lstStorage;
                }
                else
                {
                    List<ComboBoxItem> lstItems = new List<ComboBoxItem>();
                    foreach (ComboBoxItem item in lstStorage)
                    {
                        if (item.Tag?.ToString() == "-1")
                        {
                            lstItems.Add(item);
                        }
                        else
                        {
                            if (item.Content.ToString().Contains(strSearch))
                            {
                                lstItems.Add(item);
                            }
                        }
                    }
                    cmbStore.ItemsSource = lstItems;
                    cmbStore.IsDropDownOpen = true;
                }
            }
            catch (Exception ex)
            {
                exeption(ex, " ");
            }
        }
        /// <summary>
        /// Adds a WrapPanel to grdSetting at row 3, spanning columns 0 and 1, holding one
        /// StackPanel per attribute with a label and a combo. Each combo starts with a placeholder
        /// tagged 0 and then one item per value tagged with the value id.
        /// cmbAttribute_SelectionChanged depends on this WrapPanel, StackPanel, ComboBox nesting.
        /// </summary>
        private void CreateControlRunTime()
        {
            try
            {
                List<csProductAttribute> lstProductAtt = LoadOperationAttribute.Load_Attributes(true);
                WrapPanel wrp = new WrapPanel { Orientation = Orientation.Horizontal };
                Grid.SetRow(wrp, 3);
                Grid.SetColumn(wrp, 0);
                Grid.SetColumnSpan(wrp, 2);
                grdSetting.Children.Add(wrp);
                for (int i = 0; i < lstProductAtt.Count; i++)
                {
                    StackPanel stp = new StackPanel { Orientation = Orientation.Horizontal };
                    TextBlock txb = new TextBlock();
                    // Labels and combos are numbered from 1 in list order, so the third attribute
                    // gets "txb3" and "cmb3".
                    txb.Name = "txb" + (i + 1).ToString();
                    txb.Text = lstProductAtt[i].Title + " :";
                    txb.HorizontalAlignment = HorizontalAlignment.Right;txb.Margin = new Thickness(5);
                    stp.Children.Add(txb);
                    // Value lists are loaded with one call per attribute, using that attribute's
                    // idAtt.
                    List<csAttributeValue> lstValue = LoadOperationAttribute.Load_Attributes_Value_Product(lstProductAtt[i].idAtt);
                    ComboBox cmb = new ComboBox();
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = "انتخاب کنید";
                    item.Tag = 0;
                    cmb.Name = "cmb" + (i + 1).ToString();
                    cmb.MinWidth = 150;
                    cmb.Items.Add(item);
                    cmb.Margin = new Thickness(5, 5, 30, 5);
                    for (int a = 0; a < lstValue.Count; a++)
                    {
                        ComboBoxItem _item = new ComboBoxItem();
                        _item.Content = lstValue[a].Title;
                        _item.Tag = lstValue[a].id;
                        cmb.Items.Add(_item);
                    }
                    // The handler is attached after the initial selection is set, so building the
                    // combos does not run the rebuild.
                    cmb.SelectedIndex = 0;
                    cmb.SelectionChanged += cmbAttribute_SelectionChanged;
                    stp.Children.Add(cmb);
                    wrp.Children.Add(stp);
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }

        /// <summary>
        /// Rebuilds lstSearchAttribute from scratch on every change by walking every combo in the
        /// same WrapPanel. Example: value id 7 chosen in the first combo, placeholder in the second
        /// and value id 15 in the third gives "7,15".
        /// </summary>
        private void cmbAttribute_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                lstSearchAttribute = null;
                // Reaches the shared WrapPanel through the two parents set up in
                // CreateControlRunTime.
                WrapPanel wrp = (((sender as ComboBox).Parent as StackPanel).Parent as WrapPanel);
                foreach (var item in wrp.Children)
                {
                    foreach (var item2 in (item as StackPanel).Children)
                    {
                        if (item2 is ComboBox)
                        {
                            // Index 0 is the placeholder, so combos left on it add nothing.
                            if ((item2 as ComboBox).SelectedIndex > 0)
                            {
                                var _Tag = int.Parse(((item2 as ComboBox).SelectedItem as ComboBoxItem).Tag.ToString());
                                if (_Tag > 0)
                                {
                                    // The first id is added without a leading comma and each later
                                    // id with one.
                                    lstSearchAttribute += string.IsNullOrEmpty(lstSearchAttribute) ? _Tag.ToString() : "," + _Tag.ToString();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }

        /// <summary>
        /// فراخوانی تب کاردکس کالا در صورت باز نبودن
        /// </summary>
        /// <param name="_idProduct">شماره کالا</param>
        /// <param name="_Coding">کدینگ کالا</param>
        public bool Opentab(int _idProduct, string _Coding)
        {
            // FirstOrDefault gives null when no loaded product has this id; ShowCardex then fails
            // on reading Product_ID and its handler receives the exception.
            Product SelectCustomer = lstProduct.Where(w => w.Product_ID == _idProduct).FirstOrDefault();
            ShowCardex(SelectCustomer, _idProduct);
            return false;
        }
        /// <summary>
        /// بررسی باز بودن تب کاردکس برای کالای خاص
        /// </summary>
        /// <param name="_idProduct">شماره کالا</param>
        private bool isTabForCustomerOpen(int _idProduct)
        {
            // Only CloseableTabItem entries are compared, by the string form of their Tag against
            // the product id; the loop keeps scanning after a match, but the result stays true.
            bool Open = false;
            foreach (var t in tbcMain.Items)
            {
                if (t is CloseableTabItem)
                    if ((t as CloseableTabItem).Tag.ToString() == _idProduct.ToString())
                    {
                        Open = true;
                    }
            }
            return Open;
        }
        private void splbtnPrint_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // The list is cleared first so repeated Loaded events do not add the same print
                // buttons again.
                stpPrint.Children.Clear();
                List<csReportFilePrint> lstPrint = new csReportFilePrint().GetPrintFile(atf, "", 0);
                foreach (var item in lstPrint)
                {
                    stpPrint.Children.Add(item.pButton);
                }
                // Every child is cast to Button, so the buttons from GetPrintFile must be Buttons
                // to get the click handler.
                foreach (var item in stpPrint.Children)
                {
                    (item as Button).Click += ucSearchCustomer_Click;
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }

        private void splbtnPrint_Click_1(object sender, RoutedEventArgs e)
        {
            // The main part of the split button prints with the first print file; with no print
            // files it does nothing.
            if ((splbtnPrint.DropDownContent as StackPanel).Children.Count > 0)
            {
                Button button = (splbtnPrint.DropDownContent as StackPanel).Children[0] as Button;
                ucSearchCustomer_Click(button, null);
            }
        }

        /// <summary>
        /// چاپ لیست کالاها با فایل چاپ انتخاب شده
        /// </summary>
        private void ucSearchCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without access the user sees a message and nothing is printed or logged.
                if (!csForSetting.CheckAccessUser(508))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسي به اين قسمت را نداريد"), Lang.ChangLanguage("Header.Message", "پيام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // The clicked button's Tag selects the print file for ProductListPrint.
                string tag = (sender as Button).Tag.ToString();
                // When the toggle is checked only the visible, sorted products of the search
                // control are printed; otherwise all of its products.
                if (btnProductVisibility.IsChecked == true) 
                {
                    new csPrintPrepare().ProductListPrint(tag, HeaderName, SearchProduct.lstVisibleSortedProducs);
                }
                else
                    new csPrintPrepare().ProductListPrint(tag, HeaderName, SearchProduct.lstAllProduct);
                // The log entry is saved only if printing did not throw.
                new csSaveLog().SaveLog(841);
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }


        /// <summary>
        /// ساخت تب کارتکس
        /// </summary>
        public void ShowCardex(Product SelectProduct, int _idProduct)
        {
            try
            {
                // Without access the user sees a message and no tab is created.
                if (!csForSetting.CheckAccessUser(92))
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.AccessUser", "شما اجازه دسترسی به این قسمت را ندارید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // A product with an open tab returns here without selecting that tab again.
                bool chek = isTabForCustomerOpen(_idProduct);
                if (chek)
                {
                    return;
                }
                // Null when the placeholder is selected; otherwise the selected item's Tag is
                // parsed, so a store tagged 5 gives 5.
                int? StoreId = cmbStore.SelectedIndex > 0 ? int.Parse((cmbStore.SelectedItem as ComboBoxItem).Tag.ToString()) : (int?)null;
                int UnitID = cmbUnit.SelectedIndex > 0 ? int.Parse((cmbUnit.SelectedItem as ComboBoxItem).Tag.ToString()) : 0;
                bool ShowRelocate = chkShowRelocation.IsChecked ?? false;
                DateTime? _dtpStart = null;
                // The start combines the picked date with the picked hour and minute and zero
                // seconds; a date on the 10th with 08:30 gives the 10th at 08:30:00, and no time
                // gives midnight.
                DateTime _start_Times = dtpStart.SelectedDateTime ?? new DateTime(1922, 03, 22);
                DateTime _tmpStart = new DateTime(_start_Times.Year, _start_Times.Month, _start_Times.Day, tmpStart.Value?.Hour ?? 00, tmpStart.Value?.Minute ?? 00, 0);
                DateTime _dtpEnd = dtpEnd.SelectedDateTime ?? new DateTime(2021, 03, 19);
                // The end uses the picked hour and minute with 59 seconds, or 23:59:59 when no
                // time is set, so the whole last minute is included.
                DateTime _end_Times = new DateTime(_dtpEnd.Year, _dtpEnd.Month, _dtpEnd.Day, tmpEnd.Value?.Hour ?? 23, tmpEnd.Value?.Minute ?? 59,59);
                // A customer id is sent only when the customer control has a non-zero id and the
                // customer combo's index is above 0; otherwise null. Both conditions are evaluated
                // because | does not short-circuit.
                int? CustomerID = ucCustomer.CustomerCode.ID == 0 | cmbCustomer.SelectedIndex <= 0 ? (int?)null : ucCustomer.CustomerCode.ID;
                // The report receives the combined date-time values built above; with no date
                // picked either bound is passed as null. The query takes dates only, so the
                // picked times of day are passed on as their own filter.
                UcReportProductCardex ucPeopleCardex = new UcReportProductCardex(SelectProduct.Product_ID, dtpStart.SelectedDateTime == null ? _dtpStart : _tmpStart, dtpEnd.SelectedDateTime == null ? _dtpStart : _end_Times, UnitID, StoreId, ShowRelocate, chkShoeChildOp.IsChecked ?? false, lstSearchAttribute, CustomerID ,IsRemove,
                    tmpStart.Value == null ? (TimeSpan?)null : _tmpStart.TimeOfDay, tmpEnd.Value == null ? (TimeSpan?)null : _end_Times.TimeOfDay);
                TabItem Ti = new TabItem();
                Ti.Content = ucPeopleCardex;
                // The closable header takes the tab control and the new tab and shows the product
                // name.
                UcClosableTab close = new UcClosableTab(tbcMain, Ti);
                close.lblName.Content = SelectProduct.Product_Name;
                Ti.Header = close;
                Ti.IsSelected = true;
                tbcMain.Items.Add(Ti);
                // Focus is deferred through the dispatcher so it runs after this handler returns
                // and the new tab is in the tab control.
                Dispatcher.BeginInvoke(new Action(delegate ()
                {
                    Ti.Focus();
                }));
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }
        private void GetUnitProduct(Product selectProduct)
        {
            try
            {
                cmbUnit.Items.Clear();
            }
            catch (Exception ex)
            {

                exeption(ex);
            }
        }
        /// <summary>
        /// Space toggles the customer drop-down. When it is open, Space closes it only if the
        /// customer search box is empty, so spaces can still be typed into a search.
        /// </summary>
        private void cmbCustomer_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Space)
                {
                    if ((sender as ComboBox).IsDropDownOpen)
                    {
                        if (ucCustomer.txtSearchCuName.Text == "")
                        {
                            (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                            e.Handled = true;
                        }
                    }
                    else
                    {
                        (sender as ComboBox).IsDropDownOpen = !(sender as ComboBox).IsDropDownOpen;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                exeption(ex);
            }
        }

        /// <summary>
        /// After the drop-down closes, the combo is set to index 1 when the customer control holds
        /// an id above 0; ShowCardex needs an index above 0 to send a customer id.
        /// </summary>
        private void cmbCustomer_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbCustomer.SelectedIndex == 0)
                {
                    cmbCustomer.SelectedIndex = 0;
                }
                else
                if (ucCustomer.CustomerCode.ID > 0)
                {
                    cmbCustomer.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {

                exeption(ex);
            }
        }

        private void cmbCustomer_DropDownOpened(object sender, EventArgs e)
        {
            try
            {
                // Clearing the selection leaves index -1, so closing without a found customer
                // keeps the index at -1 and ShowCardex sends no customer.
                cmbCustomer.SelectedItem = null;
                ucCustomer.txtSearchCuName.Focus();
            }
            catch (Exception ex)
            {

                exeption(ex);
            }
        }    


        /// <summary>
        /// A left click toggles the store drop-down instead of only opening it.
        /// </summary>
        private void cmbStore_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            { 
                if (!cmbStore.IsDropDownOpen)
                {
                    cmbStore.IsDropDownOpen = true;
                }
                else
                {
                    cmbStore.IsDropDownOpen = false;
                }

            }
            catch (Exception ex)
            {
                    exeption(ex);
            }
        }

        private void btnFindStorage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // ShowDialog blocks until the selector window closes, so Selected is read after
                // the user's choice.
                winStorageSelector winStorage = new winStorageSelector();
                winStorage.ShowDialog();

                if (winStorage.Selected !=null)
                {

                    // The match is searched in the current ItemsSource, which may be a filtered
                    // list; if the chosen storage is not in it, FirstOrDefault gives null and the
                    // combo ends up with no selection.
                    cmbStore.SelectedItem = (cmbStore.ItemsSource as List<ComboBoxItem>).FirstOrDefault(p => p.Tag.ToString() == winStorage.Selected.Storage_ID.ToString());
                    SearchProduct.txtSearchAll.Focus();
                }
                else
                {
                    // Closing the selector without a choice resets the combo to the placeholder,
                    // so no store filter is sent.
                    cmbStore.SelectedIndex = 0;
                }
               
                

            }
            catch (Exception ex)
            {
                exeption(ex, " ");
            }
        }

    }
       
}
