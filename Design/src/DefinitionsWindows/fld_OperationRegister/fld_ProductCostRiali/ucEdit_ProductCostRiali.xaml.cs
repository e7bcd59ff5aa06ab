/*
 * Lets a user load an existing rial product-cost sheet by its number, change its customer, date
 * and product rows in grdProduce, and then save the changes or delete the sheet through
 * csProductCostRiali. Pressing Enter in the number box calls LoadProductCost, which fills
 * productCost, selectedCustomer, the date picker and lstProductCostDetail, the list the grid is
 * bound to. Keyboard handlers move between cells and add or remove rows. A product search dialog's
 * Closing handler writes the chosen product into the selected row. The grid is bound to a plain
 * List, so every structural change is shown by setting ItemsSource to null and back. Saving and
 * deleting both use productCost, and close the control only when they report success.
 */
using AccountingDataContext;
using DataBase;
using DataBase.GetFromDatabase;
using Design.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows;
using SharedDLL.DatabaseContext;
using System.Windows.Documents;
using SharedDLL;
using SharedDLL.TranslateLanguage;
using SharedDLL.TranslateLanguage.Classes;
using SharedDLL.AsanMessageBox;
using SharedDLL.fld_ControlClass;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.DocumentEngine.OperationLoad;
using System.ComponentModel;
using SharedDLL.fld_ControlClass.fld_Repository;
using SharedDLL.fld_ControlClass.fld_Product;
using Report.SQLReport.Controls.Customer;
using Report.SQLReport.Controls.Product;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_Control.fld_OnDemandControl;
using static SharedDLL.AsanMessageBox.csAsanMessageBox;
using System.Data.SqlClient;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Controls.Primitives;
using FarsiLibrary.WPF.Controls;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using Factor = Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy.Factor;

namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ProductCostRiali
{
    /// <summary>
    /// Interaction logic for ucEdit_ProductCostRiali.xaml
    /// </summary>
    public partial class ucEditProductCostRiali : UserControl
    {
        #region define
        /// <summary>
        /// Passed on to UcMonitoringCustomer when the customer monitoring window is opened from the
        /// menu.
        /// </summary>
        public object frmPass;
        /// <summary>
        /// Rows shown in grdProduce; the grid's ItemsSource is this same list object. After
        /// LoadProductCost it is the loaded header's details list, so grid edits change that
        /// header's rows in place. AddNewRow and DeleteRow keep visible set to Visible on the last
        /// row and hide it on the row before a newly added one.
        /// </summary>
        List<csProductCostRialiDetail> lstProductCostDetail = new List<csProductCostRialiDetail>();
        /// <summary>
        /// Supplies the message texts for the row-limit and duplicate-product prompts by key.
        /// </summary>
        csLanguageManage  Lang = new csLanguageManage();

        csGetProduceOperation LoadOperation = new csGetProduceOperation();
        /// <summary>
        /// Set by the PageUp and PageDown dictionary keys in the description column, and cleared in
        /// grdProduce_CellEditEnding only when no row is selected.
        /// </summary>
        bool IsPageUpOrDown = false;
        /// <summary>
        /// Customer chosen in the search dialog or rebuilt from the loaded sheet; EditProductCost
        /// refuses to save while it is null.
        /// </summary>
        csCustomer selectedCustomer ;
        /// <summary>
        /// Loads a sheet by number, saves edits to it and deletes it.
        /// </summary>
        csProductCostRiali manager = new csProductCostRiali();
        /// <summary>
        /// Used in Product_Closing to read general setting 1535 and to count a product's active
        /// production formulas.
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        bool flagLoad = false;
        /// <summary>
        /// Sheet header loaded by LoadProductCost; EditProductCost passes it to manager.Edit and
        /// DeleteProductCost uses its ID, so both depend on a sheet having been loaded.
        /// </summary>
        csProductCostRialiHeader productCost;
        /// <summary>
        /// Product picked in the search dialog, held until productFillInlist copies it into the
        /// selected row and clears it.
        /// </summary>
        public csProduct ProductSearch { get; private set; }
        #endregion

        #region Constractor
        public ucEditProductCostRiali()
        {
            InitializeComponent();
        }
        #endregion

        #region ClickEvents
        /// <summary>
        /// Opens the customer search modally and then takes whatever customer the dialog holds. If
        /// none was chosen, selectedCustomer becomes null and the button returns to its prompt
        /// text, which also blocks saving.
        /// </summary>
        private void BtnSelectCustomer_Click(object sender, RoutedEventArgs e)
        {
            winSearchCustomer win = new winSearchCustomer(false, false);
            win.ShowDialog();
            selectedCustomer = win.ucCustomer.CustomerCode;
            if (selectedCustomer != null)
                btnSelectCustomer.Content = selectedCustomer.NameFamily;
            else
                btnSelectCustomer.Content = "انتخاب کنید";
        }

        #endregion
       
        #region Grids

        /// <summary>
        /// Recomputes the total after each cell edit while a row is selected; with no selection
        /// only the dictionary flag is cleared.
        /// </summary>
        private void grdProduce_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdProduce.SelectedIndex > -1)
                {
                    CalcuteAmount();
                    grdProduce.UpdateLayout();
                }
                else
                {

                    IsPageUpOrDown = false;
                }

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }
      
        /// <summary>
        /// Cancels editing of the row-number column. For the product code or name columns it opens
        /// the product search dialog modally. Product_Closing applies the pick while the dialog
        /// closes, before ShowDialog returns, so the row is already filled when ProductSearch is
        /// set from the dialog afterwards. The dialog's final size is then saved under grid setting
        /// 89.
        /// </summary>
        private void grdProduce_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {

            try
            {
                if (e.Column == colRow)
                {
                    e.Cancel = true;

                }
                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    var win = new SharedDLL.fld_ControlClass.fld_Product.winSearchProduct(false);
                    win.Closing += Product_Closing;
                    win.ShowInTaskbar = true;
                    win.FontFamily = (this.FontFamily);
                    win.FontSize = (this.FontSize);
                    win.ShowDialog();
                    ProductSearch = win.selectedProduct;
                    new csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 89);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Enter and Left move to the next editable cell and Right to the previous one; Insert adds
        /// a row, and Delete, Escape, PageUp and PageDown act as below. Insert is not marked
        /// handled, and keys not listed here keep the grid's default behavior.
        /// </summary>
        private void grdProduce_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Add)
                {
                    // The keypad plus key on the cost column multiplies the entered cost by 1000,
                    // e.g. 25 becomes 25000.
                    if (grdProduce.CurrentCell.Column == colCostPrice)
                    {
                        (grdProduce.CurrentCell.Item as csProductCostRialiDetail).CostPrice = (grdProduce.CurrentCell.Item as csProductCostRialiDetail).CostPrice * 1000;
                        (grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox).SelectionStart = (grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox).ToString().Length;
                        e.Handled = true;
                    }
                }
                else if (e.Key == Key.Left)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == Key.Right)
                {
                    GoToPreviousCell();
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Insert)
                {
                    AddNewRow();
                }
                else if (e.Key == Key.Delete && !grdProduce.BeginEdit())
                {
                    // The Delete test calls BeginEdit, which itself tries to put the current cell
                    // into edit mode; the whole selected row is removed only when that call
                    // returns false.
                    DeleteRow();
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Escape && lstProductCostDetail[grdProduce.Items.Count - 1].ProductID == 0 && grdProduce.Items.Count > 1)
                {
                    try
                    {
                        // Escape on a trailing blank row (ProductID 0) removes that row when other
                        // rows remain, then moves focus to the save button.
                        grdProduce.SelectedIndex = grdProduce.Items.Count - 1;
                        DeleteRow();
                        btnEditClose.Focus();
                    }
                    catch (Exception ex)
                    {
                        ClassExceptions.exeption(ex, "");
                    }
                }
                else if (e.Key == System.Windows.Input.Key.Prior && grdProduce.CurrentCell.Column == colDesc)
                {
                    // PageUp in the description column opens the dictionary with argument 4 for
                    // that cell's text box.
                    IsPageUpOrDown = true;
                    csShowDictionary csDic = new csShowDictionary();
                    csDic.dictionarystatic(4, (grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item)) as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Next && grdProduce.CurrentCell.Column == colDesc)
                {
                    // PageDown opens the other dictionary view for the cell, and sets the flag
                    // only when the cell is empty.
                    if ((grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox).Text == "")
                        IsPageUpOrDown = true;
                    csShowDictionary cssDic = new csShowDictionary();
                    cssDic.dictionary((grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item)) as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Shows the sum of CostPrice over the grid's bound rows. The "#.##" format drops trailing
        /// zeros and shows at most two decimals: 1500.50 shows as 1500.5, and a total of 0 shows as
        /// an empty string. A null ItemsSource makes Sum throw, and that exception is reported
        /// through ClassExceptions.
        /// </summary>
        public void CalcuteAmount()
        {
            try
            {
                txtTotalCount.Text = ((grdProduce.ItemsSource as List<csProductCostRialiDetail>).Sum(w => w.CostPrice)).ToString("#.##");
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region Move-Cells
        /// <summary>
        /// Moves to the next cell by DisplayIndex, skipping collapsed or read-only columns, and
        /// starts editing there. From colAdd it adds a row instead; from the last column it moves
        /// to the next row.
        /// </summary>
        void GoToNextCell()
        {
            try
            {
                if (grdProduce.SelectedItem != null && grdProduce.CurrentCell != null)
                {
                    var numberOfColumns = grdProduce.Columns.Count;
                    if (grdProduce.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdProduce.CurrentCell.Column.DisplayIndex < numberOfColumns - 1)
                    {

                        var Nextindex = grdProduce.CurrentCell.Column.DisplayIndex + 1;


                        // DataGrid keeps DisplayIndex values contiguous from 0 to Count - 1, so a
                        // column with the next index exists here.
                        var _Re = grdProduce.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();

                        // Skipped columns are made current before the recursive call, which then
                        // steps on from them: from index 3, with index 4 read-only and index 5
                        // editable, the edit starts at 5.
                        if (_Re.Visibility == Visibility.Collapsed || _Re.IsReadOnly == true)
                        {
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, _Re);
                            GoToNextCell();
                        }
                        else
                        {
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, _Re);
                            grdProduce.Focus();
                            grdProduce.BeginEdit();
                        }
                    }
                    else
                    {
                        if (grdProduce.SelectedIndex == grdProduce.Items.Count - 1)
                        {
                            // On the last row the move wraps to Columns[0] in the same row without
                            // starting an edit; Columns[0] is the first column in the collection,
                            // not necessarily the first one displayed.
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns[0]);
                            grdProduce.Focus();
                        }
                        else
                        {

                            grdProduce.SelectedIndex++;

                            // A row below starts at the column with DisplayIndex 2, the same
                            // column where GoToPreviousCell stops.
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                            grdProduce.Focus();
                            grdProduce.BeginEdit();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Mirror of GoToNextCell that stops at DisplayIndex 2: from a column at index 2 or lower
        /// nothing happens, and it never wraps to the previous row. If the column at index 2 is
        /// collapsed or read-only and is reached by skipping, the current cell ends there without
        /// an edit.
        /// </summary>
        void GoToPreviousCell()
        {
            try
            {
                if (grdProduce.SelectedItem != null && grdProduce.CurrentCell != null)
                {
                    if (grdProduce.CurrentCell.Column.DisplayIndex > 2)
                    {

                        var PreviousInex = grdProduce.CurrentCell.Column.DisplayIndex - 1;


                        var _Re = grdProduce.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();

                        if (_Re.Visibility == Visibility.Collapsed || _Re.IsReadOnly == true)
                        {

                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, _Re);
                            GoToPreviousCell();

                        }
                        else
                        {
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, _Re);
                            grdProduce.Focus();
                            grdProduce.BeginEdit();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        #region csFunc
        /// <summary>
        /// Moves keyboard focus from the focused element to the next one in tab order; nothing
        /// happens when the focused element is not a UIElement.
        /// </summary>
        void changeFocuse()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                // Gets the element with keyboard focus.
                UIElement elementWithFocus = Keyboard.FocusedElement as UIElement;

                // Change keyboard focus.
                if (elementWithFocus != null)
                {
                    elementWithFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs while the product search dialog closes. A product with an ID above zero is
        /// accepted. When general setting 1535 is true for the current user, the product is placed
        /// in the row only if it has at least one active production formula; otherwise a balloon
        /// says none was found and registering is not allowed. An empty pick leaves the row
        /// unchanged.
        /// </summary>
        private void Product_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                var w = (sender as SharedDLL.fld_ControlClass.fld_Product.winSearchProduct);
                var selectedProd = w.selectedProduct;
                if (selectedProd != null && selectedProd.Product_ID > 0)
                {
                    ProductSearch = selectedProd;
                    if (reposit.GetSettingsGeneral(1535, SharedClassStatic.USID)?.SettingsGeneral_boolValue == true)
                    {
                        if (reposit.CountActiveProduceFormual(selectedProd?.Product_ID) > 0)
                        {
                            productFillInlist();
                        }
                        else
                        {
                            csAsanMessageBox.ShowBaloon("فرمول فعالی برای این کالا یافت نشد .اجازه ثبت  به کاربر شما داده نشده است", "");
                        }
                    }
                    else
                    {
                        productFillInlist();
                    }
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Copies ProductSearch into the row at the grid's SelectedIndex. It returns false when the
        /// user declines a duplicate or the product type is 55, 56 or 42. Those early returns leave
        /// ProductSearch set, while every other path that finishes normally clears it and returns
        /// true.
        /// </summary>
        bool productFillInlist()
        {
            bool resu = true;
            try
            {
                if (ProductSearch != null)
                    if (ProductSearch.Product_ID > 0)
                    {
                        //// کالای جدید وجود داشته باشد و در ردیف های پیشین نیز ثبت شده باشد داده می شود تا ببیند آیا قصد ثبت دارد
                        if (lstProductCostDetail.Any(a => a.ProductID == ProductSearch.Product_ID) && new ClassUserOptions().CheckOption_BooleanValue(413, null))
                        {
                            // The message shows a 1-based row number: a match at list index 2 is
                            // reported as row 3. The question is asked only when user option 413
                            // is on.
                            var _index = lstProductCostDetail.IndexOf(lstProductCostDetail.Where(w => w.ProductID == ProductSearch.Product_ID).FirstOrDefault()) + 1;
                            if (csAsanMessageBox.Show(Lang.ChangLanguage("Message.ProductInRow", "این کالا در ردیف شماره") + _index + Lang.ChangLanguage("Message.IsExistContinue", "وجود دارد آیا ادامه میدهید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Error) == MessageBoxResult.No)
                                return false;
                        }

                        // The selected grid row index is also the list index, because the grid is
                        // bound directly to lstProductCostDetail.
                        var itemIndex = grdProduce.SelectedIndex;
                        if (ProductSearch.Product_Type == 55 || ProductSearch.Product_Type == 56 || ProductSearch.Product_Type == 42)
                            return false; // چون ضایعات و خدمات و همچنین صورت و کالای قابل حمل قرار نیست در این ردیف قرار بگیرند

                        lstProductCostDetail[itemIndex].ProductID = ProductSearch.Product_ID;
                        lstProductCostDetail[itemIndex].ProductName = ProductSearch.Product_Name;
                        lstProductCostDetail[itemIndex].ProductCode = ProductSearch.Product_Code;
                        lstProductCostDetail[itemIndex].SerialPrimery = ProductSearch.Product_PrimerySerial;
                        var index1 = grdProduce.SelectedIndex;
                        // CancelEdit drops any open cell edit before the rebind. Setting
                        // ItemsSource to null and back forces the grid to regenerate its rows,
                        // since the List raises no change notifications. The selection is restored
                        // afterwards because rebinding loses it.
                        grdProduce.CancelEdit();
                        grdProduce.ItemsSource = null;
                        grdProduce.ItemsSource = lstProductCostDetail;
                        grdProduce.SelectedIndex = index1;
                        grdProduce.Focus();
                        // Deferred through the dispatcher so the column with HeaderStringFormat
                        // General.RequestCount is entered after the rebound grid has generated its
                        // rows.
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns.Where(w =>
                                     w.HeaderStringFormat == "General.RequestCount").FirstOrDefault());
                                grdProduce.Focus();
                                grdProduce.BeginEdit();
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }));

                    }
                ProductSearch = null;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
            return resu;
        }
        /// <summary>
        /// Appends a blank row while the list holds fewer than 501 entries, rebinds the grid and
        /// starts editing the new row. It expects at least one row to exist already, since the row
        /// before the new one is indexed as Count - 2 to hide its visible flag.
        /// </summary>
        private void AddNewRow()
        {
            try
            {
                if (lstProductCostDetail.Count < 501)
                {
                    csProductCostRialiDetail newItemOne = new csProductCostRialiDetail();
                    lstProductCostDetail.Add(newItemOne);
                    lstProductCostDetail[lstProductCostDetail.Count - 2].visible = Visibility.Hidden;
                    grdProduce.CancelEdit();
                    grdProduce.ItemsSource = null;
                    grdProduce.ItemsSource = lstProductCostDetail;
                    // Sets a static member of Factor, so the effect reaches beyond this control.
                    Factor.MegdarKala = 1;


                    grdProduce.Focus();
                    grdProduce.SelectedIndex = grdProduce.Items.Count - 1;


                    // The target column is found by its literal header text, so that text must
                    // match the XAML header exactly.
                    grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns.Where(w => w.Header.ToString() == "کد کالا").FirstOrDefault());
                    grdProduce.Focus();
                    grdProduce.BeginEdit();
                }
                else
                {
                    // The limit counts every entry in the list, so blank rows count toward it.
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "حداکـثر ردیف های مجاز در یک برگه 500 عدد می باشد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNewRow();

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Removes the selected row; with no selection nothing happens. When it is the only row, a
        /// fresh blank row replaces it so the grid is never left empty. Otherwise the new last row
        /// gets visible set back to Visible. Both paths rebind the grid and recompute the total.
        /// </summary>
        private void DeleteRow()
        {
            try
            {
                if (grdProduce.SelectedIndex > -1 && grdProduce.Items.Count == 1)
                {
                    grdProduce.CancelEdit();
                    lstProductCostDetail.Remove(lstProductCostDetail[grdProduce.SelectedIndex]);
                    // Runs before the rebind but still sees the removal, because while the grid is
                    // bound its ItemsSource is this same list object.
                    CalcuteAmount();
                    var newItemOne = new csProductCostRialiDetail();
                    grdProduce.CancelEdit();

                    grdProduce.ItemsSource = null;
                    lstProductCostDetail.Add(newItemOne);
                    grdProduce.ItemsSource = lstProductCostDetail;
                }
                else if (grdProduce.SelectedIndex > -1 && grdProduce.Items.Count > 1)
                {
                    grdProduce.CancelEdit();
                    lstProductCostDetail.Remove(lstProductCostDetail[grdProduce.SelectedIndex]);
                    lstProductCostDetail[lstProductCostDetail.Count - 1].visible = Visibility.Visible;
                    grdProduce.CancelEdit();

                    grdProduce.ItemsSource = null;

                    grdProduce.ItemsSource = lstProductCostDetail;
                    CalcuteAmount();

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Enter stores the trimmed description in the temporary dictionary when it is not blank;
        /// Up returns to the grid's last row; PageDown and PageUp open the two dictionary views for
        /// this box, as in the grid's description column.
        /// </summary>
        private void txtFactorDescription_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    if (txtFactorDescription.Text.Trim() != "")
                        new csTempDictionary().InsertTempDictionary(txtFactorDescription.Text.Trim());
                }
                else if (e.Key == Key.Up)
                {
                    grdProduce.Focus();
                    grdProduce.SelectedIndex = grdProduce.Items.Count - 1;
                }
                else if (e.Key == Key.Next)
                {
                    csShowDictionary csDic = new csShowDictionary();
                    csDic.dictionary(sender as TextBox);
                    e.Handled = true;
                }
                else if (e.Key == Key.Prior)
                {
                    csShowDictionary csDic = new csShowDictionary();
                    csDic.dictionarystatic(4, sender as TextBox);
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Closes the control through the main window without saving.
        /// </summary>
        private void btnCansel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Collapsing the expander saves the grid's column settings under id 203 and then sorts the
        /// stored grid settings.
        /// </summary>
        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                new ClassSettings().SaveSettingsDataGrid(grdProduce.Columns.ToList(), 203);
                new UsersOperationSaveAndLoad().SortGridSetting();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        #region On Demand Menu Item
        /// <summary>
        /// Opens the customer monitoring view for the sheet's customer in a centered, modal 920 by
        /// 670 window. Customer_Coding falls back to 0, which is what a customer rebuilt by
        /// LoadProductCost carries, since it is set with only ID and name. A null selectedCustomer
        /// throws here and is reported.
        /// </summary>
        private void MenuCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (selectedCustomer.Customer_ID > 0)
                {
                    UcMonitoringCustomer customerMonitor = new UcMonitoringCustomer(selectedCustomer.Customer_ID, selectedCustomer.Customer_Coding ?? 0, frmPass);

                    Window customerWindow = new Window();
                    customerWindow.Content = customerMonitor;
                    customerWindow.FontFamily = (this.FontFamily);
                    customerWindow.FontSize = (this.FontSize);

                    customerWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    customerWindow.Height = 670.0;
                    customerWindow.Width = 920.0;
                    customerWindow.ShowDialog();
                }
            }
            catch (Exception ex)
            {

                ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Opens product monitoring for the selected row only when it holds a product (ProductID
        /// not 0), in the same window layout as the customer view.
        /// </summary>
        private void MenuProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (grdProduce.SelectedItem != null && (grdProduce.SelectedItem as csProductCostRialiDetail).ProductID != 0)
                {

                    UcMonitoringProduct productMonitor = new UcMonitoringProduct((grdProduce.SelectedItem as csProductCostRialiDetail).ProductID, null);

                    Window productWindow = new Window();
                    productWindow.Content = productMonitor;
                    productWindow.FontFamily = (this.FontFamily);
                    productWindow.FontSize = (this.FontSize);
                    productWindow.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    productWindow.Height = 670.0;
                    productWindow.Width = 920.0;
                    productWindow.ShowDialog();
                }


            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Up arrow in the date picker returns focus to the sheet number box unless that box is
        /// read-only.
        /// </summary>
        private void dtpDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Up && !txtProductCostNumber.IsReadOnly)
                    txtProductCostNumber.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Rows without a product are dropped. A customer, a date and a positive cost on every
        /// remaining row are then required; each failure shows a message and returns false before
        /// anything is saved. manager.Edit returns -100 when the rial product cost code is missing
        /// from the main codes, -1 on a save error, and otherwise the accounting document number
        /// shown to the user. Only a positive result returns true, which lets BtnEditClose_Click
        /// close the control. A result of 0 shows the success text but returns false.
        /// </summary>
        private bool EditProductCost()
        {


            try
            {
                // ToList copies the bound list, so the filter below does not change the rows shown
                // in the grid.
                var products = (grdProduce.ItemsSource as List<csProductCostRialiDetail>).ToList();
                products = (from p in products where p.ProductID != 0 select p).ToList();
                if (selectedCustomer == null)
                {
                    csAsanMessageBox.Show("شخص را انتخاب کنید", "", MessageBoxButton.OK, MessageBoxImage.Information);
                    return false;
                }
                if (dtpDate.SelectedDateTime == null)
                {
                    csAsanMessageBox.Show("تاریخ را انتخاب کنید", "", MessageBoxButton.OK, MessageBoxImage.Information);
                    return false;
                }
                foreach (var row in products)
                {
                    // E.g. a row with cost 0 stops the save, and the message names that row's
                    // product.
                    if (row.CostPrice <= 0)
                    {
                        csAsanMessageBox.Show(string.Format("مبلغ برای ردیف {0} وارد نشده است", row.ProductName), "", MessageBoxButton.OK, MessageBoxImage.Information);
                        return false;
                    }
                }
                // The DateTime.Now fallback is not reached, because a null date already returned
                // above. For a customer rebuilt by LoadProductCost, the coding is sent as 0.
                int result = (int)manager.Edit(productCost, selectedCustomer.Customer_ID, selectedCustomer?.Customer_Coding ?? 0, dtpDate.SelectedDateTime ?? DateTime.Now, products);
                switch (result)
                {
                    case -100:
                        csAsanMessageBox.Show("کد هزینه کالا ریالی در کد های اصلی تعریف نشده است" + Environment.NewLine, "", MessageBoxButton.OK, MessageBoxImage.Information);
                        break;
                    case -1:
                        csAsanMessageBox.Show("خطا در ذخیره کردن اطلاعات - دوباره سعی کنید", "", MessageBoxButton.OK, MessageBoxImage.Information);
                        break;
                    default:

                        csAsanMessageBox.Show("اطلاعات با موفقیت ذخیره شد" + Environment.NewLine + "شماره سند حسابداری : " + result.ToString("f0"), "", MessageBoxButton.OK, MessageBoxImage.Information);
                        break;
                }

                if (result > 0)
                    return true;
                else
                    return false;

            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
                return false;
            }
        }
        /// <summary>
        /// Clears the rows, the grid binding and the chosen customer. It then calls the load
        /// handler with null arguments to put focus back on the sheet number box. productCost and
        /// the date picker are not touched.
        /// </summary>
        private void ResetForm()
        {
            lstProductCostDetail = new List<csProductCostRialiDetail>();
            grdProduce.ItemsSource = null;
            btnSelectCustomer.Content = "انتخاب کنید";
            selectedCustomer = null;
            flagLoad = false;

            UserControl_Loaded(null, null);
        }

        /// <summary>
        /// Puts focus on the sheet number box, where Enter loads a sheet.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                txtProductCostNumber.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Only Enter is acted on, and the key is never marked handled.
        /// </summary>
        private void TxtProductCostNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Text that is not a number, including empty text, is ignored.
                decimal _parsedNumber;
                if (decimal.TryParse(txtProductCostNumber.Text.Trim(), out _parsedNumber))
                    LoadProductCost(_parsedNumber);
            }
        }
        /// <summary>
        /// Fetches the sheet by its number and shows its customer, date and rows. The grid's rows
        /// become the header's own details list, so edits change productCost in place, and the
        /// total is not recomputed here. CustomerID is nullable: a sheet without one makes .Value
        /// throw, which is reported, and the date and rows stay as they were.
        /// </summary>
        void LoadProductCost(decimal _number)
        {
            try
            {
                productCost = manager.GetProductCostRiali_byNumber(_number);

                btnSelectCustomer.Content = productCost.CustomerName;
                selectedCustomer = new csCustomer()
                {
                    Customer_ID = productCost.CustomerID.Value,
                    NameFamily = productCost.CustomerName
                };
                dtpDate.SelectedDateTime = productCost.Date;
                this.lstProductCostDetail = productCost.details;

                grdProduce.ItemsSource = lstProductCostDetail;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Closes the control only after EditProductCost reports success.
        /// </summary>
        private void BtnEditClose_Click(object sender, RoutedEventArgs e)
        {
            if (EditProductCost())
            {
                SharedClassStatic.closeWin(this);
            }
        }

        /// <summary>
        /// Closes the control only when the sheet was deleted.
        /// </summary>
        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (DeleteProductCost())
            {
                SharedClassStatic.closeWin(this);
            }
        }
        /// <summary>
        /// Asks for confirmation, then deletes the loaded sheet by productCost.ID through a data
        /// context that is created for this call and disposed by the using block. It returns true
        /// only when the user confirms and DeleteProudctCost does not throw. A No answer, a null
        /// productCost or an exception in the call returns false.
        /// </summary>
        bool DeleteProductCost()
        {
            bool result = false;
            try
            {
                if (csAsanMessageBox.Show("از حذف این برگه اطمینان دارید؟", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    using (AccountingDataContextDataContext db = new GetContaxt().GetContaxta(1, "") as AccountingDataContextDataContext)
                    {
                        manager.DeleteProudctCost(productCost.ID, db);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
            return result;
        }
    }
}
