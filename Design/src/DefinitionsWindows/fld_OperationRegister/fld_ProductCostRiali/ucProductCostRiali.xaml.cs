/*
 * Hosts a data-entry form that records a rial cost for each chosen product against one selected
 * customer and date, and then saves the whole sheet. Rows live in the lstProduce list, which is
 * also the grid's ItemsSource. Edits to that list become visible only when the grid is rebound by
 * setting ItemsSource to null and back. A product is picked in a search dialog opened from the
 * code or name cell, and the dialog's Closing handler copies the product into the selected row
 * through productFillInlist. Saving checks the customer, the date and every fee, then hands the
 * rows to csProductCostRiali.Save. A save that returns a positive number either resets the form
 * through UserControl_Loaded or closes it. Keyboard handlers let Enter and the arrow keys move
 * between editable cells, add or remove rows, and open the description dictionaries.
 */
namespace Design.DefinitionsWindows.fld_OperationRegister.fld_ProductCostRiali
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using AsanControls;
    using SharedDLL.fld_ControlClass;
    using SharedDLL.fld_ControlClass.classes;
    using SharedDLL.fld_ControlClass.fld_JournalClass;
    using SharedDLL.fld_ControlClass.fld_Product;
    using SharedDLL.fld_ControlClass.fld_Repository;
    using SharedDLL;
    using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
    using SharedDLL.TranslateLanguage.Classes;
    using DataBase;

    /// <summary>
    /// Interaction logic for ucProductCostRiali.xaml
    /// </summary>
    public partial class ucProductCostRiali : System.Windows.Controls.UserControl
    {
        #region Defintion

        /// <summary>
        /// Defintion
        /// </summary>
        RepositoryService reposit = new RepositoryService();
        /// <summary>
        /// The customer chosen in the customer search dialog. It stays null until one is picked,
        /// and SaveProductCost refuses to save while it is null.
        /// </summary>
        SharedDLL.fld_ControlClass.csCustomer selectedCustomer;
        /// <summary>
        /// Set when PageUp or PageDown opens a dictionary on the description cell. The next
        /// CellEditEnding on that column reads it, skips storing the text in the temp dictionary,
        /// and clears the flag.
        /// </summary>
        bool IsPageUpOrDown = false;
        List<ClassFactorDetail> lstProduce = new List<ClassFactorDetail>();
        /// <summary>
        /// Passed unchanged to the customer monitoring control opened from MenuCustomer_Click.
        /// </summary>
        public object frmPass;

        /// <summary>
        /// Product last returned by the search window. productFillInlist reads it and sets it back
        /// to null once it has filled a row.
        /// </summary>
        public SharedDLL.fld_ControlClass.csProduct ProductSearch { get; private set; }

        csLanguageManage Lang = new csLanguageManage();
        /// <summary>
        /// Guards UserControl_Loaded so the setup runs only once per form. ResetForm clears it to
        /// force a new blank sheet.
        /// </summary>
        bool flagLoad;
        /// <summary>
        /// Supplies the next document number for the number box on each load.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation LoadOperation = new SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation();
       
        #endregion

        #region Constructor

        public ucProductCostRiali()
        {
            InitializeComponent();
        }

        #endregion

        #region Event

        /// <summary>
        /// Shows the customer search modally and reads its result after the dialog closes. A null
        /// result puts the default prompt text back on the button.
        /// </summary>
        private void BtnSelectCustomer_Click(object sender, RoutedEventArgs e)
        {
            var win = new DefinitionsWindows.fld_OperationRegister.fld_SellBuy.winSearchCustomer(false, false);
            win.ShowDialog();
            selectedCustomer = win.ucCustomer.CustomerCode;
            if (selectedCustomer != null)
                btnSelectCustomer.Content = selectedCustomer.NameFamily;
            else btnSelectCustomer.Content = "انتخاب کنید";
        }

        #region GridEvents

        /// <summary>
        /// Runs when a cell edit is committed or cancelled. Description text is stored in the temp
        /// dictionary unless the edit ended through a PageUp or PageDown dictionary lookup.
        /// </summary>
        private void grdProduce_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                if (grdProduce.SelectedIndex > -1)
                {
                    int SelectedRow = grdProduce.SelectedIndex;

                    if (e.Column == colDesc)
                    {
                        if (!IsPageUpOrDown)
                            new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary((e.EditingElement as TextBox)?.Text);
                        else IsPageUpOrDown = false;
                    }
                    // Totals are recalculated later through the dispatcher, after the edited value
                    // has reached the row object, instead of inside the edit-ending event.
                    Dispatcher.BeginInvoke(new Action(CalcuteAmount));
                    grdProduce.UpdateLayout();
                }
                else
                {
                    // With no selected row, the flag is cleared so a stale PageUp or PageDown
                    // cannot suppress a later dictionary insert.
                    IsPageUpOrDown = false;
                }
            }
            catch (Exception except)
            {
                SharedDLL.ClassExceptions.exeption(except, "");
            }
        }

        /// <summary>
        /// The row-number cell can never be edited. Starting an edit on the product code or name
        /// cell opens the product search dialog instead of the cell editor.
        /// </summary>
        private void grdProduce_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                #region غیر قابل ویرایش ردیف
                if (e.Column == colRow)
                {
                    e.Cancel = true;
                }
                #endregion
                #region جستجوی کالا
                if (e.Column == colPrCode || e.Column == colPrName)
                {
                    SharedDLL.fld_ControlClass.fld_Product.winSearchProduct winsearch = new SharedDLL.fld_ControlClass.fld_Product.winSearchProduct(false);
                    // Product_Closing fills the row while the dialog is closing, before ShowDialog
                    // returns. The assignment on the line after ShowDialog therefore runs after
                    // productFillInlist has already cleared ProductSearch.
                    winsearch.Closing += new CancelEventHandler(Product_Closing);
                    winsearch.ShowInTaskbar = true;
                    winsearch.FontFamily = this.FontFamily;
                    winsearch.FontSize = this.FontSize;
                    winsearch.ShowDialog();
                    ProductSearch = winsearch.selectedProduct;

                    // Stores the search window's final width and height so it reopens at that
                    // size, under the grid-setting key used here.
                    new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(winsearch.Width), Convert.ToInt32(winsearch.Height), 89);

                }
                #endregion

            }
            catch (Exception except)
            {
                SharedDLL.ClassExceptions.exeption(except, "");
            }
        }

        /// <summary>
        /// When the newly selected row has product type 42, every column outside the description,
        /// add, row, product and cost set is made read-only. Nothing in this handler makes them
        /// editable again.
        /// </summary>
        private void grdProduce_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (grdProduce.SelectedItem != null)
                {
                    if ((grdProduce.SelectedItem as ClassFactorDetail).FactorDetail_ReferFactoDetailID == 42)
                    {
                        foreach (DataGridColumn column in grdProduce.Columns)
                        {
                            if (column != colDesc && column != colAdd && column != colRow && column != colPrName && column != colPrCode && column != colCostPrice)
                            {
                                column.IsReadOnly = true;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        #region Calcute

        /// <summary>
        /// جمع فاکتور
        /// </summary>
        public void CalcuteAmount()
        {
            // Adds up DisplayCount only for rows whose type is 41. For two such rows with counts 2
            // and 1.5 the box shows "3.5". Because of the "#.##" format, a total of zero shows an
            // empty box.
            try
            {
                txtTotalCount.Text =
                  (
                  (grdProduce.ItemsSource as List<ClassFactorDetail>).
                  Where(w => w.FactorDetail_ReferFactoDetailID == 41).
                  Sum(w => w.DisplayCount)
                  ).ToString("#.##");

            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }

        #endregion

        #region TablePrice

        /// <summary>
        /// تکمیل اطلاعات فاکتور وارد شده
        /// در جدول کالا
        /// </summary>
        bool productFillInlist()
        {
            // Stays true unless the user answers No to the duplicate-product prompt. The caller
            // never reads the returned value.
            bool result = true;
            try
            {
                if (ProductSearch != null)
                    if (ProductSearch.Product_ID > 0)
                    {
                        // The duplicate check runs only when user option 413 is on. Otherwise the
                        // same product can be entered on any number of rows without a prompt.
                        if (lstProduce.Any(a => a.FactorDetail_ProductID == ProductSearch.Product_ID) && new ClassUserOptions().CheckOption_BooleanValue(413))
                        {
                            // IndexOf plus one gives the 1-based row shown in the prompt, so a
                            // match at list index 2 is reported as row 3.
                            int isExistProduct = lstProduce.IndexOf(lstProduce
                                .Where(w => w.FactorDetail_ProductID == ProductSearch.Product_ID)
                                .FirstOrDefault()) + 1;
                            if (SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.ProductInRow", "این کالا در ردیف شماره") + isExistProduct + Lang.ChangLanguage("Message.IsExistContinue", "وجود دارد آیا ادامه میدهید؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Hand) == MessageBoxResult.No)
                            {
                                return false;
                            }
                        }

                        #region انتصاب مبالغ و مشخصات کالا

                        // The product is written into the row at the grid's current selection,
                        // which works because the grid is bound straight to lstProduce.
                        int ProductIndex = grdProduce.SelectedIndex;

                        lstProduce[ProductIndex].FactorDetail_ProductID = ProductSearch.Product_ID;
                        lstProduce[ProductIndex].FactorDetail_ProductName = ProductSearch.Product_Name;
                        lstProduce[ProductIndex].FactorDetail_ProductCode = ProductSearch.Product_Code;
                        lstProduce[ProductIndex].FactorDetail_ProductLatin = ProductSearch.Product_LatinName;
                        lstProduce[ProductIndex].FactorDetail_ProductDescription = ProductSearch.Product_Description;
                        lstProduce[ProductIndex].StockPrice = ProductSearch.Product_StockPrice ?? 0;
                        lstProduce[ProductIndex].FactorDetail_ReferFactoDetailID = ProductSearch.Product_Type;
                        lstProduce[ProductIndex].SerialPrimery = ProductSearch.Product_PrimerySerial;
                        // A newly chosen product always starts with count, display count and
                        // request count set to 1.
                        lstProduce[ProductIndex].FactorDetail_Count = 1;
                        lstProduce[ProductIndex].flagAshantune = true;
                        lstProduce[ProductIndex].DisplayCount = 1;
                        lstProduce[ProductIndex].RequestCount = 1;

                        // Type 55 makes every column except description, add, row, product name,
                        // product code and cost read-only, and types 42 to 44 below do the same,
                        // so the cost column stays editable. These flags are set on the
                        // shared column objects, so they stay in force for all rows afterwards.
                        if (lstProduce[ProductIndex].FactorDetail_ReferFactoDetailID == 55)
                        {

                            lstProduce[ProductIndex].FactorDetail_Count = 1;
                            foreach (DataGridColumn column in grdProduce.Columns)
                            {
                                if (column != colDesc && column != colAdd && column != colRow && column != colPrName && column != colPrCode && column != colCostPrice)
                                {
                                    column.IsReadOnly = true;
                                }
                            }
                        }
                        
                        if (lstProduce[ProductIndex].FactorDetail_ReferFactoDetailID == 42
                            || lstProduce[ProductIndex].FactorDetail_ReferFactoDetailID == 43
                            || lstProduce[ProductIndex].FactorDetail_ReferFactoDetailID == 44)
                        {
                            lstProduce[ProductIndex].FactorDetail_Count = 1;
                            foreach (DataGridColumn column in grdProduce.Columns)
                            {
                                if (column != colDesc && column != colAdd && column != colRow && column != colPrName && column != colPrCode && column != colCostPrice)
                                {
                                    column.IsReadOnly = true;
                                }
                            }
                        }

                        // Missing unit ratios default to 1 and missing unit ids default to 0, so
                        // rows never hold null unit data.
                        lstProduce[ProductIndex].RatioSecondTofirst = ProductSearch.Product_RatioSecondTofirst ?? 1;
                        lstProduce[ProductIndex].RatioThirdToSecond = ProductSearch.Product_RatioThirdToSecond ?? 1;
                        lstProduce[ProductIndex].unit1 = ProductSearch.Product_UnitFirst_ID ?? 0;
                        lstProduce[ProductIndex].unit2 = ProductSearch.Product_UnitSecond ?? 0;
                        lstProduce[ProductIndex].unit3 = ProductSearch.Product_UnitThird ?? 0;

                        lstProduce[ProductIndex].FactorDetail_ProductID = ProductSearch.Product_ID;
                        // Each fill replaces the row's unit list with a new empty list.
                        lstProduce[ProductIndex].lstUnit = new List<ClassFactorDetail.csSelectUnit>();


                        #endregion

                        // Rebinding is needed to show the changed row. It loses the selection, so
                        // the index is saved first and then restored.
                        int SelectedIndex = grdProduce.SelectedIndex;
                        grdProduce.CancelEdit();
                        grdProduce.ItemsSource = null;
                        grdProduce.ItemsSource = lstProduce;
                        grdProduce.SelectedIndex = SelectedIndex;
                        grdProduce.Focus();
                        // Edit mode on the request-count cell is started through the dispatcher so
                        // it happens after the rebound grid has built its rows. If no column has
                        // that header format, the column passed in is null.
                        Dispatcher.BeginInvoke(new Action(() =>
                      {
                          try
                          {
                              grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns.Where(w => w.HeaderStringFormat == "General.RequestCount").FirstOrDefault());
                              grdProduce.Focus();
                              grdProduce.BeginEdit();

                          }
                          catch (Exception) { throw; }
                      }));
                    }
                // Cleared on every path that reaches this point, so the same search result is
                // never applied twice.
                ProductSearch = null;
            }
            catch (Exception except)
            {
                SharedDLL.ClassExceptions.exeption(except, "");
            }
            return result;
        }

        #endregion

        /// <summary>
        /// A new row is added only while the list holds 500 entries or fewer. After adding, focus
        /// moves to the product code cell of the new last row and editing starts there, ready for a
        /// search.
        /// </summary>
        void AddNewRow()
        {
            try
            {
                if (lstProduce.Count < 501)
                {
                    ClassFactorDetail F = new ClassFactorDetail();
                    lstProduce.Add(F);
                    // The row that was last before the add gets its visible flag collapsed.
                    // DeleteRow sets the flag back to Visible on whatever row is last after a
                    // removal.
                    lstProduce[lstProduce.Count - 2].visible = Visibility.Collapsed;

                    grdProduce.CancelEdit();
                    grdProduce.ItemsSource = null;
                    grdProduce.ItemsSource = lstProduce;

                    Factor.MegdarKala = 1;
                    grdProduce.Focus();
                    grdProduce.SelectedIndex = grdProduce.Items.Count - 1;
                    // The target column is found by its header text, so renaming that header means
                    // BeginEdit gets no column.
                    grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns.Where(w => (w.Header.ToString() == "کد کالا")).FirstOrDefault());
                    grdProduce.Focus();
                    grdProduce.BeginEdit();
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(Lang.ChangLanguage("Message.NoAccessToBuyMoreLast", "حداکـثر ردیف های مجاز در یک برگه 500 عدد می باشد"), Lang.ChangLanguage("Message.Warning", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception except)
            {
                SharedDLL.ClassExceptions.exeption(except, "");
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddNewRow();
            }
            catch (Exception except)
            {
                SharedDLL.ClassExceptions.exeption(except, "");
            }

        }

        /// <summary>
        /// The grid is never left empty. Deleting the only row removes it and puts a fresh blank
        /// row in its place. With more rows, the selected row is removed and totals are
        /// recalculated.
        /// </summary>
        void DeleteRow()
        {
            try
            {
                if (grdProduce.SelectedIndex > -1 && grdProduce.Items.Count == 1)
                {
                    grdProduce.CancelEdit();
                    lstProduce.Remove(lstProduce[grdProduce.SelectedIndex]);
                    // Totals are recalculated after the removal and before the blank row is added.
                    // The blank row is not of type 41, so it would not change the total anyway.
                    CalcuteAmount();
                    ClassFactorDetail F = new ClassFactorDetail();
                    grdProduce.CancelEdit();
                    grdProduce.ItemsSource = null;
                    lstProduce.Add(F);
                    grdProduce.ItemsSource = lstProduce;
                }
                else if (grdProduce.SelectedIndex > -1 && grdProduce.Items.Count > 1)
                {
                    grdProduce.CancelEdit();
                    lstProduce.Remove(lstProduce[grdProduce.SelectedIndex]);
                    lstProduce[lstProduce.Count - 1].visible = Visibility.Visible;
                    grdProduce.CancelEdit();
                    grdProduce.ItemsSource = null;
                    grdProduce.ItemsSource = lstProduce;
                    CalcuteAmount();
                }
            }
            catch (Exception except)
            {
                SharedDLL.ClassExceptions.exeption(except, "");
            }
        }

        private void MenuDelete_Click_1(object sender, RoutedEventArgs e)
        {
            try
            {
                DeleteRow();
            }
            catch (Exception except)
            {
                SharedDLL.ClassExceptions.exeption(except, "");
            }
        }


        #region GridEvent

        /// <summary>
        /// Key map for the grid: Enter and Left go to the next editable cell, Right goes to the
        /// previous one, Insert adds a row, Delete removes the row when no edit could start, and
        /// Escape drops a trailing row that has no product. PageUp and PageDown open dictionaries
        /// on the description cell.
        /// </summary>
        private void grdProduce_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Add)
                {
                    // Pressing numeric-pad plus in the cost cell multiplies the fee by 1000, so 25
                    // becomes 25000, and then moves the caret to the end of the cell text.
                    if (grdProduce.CurrentCell.Column == colCostPrice)
                    {
                        (grdProduce.CurrentCell.Item as ClassFactorDetail).FactorDetail_Fee *= 1000;
                        ((grdProduce.CurrentCell.Column).GetCellContent(grdProduce.CurrentCell.Item) as TextBox).SelectionStart = (grdProduce.CurrentCell.Column).GetCellContent(grdProduce.CurrentCell.Item).ToString().Length;
                        e.Handled = true;
                    }
                }
                else if (e.Key == System.Windows.Input.Key.Left)
                {
                    GoToNextCell();
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Right)
                {
                    GoToPreviousCell();
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Insert)
                {
                    AddNewRow();
                }
                else if (e.Key == System.Windows.Input.Key.Delete)
                {
                    // BeginEdit returns false when the cell cannot enter edit mode. Only then does
                    // Delete remove the whole row instead of acting inside the cell.
                    if (grdProduce.BeginEdit() == false)
                    {
                        DeleteRow();
                        e.Handled = true;
                    }
                }
                else if (e.Key == System.Windows.Input.Key.Escape)
                {
                    // Removes the last row only when it has no product code and at least one other
                    // row remains, then moves focus to the save-and-next button.
                    if (lstProduce[grdProduce.Items.Count - 1].FactorDetail_ProductCode == null && grdProduce.Items.Count > 1)
                    {
                        try
                        {
                            grdProduce.SelectedIndex = grdProduce.Items.Count - 1;
                            DeleteRow();
                            btnSaveNext.Focus();
                        }
                        catch (Exception except)
                        {
                            SharedDLL.ClassExceptions.exeption(except, "");
                        }
                    }
                }

                else if (e.Key == System.Windows.Input.Key.Prior)
                {
                    if ((grdProduce.CurrentCell.Column == colDesc))
                    {
                        IsPageUpOrDown = true;
                        // PageUp always sets the flag, so the text set through this dictionary is
                        // not stored again when the edit ends.
                        new Design.Classes.csShowDictionary().dictionarystatic(4, (grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox));
                        e.Handled = true;
                    }

                }
                else if (e.Key == System.Windows.Input.Key.Next)
                {
                    if ((grdProduce.CurrentCell.Column == colDesc))
                    {
                        // PageDown sets the flag only when the cell is empty. Text already typed
                        // is still stored in the temp dictionary when the edit ends.
                        if ((grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox).Text == "")
                            IsPageUpOrDown = true;
                        new Design.Classes.csShowDictionary().dictionary((grdProduce.CurrentCell.Column.GetCellContent(grdProduce.CurrentCell.Item) as TextBox));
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
        /// Moves by DisplayIndex, not by the column's position in the collection. Collapsed and
        /// read-only columns are skipped by recursion: from display index 3, if index 4 is
        /// collapsed, the current cell moves to 4 and the method calls itself to reach 5.
        /// </summary>
        void GoToNextCell()
        {
            try
            {
                if (grdProduce.SelectedItem != null && grdProduce.CurrentCell != null)
                {
                    int ColumnCount = grdProduce.Columns.Count;

                    // Pressing Enter on the add column acts like the add button.
                    if (grdProduce.CurrentCell.Column == colAdd)
                    {
                        AddNewRow();
                    }
                    else if (grdProduce.CurrentCell.Column.DisplayIndex < ColumnCount - 1)
                    {
                        int Nextindex = grdProduce.CurrentCell.Column.DisplayIndex + 1;
                        var Column = grdProduce.Columns.Where(w => w.DisplayIndex == Nextindex).FirstOrDefault();
                        if (Column.Visibility == Visibility.Collapsed || Column.IsReadOnly == true)
                        {
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, Column);
                            GoToNextCell();
                        }
                        else
                        {
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, Column);
                            grdProduce.Focus();
                            grdProduce.BeginEdit();
                        }
                    }
                    else if (grdProduce.SelectedIndex == grdProduce.Items.Count - 1)
                    {
                        grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns[0]);
                        grdProduce.Focus();
                    }
                    else
                    {
                        grdProduce.SelectedIndex++;
                        // On any other row, going past the last column moves to the next row at
                        // display index 2.
                        grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, grdProduce.Columns.Where(w => w.DisplayIndex == 2).FirstOrDefault());
                        grdProduce.Focus();
                        grdProduce.BeginEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Goes backwards the same way, skipping collapsed and read-only columns. It never moves
        /// below display index 2, so the cursor cannot reach the leading columns this way.
        /// </summary>
        void GoToPreviousCell()
        {
            try
            {
                if (grdProduce.SelectedItem != null && grdProduce.CurrentCell != null)
                {
                    int ColumnCount = grdProduce.Columns.Count;

                    if (grdProduce.CurrentCell.Column.DisplayIndex > 2)
                    {
                        int PreviousInex = grdProduce.CurrentCell.Column.DisplayIndex - 1;
                        var Column = grdProduce.Columns.Where(w => w.DisplayIndex == PreviousInex).FirstOrDefault();

                        if (Column.Visibility == Visibility.Collapsed || Column.IsReadOnly == true)
                        {
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, Column);
                            GoToPreviousCell();
                        }
                        else
                        {
                            grdProduce.CurrentCell = new DataGridCellInfo(grdProduce.SelectedItem, Column);
                            grdProduce.Focus();
                            grdProduce.BeginEdit();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves keyboard focus from the currently focused element to the next one in tab order.
        /// Nothing happens when no element has focus.
        /// </summary>
        void changeFocuse()
        {
            try
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
            }
            catch (Exception except)
            {
                SharedDLL.ClassExceptions.exeption(except, "");
            }
        }

        /// <summary>
        /// Fills the row only when the dialog holds a product with a positive id. When general
        /// setting 1535 is on for the current user, the product must also have at least one active
        /// production formula; otherwise a balloon message is shown and the row is left unchanged.
        /// </summary>
        private void Product_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                var selected = (sender as SharedDLL.fld_ControlClass.fld_Product.winSearchProduct).selectedProduct;
                if (selected != null && selected.Product_ID > 0)
                {
                    ProductSearch = selected;
                    if (reposit.GetSettingsGeneral(1535, SharedDLL.SharedClassStatic.USID)?.SettingsGeneral_boolValue == true)
                    {
                        if (reposit.CountActiveProduceFormual(selected?.Product_ID) > 0)
                            productFillInlist();
                        else
                            SharedDLL.GartevelMessageBox.csGartevelMessageBox.ShowBaloon("فرمول فعالی برای این کالا یافت نشد .اجازه ثبت  به کاربر شما داده نشده است", "");
                    }
                    else
                    {
                        productFillInlist();
                    }
                }
            }
            catch (Exception except)
            {
                SharedDLL.ClassExceptions.exeption(except, "");
            }
        }

        #endregion

        /// <summary>
        /// Enter stores the trimmed description when it is not empty. Up moves focus back to the
        /// last grid row. PageDown and PageUp open the two dictionary lookups on this text box.
        /// </summary>
        private void txtFactorDescription_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == System.Windows.Input.Key.Return)
                {
                    if (txtFactorDescription.Text.Trim() != "")
                        new SharedDLL.DocumentEngine.InsertOperation.csTempDictionary().InsertTempDictionary(txtFactorDescription.Text.Trim());
                }
                else if (e.Key == System.Windows.Input.Key.Up)
                {
                    grdProduce.Focus();
                    grdProduce.SelectedIndex = grdProduce.Items.Count - 1;
                }
                else if (e.Key == System.Windows.Input.Key.Next)
                {
                    new Design.Classes.csShowDictionary().dictionary((sender as TextBox));
                    e.Handled = true;
                }
                else if (e.Key == System.Windows.Input.Key.Prior)
                {
                    new Design.Classes.csShowDictionary().dictionarystatic(4, (sender as TextBox));
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void btnCansel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Closes this form through the main window.
                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #region Expander Setting

        private void Expander_Collapsed_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the grid's column layout under the same key 203 that UserControl_Loaded
                // reads, then re-sorts the stored grid settings.
                new DataBase.ClassSettings().SaveSettingsDataGrid(grdProduce.Columns.ToList(), 203);
                new DataBase.GetFromDatabase.UsersOperationSaveAndLoad().SortGridSetting();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        private void MenuCustomer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The monitoring window opens only for a customer with a positive id. A missing
                // coding is passed as 0.
                if (selectedCustomer != null && selectedCustomer.Customer_ID>0)
                {
                    Report.SQLReport.Controls.Customer.UcMonitoringCustomer uc = new Report.SQLReport.Controls.Customer.UcMonitoringCustomer(selectedCustomer.Customer_ID, selectedCustomer.Customer_Coding??0, frmPass);
                    var win = new Window() { Content = uc };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    win.Height = 670;
                    win.Width = 920;
                    win.ShowDialog();

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }

        }



        private void MenuProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens product monitoring only for a selected row whose product id is not 0.
                if (grdProduce.SelectedItem!=null && (grdProduce.SelectedItem as ClassFactorDetail).FactorDetail_ProductID != 0)
                {
                    Report.SQLReport.Controls.Product.UcMonitoringProduct uc = new Report.SQLReport.Controls.Product.UcMonitoringProduct((grdProduce.SelectedItem as ClassFactorDetail).FactorDetail_ProductID ?? 0, null);
                    var win = new Window() { Content = uc };
                    win.FontFamily = this.FontFamily;
                    win.FontSize = this.FontSize;
                    win.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                    win.Height = 670;
                    win.Width = 920;
                    win.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        private void dtpDate_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Up moves focus back to the document number box, but only when that box can be
                // edited.
                if (e.Key == Key.Up && txtProduceNumber.IsReadOnly == false)
                {
                    txtProduceNumber.Focus();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }


        #endregion

        /// <summary>
        /// The form is reset for a new sheet only when the save reports success.
        /// </summary>
        private void btnSaveNext_Click_1(object sender, RoutedEventArgs e)
        {
            if (SaveProductCost())
            {
                ResetForm();
            }
        }

        private bool SaveProductCost()
        {
            bool result = false;
            try
            {
                // Works on a copy of the bound list and drops rows whose product id equals 0,
                // which keeps placeholder rows out of the save.
                var list = (grdProduce.ItemsSource as List<ClassFactorDetail>).ToList();
                list = list.Where(p => p.FactorDetail_ProductID != 0).ToList();
                if (selectedCustomer == null)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("شخص را انتخاب کنید", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
                if (dtpDate.SelectedDateTime==null)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("تاریخ را انتخاب کنید", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }

                foreach (var item in list)
                {
                    // The first product row with a fee of zero or less stops the save and names
                    // that product in the message.
                    if (item.FactorDetail_Fee<=0)
                    {
                        SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show(string.Format("مبلغ برای ردیف {0} وارد نشده است", item.FactorDetail_ProductName), "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return false;
                    }
                }



                // Each remaining row becomes a detail holding just the product id and the fee as
                // its cost price.
                SharedDLL.fld_ControlClass.fld_Product.csProductCostRiali service = new csProductCostRiali();
                 List<SharedDLL.fld_ControlClass.fld_Product.csProductCostRialiDetail> details = list.Select(p => new SharedDLL.fld_ControlClass.fld_Product.csProductCostRialiDetail()
                {
                    CostPrice = p.FactorDetail_Fee,
                    ProductID = (int)p.FactorDetail_ProductID
                }).ToList();
                // The document number is parsed from the text box as a long, so text that is not a
                // number throws and ends up in the catch block. Because the date was checked
                // above, the DateTime.Now fallback is not reached from this path.
                decimal result2 = service.Save(selectedCustomer.Customer_ID,selectedCustomer?.Customer_Coding??0,dtpDate.SelectedDateTime.HasValue? dtpDate.SelectedDateTime.Value:DateTime.Now, long.Parse(txtProduceNumber.Text),details);
                // -100 and -1 are error codes from Save. Any other value is shown as the
                // accounting document number.
                if (result2 == -100)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("کد هزینه کالا ریالی در کد های اصلی تعریف نشده است" + Environment.NewLine, "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    result = false;
                }
                else if (result2 == -1)
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("خطا در ذخیره کردن اطلاعات - دوباره سعی کنید", "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    result = false;
                }
                else
                {
                    SharedDLL.GartevelMessageBox.csGartevelMessageBox.Show("اطلاعات با موفقیت ذخیره شد" + Environment.NewLine + "شماره سند حسابداری : " + result2.ToString("f0"), "", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    // Only a positive number counts as success. A return of 0 still shows the
                    // success message but leaves the form as it is.
                    result = result2 > 0;

                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
                result = false;
            }

            return result;

        }

        /// <summary>
        /// Clears rows, grid binding and customer, then runs the load logic again. That builds one
        /// blank row, fills in the date and fetches a new document number.
        /// </summary>
        private void ResetForm()
        {
            lstProduce = new List<ClassFactorDetail>();
            grdProduce.ItemsSource = null;
            btnSelectCustomer.Content = "انتخاب کنید";
            selectedCustomer = null;
            flagLoad = false;
            UserControl_Loaded(null, null);

        }

        #region Event Btns

        /// <summary>
        /// Does its work only while flagLoad is false, so a second Loaded event does not add
        /// another blank row or fetch another number.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (flagLoad == false)
                {
                    int LoadSettingResult = new ClassSettings().LoadSettingsDataGrid(grdProduce.Columns.ToList(), 203, false);
                    // A result of 0 from LoadSettingsDataGrid leads to a default layout being
                    // built and saved for this user. In that layout only the add, row, product
                    // code, product name and cost columns are visible.
                    if (LoadSettingResult == 0)
                    {
                        List<AccountingDataContext.GridSetting> list = new List<AccountingDataContext.GridSetting>();
                        foreach (DataGridColumn column in grdProduce.Columns.ToList())
                        {
                            // A column with no display index gets one more than the highest index
                            // collected so far, or 0 when it is the first one collected.
                            AccountingDataContext.GridSetting GridSetting = new AccountingDataContext.GridSetting()
                            {
                                GridSettings_ColumnName = column.Header.ToString(),
                                GridSettings_DateSet = DateTime.Now,
                                GridSettings_Index = column.DisplayIndex != -1 ? column.DisplayIndex : list.Count() > 0 ? list.Max(o => o.GridSettings_Index) + 1 : 0,
                                GridSettings_ReferID = 203,
                                GridSettings_USID = SharedDLL.SharedClassStatic.USID
                            };

                            if (column == colAdd || column == colRow || column == colPrCode || column==colPrName || column==colCostPrice)
                            {
                                GridSetting.GridSettings_Visible = true;
                                column.Visibility = Visibility.Visible;
                            }
                            else
                            {
                                GridSetting.GridSettings_Visible = false;
                                column.Visibility = Visibility.Collapsed;
                            }

                            // A width that is not a number is saved as 100.
                            if (double.IsNaN(column.ActualWidth))
                                GridSetting.GridSettings_With = 100;
                            else GridSetting.GridSettings_With = column.ActualWidth;

                            list.Add(GridSetting);
                        }
                        new ClassSettings().SaveSettingsDataGridDefault(list);
                    }

                    ClassFactorDetail F = new ClassFactorDetail();
                    lstProduce.Add(F);
                    grdProduce.ItemsSource = lstProduce;

                    // An operation date shared across the application takes priority. If there is
                    // none, today is used.
                    if (SharedDLL.SharedClassStatic.OperationDatetime != null)
                    {
                        dtpDate.SelectedDateTime = SharedDLL.SharedClassStatic.OperationDatetime;
                    }
                    else
                    {
                        dtpDate.SelectedDateTime = DateTime.Now;
                    }
                    // Code increment
                    txtProduceNumber.Text = LoadOperation.GetProductCost_NewNumber().ToString("#.##"); ;
                    txtProduceNumber.Focus();
                    flagLoad = true;
                    this.ToolTip = Design.Classes.StaticVariable.mainWindows.txbTitleOpenForm.Text;

                    // User option 431 decides whether columns can be dragged into a new order.
                    if (new ClassUserOptions().CheckOption_BooleanValue(431))
                    {
                        grdProduce.CanUserReorderColumns = true;
                    }
                    dtpDate.Focus();
                }


            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Closes the form only after a save that reports a positive result.
        /// </summary>
        private void BtnSaveClose_Click(object sender, RoutedEventArgs e)
        {
            if (SaveProductCost())
            {
                SharedClassStatic.closeWin(this);
            }
        }

        #endregion
    }
}
