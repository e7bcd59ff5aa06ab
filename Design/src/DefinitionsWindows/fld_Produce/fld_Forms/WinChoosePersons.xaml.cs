/*
 * Lets the user search the customer list and build a list of person-type produce detail entries,
 * which is then handed back to the main window. Customers are loaded once in the constructor, and
 * every search filters that in-memory list. ChoosenList is the shared state: it may hold entries
 * of other types, but the grid only ever shows the Personal ones, rebuilt as a fresh filtered list
 * after each change. Double-clicks move a customer in or take an entry out, the confirm button
 * passes the list to the main window, and close clears the main window's setting object instead.
 * The grid key handlers steer the editing cell, with PreviewKeyDown storing selectConcumeRow and
 * Entercolcount for KeyUp to read.
 */
using DevExpress.Xpf.Grid;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.fld_Control.fld_OnDemandControl;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Produce.fld_Forms
{
    /// <summary>
    /// Interaction logic for winChoosePersons.xaml
    /// </summary>
    public partial class WinChoosePersons : System.Windows.Window
    {
        #region تعریف متغیرها
        /// <summary>
        /// The caller's list is kept by reference when not null, so entries added or removed here
        /// change that same list object; it can also hold non-Personal entries, which this window
        /// leaves untouched.
        /// </summary>
        public List<csProduceDetail> ChoosenList = new List<csProduceDetail>();
        private csGetProduceOperation LoadOperation = new csGetProduceOperation();
        /// <summary>
        /// Filled once in the constructor; searches never reload it, so customers added elsewhere
        /// while the window is open are not shown.
        /// </summary>
        List<AccountingDataContext.Customer> lstCus;
        /// <summary>
        /// The starting width and height are passed to LoadGridSettingWindow with id 111, which
        /// overwrites both through its out parameters.
        /// </summary>
        int width = 900;
        int height = 300;
        #endregion

        #region توابع
        public WinChoosePersons(List<csProduceDetail> _ChoosenList)
        {
            // A null argument is replaced with an empty list so the Where calls in the handlers
            // never run on null.
            if (_ChoosenList != null)
                this.ChoosenList = _ChoosenList;
            else
                this.ChoosenList = new List<csProduceDetail>();
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this, 2);
            new csSettDevGrid().LoadGridSettingWindow(111, this.width, this.height, out width, out height);
            // The customer list must be loaded before SearchCustomer runs, because the search
            // reads lstCus.
            lstCus = LoadOperation.GetAllCustomer();
            txtSearchCuName.Focus();
            this.SearchCustomer();
        }
        #endregion
        #region رویداد ها

        private void btnSearchCu_Click(object sender, RoutedEventArgs e)
        {
            SearchCustomer();
        }
        /// <summary>
        /// Keeps customers whose Customer_Recycle is false or null and whose name, family or code
        /// (as a string) contains the typed text as an ordinal, case-sensitive substring; for
        /// example "12" matches code 3120. With an empty box the whole of lstCus is bound, without
        /// the recycle filter.
        /// </summary>
        private void SearchCustomer()
        {
            try
            {
                if (txtSearchCuName.Text != string.Empty)
                {
                    lsvSearchPersons.ItemsSource = lstCus.Where(w => (w.Customer_Recycle == false || w.Customer_Recycle == null) && ((w.Customer_Name.Contains(txtSearchCuName.Text) || w.Customer_family.Contains(txtSearchCuName.Text)) || w.Customer_CustomerCode.ToString().Contains(txtSearchCuName.Text))).ToList();

                }
                else
                {
                    lsvSearchPersons.ItemsSource = lstCus;
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Enter reruns the same search that TextChanged already runs on every edit of the text.
        /// </summary>
        private void txtSearchCuName_KeyUp_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    SearchCustomer();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void txtSearchCuName_TextChanged(object sender, TextChangedEventArgs e)
        {
            SearchCustomer();
        }
        private void btnchoose_Click(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// Builds a Personal entry from the customer selected in the search list, with a count of 1
        /// and the name and family joined by a space, then rebinds the grid. Nothing happens when
        /// no customer is selected.
        /// </summary>
        private void MovePersonsToChoosen()
        {
            try
            {
                if (lsvSearchPersons.SelectedIndex != -1)
                {
                    AccountingDataContext.Customer prodSelected = lsvSearchPersons.SelectedItem as AccountingDataContext.Customer;
                    // prodSelecet is looked up so that a customer already in the list is not
                    // added a second time.
                    csProduceDetail prodSelecet = ChoosenList.Where(w => w.ProduceDetail_ProductAndCustomerCode == prodSelected.Customer_CustomerCode && w.ProduceDetail_ProductAndCustomerType == (int)csProduceDetail.enmTypeProductInProdWindow.Personal).FirstOrDefault();
                    if (prodSelecet != null)
                        return;
                    csProduceDetail perProd = new csProduceDetail();
                    // .Value throws when the customer code is null, and the catch below reports
                    // that instead of adding the entry.
                    perProd.ProduceDetail_ProductAndCustomerCode = prodSelected.Customer_CustomerCode.Value;
                    perProd.ProduceDetail_ProductAndCustomerName = prodSelected.Customer_Name + " " + prodSelected.Customer_family;
                    perProd.ProduceDetail_ProductAndCustomerType = (int)csProduceDetail.enmTypeProductInProdWindow.Personal;
                    perProd.ProduceDetail_Coding = prodSelected.Customer_Coding;
                    perProd.ProduceDetail_Count = 1;
                    perProd.ProduceDetail_ProductAndCustomerID = prodSelected.Customer_ID;
                    ChoosenList.Add(perProd);

                    // The grid gets a new List holding the same objects, so cell edits change
                    // entries in ChoosenList, while adds and removes only show after this rebuild.
                    grdListConsumeProduct.ItemsSource = ChoosenList.Where(w => w.ProduceDetail_ProductAndCustomerType == (int)csProduceDetail.enmTypeProductInProdWindow.Personal).ToList();
                    grdListConsumeProduct.Items.Refresh();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Requires a selected grid row and a Personal entry in ChoosenList with the same code; it
        /// then removes the selected object itself and rebinds the grid with the remaining Personal
        /// entries.
        /// </summary>
        private void RemovPersonsFromChoosen()
        {
            try
            {
                if (grdListConsumeProduct.SelectedIndex != -1)
                {

                    csProduceDetail prodSelected = grdListConsumeProduct.SelectedItem as csProduceDetail;
                    csProduceDetail perPro = ChoosenList.Where(w => w.ProduceDetail_ProductAndCustomerCode == prodSelected.ProduceDetail_ProductAndCustomerCode && w.ProduceDetail_ProductAndCustomerType == (int)csProduceDetail.enmTypeProductInProdWindow.Personal).FirstOrDefault();
                    if (perPro != null)

                    {
                        ChoosenList.Remove(prodSelected);

                        grdListConsumeProduct.ItemsSource = ChoosenList.Where(w => w.ProduceDetail_ProductAndCustomerType == (int)csProduceDetail.enmTypeProductInProdWindow.Personal).ToList();
                        grdListConsumeProduct.Items.Refresh();
                    }

                }


            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnremove_Click(object sender, RoutedEventArgs e)
        {
            RemovPersonsFromChoosen();
        }
        /// <summary>
        /// The whole ChoosenList, including any non-Personal entries, is passed as an object to the
        /// main window before this window closes.
        /// </summary>
        private void btnSetPersonslist_Click(object sender, RoutedEventArgs e)
        {
            Object res = new Object();
            res = ChoosenList;
            Classes.StaticVariable.mainWindows.ChangeObjectCintent(res);
            this.Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing without confirming clears the main window's ObjextAllSetting, not
            // ChoosenList.
            Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
            this.Close();
        }
        #endregion

        private void lsvSearchPersons_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            MovePersonsToChoosen();
        }

        private void lsvSearchPersonsChoose_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            RemovPersonsFromChoosen();
        }

        private void lsvSearchPersons_KeyUp_1(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Shows the Personal entries that were already in the caller's list when the window
        /// opened.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {


            try
            {
                if (ChoosenList != null)
                {
                    grdListConsumeProduct.ItemsSource = ChoosenList.Where(w => w.ProduceDetail_ProductAndCustomerType == (int)csProduceDetail.enmTypeProductInProdWindow.Personal).ToList();
                    grdListConsumeProduct.Items.Refresh();
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void grdListConsumeProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {

        }
        /// <summary>
        /// selectConcumeRow and Entercolcount are written by PreviewKeyDown on Enter and read by
        /// KeyUp for the same key press.
        /// </summary>
        int selectConcumeRow = 0;
        int Entercolcount = 0;
        /// <summary>
        /// Runs only for the column whose header text equals the string below. It sets the selected
        /// row's fee to total amount divided by count, so a total of 5000 with count 4 gives a fee
        /// of 1250; a count of 0 is skipped so there is no division by zero.
        /// </summary>
        private void grdListConsumeProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                int selectedIndex = grdListConsumeProduct.SelectedIndex;
                List<csProduceDetail> prodlist = ChoosenList.Where(w => w.ProduceDetail_ProductAndCustomerType == (int)csProduceDetail.enmTypeProductInProdWindow.Personal).ToList();
                if (e.Column.Header.ToString() == "مبلغ کل")
                {
                    for (int i = 0; i < prodlist.Count; i++)
                    {
                        // The grid's selected index matches the position in prodlist because both
                        // come from the same filter, in the same order, over ChoosenList.
                        if (grdListConsumeProduct.SelectedIndex == i)
                        {
                            if (prodlist[i].ProduceDetail_Count != 0)
                            {
                                prodlist[i].ProduceDetail_Fee = prodlist[i].ProduceDetail_TotalAmountBed / prodlist[i].ProduceDetail_Count;
                                decimal d = prodlist[i].ProduceDetail_Fee * prodlist[i].ProduceDetail_Count;
                            }
                        }
                    }
                    // Clearing ItemsSource before setting it again makes the grid redraw the
                    // changed fee; the selection and focus are restored afterwards.
                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = prodlist;
                }

                grdListConsumeProduct.Focus();
                grdListConsumeProduct.SelectedIndex = selectedIndex;


            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Enter is marked handled so the grid does not move down on its own; the next row index
        /// and the last column index are saved for KeyUp. The Add key multiplies the total amount
        /// of the current cell's entry by 1000, so 25 becomes 25000, and writes the new value into
        /// the editing TextBox.
        /// </summary>
        private void grdListConsumeProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    selectConcumeRow = grdListConsumeProduct.SelectedIndex + 1;
                    Entercolcount = grdListConsumeProduct.Columns.Count - 1;
                    e.Handled = true;
                }
                else if (e.Key == Key.Add)//this key for add 3 zero digit in cost cellot
                {
                    if (grdListConsumeProduct.CurrentCell.Column == colTotalAmount)
                    {
                        (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed *= 1000;
                        (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                        (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).Text = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed.ToString();
                        (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rebinds the grid, selects row 0 and scans from column 2 for the first column that is not
        /// collapsed. If the scan stops on column 23 and that column is hidden, focus goes to
        /// column 0 without editing; otherwise editing starts on the found column. The cell changes
        /// are queued on the dispatcher so they run after the current work finishes.
        /// </summary>
        private void gtgloadf()
        {
            int selectedIndex = grdListConsumeProduct.SelectedIndex;
            List<csProduceDetail> prodlist = ChoosenList.Where(w => w.ProduceDetail_ProductAndCustomerType == (int)csProduceDetail.enmTypeProductInProdWindow.Personal).ToList();
            grdListConsumeProduct.ItemsSource = null;
            grdListConsumeProduct.ItemsSource = prodlist;
            grdListConsumeProduct.SelectedIndex = 0;
            int newCol = 2;
            while (newCol < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[newCol].Visibility == System.Windows.Visibility.Collapsed)
            {
                newCol++;
            }
            if (newCol == 23 && grdListConsumeProduct.Columns[newCol].Visibility == System.Windows.Visibility.Collapsed)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                    grdListConsumeProduct.Focus();
                }), null);
            }
            else
            {


                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newCol).FirstOrDefault());
                    grdListConsumeProduct.Focus();
                    grdListConsumeProduct.BeginEdit();
                }), null);
                grdListConsumeProduct.SelectedIndex = selectedIndex;
            }



        }
        /// <summary>
        /// On Enter in the last column (Entercolcount), the last row only commits its edit, while
        /// any other row moves to the row saved in selectConcumeRow and starts editing column 2.
        /// For example, with 3 rows, Enter in row 0 moves to row 1. On Enter in any other column,
        /// editing moves to the next visible column.
        /// </summary>
        private void grdListConsumeProduct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                    {
                        if (grdListConsumeProduct.Items.Count == grdListConsumeProduct.SelectedIndex + 1)
                        {
                            grdListConsumeProduct.CommitEdit();
                        }
                        else
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListConsumeProduct.SelectedIndex = selectConcumeRow;
                                grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[2]);
                                grdListConsumeProduct.Focus();
                                grdListConsumeProduct.BeginEdit();
                            }), null);
                        }
                    }
                    else
                    {
                        int newCol = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                        while (newCol < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[newCol].Visibility == System.Windows.Visibility.Collapsed)
                        {
                            newCol++;
                        }
                        // If the skip loop ends on column 21 and it is hidden, the current cell
                        // goes to column 0 without starting an edit.
                        if (newCol == 21 && grdListConsumeProduct.Columns[newCol].Visibility == System.Windows.Visibility.Collapsed)
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                                grdListConsumeProduct.Focus();
                            }), null);
                            return;
                        }

                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newCol).FirstOrDefault());
                            grdListConsumeProduct.Focus();
                            grdListConsumeProduct.BeginEdit();
                        }), null);
                    }


                }
                else if (e.Key == Key.Right && grdListConsumeProduct.CurrentCell.Column.DisplayIndex > 0)
                {
                    int newCol = grdListConsumeProduct.CurrentCell.Column.DisplayIndex - 1;
                    this.Dispatcher.BeginInvoke(new Action(() => grdListConsumeProduct.Focus()), null);
                    this.Dispatcher.BeginInvoke(new Action(() => grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.CurrentItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newCol).FirstOrDefault())), null);
                    this.Dispatcher.BeginInvoke(new Action(() => grdListConsumeProduct.BeginEdit()), null);
                }
                else if (e.Key == Key.Left && grdListConsumeProduct.CurrentCell.Column.DisplayIndex < grdListConsumeProduct.Columns.Count - 1)
                {
                    int newCol = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                    this.Dispatcher.BeginInvoke(new Action(() => grdListConsumeProduct.Focus()), null);
                    this.Dispatcher.BeginInvoke(new Action(() => grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.CurrentItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newCol).FirstOrDefault())), null);
                    this.Dispatcher.BeginInvoke(new Action(() => grdListConsumeProduct.BeginEdit()), null);
                }
                else if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
                {
                    csProduceDetail Prod = grdListConsumeProduct.SelectedItem as csProduceDetail;
                    ChoosenList.Remove(Prod);
                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = ChoosenList.Where(w => w.ProduceDetail_ProductAndCustomerType == (int)csProduceDetail.enmTypeProductInProdWindow.Personal).ToList();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }
}
