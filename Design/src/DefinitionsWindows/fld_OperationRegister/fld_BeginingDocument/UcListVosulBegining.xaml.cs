/*
 * Lists received cheques for the opening document, lets the user tick them, and saves the ticked
 * ones against a chosen bank. On construction, the bank combo is filled with a placeholder at
 * index 0, and the cheque list is loaded into lstCheckDocumnet and bound to the grid. KeyUp in the
 * check number box filters the grid by serial id or, when that box is blank, by back number. Space
 * or Enter toggles the current row, and clicking its check box ticks it through binding. Each tick
 * gets a SelectOrder one above the highest in the full list, and unticking sets it to 0. The close
 * button saves the ticked rows of the full list with the bank id and then closes the control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AccountingDataContext;
using SharedDLL;
using SharedDLL.GartevelMessageBox;
using SharedDLL.DocumentEngine;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using SharedDLL.TranslateLanguage.Classes;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_BeginingDocument
{
    /// <summary>
    /// Interaction logic for UcListVosulBegining.xaml
    /// </summary>
    public partial class UcListVosulBegining : UserControl
    {
        private List<csCustomerDocumnet> lstSaveCheckCustomer = new List<csCustomerDocumnet>();
        private GetChequeOperationLoad loadItem = new GetChequeOperationLoad();
        private readonly GetBeginingDocument LoadOperation = new GetBeginingDocument();
        /// <summary>
        /// Full list returned by Load. Searches bind filtered copies of it, while saving and
        /// SelectOrder numbering both read from it, so ticks survive any filter.
        /// </summary>
        private List<csCustomerDocumnet> lstCheckDocumnet = new List<csCustomerDocumnet>();
        private int CurrencyID;

        private List<Customer> LstCustomer = new List<Customer>();
        private readonly csLanguageManage Lang = new csLanguageManage();

        /// <summary>
        /// Chooses the match rule in SearchCheckNumber: false keeps rows whose field contains the
        /// typed text, and true keeps only exact matches.
        /// </summary>
        private bool IsSameSearch = false;

        public UcListVosulBegining()
        {
            InitializeComponent();
            new csLanguageManage().ConvertLanguage(this);
            try
            {
                // Each loader catches its own exceptions, so a failed bank list does not stop the
                // cheque list from loading.
                LoadBank();
                Load();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }


        private SharedDLL.fld_ControlClass.fld_Repository.RepositoryService reposit = new SharedDLL.fld_ControlClass.fld_Repository.RepositoryService();
       

        private void LoadBank()
        {
            try
            {
                var lst = new LoadComboBoxes().LoadBankPayment();
                // The placeholder goes first with Tag 0, so index 0 means no bank. The save path
                // checks SelectedIndex > 0 and reads the bank id from the chosen item's Tag.
                lst.Insert(0, new ComboBoxItem() { Content = Lang.ChangLanguage("General.Select", "انتخاب کنید"), Tag = 0 });

                cmbBank.ItemsSource = null;
                cmbBank.ItemsSource = lst;
                cmbBank.SelectedIndex = 0;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }



        #region Event

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Ticked rows are taken from the full loaded list, so rows hidden by an active
                // search filter are saved too.
                var lstSave = lstCheckDocumnet.Where(w => w.Select).ToList();
                if (lstSave != null && lstSave.Count > 0)
                {
                    // With no bank chosen, nothing is saved, a prompt asks for a bank, and the
                    // control stays open.
                    if (cmbBank.SelectedIndex > 0)
                    {
                        // The bank id is parsed from the chosen item's Tag, and only a true result
                        // shows the success message.
                        if (new InsertEditDeleteBeginingDocument()
                            .SaveBeginingDocumentChequeVosoul(lstSave,
                        int.Parse((cmbBank.SelectedItem as ComboBoxItem).Tag.ToString())))
                        {
                            csGartevelMessageBox.Show(Lang.ChangLanguage("Message.DataSuccessfully", "ذخیره با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"),
                                          MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                    else
                    {
                        csGartevelMessageBox.Show(" برای به حساب گذاشتن چک ها بانک را انتخاب کنید ", Lang.ChangLanguage("Header.Message", "پیام"),
                                          MessageBoxButton.OK, MessageBoxImage.Information);
                        return;
                    }
                }
                // The control closes on every path that reaches here: after a successful save, a
                // failed save, or when nothing was ticked.
                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }


        #endregion

        #region Functions
        private void Load()
        {
            try
            {
                var lst = LoadOperation.GeListRecieveCheque();
                // Focus starts in the check number box, whose KeyUp handler drives filtering, row
                // movement and ticking.
                txtCheckNumber.Focus();

                // The list is kept as the unfiltered source before binding. The grid is made
                // editable so the tick column can be changed.
                lstCheckDocumnet = lst;
                grdCustomerCheck.IsReadOnly = false;
                grdCustomerCheck.IsEnabled = true;
                // Detaching first makes the grid rebuild its rows from the new list.
                grdCustomerCheck.ItemsSource = null;
                grdCustomerCheck.ItemsSource = lst;
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }
        #endregion

        /// <summary>
        /// Always returns false and reads no state.
        /// </summary>
        private bool SettingCkequeRowIdExist()
        {
            bool status = false;
            return status;
        }


        /// <summary>
        /// Check number text wins over back number text: if both boxes hold text, only SerialID is
        /// matched. The blank test trims, but matching uses the raw text, so "12 " matches only
        /// values that contain "12 " with its space. A search with hits binds a new list and
        /// selects its first row. No hits leaves the grid empty through UpdateLayoutDataGrid, and
        /// two blank boxes restore the full list.
        /// </summary>
        private void SearchCheckNumber()
        {
            try
            {
                if (!IsSameSearch)
                {
                    if (txtCheckNumber.Text.Trim() != "")
                    {
                        List<csCustomerDocumnet> lstCheck =
                              lstCheckDocumnet.Where(c => c.SerialID.Contains(txtCheckNumber.Text)).ToList();
                        if (lstCheck.Count > 0)
                        {
                            grdCustomerCheck.ItemsSource = null;
                            grdCustomerCheck.ItemsSource = lstCheck;
                            grdCustomerCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            UpdateLayoutDataGrid();
                        }
                    }
                    else if (txtBackNumberCheck.Text.Trim() != "")
                    {
                        List<csCustomerDocumnet> lstCheck =
                             lstCheckDocumnet.Where(c => c.RowID.Contains(txtBackNumberCheck.Text)).ToList();
                        if (lstCheck.Count > 0)
                        {
                            grdCustomerCheck.ItemsSource = null;
                            grdCustomerCheck.ItemsSource = lstCheck;
                            grdCustomerCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            UpdateLayoutDataGrid();
                        }
                    }
                    else
                    {

                        grdCustomerCheck.ItemsSource = null;
                        grdCustomerCheck.ItemsSource = lstCheckDocumnet;
                    }
                }
                else
                {
                    if (txtCheckNumber.Text.Trim() != "")
                    {
                        List<csCustomerDocumnet> lstCheck =
                            lstCheckDocumnet.Where(c => c.SerialID == txtCheckNumber.Text).ToList();
                        if (lstCheck.Count > 0)
                        {
                            grdCustomerCheck.ItemsSource = null;
                            grdCustomerCheck.ItemsSource = lstCheck;
                            grdCustomerCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            UpdateLayoutDataGrid();
                        }
                    }
                    else if (txtBackNumberCheck.Text.Trim() != "")
                    {
                        List<csCustomerDocumnet> lstCheck =
                            lstCheckDocumnet.Where(c => c.RowID == txtBackNumberCheck.Text).ToList();
                        if (lstCheck.Count > 0)
                        {
                            grdCustomerCheck.ItemsSource = null;
                            grdCustomerCheck.ItemsSource = lstCheck;
                            grdCustomerCheck.SelectedIndex = 0;
                        }
                        else
                        {
                            UpdateLayoutDataGrid();
                        }
                    }
                    else
                    {
                        grdCustomerCheck.ItemsSource = null;
                        grdCustomerCheck.ItemsSource = lstCheckDocumnet;
                    }
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        private void txtCheckNumber_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Down)
                {
                    // Down moves one row on and Up one row back, held at 0. Both return before
                    // filtering, so the current result set stays as it is.
                    int indx = grdCustomerCheck.SelectedIndex;
                    grdCustomerCheck.SelectedIndex = indx + 1;
                    return;
                }
                else if (e.Key == Key.Up)
                {
                    int indx = grdCustomerCheck.SelectedIndex;
                    grdCustomerCheck.SelectedIndex = indx - 1 < 0 ? 0 : indx - 1;
                    return;
                }
                else if (e.Key == Key.Space || e.Key == Key.Enter)
                {
                    // When a row is current, its tick flips. On a tick, SelectOrder becomes one
                    // above the highest in the whole list: with orders 0, 1 and 2 present, the new
                    // tick gets 3. Unticking sets 0 and leaves the other orders unchanged, so
                    // ticks numbered 1 and 3 can remain with a gap.
                    if (grdCustomerCheck.SelectedItem != null)
                    {
                        (grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select = !(grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select;
                        if ((grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select == true)
                        {
                            var maxIndex = lstCheckDocumnet.Max(p => p.SelectOrder);
                            (grdCustomerCheck.SelectedItem as csCustomerDocumnet).SelectOrder = maxIndex + 1;
                        }
                        else
                        {
                            (grdCustomerCheck.SelectedItem as csCustomerDocumnet).SelectOrder = 0;
                        }
                        (sender as TextBox).Text = "";
                    }
                }
                // Every key other than Up and Down reaches this call, so typed characters
                // refilter. After a toggle the box has just been emptied, so the grid falls back
                // to the back number text or the full list.
                SearchCheckNumber();
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        private void txtCheckNumber_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Escape)
                {
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        private void grdCustomerCheck_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {

            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }
        private void UpdateLayoutDataGrid()
        {
            // Committing and then cancelling ends any cell edit in progress, because WPF's
            // DataGrid rejects a source change during an edit. The grid is then left empty to show
            // that nothing matched.
            grdCustomerCheck.CommitEdit();
            grdCustomerCheck.CancelEdit();
            grdCustomerCheck.ItemsSource = null;
        }

        private void GrdCustomerCheck_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The preview event fires before the grid's own Space and Enter handling. Unlike
                // the text box path, the search text is kept, so the row stays filtered.
                if (e.Key == Key.Space || e.Key == Key.Enter)
                {
                    if (grdCustomerCheck.SelectedItem != null)
                    {
                        (grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select = !(grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select;
                        if ((grdCustomerCheck.SelectedItem as csCustomerDocumnet).Select == true)
                        {
                            // Max runs over the full list, not the filtered grid, so ticked rows
                            // hidden by a filter still count when numbering.
                            var maxIndex = lstCheckDocumnet.Max(p => p.SelectOrder);
                            (grdCustomerCheck.SelectedItem as csCustomerDocumnet).SelectOrder = maxIndex + 1;
                        }
                        else
                        {
                            (grdCustomerCheck.SelectedItem as csCustomerDocumnet).SelectOrder = 0;
                        }
                    }

                    // After a toggle the filtered list is rebuilt from the current search text,
                    // and the row that was selected is selected again.
                    var selectedItem = grdCustomerCheck.SelectedItem;
                    SearchCheckNumber();
                    grdCustomerCheck.SelectedItem = selectedItem;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        /// <summary>
        /// Assigns SelectOrder to the row bound to the clicked box; the two-way binding itself
        /// toggles Select.
        /// </summary>
        private void chkSelect_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var clickedItem = (sender as FrameworkElement).DataContext as csCustomerDocumnet;
                // This runs before the binding flips Select, so the old value is read here, and
                // false means the box is being ticked. With a highest order of 4 in the list, the
                // row gets 5.
                if (clickedItem.Select == false)
                {
                    clickedItem.SelectOrder = lstCheckDocumnet.Max(p => p.SelectOrder) + 1;
                }
                else
                {
                    clickedItem.SelectOrder = 0;
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }

        private void cmbBank_DropDownClosed(object sender, EventArgs e)
        {
            try
            {
                if (cmbBank.SelectedIndex > 1)
                {
                    // The bank id comes from the chosen item's Tag, the same source the save path
                    // uses.
                    var lst = LoadOperation.GetLoadChequeVosoulBank(int.Parse((cmbBank.SelectedItem as ComboBoxItem).Tag.ToString()));
                }
            }
            catch (Exception exception)
            {
                ClassExceptions.exeption(exception);
            }
        }
    }
}
