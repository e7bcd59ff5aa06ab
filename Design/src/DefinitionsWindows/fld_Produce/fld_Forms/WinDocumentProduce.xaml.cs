/*
 * Shows a grid of production-formula rows (csProduceDetail) whose Bes and Bed totals must balance
 * before the formula is stored, edited, deleted or handed back to the main window. Rows come from
 * three places: a formula loaded by id in the edit constructor, a list left in the main window's
 * shared ObjextAllSetting object, or that same shared object as read after the
 * WinProduceDocumentProduct or WinChoosePersons dialog closes. ListPruduceallP is the working list
 * the handlers read and replace. After a change, headerbind sums it into the one-row footer grid
 * and the balance text, and savein and btnRegDocument_Click read that footer row without
 * re-summing. The cell-edit handlers keep Fee, type and the two amounts consistent within each
 * row. The keyboard handlers move the current cell through deferred dispatcher calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media.Animation;


namespace Design.DefinitionsWindows.fld_Produce.fld_Forms
{
    /// <summary>
    /// Interaction logic for WinDocumentProduce.xaml
    /// </summary>
    public partial class WinDocumentProduce : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Title passed to the edit constructor; LoadAdvanceProduct copies it into
        /// txtTitleFormProduce, so it has to be assigned before that call.
        /// </summary>
        string title;
        List<SharedDLL.fld_ControlClass.csCustomer> lstCus;
        List<SharedDLL.fld_ControlClass.csProduct> lstProduct;

        /// <summary>
        /// Working list of formula rows. Several handlers assign a new list instance to it (after a
        /// dialog, after saving) instead of only changing its contents, and they rebind the grid's
        /// ItemsSource after each replacement; code holding an older reference keeps the old rows.
        /// </summary>
        public List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> ListPruduceallP = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail>();
        /// <summary>
        /// Loader used by LoadAdvanceProduct to fetch the rows of an existing formula.
        /// </summary>
        SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation OperationLoad = new SharedDLL.DocumentEngine.OperationLoad.csGetProduceOperation();
        /// <summary>
        /// Formula id supplied by the caller. btnRegDocument_Click takes the direct-save path when
        /// it is 1; the edit constructor, editin and btnRegDocumentDelete_Click pass it to the data
        /// layer as the formula to load, edit or delete.
        /// </summary>
        int FrmCode = 0;
        /// <summary>
        /// True only when the edit constructor was used; Window_Loaded_1 then does not reload the
        /// shared list over the formula the constructor loaded.
        /// </summary>
        bool IsEdit = false;
        SharedDLL.TranslateLanguage.Classes.csLanguageManage Lang = new SharedDLL.TranslateLanguage.Classes.csLanguageManage();
        /// <summary>
        /// Rows fetched by LoadAdvanceProduct; after loading, ListPruduceallP refers to this same
        /// list instance.
        /// </summary>
        List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> Prdetail = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail>();
        /// <summary>
        /// Display index of the last grid column, recorded when Enter is pressed. The navigation
        /// handlers compare the current column's display index with it to decide whether to wrap to
        /// the next row. It is 0 until Enter has been pressed once.
        /// </summary>
        int Entercolcount = 0;
        /// <summary>
        /// Row index one past the row where Enter was last pressed; the wrap-around branches select
        /// this row and start editing in column 3.
        /// </summary>
        int selectConcumeRow = 0;
        public long MegdarKala = 1;
        bool flsgsumzero = false;
        /// <summary>
        /// One context menu instance reused for the grid; its items are rebuilt on every
        /// right-button press.
        /// </summary>
        System.Windows.Controls.ContextMenu cnmbtn = new System.Windows.Controls.ContextMenu();

        /// <summary>
        /// Creates an empty form for a new formula. Rows arrive later from the shared main-window
        /// object or from the dialogs.
        /// </summary>
        public WinDocumentProduce(int sFrmCode)
        {
            FrmCode = sFrmCode;
            this.InitializeComponent();
            // Translation runs after InitializeComponent because it works on the controls the XAML
            // has just created.
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            this.ToolTip = Lang.ChangLanguage("Message.FormOfAccounting", "فرم تولید حسابداری");
        }
        /// <summary>
        /// Opens an existing formula. It stores the inputs, loads the formula's rows using FrmCode
        /// as the id, and switches the buttons to edit mode.
        /// </summary>
        public WinDocumentProduce(int sFrmCode, bool _IsEdit, List<SharedDLL.fld_ControlClass.csCustomer> _lstCus, List<SharedDLL.fld_ControlClass.csProduct> _lstProduct, string _title)
        {
            FrmCode = sFrmCode;
            this.InitializeComponent();
            IsEdit = _IsEdit;
            lstCus = _lstCus;
            title = _title;
            lstProduct = _lstProduct;
            // Has to follow InitializeComponent and the title assignment, because
            // LoadAdvanceProduct writes into txtTitleFormProduce and the grid.
            LoadAdvanceProduct(FrmCode);
            new SharedDLL.TranslateLanguage.Classes.csLanguageManage().ConvertLanguage(this, 2);
            this.ToolTip = Lang.ChangLanguage("Message.FormOfAccounting", "فرم تولید حسابداری");
        }

        /// <summary>
        /// Fetches the rows for idProduce, shows them under the stored title, and swaps the two
        /// save buttons for the edit button. If the fetch throws, nothing after it in the try block
        /// runs, so the grid stays empty and the save buttons stay visible; the shared exception
        /// handler reports the error.
        /// </summary>
        void LoadAdvanceProduct(int idProduce)
        {
            try
            {
                // AddRange appends to Prdetail rather than replacing its contents.
                Prdetail.AddRange(OperationLoad.GetlistProduceDetailFromFormul(idProduce));
                txtTitleFormProduce.Text = title;
                grdListProduceProduct.ItemsSource = Prdetail;
                grdListProduceProduct.Items.Refresh();
                // From here on, the working list and Prdetail are one list. A change made through
                // either name shows in both until a handler assigns a new list to ListPruduceallP.
                ListPruduceallP = Prdetail;
                // Hiding both save buttons also turns off the F7 shortcut, because
                // UserControl_PreviewKeyDown only calls the handlers of visible buttons.
                btnRegDocument.Visibility = Visibility.Collapsed;
                btnRegandPrintDocument.Visibility = Visibility.Collapsed;
                btnRegDocumentEdit.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Fills the caption text blocks beside the buttons with the shortcut labels held in the
        /// static KeyboardShortcut fields.
        /// </summary>
        private void shortcutKey()
        {
            try
            {
                txbRegDocument.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveNext;
                txbRegandPrintDocument.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKSaveClose;
                txbRegDocumentEdit.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKEditClose;
                txbRegDocumentDelete.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKDelete;
                txbClose.Text = SharedDLL.fld_ControlClass.classes.KeyboardShortcut.PKClose;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Rebuilds the footer. It copies each main column's width to the footer grid so the
        /// columns line up, sums both amounts over ListPruduceallP into one new csProduceDetail,
        /// and shows Bes minus Bed. savein and btnRegDocument_Click read dtgfooter.Items[0], so
        /// this has to run after the last change to the rows.
        /// </summary>
        private void headerbind()
        {
            try
            {
                // dtgfooter is indexed by the same positions, so the footer grid needs at least as
                // many columns as the main grid. If it has fewer, the indexer throws and the catch
                // reports it before any totals are updated.
                for (int i = 0; i < grdListProduceProduct.Columns.Count; i++)
                {
                    dtgfooter.Columns[i].Width = grdListProduceProduct.Columns[i].Width;
                }
                // The new object carries only the two totals; its other properties keep their
                // default values.
                SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail produceList = new SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail();
                // Sums the working list, not the grid's items. Both hold the same row objects even
                // when the grid is bound to a copied list, so edits are counted. An empty list
                // gives totals of zero.
                produceList.ProduceDetail_TotalAmountBes = ListPruduceallP.Sum(w => w.ProduceDetail_TotalAmountBes);
                produceList.ProduceDetail_TotalAmountBed = ListPruduceallP.Sum(w => w.ProduceDetail_TotalAmountBed);
                // Clearing first keeps the footer at exactly one row.
                dtgfooter.Items.Clear();
                dtgfooter.Items.Add(produceList);
                dtgfooter.Items.Refresh();
                // Format n0 shows a whole number with group separators. For example, Bes 1,500,000
                // and Bed 1,200,000 show 300,000, and a larger Bed total shows as a negative
                // number.
                txbTarazBrdBes.Text = (produceList.ProduceDetail_TotalAmountBes - produceList.ProduceDetail_TotalAmountBed).ToString("n0");
            }
            catch (Exception ox) { SharedDLL.ClassExceptions.exeption(ox, ""); }
        }

        #region Combobox Eventes
        /// <summary>
        /// Writes the picked store's StoreID and StoreName onto the grid's selected row. Only the
        /// row whose index equals SelectedIndex is touched, so nothing changes when no row is
        /// selected and the index is -1.
        /// </summary>
        private void lsvStorep_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ListView).SelectedIndex > -1)
            {
                List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> _ListProCnv;
                // Same list instance as ListPruduceallP, so the store is written directly into the
                // working rows.
                _ListProCnv = ListPruduceallP;
                for (int row1 = 0; row1 < _ListProCnv.Count; row1++)
                {
                    if (grdListProduceProduct.SelectedIndex == row1)
                    {
                        // The selected list item is cast to csProduceDetail.StoreProduct; the
                        // store's id and name come from that item.
                        _ListProCnv[row1].ProduceDetail_StoreID = ((sender as ListView).SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail.StoreProduct).StoreID;
                        _ListProCnv[row1].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail.StoreProduct).StoreName;
                    }
                }
            }
        }
        /// <summary>
        /// Focuses the store list and preselects its first entry so the list opens with a
        /// selection.
        /// </summary>
        private void lsvStorep_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
            if ((sender as ListView).Items.Count > 0)
                (sender as ListView).SelectedIndex = 0;
        }
        /// <summary>
        /// Opens the drop-down as soon as the combo box loads, so the choices show without a click.
        /// </summary>
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).IsDropDownOpen = true;
        }

        #endregion

        #region datagrid grdListProduceProduct
        /// <summary>
        /// When an edit begins in the Bes column of a row whose Bed amount is above zero, or in the
        /// Bed column of a row whose Bes amount is above zero, the current cell is moved on. The
        /// edit event itself is not cancelled. The cell change is queued on the dispatcher, so it
        /// runs after this event has finished.
        /// </summary>
        private void grdListProduceProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Columns are identified by their translated header text, so changing these
                // language keys or their texts changes which branch runs.
                if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Bes", "بستانکار"))
                {
                    if (grdListProduceProduct.SelectedItem != null)
                    {
                        if ((grdListProduceProduct.SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBed > 0)
                        {
                            // At the column recorded by the last Enter press, the same wrap rule
                            // as in grdListProduceProduct_KeyUp applies: on the last row the edit
                            // is committed, and otherwise editing moves to row selectConcumeRow,
                            // column 3.
                            if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                            {
                                // Items.Count equals SelectedIndex + 1 only on the last row. For
                                // example, with 5 items that is SelectedIndex 4.
                                if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                                {
                                    grdListProduceProduct.CommitEdit();
                                }
                                else
                                {
                                    // Deferred so that the selection and current cell change only
                                    // after the grid has finished handling the edit that raised
                                    // this event.
                                    this.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                        grdListProduceProduct.Focus();
                                        grdListProduceProduct.BeginEdit();
                                    }));
                                }
                            }
                            else
                            {
                                // The target is the next display index. FirstOrDefault yields null
                                // when no column has that index, for example past the last column.
                                int rowin = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == rowin).FirstOrDefault());
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }));
                            }
                        }
                    }
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Bed", "بدهکار"))
                {
                    if (grdListProduceProduct.SelectedItem != null)
                    {
                        // Mirror of the Bes branch with the two amounts swapped: an edit in the
                        // Bed column is redirected when the row already has a positive Bes.
                        if ((grdListProduceProduct.SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBes > 0)
                        {
                            if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                            {
                                if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                                {
                                    grdListProduceProduct.CommitEdit();
                                }
                                else
                                {
                                    this.Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                        grdListProduceProduct.Focus();
                                        grdListProduceProduct.BeginEdit();
                                    }));
                                }
                            }
                            else
                            {
                                int rowin = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == rowin).FirstOrDefault());
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }));
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// Recalculates the edited row when a cell edit ends, then rebinds the grid, restores the
        /// selection and refreshes the footer. An edit to Bed or Bes derives Fee from the amount
        /// and sets the type. An edit to the value column derives the amount from Count times Fee.
        /// </summary>
        private void grdListProduceProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // Saved because resetting ItemsSource below clears the selection; the index is put
                // back at the end.
                int currentrow = grdListProduceProduct.SelectedIndex;
                // ToList makes a new list holding the same row objects. Changes made through it
                // are therefore also seen by ListPruduceallP and by headerbind, while the grid
                // ends up bound to this copy.
                List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> ListProduceProduct = ListPruduceallP.ToList();
                if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Bed", "بدهکار"))
                {
                    for (int row = 0; row < ListProduceProduct.Count; row++)
                    {
                        if (grdListProduceProduct.SelectedIndex == row)
                        {
                            // Rows whose Count is zero are left untouched, so the Fee division
                            // never runs with a zero divisor.
                            if (ListProduceProduct[row].ProduceDetail_Count != 0)
                            {
                                // A Bed amount is kept only on a row with no Bes amount; otherwise
                                // the else branch resets Bed to zero.
                                if (ListProduceProduct[row].ProduceDetail_TotalAmountBes == 0)
                                {
                                    // Example: Bed 1200 with Count 4 gives Fee 300.
                                    ListProduceProduct[row].ProduceDetail_Fee = ListProduceProduct[row].ProduceDetail_TotalAmountBed / ListProduceProduct[row].ProduceDetail_Count;
                                    if (ListProduceProduct[row].ProduceDetail_TotalAmountBed > 0)
                                    {
                                        // Type 2 is never changed here. Other rows become 3 when
                                        // Bed is positive and 1 when Bed is zero.
                                        if (ListProduceProduct[row].ProduceDetail_ProductAndCustomerType != 2)
                                        {
                                            ListProduceProduct[row].ProduceDetail_ProductAndCustomerType = 3;
                                        }
                                    }
                                    else if (ListProduceProduct[row].ProduceDetail_TotalAmountBed == 0)
                                    {
                                        if (ListProduceProduct[row].ProduceDetail_ProductAndCustomerType != 2)
                                        {
                                            ListProduceProduct[row].ProduceDetail_ProductAndCustomerType = 1;
                                        }
                                    }
                                }
                                else
                                {
                                    // The row already has a Bes amount, so the Bed entry is
                                    // discarded.
                                    ListProduceProduct[row].ProduceDetail_TotalAmountBed = 0;
                                }
                            }
                        }
                    }
                    // Rebinding to the updated list refreshes the displayed Fee, type and amounts.
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListProduceProduct;
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Bes", "بستانکار"))
                {
                    // Mirror of the Bed branch. A Bes amount is kept only when Bed is zero. The
                    // type becomes 1 for a positive Bes and 3 for a zero Bes, except that type 2
                    // is left alone.
                    for (int row = 0; row < ListProduceProduct.Count; row++)
                    {
                        if (grdListProduceProduct.SelectedIndex == row)
                        {
                            if (ListProduceProduct[row].ProduceDetail_Count != 0)
                            {
                                if (ListProduceProduct[row].ProduceDetail_TotalAmountBed == 0)
                                {
                                    // Example: Bes 900 with Count 3 gives Fee 300.
                                    ListProduceProduct[row].ProduceDetail_Fee = ListProduceProduct[row].ProduceDetail_TotalAmountBes / ListProduceProduct[row].ProduceDetail_Count;
                                    if (ListProduceProduct[row].ProduceDetail_TotalAmountBes > 0)
                                    {
                                        if (ListProduceProduct[row].ProduceDetail_ProductAndCustomerType != 2)
                                        {
                                            ListProduceProduct[row].ProduceDetail_ProductAndCustomerType = 1;
                                        }
                                    }
                                    else if (ListProduceProduct[row].ProduceDetail_TotalAmountBes == 0)
                                    {
                                        if (ListProduceProduct[row].ProduceDetail_ProductAndCustomerType != 2)
                                        {
                                            ListProduceProduct[row].ProduceDetail_ProductAndCustomerType = 3;
                                        }
                                    }
                                }
                                else
                                {
                                    // The row already has a Bed amount, so the Bes entry is
                                    // discarded.
                                    ListProduceProduct[row].ProduceDetail_TotalAmountBes = 0;
                                }
                            }
                        }
                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListProduceProduct;
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Value", "مقدار"))
                {
                    // Uses the edited row's own item rather than looking it up by SelectedIndex.
                    SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail selectedproduct = e.Row.Item as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail;
                    // Recomputes whichever side is in use. A positive Bes becomes Count times Fee,
                    // for example Count 3 and Fee 250 give 750. When Bes is zero, the product goes
                    // to Bed instead.
                    if (selectedproduct.ProduceDetail_TotalAmountBes > 0)
                    {
                        selectedproduct.ProduceDetail_TotalAmountBes = selectedproduct.ProduceDetail_Count * selectedproduct.ProduceDetail_Fee;
                    }
                    else if (selectedproduct.ProduceDetail_TotalAmountBes == 0)
                    {
                        selectedproduct.ProduceDetail_TotalAmountBed = selectedproduct.ProduceDetail_Count * selectedproduct.ProduceDetail_Fee;
                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListProduceProduct;
                }
                // Focus and selection are restored after rebinding, then the footer totals are
                // recomputed from the same row objects.
                grdListProduceProduct.Focus();
                grdListProduceProduct.SelectedIndex = currentrow;
                headerbind();
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Records Enter navigation state and handles the keypad plus key before the grid processes
        /// the key.
        /// </summary>
        private void grdListProduceProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Stores the row after the current one and the last column index; the
                // BeginningEdit and KeyUp handlers use them to wrap to the next row.
                selectConcumeRow = grdListProduceProduct.SelectedIndex + 1;
                Entercolcount = grdListProduceProduct.Columns.Count - 1;
                // Marking Enter as handled stops the grid's own Enter behaviour;
                // grdListProduceProduct_KeyUp moves the cell instead.
                e.Handled = true;
            }
            else if (e.Key == Key.Add)
            {
                // Keypad plus in colFeep multiplies the row's Bed amount by 1000, for example 25
                // becomes 25000, and writes the new value into the cell's editor. In
                // colTotalAmountp it does the same to the Bes amount. GetCellContent is cast to
                // TextBox, so the cell is expected to be in edit mode with a TextBox editor.
                if (grdListProduceProduct.CurrentCell.Column == colFeep)
                {
                    (grdListProduceProduct.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBed = (grdListProduceProduct.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBed * 1000;
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBed.ToString();
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    // Handled keeps the plus character from also being typed into the cell.
                    e.Handled = true;
                }
                else if (grdListProduceProduct.CurrentCell.Column == colTotalAmountp)
                {
                    (grdListProduceProduct.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBes = (grdListProduceProduct.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBes * 1000;
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBes.ToString();
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    // Handled keeps the plus character from also being typed into the cell.
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Rebinds the grid to the working list and selects the first row. It then queues a move to
        /// the first non-collapsed column at or after index 2 and starts an edit there.
        /// </summary>
        private void gtgloadfp()
        {
            int currentrow = grdListProduceProduct.SelectedIndex;
            List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> ListProduceProduct = ListPruduceallP;
            grdListProduceProduct.ItemsSource = null;
            grdListProduceProduct.ItemsSource = ListProduceProduct;
            // Row 0 is selected so the queued cell move has an item to use.
            grdListProduceProduct.SelectedIndex = 0;
            //======================move cell
            int column = 2;
            // Skips collapsed columns but never goes past the last column. For example, with
            // columns 2 and 3 collapsed and 4 visible, the loop stops at 4.
            while (column < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[column].Visibility == Visibility.Collapsed)
            {
                column += 1;
            }
            // If the scan stops on a collapsed column 23, focus goes to column 0 and no edit is
            // started.
            if (column == 23 && grdListProduceProduct.Columns[column].Visibility == Visibility.Collapsed)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                    grdListProduceProduct.Focus();
                }));
            }
            else
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == column).FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                }));
                // This assignment runs before the queued action, so the action's SelectedItem is
                // the row at currentrow, not row 0.
                grdListProduceProduct.SelectedIndex = currentrow;
            }
        }
        /// <summary>
        /// Performs cell movement after Enter, Right or Left is released. Enter, and Left at the
        /// recorded last column, wrap to the next row. Right moves to the previous display index
        /// and Left to the next one. Each move is queued on the dispatcher and starts an edit in
        /// the new cell.
        /// </summary>
        private void grdListProduceProduct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // Same wrap rule as in grdListProduceProduct_BeginningEdit: on the last row
                    // the edit is only committed; otherwise the row recorded on Enter is selected
                    // and editing starts in column 3.
                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                    {
                        if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                        {
                            grdListProduceProduct.CommitEdit();
                        }
                        else
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                grdListProduceProduct.Focus();
                                grdListProduceProduct.BeginEdit();
                            }));
                        }
                    }
                    else
                    {
                        // Scans forward from the next column past collapsed ones and stops at the
                        // last column.
                        int column = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                        while (column < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[column].Visibility == Visibility.Collapsed)
                        {
                            column += 1;
                        }
                        // If the scan stops on a collapsed column 21, focus goes to column 0
                        // without an edit. Otherwise editing starts at the column whose display
                        // index matches.
                        if (column == 21 && grdListProduceProduct.Columns[column].Visibility == Visibility.Collapsed)
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                                grdListProduceProduct.Focus();
                            }));
                        }
                        else
                        {
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == column).FirstOrDefault());
                                grdListProduceProduct.Focus();
                                grdListProduceProduct.BeginEdit();
                            }));
                        }
                    }
                }
                else if (e.Key == Key.Right)
                {
                    // Display index 0 has no column before it, so nothing moves.
                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex > 0)
                    {
                        int column = grdListProduceProduct.CurrentCell.Column.DisplayIndex - 1;
                        this.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListProduceProduct.Focus();
                            // Uses CurrentItem so the move stays on the row being edited.
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.CurrentItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == column).FirstOrDefault());
                            grdListProduceProduct.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Left)
                {
                    // On the last column nothing moves.
                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex < grdListProduceProduct.Columns.Count - 1)
                    {
                        if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                        {
                            if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                            {
                                grdListProduceProduct.CommitEdit();
                            }
                            else
                            {
                                // Same deferred wrap as the Enter branch: select the recorded row,
                                // then edit column 3.
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                    grdListProduceProduct.Focus();
                                    grdListProduceProduct.BeginEdit();
                                }));
                            }
                        }
                        else
                        {
                            int column = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                            this.Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListProduceProduct.Focus();
                                // Moves one display index forward on the same row.
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.CurrentItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == column).FirstOrDefault());
                                grdListProduceProduct.BeginEdit();
                            }));
                        }
                    }
                }
                else if (e.Key == Key.Delete)
                {
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        #endregion

        /// <summary>
        /// On a new-formula screen, an earlier list left in the shared main-window object is
        /// reloaded on open. The "as" cast
        /// yields null for any other stored type, in which case the grid stays empty.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                // Shortcut captions are filled each time the control loads.
                shortcutKey();
                #region Load from static variable to load projects
                if (!IsEdit && Design.Classes.StaticVariable.mainWindows.ObjextAllSetting != null)
                {
                    List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> _loadedList = Design.Classes.StaticVariable.mainWindows.ObjextAllSetting as List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail>;
                    if (_loadedList != null)
                    {
                        ListPruduceallP = _loadedList;
                        grdListProduceProduct.ItemsSource = ListPruduceallP;
                        grdListProduceProduct.Items.Refresh();
                        // Footer totals are computed for the reloaded rows.
                        headerbind();
                    }
                }
                #endregion
                txtTitleFormProduce.Focus();
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Opens the product dialog modally with the current rows and saves its width and height
        /// through SaveGridSettingWindow with key 110. It then replaces the working list with
        /// copies of the list held in the main window's shared object. If that object is not a
        /// csProduceDetail list, the grid and working list stay as they were.
        /// </summary>
        private void btnProductadd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinProduceDocumentProduct frm = new WinProduceDocumentProduct(1, "", ListPruduceallP);
                // ShowDialog blocks until the dialog closes, so the shared object is read only
                // after the dialog has finished.
                frm.ShowDialog();
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(frm.Width), Convert.ToInt32(frm.Height), 110);
                List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> ListPruduceallP2 = Design.Classes.StaticVariable.mainWindows.ObjextAllSetting as List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail>;
                List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> ListPruduceallP5 = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail>();
                if (ListPruduceallP2 != null)
                {
                    // Builds a new csProduceDetail for each row and copies every property as it
                    // is, except the type. Type 2 stays 2. Otherwise a positive Bed gives 3, else
                    // a positive Bes gives 1, else 3. For example, Bed 0 with Bes 200 gives 1, and
                    // both zero gives 3. The grid therefore holds objects separate from the ones
                    // in the shared object, though reference-typed property values are still
                    // shared.
                    var ListPruduceallP4 = ListPruduceallP2.Select(c => new SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail
                    {
                        ExpireDate = c.ExpireDate,
                        FinalStoreID = c.FinalStoreID,
                        FinalStoreName = c.FinalStoreName,
                        FiSale = c.FiSale,
                        ProduceDetail_Count = c.ProduceDetail_Count,
                        ProduceDetail_Description = c.ProduceDetail_Description,
                        ProduceDetail_Fee = c.ProduceDetail_Fee,
                        ProduceDetail_ProductAndCustomerType = (c.ProduceDetail_ProductAndCustomerType == 2) ? c.ProduceDetail_ProductAndCustomerType : ((c.ProduceDetail_TotalAmountBed > 0) ? 3 : ((c.ProduceDetail_TotalAmountBes > 0) ? 1 : 3)),
                        ProduceDetail_ProduceID = c.ProduceDetail_ProduceID,
                        ProduceDetail_ProductAndCustomerCode = c.ProduceDetail_ProductAndCustomerCode,
                        ProduceDetail_ProductAndCustomerID = c.ProduceDetail_ProductAndCustomerID,
                        ProduceDetail_ProductAndCustomerName = c.ProduceDetail_ProductAndCustomerName,
                        ProduceDetail_StoreID = c.ProduceDetail_StoreID,
                        ProduceDetail_StoreName = c.ProduceDetail_StoreName,
                        ProduceDetail_TotalAmountBed = c.ProduceDetail_TotalAmountBed,
                        ProduceDetail_TotalAmountBes = c.ProduceDetail_TotalAmountBes,
                        ProduceDetail_Unit = c.ProduceDetail_Unit,
                        RatioSecondTofirst = c.RatioSecondTofirst,
                        RatioThirdToSecond = c.RatioThirdToSecond,
                        row = c.row,
                        SelectedFinalStore = c.SelectedFinalStore,
                        SelectedStore = c.SelectedStore,
                        StroePr = c.StroePr,
                        unit1 = c.unit1,
                        unit2 = c.unit2,
                        unit3 = c.unit3,
                        UnitOfProductlist = c.UnitOfProductlist,
                        visible = c.visible
                    });
                    ListPruduceallP5 = ListPruduceallP4.ToList();
                    // The working list is replaced, then the grid is rebound and the footer
                    // refreshed.
                    ListPruduceallP = ListPruduceallP5;
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListPruduceallP;
                    headerbind();
                }
            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Asks the main window to close this control.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same flow as btnProductadd_Click, using the WinChoosePersons dialog and setting key 111,
        /// including the per-row copy and the same type rule.
        /// </summary>
        private void btnCustomeradd_Click(object sender, RoutedEventArgs e)
        {
            WinChoosePersons frm = new WinChoosePersons(ListPruduceallP);
            frm.ShowDialog();
            new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(frm.Width), Convert.ToInt32(frm.Height), 111);

            List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> ListPruduceallP2 = Design.Classes.StaticVariable.mainWindows.ObjextAllSetting as List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail>;
            List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> ListPruduceallP5 = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail>();
            if (ListPruduceallP2 != null)
            {
                var ListPruduceallP4 = ListPruduceallP2.Select(c => new SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail
                {
                    ExpireDate = c.ExpireDate,
                    FinalStoreID = c.FinalStoreID,
                    FinalStoreName = c.FinalStoreName,
                    FiSale = c.FiSale,
                    ProduceDetail_Count = c.ProduceDetail_Count,
                    ProduceDetail_Description = c.ProduceDetail_Description,
                    ProduceDetail_Fee = c.ProduceDetail_Fee,
                    ProduceDetail_ProductAndCustomerType = (c.ProduceDetail_ProductAndCustomerType == 2) ? c.ProduceDetail_ProductAndCustomerType : ((c.ProduceDetail_TotalAmountBed > 0) ? 3 : ((c.ProduceDetail_TotalAmountBes > 0) ? 1 : 3)),
                    ProduceDetail_ProduceID = c.ProduceDetail_ProduceID,
                    ProduceDetail_ProductAndCustomerCode = c.ProduceDetail_ProductAndCustomerCode,
                    ProduceDetail_ProductAndCustomerID = c.ProduceDetail_ProductAndCustomerID,
                    ProduceDetail_ProductAndCustomerName = c.ProduceDetail_ProductAndCustomerName,
                    ProduceDetail_StoreID = c.ProduceDetail_StoreID,
                    ProduceDetail_StoreName = c.ProduceDetail_StoreName,
                    ProduceDetail_TotalAmountBed = c.ProduceDetail_TotalAmountBed,
                    ProduceDetail_TotalAmountBes = c.ProduceDetail_TotalAmountBes,
                    ProduceDetail_Unit = c.ProduceDetail_Unit,
                    RatioSecondTofirst = c.RatioSecondTofirst,
                    RatioThirdToSecond = c.RatioThirdToSecond,
                    row = c.row,
                    SelectedFinalStore = c.SelectedFinalStore,
                    SelectedStore = c.SelectedStore,
                    StroePr = c.StroePr,
                    unit1 = c.unit1,
                    unit2 = c.unit2,
                    unit3 = c.unit3,
                    UnitOfProductlist = c.UnitOfProductlist,
                    visible = c.visible
                });
                ListPruduceallP5 = ListPruduceallP4.ToList();
                ListPruduceallP = ListPruduceallP5;
                grdListProduceProduct.ItemsSource = null;
                grdListProduceProduct.ItemsSource = ListPruduceallP;
                headerbind();
            }
        }

        #region save Method
        /// <summary>
        /// Validates and stores a new formula. The checks run in this order, and each failure shows
        /// a message and stops: no rows, unbalanced footer, rows with both amounts zero, rows of a
        /// type other than 2 without a store, blank title. On success the rows are saved with
        /// SaveProduceSub and the form is cleared for the next formula while staying open.
        /// </summary>
        private void savein()
        {
            try
            {
                if (grdListProduceProduct.Items.Count == 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord", "هیچ کالایی برای ثبت انتخاب نگردیده است"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Reads the footer row built by headerbind rather than summing again. The footer
                // therefore has to exist and be current; Items[0] requires that row.
                if ((dtgfooter.Items[0] as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBes - (dtgfooter.Items[0] as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBed == 0)
                {
                    // Rows of type 2 need no store; any other row needs ProduceDetail_StoreID set.
                    List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> ProductCustomer = ListPruduceallP.Where(w => (w.ProduceDetail_ProductAndCustomerType != 2 && w.ProduceDetail_StoreID == null)).ToList();
                    // A row with both amounts at zero belongs to neither side, so it blocks the
                    // save.
                    List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> MaxAndMinNUll = ListPruduceallP.Where(w => (w.ProduceDetail_TotalAmountBed == 0 && w.ProduceDetail_TotalAmountBes == 0)).ToList();
                    if (MaxAndMinNUll.Count > 0)
                    {
                        string _CodeProduct = "";
                        foreach (SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail _prod in MaxAndMinNUll)
                        {
                            // Each offending row adds its code and name to the message on a line
                            // of its own.
                            _CodeProduct += _prod.ProduceDetail_ProductAndCustomerCode + "    " + _prod.ProduceDetail_ProductAndCustomerName + "\n ";
                        }
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + _CodeProduct + "   " + Lang.ChangLanguage("Message.DebitOrCreditTo", "بدهکاری یا بستانکاری را مشخص کنید") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    if (ProductCustomer.Count > 0)
                    {
                        string _CodeProduct = "";
                        foreach (SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail _prod in ProductCustomer)
                        {
                            _CodeProduct += _prod.ProduceDetail_ProductAndCustomerCode + "    " + _prod.ProduceDetail_ProductAndCustomerName + "\n ";
                        }
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + _CodeProduct + "  " + Lang.ChangLanguage("Message.WarehouseSelect", "انبار کالا را انتخاب کنید") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    // The title is checked only after all the row checks pass.
                    if (txtTitleFormProduce.Text.Trim() != "")
                    {
                        SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce InsertEditDelete = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce();
                        InsertEditDelete.SaveProduceSub(ListPruduceallP, txtTitleFormProduce.Text, null, null);

                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                        // A new empty list replaces the saved one, and the footer and title are
                        // cleared, so the next entry starts fresh without closing the control.
                        ListPruduceallP = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail>();

                        dtgfooter.Items.Clear();
                        grdListProduceProduct.ItemsSource = ListPruduceallP;
                        txtTitleFormProduce.Text = "";
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseEnterTitle", "عنوان را وارد کنید") + " \n  ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseCheckTheBalanceGoodsAndServicesProduction", "تراز کالا و خدمات مصرفی را با تولیدی بررسی کنید") + " \n    " + Lang.ChangLanguage("Message.ThankYou", "با تشکر"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }
        /// <summary>
        /// With FrmCode 1 the formula is saved directly through savein. Otherwise the rows are
        /// checked for a balanced footer and for rows with both amounts zero. They are then handed
        /// to the main window through ChangeObjectCintent and the control closes; no data-layer
        /// save happens on that path.
        /// </summary>
        private void btnRegDocument_Click(object sender, RoutedEventArgs e)
        {
            if (FrmCode == 1)
            {
                savein();
            }
            else
            {
                if (grdListProduceProduct.Items.Count > 0)
                {
                    if (dtgfooter.Items.Count > 0)
                    {
                        // The footer's Bed and Bes totals must be equal.
                        if ((dtgfooter.Items[0] as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBed == (dtgfooter.Items[0] as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBes)
                        {
                            List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> MaxAndMinNUll = ListPruduceallP.Where(w => (w.ProduceDetail_TotalAmountBed == 0 && w.ProduceDetail_TotalAmountBes == 0)).ToList();
                            if (MaxAndMinNUll.Count > 0)
                            {
                                string _CodeProduct = "";
                                foreach (SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail _prod in MaxAndMinNUll)
                                {
                                    _CodeProduct += _prod.ProduceDetail_ProductAndCustomerCode + "    " + _prod.ProduceDetail_ProductAndCustomerName + "\n ";
                                }
                                SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + _CodeProduct + "   " + Lang.ChangLanguage("Message.DebitOrCreditTo", "بدهکاری یا بستانکاری را مشخص کنید") + " ", "توجه", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                return;
                            }
                            // The shared object is cleared first, then ChangeObjectCintent
                            // receives the working list.
                            Design.Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                            Design.Classes.StaticVariable.mainWindows.ChangeObjectCintent(ListPruduceallP);
                            Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                        }
                        else
                        {
                            SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DebitAndCreditBalanceShouldZero", "تراز بدهکاری و بستانکاری باید صفر شود"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                    else
                    {
                        // With no footer row, the control closes without handing over any rows.
                        Design.Classes.StaticVariable.mainWindows.ObjextAllSetting = null;
                        Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord", "هیچ کالایی برای ثبت انتخاب نگردیده است"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
        }
        #endregion
        /// <summary>
        /// Preselects the grid row's SelectedStore when the row has one, and the first store
        /// otherwise.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            try
            {
                (sender as ListView).Focus();
                if ((sender as ListView).Items.Count > 0)
                {
                    // SelectedIndex > -1 is tested first, so the cast only runs when a row is
                    // selected; a failure in the cast is reported by the catch below.
                    if (grdListProduceProduct.SelectedIndex > -1 && (grdListProduceProduct.SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).SelectedStore != null)
                        (sender as ListView).SelectedItem = (grdListProduceProduct.SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).SelectedStore;
                    else
                        (sender as ListView).SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Same as lsvStorep_SelectionChanged_1 but iterates a ToList copy. The copy holds the same
        /// row objects, so the store still lands on the working row.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if ((sender as ListView).SelectedIndex > -1)
            {
                List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> _ListProCnv;
                _ListProCnv = ListPruduceallP.ToList();
                for (int row1 = 0; row1 < _ListProCnv.Count; row1++)
                {
                    if (grdListProduceProduct.SelectedIndex == row1)
                    {
                        _ListProCnv[row1].ProduceDetail_StoreID = ((sender as ListView).SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail.StoreProduct).StoreID;
                        _ListProCnv[row1].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail.StoreProduct).StoreName;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid's context menu on each right-button press. Clearing it first leaves
        /// exactly one Delete item, whose header is the translated text that m1_Click compares
        /// against.
        /// </summary>
        private void grdListProduceProduct_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                cnmbtn.Items.Clear();
                System.Windows.Controls.MenuItem m1 = new System.Windows.Controls.MenuItem();
                m1.Header = Lang.ChangLanguage("General.Delete", "حذف");
                m1.Click += new System.Windows.RoutedEventHandler(this.m1_Click);
                cnmbtn.Items.Add(m1);
                grdListProduceProduct.ContextMenu = cnmbtn;
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Removes the selected row from the working list, rebinds the grid and refreshes the
        /// footer. List.Remove changes nothing and returns false when no row is selected or the
        /// item is not in the list.
        /// </summary>
        private void m1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Compares against the translated header, so it has to use the same language key
                // as the menu built in grdListProduceProduct_PreviewMouseRightButtonDown.
                if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == Lang.ChangLanguage("General.Delete", "حذف"))
                {
                    Object _obj;
                    _obj = grdListProduceProduct.SelectedItem;
                    ListPruduceallP.Remove(_obj as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail);

                    // The footer and balance are recalculated after the grid is rebound.
                    grdListProduceProduct.ItemsSource = ListPruduceallP;
                    grdListProduceProduct.Items.Refresh();
                    headerbind();
                }
            }
            catch (Exception EP) { SharedDLL.ClassExceptions.exeption(EP, ""); }
        }

        /// <summary>
        /// Asks for confirmation and runs editin only when the answer is Yes.
        /// </summary>
        private void btnRegDocumentEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید فرمول تولید ویرایش گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    editin();
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
        /// <summary>
        /// Runs the same checks in the same order as savein, but calls headerbind first so the
        /// footer reflects the current rows. On success EditFormolProduce receives FrmCode as the
        /// formula id, then the form is cleared and the control closes.
        /// </summary>
        private void editin()
        {
            try
            {
                headerbind();
                if (grdListProduceProduct.Items.Count == 0)
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.NotSelectedAnyItemsToRecord", "هیچ کالایی برای ثبت انتخاب نگردیده است"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
                // Balance is judged from the footer row that headerbind just rebuilt.
                if ((dtgfooter.Items[0] as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBes - (dtgfooter.Items[0] as SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail).ProduceDetail_TotalAmountBed == 0)
                {
                    List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> ProductCustomer = ListPruduceallP.Where(w => (w.ProduceDetail_ProductAndCustomerType != 2 && w.ProduceDetail_StoreID == null)).ToList();
                    List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail> MaxAndMinNUll = ListPruduceallP.Where(w => (w.ProduceDetail_TotalAmountBed == 0 && w.ProduceDetail_TotalAmountBes == 0)).ToList();
                    if (MaxAndMinNUll.Count > 0)
                    {
                        string _CodeProduct = "";
                        foreach (SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail _prod in MaxAndMinNUll)
                        {
                            _CodeProduct += _prod.ProduceDetail_ProductAndCustomerCode + "    " + _prod.ProduceDetail_ProductAndCustomerName + "\n ";
                        }
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + _CodeProduct + "   " + Lang.ChangLanguage("Message.DebitOrCreditTo", "بدهکاری یا بستانکاری را مشخص کنید") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    if (ProductCustomer.Count > 0)
                    {
                        string _CodeProduct = "";
                        foreach (SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail _prod in ProductCustomer)
                        {
                            _CodeProduct += _prod.ProduceDetail_ProductAndCustomerCode + "    " + _prod.ProduceDetail_ProductAndCustomerName + "\n ";
                        }
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.ForProducts", "برای کالای") + " \n" + _CodeProduct + "  " + Lang.ChangLanguage("Message.WarehouseSelect", "انبار کالا را انتخاب کنید") + " ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        return;
                    }
                    if (txtTitleFormProduce.Text.Trim() != "")
                    {
                        SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce InsertEditDelete = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce();
                        InsertEditDelete.EditFormolProduce(FrmCode, ListPruduceallP, txtTitleFormProduce.Text, null, null);

                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ویرایش با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.None);
                        ListPruduceallP = new List<SharedDLL.fld_ControlClass.fld_Produce.csProduceDetail>();

                        dtgfooter.Items.Clear();
                        grdListProduceProduct.ItemsSource = ListPruduceallP;
                        txtTitleFormProduce.Text = "";
                        // This path closes the control after saving, while savein keeps it open.
                        Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                    }
                    else
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseEnterTitle", "عنوان را وارد کنید") + " \n  ", Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
                else
                {
                    SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseCheckTheBalanceGoodsAndServicesProduction", "تراز کالا و خدمات مصرفی را با تولیدی بررسی کنید") + " \n    " + Lang.ChangLanguage("Message.ThankYou", "با تشکر"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }

            }
            catch (Exception ex) { SharedDLL.ClassExceptions.exeption(ex, ""); }
        }

        /// <summary>
        /// Deletes the formula whose id is FrmCode after confirmation. The control shows a message
        /// and closes only when DeleteFormolProduce returns true; on false it stays open with no
        /// message.
        /// </summary>
        private void btnRegDocumentDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "آیا میخواهید فرمول تولید حذف گردد؟"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce DeleteFormol = new SharedDLL.DocumentEngine.InsertOperation.InsertEditDeleteProduce();
                    if (DeleteFormol.DeleteFormolProduce(FrmCode))
                    {
                        SharedDLL.AsanMessageBox.csAsanMessageBox.Show(Lang.ChangLanguage("Message.DoYouWantRemoveFactor", "حذف با موفقیت انجام شد"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        Design.Classes.StaticVariable.mainWindows.closeWin(this, true);
                    }
                }
            }
            catch (Exception ex)
            {
                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// KeyboardShortcut.getKey maps the pressed key and sets the static KeyOperation that the
        /// switch reads. Each shortcut calls its button's handler only while that button is
        /// visible. The edit-mode layout set by LoadAdvanceProduct therefore turns off the F7 case
        /// and turns on the F11 one.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                SharedDLL.fld_ControlClass.classes.KeyboardShortcut.getKey((int)e.Key);
                // Keys without a matching case do nothing.
                switch (SharedDLL.fld_ControlClass.classes.KeyboardShortcut.KeyOperation)
                {
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.F7:   //ذخیره و بعدی
                        {
                            if (btnRegDocument.Visibility == Visibility.Visible)
                                btnRegDocument_Click(sender, e);
                            break;
                        }
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.F11:     // ویرایش و بستن
                        {
                            if (btnRegDocumentEdit.Visibility == Visibility.Visible)
                                btnRegDocumentEdit_Click(sender, e);
                            break;
                        }
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.F12:       // حذف سند
                        {
                            if (btnRegDocumentDelete.Visibility == Visibility.Visible)
                                btnRegDocumentDelete_Click(sender, e);
                            break;
                        }
                    case SharedDLL.fld_ControlClass.classes.KeyOperationM.F10:     // خروج
                        {
                            if (btnClose.Visibility == Visibility.Visible)
                                btnClose_Click(sender, e);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {

                SharedDLL.ClassExceptions.exeption(ex, "");
            }
        }
    }

}
