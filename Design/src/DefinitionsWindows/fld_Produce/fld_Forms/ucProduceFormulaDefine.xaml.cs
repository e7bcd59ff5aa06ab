/*
 * Edits a production formula made of a consumed list (goods, services and people) and a produced
 * list, each shown in its own editable DataGrid. Chooser dialogs hand their results back through
 * the shared StaticVariable.mainWindows.ObjextAllSetting slot, which the handlers clear around
 * each dialog. Each result replaces a backing list, and the grid is then rebound. Cell edits
 * recompute count, fee and total on the backing rows. setSum then refreshes both totals and the
 * balance flag that savein checks before calling SaveProduceSub. Keyboard handlers move the
 * current cell across visible columns by queuing work on the Dispatcher.
 */
using DataBase;
using Design.Classes;
using Design.DefinitionsWindows.fld_OperationRegister.fld_SellBuy;
using SharedDLL;
using SharedDLL.AsanMessageBox;
using SharedDLL.DocumentEngine.InsertOperation;
using SharedDLL.fld_ControlClass;
using SharedDLL.fld_ControlClass.classes;
using SharedDLL.fld_ControlClass.fld_Produce;
using SharedDLL.TranslateLanguage.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Design.DefinitionsWindows.fld_Produce.fld_Forms
{
    /// <summary>
    /// Interaction logic for ucProduceFormulaDefine.xaml
    /// </summary>
    public partial class ucProduceFormulaDefine : UserControl
    {
        /// <summary>
        /// Balance flag written only by setSum and read by savein. It starts false, so saving is
        /// refused until setSum has run at least once, even for two empty lists.
        /// </summary>
        bool flsgsumzero = false;

        /// <summary>
        /// Backing list of consumed rows. It can hold type-3 rows that the consumed grid never
        /// shows. Each chooser result replaces it as a whole, and savein passes it to
        /// SaveProduceSub unchanged.
        /// </summary>
        List<csProduceDetail> ListProductAndCustomer = new List<csProduceDetail>();
        /// <summary>
        /// Backing list of produced rows. The produced grid shows it without any type filter or
        /// reordering, so a grid row index is also an index into this list.
        /// </summary>
        List<csProduceDetail> ListPruduceall = new List<csProduceDetail>();

        /// <summary>
        /// unit_Closing and unit_Closingp each declare a local long with this same name, which
        /// hides this field inside those two methods.
        /// </summary>
        public long MegdarKala = 1;
        /// <summary>
        /// Every ChangLanguage call passes a key and a default text. The cell-edit handlers compare
        /// column headers against these same lookups, so the grid headers and these calls must use
        /// matching keys.
        /// </summary>
        csLanguageManage Lang = new csLanguageManage();
        string unit = "";
        /// <summary>
        /// Set on Enter by either grid's PreviewKeyDown to that grid's last column index, then
        /// compared with the current DisplayIndex in KeyUp to decide between moving right or
        /// wrapping to the next row.
        /// </summary>
        int Entercolcount = 0;
        /// <summary>
        /// Index of the row below the selection, captured on Enter. Both grids write it, so it
        /// always holds the value from whichever grid last received Enter. KeyUp and the consumed
        /// BeginningEdit use it as the row to jump to.
        /// </summary>
        int selectConcumeRow = 0;


        public ucProduceFormulaDefine()
        {
            // shortcutKey runs after InitializeComponent because it writes into the named text
            // blocks created there.
            InitializeComponent();
            this.ToolTip = Lang.ChangLanguage("Message.FormOfSimple", "فرم تولید ساده");
            shortcutKey();
        }
        /// <summary>
        /// A new list of the consumed rows as the consume grid shows them: type-3 rows left out,
        /// ordered by type. Grid positions are matched against this list.
        /// </summary>
        private List<csProduceDetail> ConsumeRowsInGridOrder()
        {
            // Multiplying the type by 1 leaves it unchanged. OrderBy is stable, so rows of equal
            // type keep their list order, and repeated calls produce the same positions. The
            // index-matching loops in this class depend on that.
            return ListProductAndCustomer.Where(w => w.ProduceDetail_ProductAndCustomerType * 1 != 3).OrderBy(w => w.ProduceDetail_ProductAndCustomerType).ToList();
        }
        /// <summary>
        /// Recomputes the two displayed totals and the balance flag from the backing lists, not
        /// from the grids, so it must run after any change to a row's total.
        /// </summary>
        void setSum()
        {
            // The catch rethrows, so errors surface in the caller. Most callers run setSum inside
            // their own try block and report the error there.
            try
            {

                // Both totals are shown with thousands separators and no decimals ("n0"), so a
                // fractional difference that blocks saving may not be visible in these boxes.
                txtsumKalaKhadamat.Text = ListProductAndCustomer.Sum(p => p.ProduceDetail_TotalAmountBed).ToString("n0");
                // The produced total uses the same TotalAmountBed field as the consumed total, so
                // special-code rows with a negative total reduce whichever side they sit on.
                txtsumTolid.Text = ListPruduceall.Sum(p => p.ProduceDetail_TotalAmountBed).ToString("n0");
                // The formula counts as balanced only when consumed and produced totals are
                // exactly equal; savein refuses to save while this flag is false. Two empty lists
                // sum to 0 and also count as balanced.
                if ((ListProductAndCustomer.Sum(p => p.ProduceDetail_TotalAmountBed) - ListPruduceall.Sum(p => p.ProduceDetail_TotalAmountBed)) == 0)
                {
                    flsgsumzero = true;
                }
                else
                {
                    flsgsumzero = false;
                }
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// Handles clicks on the consumed grid's column headers. Only the "+" header acts: it opens
        /// the product chooser, like the choose button, but without filling the chooser's grid
        /// first.
        /// </summary>
        private void columnHeader_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DataGridColumnHeader button = sender as DataGridColumnHeader;
                if (button != null)
                {
                    // Content must render as exactly "+". Clicks on every other header fall
                    // through and do nothing.
                    if (button.Content.ToString() == "+")
                    {
                        StaticVariable.mainWindows.ObjextAllSetting = null;
                        object o = new object();
                        o = ListProductAndCustomer;

                        // The current list is handed to the main window before the dialog opens.
                        // The dialog's answer is read back from ObjextAllSetting once ShowDialog
                        // returns.
                        StaticVariable.mainWindows.ChangeObjectCintent(o);

                        // The chooser is built with mode 1, the label "Choose" and the current
                        // consumed list.
                        WinChooseProduct win = new WinChooseProduct(1, "Choose", ListProductAndCustomer);
                        win.ShowDialog();

                        // A null slot means the dialog closed without a result, and both the list
                        // and the grid are left as they were.
                        if (StaticVariable.mainWindows.ObjextAllSetting != null)
                        {
                            // The chooser's result replaces the consumed list, as with the choose
                            // button. Type-3 entries stay in the list but are not shown in the
                            // consumed grid.
                            ListProductAndCustomer = StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>;
                            // If the slot holds anything other than a List of csProduceDetail, the
                            // as-cast gives null and Where throws. The catch below then reports
                            // the error, and the list has already been replaced by null.
                            List<csProduceDetail> r = (StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>).Where(w => w.ProduceDetail_ProductAndCustomerType * 1 != 3).ToList();
                            if (r.Count > 0)
                            {
                                // Ordering by type groups goods, services and people together; an
                                // empty result is bound as it is.
                                grdListConsumeProduct.ItemsSource = r.OrderBy(p => p.ProduceDetail_ProductAndCustomerType);
                                grdListConsumeProduct.Items.Refresh();
                            }
                            else
                            {
                                grdListConsumeProduct.ItemsSource = r;
                                grdListConsumeProduct.Items.Refresh();
                            }
                            // gtgloadf rebinds the consumed grid again from ListProductAndCustomer
                            // and places the cursor. The binding made just above is therefore
                            // replaced at once, and setSum then refreshes the totals.
                            gtgloadf();
                            setSum();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are reported through ClassExceptions.exeption and are not rethrown, so
                // the handler always returns normally.
                ClassExceptions.exeption(ex,"");
            }
        }
        /// <summary>
        /// The persons header "+" only calls customerSeta. Unlike btnCustomerChoose_Click, it
        /// neither repositions the cursor nor calls setSum, so the displayed totals and the balance
        /// flag keep their earlier values until another step recomputes them.
        /// </summary>
        private void columnHeaderPersons_Click(object sender, RoutedEventArgs e)
        {
            DataGridColumnHeader button = sender as DataGridColumnHeader;
            if (button != null)
            {
                if (button.Content.ToString() == "+")
                {
                    // Any header other than "+" is ignored.
                    customerSeta();
                }
            }
        }

        /// <summary>
        /// Opens the persons chooser seeded with the current consumed list. A returned list
        /// replaces ListProductAndCustomer, and the consumed grid is rebound with type-3 rows
        /// removed.
        /// </summary>
        private void customerSeta()
        {
            try
            {
                // The shared slot is cleared first so a dialog closed without a result leaves it
                // null and the grid stays unchanged.
                StaticVariable.mainWindows.ObjextAllSetting = null;
                object o = new object();
                o = ListProductAndCustomer;
                // The dialog gets the live consumed list, not a copy.
                WinChoosePersons win = new WinChoosePersons(ListProductAndCustomer);
                win.ShowDialog();
                // The dialog's final width and height are saved through csSettDevGrid with the
                // identifier 111. This happens after every close, whether or not a result came
                // back.
                new SharedDLL.fld_Control.fld_OnDemandControl.csSettDevGrid().SaveGridSettingWindow(Convert.ToInt32(win.Width), Convert.ToInt32(win.Height), 111);
                if (StaticVariable.mainWindows.ObjextAllSetting != null)
                {
                    // The persons dialog returns the whole combined list, which replaces the
                    // backing list before type-3 rows are filtered out for display.
                    ListProductAndCustomer = StaticVariable.mainWindows.ObjextAllSetting as System.Collections.Generic.List<csProduceDetail>;
                    // Same filter as ConsumeRowsInGridOrder, written as a query. The ordering is
                    // applied only in the non-empty branch below.
                    List<csProduceDetail> UIs = (from w in ListProductAndCustomer where !(w.ProduceDetail_ProductAndCustomerType * 1 == 3) select w).ToList();

                    if (UIs.Count > 0)
                    {
                        grdListConsumeProduct.ItemsSource = UIs.OrderBy(p => p.ProduceDetail_ProductAndCustomerType);
                        grdListConsumeProduct.Items.Refresh();
                    }
                    else
                    {
                        grdListConsumeProduct.ItemsSource = UIs;
                        grdListConsumeProduct.Items.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Handles clicks on the produced grid's column headers. A "+" header opens the product
        /// chooser in mode 3 with the current produced list.
        /// </summary>
        private void columnHeaderProduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DataGridColumnHeader button = sender as DataGridColumnHeader;
                if (button != null)
                {
                    if (button.Content.ToString() == "+")
                    {
                        // Here the dialog is constructed before the slot is cleared. Clearing
                        // still happens before ShowDialog, so a stale value cannot be read as this
                        // dialog's result.
                        WinChooseProduct win = new WinChooseProduct(3, "Produce", ListPruduceall);
                        StaticVariable.mainWindows.ObjextAllSetting = null;
                        win.ShowDialog();
                        if (StaticVariable.mainWindows.ObjextAllSetting != null)
                        {
                            // ToList makes ListPruduceall a separate list from the one left in the
                            // shared slot.
                            List<csProduceDetail> UIs = (StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>).ToList();
                            // The chooser's result replaces the produced list, as with the
                            // produce button.
                            ListPruduceall = UIs;

                            if (UIs.Count > 0)
                            {
                                grdListProduceProduct.ItemsSource = UIs;
                                grdListProduceProduct.Items.Refresh();

                            }
                            else
                            {
                                grdListProduceProduct.ItemsSource = UIs;
                                grdListProduceProduct.Items.Refresh();
                            }

                        }
                    }
                }
                // These three steps sit outside the header checks, so clicking any produced-grid
                // header clears the slot, rebinds the produced grid and recomputes the totals,
                // even without a dialog.
                StaticVariable.mainWindows.ObjextAllSetting = null;
                // gtgloadfp binds ListPruduceall itself, so the grid's source after this call is
                // the backing list.
                gtgloadfp();
                setSum();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Opens the product chooser for the consumed side. The existing selection goes in both
        /// through the shared slot and by filling the dialog's own grid, and a returned list
        /// replaces ListProductAndCustomer.
        /// </summary>
        private void btnProductChoose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Built with mode 1, the same arguments as the "+" header path.
                WinChooseProduct win = new WinChooseProduct(1, "Choose", ListProductAndCustomer);

                // The current list is published through the shared slot so the chooser can start
                // from the existing selection.
                StaticVariable.mainWindows.ObjextAllSetting = null;
                object o = new object();
                o = ListProductAndCustomer;

                // ChangeObjectCintent receives the current list so the chooser can start from it.
                StaticVariable.mainWindows.ChangeObjectCintent(o);

                // The chooser's own grid shows only type-1 rows, goods and services, of the
                // current list.
                win.grdListConsumeProduct.ItemsSource = ListProductAndCustomer.Where(w => w.ProduceDetail_ProductAndCustomerType * 1 == 1);
                win.ShowDialog();

                if (StaticVariable.mainWindows.ObjextAllSetting != null)
                {

                    // The as-cast yields null for a value that is not a List of csProduceDetail.
                    // UIs.Count then throws, and the error is reported by the catch at the end.
                    List<csProduceDetail> UIs = StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>;
                    if (UIs.Count > 0)
                    {
                        // The chooser's result replaces the whole consumed list, including any
                        // people rows it carries back.
                        ListProductAndCustomer = UIs;
                        // ItemsSource is cleared before each new assignment, so the grid rebuilds
                        // its rows instead of keeping the old ones.
                        grdListConsumeProduct.ItemsSource = null;
                        grdListConsumeProduct.ItemsSource = UIs.OrderBy(p => p.ProduceDetail_ProductAndCustomerType);
                    }
                    else
                    {
                        ListProductAndCustomer = UIs;
                        grdListConsumeProduct.ItemsSource = null;
                        grdListConsumeProduct.ItemsSource = UIs;

                    }
                }
                // Cleared again so the next dialog does not see this result.
                StaticVariable.mainWindows.ObjextAllSetting = null;
                // Rebinding moves the cursor to the first editable column, then totals are
                // recomputed.
                gtgloadf();
                setSum();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Persons are picked, the grid is rebuilt and the totals refreshed in that order so the
        /// balance reflects the new rows.
        /// </summary>
        private void btnCustomerChoose_Click(object sender, RoutedEventArgs e)
        {
            customerSeta();
            gtgloadf();
            setSum();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
        }
        //***************  Store Combo //
        private void cmbStorage_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ComboBox).IsDropDownOpen = true;
        }

        /// <summary>
        /// Runs when a store is picked in the consumed side's store list, and writes that store to
        /// the consumed row under the grid's current selection.
        /// </summary>
        private void lsvStore_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // A SelectedIndex of -1 means the selection was cleared, and no row is changed.
                if ((sender as ListView).SelectedIndex > -1)
                {
                    // The row index maps onto the filtered list, matching what the consumed grid
                    // shows.
                    List<csProduceDetail> ls = ConsumeRowsInGridOrder();
                    // The loop changes at most one row: the row whose position equals the grid's
                    // SelectedIndex. With no grid selection, nothing matches.
                    for (int i = 0; i < ls.Count; i++)
                    {
                        if (grdListConsumeProduct.SelectedIndex == i)
                        {
                            // The chosen store is written straight onto the row behind the
                            // selected grid line.
                            ls[i].ProduceDetail_StoreID = (((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreID);
                            ls[i].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Focus lets the arrow keys and Enter act on the store list as soon as it appears.
        /// </summary>
        private void lsvStore_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
            // The first store is preselected so Enter can accept it without further input.
            if ((sender as ListView).Items.Count > 0) (sender as ListView).SelectedIndex = 0;
        }

        /// <summary>
        /// Redirects editing in the consumed grid. Type-2 rows allow only the total column and jump
        /// past every other cell. Other rows treat the unit column specially: the unit dialog
        /// opens, or the cursor skips on to the next visible column.
        /// </summary>
        private void grdListConsumeProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Without a selected item nothing is redirected, and the edit proceeds as the grid
                // started it.
                if (grdListConsumeProduct.SelectedItem != null )
                {
                    // For type-2 rows every column except the total is skipped: editing moves on
                    // to the next column, or to the count column of the next row when at the end.
                    if((grdListConsumeProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerType*1 == 2)
                    {
                        // Editing the total of a type-2 row is allowed as is, so this branch is
                        // left empty on purpose.
                        if (e.Column.Header.ToString() == Lang.ChangLanguage("General.AmountAll", "مبلغ کل"))
                        {

                        }
                        else
                        {
                            if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex < grdListConsumeProduct.Columns.Count)
                            {
                                // The move is queued on the Dispatcher so it runs after this event
                                // returns, when the grid has finished starting the current edit.
                                // The new cell is looked up by DisplayIndex, not by position in
                                // Columns.
                                int newindex = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    // FirstOrDefault gives null when no column has that
                                    // DisplayIndex, and the cell info then has no column.
                                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                                    grdListConsumeProduct.Focus();
                                    grdListConsumeProduct.BeginEdit();
                                }));
                            }
                            else
                            {
                                // On the last row the edit is committed. Otherwise the queued
                                // action selects the stored next row and edits its column at index
                                // 3.
                                if (grdListConsumeProduct.Items.Count == grdListConsumeProduct.SelectedIndex + 1)
                                {
                                    grdListConsumeProduct.CommitEdit();
                                }
                                else
                                {
                                    Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        grdListConsumeProduct.SelectedIndex = selectConcumeRow;
                                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[3]);
                                        grdListConsumeProduct.Focus();
                                        grdListConsumeProduct.BeginEdit();
                                    }));
                                }
                            }
                        }
                    }
                }
                // Type-2 rows were already handled above, so this block applies only to the other
                // row types.
                if (grdListConsumeProduct.SelectedItem != null && (grdListConsumeProduct.SelectedItem as csProduceDetail).ProduceDetail_ProductAndCustomerType * 1 != 2)
                {
                    // This header is compared with a fixed text, not through ChangLanguage as in
                    // the produced grid. It matches only while the grid shows that default header.
                    if (e.Column.Header.ToString() == "واحد کالا")
                    {
                        if (grdListConsumeProduct.SelectedItem != null)
                        {
                            // The unit dialog opens only when at least two of the three unit
                            // fields are non-zero; the last clause is already covered by the
                            // first.
                            if ((e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit2 != 0 || (e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0 || (e.Row.Item as csProduceDetail).unit2 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0 || (e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit2 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0)
                            {
                                // The dialog gets the row and mode 2. unit_Closing is attached
                                // before ShowDialog so it runs while the dialog closes, and it
                                // reads the chosen quantity from the shared slot.
                                WinUnitProductxaml win = new WinUnitProductxaml((e.Row.Item as csProduceDetail), 2);
                                win.Closing += new System.ComponentModel.CancelEventHandler(unit_Closing);
                                win.ShowDialog();
                            }
                            else
                            {

                                // At display index 21 the cursor wraps to column 0 and no edit is
                                // started.
                                if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == 21)
                                {
                                    Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                                        grdListConsumeProduct.Focus();
                                    }));
                                    return;
                                }
                                // The scan starts one past the current column. For example, from
                                // column 5 with columns 6 and 7 collapsed, it stops at 8.
                                int newindex = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                                // Collapsed columns are skipped when moving forward; the scan
                                // stops before the last column.
                                while (newindex < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                                {
                                    newindex += 1;
                                }
                                // If the scan lands on a collapsed column 21, the cursor returns
                                // to column 0 without editing.
                                if (newindex == 21 && grdListConsumeProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                                {

                                    Dispatcher.BeginInvoke(new Action(() =>
                                    {
                                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                                        grdListConsumeProduct.Focus();
                                    }));
                                    return;
                                }
                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                                    grdListConsumeProduct.Focus();
                                    grdListConsumeProduct.BeginEdit();
                                }));

                            }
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
        /// Applies the unit dialog's result to the selected consumed row, rebinds the consumed grid
        /// in type order, restores the selection, and moves the cursor to the next visible column.
        /// </summary>
        private void unit_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The row index is kept so the selection can be restored after rebinding. A
                // missing selection falls back to row 0.
                int rowindex = grdListConsumeProduct.SelectedIndex;
                if (rowindex < 0)
                {
                    rowindex = 0;
                }
                // The unit dialog hands its chosen quantity back through the shared
                // ObjextAllSetting slot as text; a missing result parses as "0", and it is cleared
                // at once so a later dialog does not read this value.
                long MegdarKala = long.Parse(StaticVariable.mainWindows.ObjextAllSetting != null ? StaticVariable.mainWindows.ObjextAllSetting.ToString() : "0");
                StaticVariable.mainWindows.ObjextAllSetting = null;

                // Rows of type 3 are left out here, the same filter the grid was filled with, so
                // index i lines up with the grid's SelectedIndex only while the grid shows exactly
                // this filtered list in this order.
                List<csProduceDetail> ls = ConsumeRowsInGridOrder();
                for (int i = 0; i < ls.Count; i++)
                {
                    if (grdListConsumeProduct.SelectedIndex == i)
                    {
                        // A returned quantity of 0 or 1 keeps the row's existing count; only
                        // values above 1 replace it. With count 5 and fee 2000 the total becomes
                        // 10000.
                        ls[i].ProduceDetail_Count = MegdarKala > 1 ? MegdarKala : ls[i].ProduceDetail_Count;
                        ls[i].ProduceDetail_TotalAmountBed = ls[i].ProduceDetail_Count * ls[i].ProduceDetail_Fee;

                        // This resets only the local value. The field of the same name is not
                        // touched.
                        MegdarKala = 0;
                    }
                }
                grdListConsumeProduct.ItemsSource = null;
                // The rebind shows the same rows, with type-3 rows already excluded by
                // ConsumeRowsInGridOrder, in type order.
                grdListConsumeProduct.ItemsSource = ls.OrderBy(w => w.ProduceDetail_ProductAndCustomerType);
                // The saved index is reapplied because setting ItemsSource resets the selection.
                grdListConsumeProduct.SelectedIndex = rowindex;
                // Display index 21 wraps to column 0, as in the consumed BeginningEdit.
                if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == 21)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                        grdListConsumeProduct.Focus();
                    }));
                    return;
                }
                int newindex = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                while (newindex < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                {
                    newindex += 1;
                }
                // This wrap check uses index 23. The BeginningEdit and KeyUp handlers check 21
                // instead.
                if (newindex == 23 && grdListConsumeProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                {

                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                        grdListConsumeProduct.Focus();
                    }));
                    return;
                }
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                    grdListConsumeProduct.Focus();
                    grdListConsumeProduct.BeginEdit();
                }));
                // The queued action reads SelectedItem only when it runs, so reapplying the index
                // here makes the edit start on the restored row.
                grdListConsumeProduct.SelectedIndex = rowindex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Recomputes the edited consumed row after a fee, total or count edit. Special codes
        /// 999123, 999140 and 999141 are treated as percentages of the other rows' totals, and
        /// every branch then rebinds the grid and refreshes the totals.
        /// </summary>
        private void grdListConsumeProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                // The selection is saved first because rebinding ItemsSource below clears it.
                int rowindex = grdListConsumeProduct.SelectedIndex;
                // ls is a new list, but its rows are the same objects as in
                // ListProductAndCustomer, so the changes below reach the backing list and setSum.
                List<csProduceDetail> ls = ConsumeRowsInGridOrder();
                // The edited column is identified by its localized header text, so these branches
                // only match while the header strings from ChangLanguage match the XAML headers.
                if (e.Column.Header.ToString() == Lang.ChangLanguage("General.FeeAmount", "مبلغ فی"))
                {
                    for (int i = 0; i < ls.Count; i++)
                    {
                        if (grdListConsumeProduct.SelectedIndex == i)
                        {
                            decimal amount;
                            // Row matching uses the product-or-customer code. Only 999123 enters a
                            // negative total.
                            if (ls[i].ProduceDetail_ProductAndCustomerCode == 999123)
                            {
                                decimal Sumall;
                                Sumall = 0;
                                ls[i].ProduceDetail_TotalAmountBed = 0;
                                // The sum is taken over the rows the grid shows, so type-3 rows of
                                // the backing list do not count toward the percentage base.
                                foreach (var item in grdListConsumeProduct.Items)
                                {
                                    Sumall += (item as csProduceDetail).ProduceDetail_TotalAmountBed;
                                }
                                // For this special code the fee is an absolute amount and the
                                // count becomes its percentage of the other rows' totals: with
                                // other totals summing to 200000 and a fee of 10000, the count is
                                // 5.0000. The row's own total is zeroed first so it does not count
                                // itself; a zero sum throws DivideByZeroException.
                                ls[i].ProduceDetail_Count = Math.Round((ls[i].ProduceDetail_Fee * 100) / Sumall, 4);
                                // This code enters the total as a negative amount, so it reduces
                                // the consumed sum rather than adding to it.
                                ls[i].ProduceDetail_TotalAmountBed = -(ls[i].ProduceDetail_Fee);
                                // break ends the loop once the special row is done. In the
                                // ordinary branch the loop keeps going, but no other index can
                                // match.
                                break;
                            }
                            else if (ls[i].ProduceDetail_ProductAndCustomerCode == 999140 || ls[i].ProduceDetail_ProductAndCustomerCode == 999141)
                            {
                                decimal Sumall;
                                Sumall = 0;
                                ls[i].ProduceDetail_TotalAmountBed = 0;
                                foreach (var item in grdListConsumeProduct.Items)
                                {
                                    Sumall += (item as csProduceDetail).ProduceDetail_TotalAmountBed;
                                }
                                // Same percentage rule as above, but these two codes add their fee
                                // to the consumed sum as a positive amount.
                                ls[i].ProduceDetail_Count = Math.Round((ls[i].ProduceDetail_Fee * 100) / Sumall, 4);
                                ls[i].ProduceDetail_TotalAmountBed = (ls[i].ProduceDetail_Fee);
                                break;
                            }

                            else
                            {
                                // Ordinary rows take count times fee as their total. For example,
                                // 4 × 2500 gives 10000.
                                amount = ls[i].ProduceDetail_Count * ls[i].ProduceDetail_Fee;
                                ls[i].ProduceDetail_TotalAmountBed = (amount);
                            }
                        }
                    }
                    // Resetting ItemsSource to null first forces the grid to rebind to the
                    // recomputed rows.
                    grdListConsumeProduct.ItemsSource = null;
                    // The grid now shows ls directly, in the same type order as before.
                    grdListConsumeProduct.ItemsSource = ls;

                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.AmountAll", "مبلغ کل"))
                {
                    for (int i = 0; i < ls.Count; i++)
                    {
                        if (grdListConsumeProduct.SelectedIndex == i)
                        {
                            // With a zero count the fee is left unchanged, which avoids division
                            // by zero.
                            if (ls[i].ProduceDetail_Count != 0)
                            {
                                // Editing the total back-solves the unit fee: a total of 9000 over
                                // a count of 3 gives a fee of 3000.
                                ls[i].ProduceDetail_Fee = (ls[i].ProduceDetail_TotalAmountBed / ls[i].ProduceDetail_Count);
                                decimal amount = (ls[i].ProduceDetail_Fee * ls[i].ProduceDetail_Count);
                            }
                        }
                    }
                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = ls;
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Value", "مقدار"))
                {
                    for (int i = 0; i < ls.Count; i++)
                    {
                        if (grdListConsumeProduct.SelectedIndex == i)
                        {
                            decimal amount;
                            // Same special codes as the fee branch, but here the count is the
                            // input and the fee is derived from it.
                            if (ls[i].ProduceDetail_ProductAndCustomerCode == 999123)
                            {
                                decimal Sumall;
                                Sumall = 0;
                                ls[i].ProduceDetail_TotalAmountBed = 0;
                                foreach (var item in grdListConsumeProduct.Items)
                                {
                                    Sumall += (item as csProduceDetail).ProduceDetail_TotalAmountBed;
                                }
                                // Editing the count of a special-code row treats it as a
                                // percentage of the other rows' totals: a count of 5 over a sum of
                                // 200000 gives a fee of 10000.
                                ls[i].ProduceDetail_Fee = ((ls[i].ProduceDetail_Count * Sumall) / 100);
                                // Negative here as well, matching the fee branch for this code.
                                ls[i].ProduceDetail_TotalAmountBed = -(ls[i].ProduceDetail_Fee);
                                break;
                            }
                            else if (ls[i].ProduceDetail_ProductAndCustomerCode == 999140 || ls[i].ProduceDetail_ProductAndCustomerCode == 999141)
                            {
                                decimal Sumall;
                                Sumall = 0;
                                // The row's own total is zeroed before summing, so it is not part
                                // of its own base.
                                ls[i].ProduceDetail_TotalAmountBed = 0;
                                foreach (var item in grdListConsumeProduct.Items)
                                {
                                    Sumall += (item as csProduceDetail).ProduceDetail_TotalAmountBed;
                                }
                                // Positive amount for these two codes, matching the fee branch.
                                ls[i].ProduceDetail_Fee = ((ls[i].ProduceDetail_Count * Sumall) / 100);
                                ls[i].ProduceDetail_TotalAmountBed = (ls[i].ProduceDetail_Fee);
                                break;
                            }

                            else
                            {
                                // For ordinary rows a count edit does not update the row's total;
                                // only a fee edit recomputes count times fee.
                                amount = ls[i].ProduceDetail_Count * ls[i].ProduceDetail_Fee;
                            }

                        }
                    }
                    grdListConsumeProduct.ItemsSource = null;
                    grdListConsumeProduct.ItemsSource = ls;
                }
                // Focus and selection are restored so keyboard entry continues on the same row,
                // and setSum then updates the totals and the balance flag.
                grdListConsumeProduct.Focus();
                grdListConsumeProduct.SelectedIndex = rowindex;
                setSum();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Intercepts Enter to store the navigation targets, and the keypad plus key to multiply
        /// the fee or total of the current cell by 1000 in place.
        /// </summary>
        private void grdListConsumeProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Return)
            {

                // Enter is handled here so the grid's own row move does not run; KeyUp then uses
                // the stored next row and last column to decide where to go.
                selectConcumeRow = grdListConsumeProduct.SelectedIndex + 1;
                // The last column is stored as an index into Columns, and KeyUp compares it with
                // the current column's DisplayIndex.
                Entercolcount = grdListConsumeProduct.Columns.Count - 1;
                e.Handled = true;

            }
            else if (e.Key == Key.Add)
            {
                // Pressing the keypad plus multiplies the fee by 1000 for quick entry of large
                // amounts: 25 becomes 25000.
                if (grdListConsumeProduct.CurrentCell.Column == colFee && grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) is TextBox)
                {
                    (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee * 1000;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length; ;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).Text = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee.ToString();
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    // Handled stops the plus sign from being typed into the cell after the value
                    // is multiplied.
                    e.Handled = true;
                }
                else if (grdListConsumeProduct.CurrentCell.Column == colTotalAmount)
                {
                    (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed * 1000;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).Text = (grdListConsumeProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed.ToString();
                    (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListConsumeProduct.CurrentCell.Column.GetCellContent(grdListConsumeProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    // The new total is written to the row and to the editing TextBox. It only
                    // becomes the row's fee basis when CellEditEnding processes the total column.
                    e.Handled = true;

                }
            }
        }

        /// <summary>
        /// Rebinds the consumed grid from ConsumeRowsInGridOrder and queues the cursor onto the
        /// first visible column from index 3 onward, in the previously selected row.
        /// </summary>
        private void gtgloadf()
        {
            try
            {
                int rowindex = grdListConsumeProduct.SelectedIndex;

                if (rowindex < 0)
                {
                    // A missing selection falls back to row 0 for the restore at the end.
                    rowindex = 0;
                }

                // A copy of the list is bound, so rows are shared but the grid list itself is
                // separate.
                List<csProduceDetail> UIs = ConsumeRowsInGridOrder();
                grdListConsumeProduct.ItemsSource = null;
                grdListConsumeProduct.ItemsSource = UIs;
                // Row 0 is selected only for the moment. The restore at the end of the method runs
                // before the queued action, so the edit starts on the saved row.
                grdListConsumeProduct.SelectedIndex = 0;
                // Column 3 is the count column, the first editable one; the cursor starts there.
                int newindex = 3;
                while (newindex < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                {
                    newindex += 1;
                }
                // If every column from 3 onward up to 23 is collapsed, the cursor goes to column 0
                // without editing.
                if (newindex == 23 && grdListConsumeProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                {

                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                        grdListConsumeProduct.Focus();
                    }));
                    return;
                }
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                    grdListConsumeProduct.Focus();
                    grdListConsumeProduct.BeginEdit();
                }));
                // Rebinding cleared the selection, so the saved row is reselected before the
                // queued move runs.
                grdListConsumeProduct.SelectedIndex = rowindex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Moves the consumed grid's cursor with Enter and the arrow keys, and deletes the selected
        /// row with Delete. Enter uses the values that PreviewKeyDown stored.
        /// </summary>
        private void grdListConsumeProduct_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Return)
                {
                    // On the last column Enter either commits the edit on the final row or jumps
                    // to the count column of the next row.
                    if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                    {
                        if (grdListConsumeProduct.Items.Count == grdListConsumeProduct.SelectedIndex + 1)
                        {
                            grdListConsumeProduct.CommitEdit();
                        }
                        else
                        {
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListConsumeProduct.SelectedIndex = selectConcumeRow;
                                grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[3]);
                                grdListConsumeProduct.Focus();
                                grdListConsumeProduct.BeginEdit();
                            }));
                        }
                    }
                    else
                    {
                        // On any other column, Enter moves to the next visible column, using the
                        // same skip over collapsed columns as BeginningEdit.
                        int newindex = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                        while (newindex < grdListConsumeProduct.Columns.Count - 1 && grdListConsumeProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                        {
                            newindex += 1;
                        }
                        if (newindex == 21 && grdListConsumeProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                        {

                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                                grdListConsumeProduct.Focus();
                            }));
                            return;
                        }
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListConsumeProduct.CurrentCell = new DataGridCellInfo(grdListConsumeProduct.SelectedItem, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                            grdListConsumeProduct.Focus();
                            grdListConsumeProduct.BeginEdit();
                        }));
                    }

                }
                else if (e.Key == Key.Right)
                {
                    // The grid flows right to left, so the Right key moves to the lower display
                    // index.
                    if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex > 0)
                    {
                        int newindex = grdListConsumeProduct.CurrentCell.Column.DisplayIndex - 1;
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            // CurrentItem is read inside the queued action, so the move stays on
                            // the row that is current when the action runs.
                            var item = grdListConsumeProduct.CurrentItem;
                            grdListConsumeProduct.Focus();
                            grdListConsumeProduct.CurrentCell = new DataGridCellInfo(item, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                            grdListConsumeProduct.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Left)
                {
                    // Left moves to the higher display index under right-to-left flow.
                    if (grdListConsumeProduct.CurrentCell.Column.DisplayIndex < grdListConsumeProduct.Columns.Count - 1)
                    {
                        int newindex = grdListConsumeProduct.CurrentCell.Column.DisplayIndex + 1;
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            var item = grdListConsumeProduct.CurrentItem;
                            grdListConsumeProduct.Focus();
                            grdListConsumeProduct.CurrentCell = new DataGridCellInfo(item, grdListConsumeProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                            grdListConsumeProduct.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
                {
                    // With no selection UI is null. Removing null from the list then removes
                    // nothing.
                    csProduceDetail UI = (grdListConsumeProduct.SelectedItem as csProduceDetail);
                    // The row is removed from the backing list, so it drops out of the totals at
                    // the next recompute; totals are not recomputed here.
                    ListProductAndCustomer.Remove(UI);
                    grdListConsumeProduct.ItemsSource = null;
                    // The rebind uses the same filter and ordering as ConsumeRowsInGridOrder.
                    grdListConsumeProduct.ItemsSource = (from w in ListProductAndCustomer where !(w.ProduceDetail_ProductAndCustomerType * 1 == 3) select w).ToList().OrderBy(w => w.ProduceDetail_ProductAndCustomerType);

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }


        //***************  Store Combo //
        private void lsvStorep_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Writes the store picked in the produced side's store list to the produced row under
            // the produced grid's selection. With no store selected, nothing changes.
            if ((sender as ListView).SelectedIndex > -1)
            {
                // This aliases ListPruduceall, so the store change lands on the stored row itself.
                List<csProduceDetail> ls = ListPruduceall;
                for (int i = 0; i < ls.Count; i++)
                {
                    if (grdListProduceProduct.SelectedIndex == i)
                    {
                        ls[i].ProduceDetail_StoreID = (((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreID);
                        ls[i].ProduceDetail_StoreName = ((sender as ListView).SelectedItem as csProduceDetail.StoreProduct).StoreName;
                    }
                }
            }
        }

        private void lsvStorep_Loaded_1(object sender, RoutedEventArgs e)
        {
            (sender as ListView).Focus();
            // The first store is preselected so Enter can accept it at once.
            if ((sender as ListView).Items.Count > 0) (sender as ListView).SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the unit column of the produced grid. When the row has at least two non-zero
        /// unit fields, the unit dialog opens; otherwise the cursor skips to the next visible
        /// column. There is no type-2 rule here.
        /// </summary>
        private void grdListProduceProduct_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            try
            {
                // Unlike the consumed grid, this header check goes through ChangLanguage, so it
                // follows the active language.
                if (e.Column.Header.ToString() == Lang.ChangLanguage("General.ProductUnit", "واحد کالا"))
                {
                    if (grdListProduceProduct.SelectedItem != null)
                    {
                        if ((e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit2 != 0 || (e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0 || (e.Row.Item as csProduceDetail).unit2 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0 || (e.Row.Item as csProduceDetail).unit1 != 0 && (e.Row.Item as csProduceDetail).unit2 != 0 && (e.Row.Item as csProduceDetail).unit3 != 0)
                        {
                            // unit_Closingp applies the dialog's result to the produced row as the
                            // dialog closes.
                            WinUnitProductxaml win = new WinUnitProductxaml((e.Row.Item as csProduceDetail), 2);
                            win.Closing += new System.ComponentModel.CancelEventHandler(unit_Closingp);
                            win.ShowDialog();
                        }
                        else
                        {
                            // From display index 21 the cursor wraps to column 0 without editing.
                            if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == 21)
                            {
                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                                    grdListProduceProduct.Focus();
                                }));
                                return;
                            }
                            int newindex = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                            while (newindex < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                            {
                                newindex += 1;
                            }
                            // A collapsed column 21 at the end of the scan also sends the cursor
                            // back to column 0.
                            if (newindex == 21 && grdListProduceProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                            {

                                Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                                    grdListProduceProduct.Focus();
                                }));
                                return;
                            }
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                                grdListProduceProduct.Focus();
                                grdListProduceProduct.BeginEdit();
                            }));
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
        /// Applies the unit dialog's quantity to the selected produced row, rebinds the produced
        /// grid, and moves the cursor to the next visible column in the same row.
        /// </summary>
        private void unit_Closingp(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int rowindex = grdListProduceProduct.SelectedIndex;
                // The shared slot is read as text and cleared at once, as in unit_Closing. A
                // missing value parses as "0", which keeps the current count.
                long MegdarKala = long.Parse(StaticVariable.mainWindows.ObjextAllSetting != null ? StaticVariable.mainWindows.ObjextAllSetting.ToString() : "0");
                StaticVariable.mainWindows.ObjextAllSetting = null;

                // The produced grid has no type filter, so the grid index maps directly onto
                // ListPruduceall.
                List<csProduceDetail> ls = ListPruduceall;
                for (int i = 0; i < ls.Count; i++)
                {
                    if (grdListProduceProduct.SelectedIndex == i)
                    {
                        // Counts of 0 or 1 from the unit dialog leave the existing count in place.
                        ls[i].ProduceDetail_Count = MegdarKala > 1 ? MegdarKala : ls[i].ProduceDetail_Count;
                        // The total is recomputed from count and fee, so a new count of 6 at a fee
                        // of 1500 gives 9000.
                        ls[i].ProduceDetail_TotalAmountBed = ls[i].ProduceDetail_Count * ls[i].ProduceDetail_Fee;
                        MegdarKala = 0;
                    }
                }
                grdListProduceProduct.ItemsSource = null;
                // The grid is rebound to the backing list itself, so the grid and ListPruduceall
                // stay the same list.
                grdListProduceProduct.ItemsSource = ls;
                grdListProduceProduct.SelectedIndex = rowindex;
                if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == 21)
                {
                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListConsumeProduct.Columns[0]);
                        grdListProduceProduct.Focus();
                    }));
                    return;
                }
                int newindex = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                while (newindex < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                {
                    newindex += 1;
                }
                // Reaching a collapsed column 23 sends the cursor to column 0 without starting an
                // edit.
                if (newindex == 23 && grdListProduceProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                {

                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                        grdListProduceProduct.Focus();
                    }));
                    return;
                }
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                }));
                grdListProduceProduct.SelectedIndex = rowindex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Recomputes the edited produced row after a fee, total or count edit, with the same
        /// special-code rules as the consumed grid, then rebinds and refreshes the totals.
        /// </summary>
        private void grdListProduceProduct_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            try
            {
                int rowindex = grdListProduceProduct.SelectedIndex;
                // ls is ListPruduceall itself, so every change below edits the backing list
                // directly.
                List<csProduceDetail> ls = ListPruduceall;

                if (e.Column.Header.ToString() == Lang.ChangLanguage("General.FeeAmount", "مبلغ فی"))
                {

                    for (int i = 0; i < ls.Count; i++)
                    {
                        if (grdListProduceProduct.SelectedIndex == i)
                        {
                            decimal amount;

                            // Code 999123 stores its fee as a negative total, which lowers the
                            // produced sum that setSum compares with the consumed sum.
                            if (ls[i].ProduceDetail_ProductAndCustomerCode == 999123)
                            {
                                decimal Sumall;
                                Sumall = 0;
                                ls[i].ProduceDetail_TotalAmountBed = 0;
                                // The base is the sum of the produced grid's items, with this row
                                // zeroed first. If the other produced rows sum to zero, the
                                // division throws DivideByZeroException, and the catch reports it.
                                foreach (var item in grdListProduceProduct.Items)
                                {
                                    Sumall += (item as csProduceDetail).ProduceDetail_TotalAmountBed;
                                }
                                // Produced rows follow the same special-code percentage rules as
                                // consumed rows; the sum here is taken over the produced grid's
                                // items only.
                                ls[i].ProduceDetail_Count = Math.Round((ls[i].ProduceDetail_Fee * 100) / Sumall, 4);
                                ls[i].ProduceDetail_TotalAmountBed = -(ls[i].ProduceDetail_Fee);
                                break;
                            }
                            else if (ls[i].ProduceDetail_ProductAndCustomerCode == 999140 || ls[i].ProduceDetail_ProductAndCustomerCode == 999141)
                            {
                                decimal Sumall;
                                Sumall = 0;
                                ls[i].ProduceDetail_TotalAmountBed = 0;

                                foreach (var item in grdListProduceProduct.Items)
                                {
                                    Sumall += (item as csProduceDetail).ProduceDetail_TotalAmountBed;
                                }
                                ls[i].ProduceDetail_Count = Math.Round((ls[i].ProduceDetail_Fee * 100) / Sumall, 4);
                                ls[i].ProduceDetail_TotalAmountBed = (ls[i].ProduceDetail_Fee);
                                break;
                            }
                            else
                            {
                                // Ordinary produced rows take count times fee. For example, 2 ×
                                // 45000 gives 90000.
                                amount = ls[i].ProduceDetail_Count * ls[i].ProduceDetail_Fee;
                                ls[i].ProduceDetail_TotalAmountBed = (amount);
                            }
                        }
                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ls;
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.AmountAll", "مبلغ کل"))
                {
                    for (int i = 0; i < ls.Count; i++)
                    {
                        if (grdListProduceProduct.SelectedIndex == i)
                        {
                            // A zero count leaves the fee unchanged, so no division by zero
                            // happens here.
                            if (ls[i].ProduceDetail_Count != 0)
                            {
                                // As in the consumed grid, a total edit back-solves the fee, and
                                // only when the count is non-zero.
                                ls[i].ProduceDetail_Fee = (ls[i].ProduceDetail_TotalAmountBed / ls[i].ProduceDetail_Count);
                                decimal amount = (ls[i].ProduceDetail_Fee * ls[i].ProduceDetail_Count);

                            }
                        }
                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ls;
                }
                else if (e.Column.Header.ToString() == Lang.ChangLanguage("General.Value", "مقدار"))
                {
                    for (int i = 0; i < ls.Count; i++)
                    {
                        if (grdListProduceProduct.SelectedIndex == i)
                        {
                            decimal amount;
                            if (ls[i].ProduceDetail_ProductAndCustomerCode == 999123)
                            {
                                decimal Sumall;
                                Sumall = 0;
                                ls[i].ProduceDetail_TotalAmountBed = 0;
                                foreach (var item in grdListProduceProduct.Items)
                                {
                                    Sumall += (item as csProduceDetail).ProduceDetail_TotalAmountBed;
                                }
                                // A count of 10 over a produced base of 300000 gives a fee of
                                // 30000, entered as a negative total.
                                ls[i].ProduceDetail_Fee = ((ls[i].ProduceDetail_Count * Sumall) / 100);
                                ls[i].ProduceDetail_TotalAmountBed = -(ls[i].ProduceDetail_Fee);
                                break;
                            }
                            else if (ls[i].ProduceDetail_ProductAndCustomerCode == 999140 || ls[i].ProduceDetail_ProductAndCustomerCode == 999141)
                            {
                                decimal Sumall = 0;
                                ls[i].ProduceDetail_TotalAmountBed = 0;

                                foreach (var item in grdListProduceProduct.Items)
                                {
                                    Sumall += (item as csProduceDetail).ProduceDetail_TotalAmountBed;
                                }

                                // For 999140 and 999141 the same percentage fee is entered as a
                                // positive total.
                                ls[i].ProduceDetail_Fee = ((ls[i].ProduceDetail_Count * Sumall) / 100);
                                ls[i].ProduceDetail_TotalAmountBed = ls[i].ProduceDetail_Fee;
                                break;
                            }
                            else
                            {
                                amount = ls[i].ProduceDetail_Count * ls[i].ProduceDetail_Fee;
                            }
                        }
                    }
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ls;
                }

                grdListProduceProduct.Focus();
                // The saved index is reapplied after rebinding, and setSum then updates the
                // balance flag.
                grdListProduceProduct.SelectedIndex = rowindex;
                setSum();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Same Enter and keypad-plus handling as the consumed grid, but for the produced grid's
        /// fee and total columns. It writes to the same selectConcumeRow and Entercolcount fields.
        /// </summary>
        private void grdListProduceProduct_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                selectConcumeRow = grdListProduceProduct.SelectedIndex + 1;
                Entercolcount = grdListProduceProduct.Columns.Count - 1;
                e.Handled = true;
            }
            else if (e.Key == Key.Add)
            {
                if (grdListProduceProduct.CurrentCell.Column == colFeep && grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) is TextBox)
                {
                    (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee * 1000;
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length; ;
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_Fee.ToString();
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    // Handled stops the plus key from reaching the cell's TextBox.
                    e.Handled = true;
                }
                else if (grdListProduceProduct.CurrentCell.Column == colTotalAmountp)
                {
                    (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed * 1000;
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).Text = (grdListProduceProduct.CurrentCell.Item as csProduceDetail).ProduceDetail_TotalAmountBed.ToString();
                    (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).SelectionStart = (grdListProduceProduct.CurrentCell.Column.GetCellContent(grdListProduceProduct.CurrentCell.Item) as TextBox).ToString().Length;
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Binds the produced grid to ListPruduceall and queues the cursor onto the first visible
        /// column from index 3 onward.
        /// </summary>
        private void gtgloadfp()
        {
            try
            {
                // This index is not clamped as in gtgloadf. With no selection it stays -1, so the
                // final reselect clears the selection, and the queued move then has no item.
                int rowindex = grdListProduceProduct.SelectedIndex;

                // This binds the backing list itself rather than a copy, unlike the consumed grid.
                List<csProduceDetail> UIs = ListPruduceall;
                grdListProduceProduct.ItemsSource = null;
                grdListProduceProduct.ItemsSource = UIs;
                grdListProduceProduct.SelectedIndex = 0;
                int newindex = 3;
                while (newindex < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                {
                    newindex += 1;
                }
                // If the scan ends on a collapsed column 23, the cursor goes to column 0 without
                // editing.
                if (newindex == 23 && grdListProduceProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                {

                    Dispatcher.BeginInvoke(new Action(() =>
                    {
                        grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                        grdListProduceProduct.Focus();
                    }));
                    return;
                }

                Dispatcher.BeginInvoke(new Action(() =>
                {
                    grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                    grdListProduceProduct.Focus();
                    grdListProduceProduct.BeginEdit();
                }));
                // The reselect happens before the queued action runs, so the action reads this row
                // as SelectedItem.
                grdListProduceProduct.SelectedIndex = rowindex;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Moves the produced grid's cursor with Enter and the arrow keys, and deletes the selected
        /// row with Delete, in the same way as the consumed grid.
        /// </summary>
        private void grdListProduceProduct_KeyUp(object sender, KeyEventArgs e)
        {

            try
            {

                if (e.Key == Key.Return)
                {
                    // Entercolcount may have been set by the consumed grid's last Enter. The two
                    // grids share the field.
                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex == Entercolcount)
                    {
                        if (grdListProduceProduct.Items.Count == grdListProduceProduct.SelectedIndex + 1)
                        {
                            grdListProduceProduct.CommitEdit();
                        }
                        else
                        {
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                // selectConcumeRow is the row below the one where Enter was
                                // pressed. If that row does not exist, SelectedIndex is not
                                // changed to a valid row.
                                grdListProduceProduct.SelectedIndex = selectConcumeRow;
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[3]);
                                grdListProduceProduct.Focus();
                                grdListProduceProduct.BeginEdit();
                            }));
                        }
                    }
                    else
                    {
                        int newindex = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                        while (newindex < grdListProduceProduct.Columns.Count - 1 && grdListProduceProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                        {
                            newindex += 1;
                        }
                        if (newindex == 21 && grdListProduceProduct.Columns[newindex].Visibility == Visibility.Collapsed)
                        {

                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns[0]);
                                grdListProduceProduct.Focus();
                            }));
                            return;
                        }
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(grdListProduceProduct.SelectedItem, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                            grdListProduceProduct.Focus();
                            grdListProduceProduct.BeginEdit();
                        }));
                    }

                }
                else if (e.Key == Key.Right)
                {
                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex > 0)
                    {
                        // Right lowers the display index under right-to-left flow, stopping at
                        // column 0.
                        int newindex = grdListProduceProduct.CurrentCell.Column.DisplayIndex - 1;
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            var item = grdListProduceProduct.CurrentItem;
                            grdListProduceProduct.Focus();
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(item, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                            grdListProduceProduct.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Left)
                {
                    if (grdListProduceProduct.CurrentCell.Column.DisplayIndex < grdListProduceProduct.Columns.Count - 1)
                    {
                        int newindex = grdListProduceProduct.CurrentCell.Column.DisplayIndex + 1;
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            var item = grdListProduceProduct.CurrentItem;
                            grdListProduceProduct.Focus();
                            grdListProduceProduct.CurrentCell = new DataGridCellInfo(item, grdListProduceProduct.Columns.Where(w => w.DisplayIndex == newindex).FirstOrDefault());
                            grdListProduceProduct.BeginEdit();
                        }));
                    }
                }
                else if (e.Key == Key.Delete && !(e.OriginalSource is TextBox))
                {
                    // With no selection UI is null, and Remove finds nothing to remove.
                    csProduceDetail UI = (grdListProduceProduct.SelectedItem as csProduceDetail);
                    // Removal edits the backing list, which is the grid's source, then rebinds to
                    // show it.
                    ListPruduceall.Remove(UI);
                    grdListProduceProduct.ItemsSource = null;
                    grdListProduceProduct.ItemsSource = ListPruduceall;
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex,"");
            }
        }

        /// <summary>
        /// Saves the formula when the balance flag is set and the title is not blank. On success it
        /// clears both lists, both grids, the title and the totals, and writes a log entry.
        /// </summary>
        void savein()
        {
            try
            {
                // Saving needs balanced totals and a non-blank title; each failure shows its own
                // message and nothing is saved.
                if (flsgsumzero)
                {
                    if (txtTitleFormProduce.Text.Trim() != "")
                    {
                        // The title is saved as typed; only the blank check trims it.
                        bool flag = new InsertEditDeleteProduce().SaveProduceSub(ListProductAndCustomer, txtTitleFormProduce.Text, ListPruduceall, null);

                        // When SaveProduceSub returns false, this method shows no message and
                        // keeps all the entered data.
                        if (flag)
                        {
                            csAsanMessageBox.Show(Lang.ChangLanguage("Message.WasRecorded", "ثبت با موفقیت انجام گردید"), Lang.ChangLanguage("Header.Message", "پیام"), MessageBoxButton.OK, MessageBoxImage.Information);
                            // After a successful save both lists are replaced with new empty ones
                            // and the fields cleared so the next formula starts fresh. The balance
                            // flag is not reset, and two empty lists sum to 0.
                            ListProductAndCustomer = new List<csProduceDetail>();
                            ListPruduceall = new List<csProduceDetail>();
                            // The grids are bound to the new empty lists, so later choosers start
                            // from nothing.
                            grdListConsumeProduct.ItemsSource = ListProductAndCustomer;
                            grdListProduceProduct.ItemsSource = ListPruduceall;
                            txtTitleFormProduce.Text = "";
                            txtsumKalaKhadamat.Text = "";
                            txtsumTolid.Text = "";

                            // The log entry is written only after a successful save.
                            new ClassSettings().SaveLog(796, 0, null, null, null, null, null);

                        }
                    }
                    else
                    {
                        csAsanMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseEnterTitle", "لطفا عنوان را وارد کنید"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                }
                else
                {
                    csAsanMessageBox.Show(Lang.ChangLanguage("Message.DearPleaseCheckTheBalanceGoodsAndServicesProduction", "کاربر گرامی لطفا تراز کالا و خدمات مصرفی را با تولیدی بررسی کنید") + " \n    " + Lang.ChangLanguage("Message.ThankYou", "با تشکر"), Lang.ChangLanguage("General.Alarm", "توجه"), MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        /// <summary>
        /// The Save button runs the same savein path as the Save shortcut. Errors escaping savein
        /// are reported here as well.
        /// </summary>
        private void btnSaveNext_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                savein();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // closeWin receives this control and true, and the main window handles the
                // closing.
                StaticVariable.mainWindows.closeWin(this, true);
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Opens the product chooser in mode 3 for the produced side. A returned list replaces
        /// ListPruduceall, and then gtgloadfp and setSum run whether or not a result came back.
        /// </summary>
        private void btnproduce_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                WinChooseProduct win = new WinChooseProduct(3, "Produce", ListPruduceall);
                // The slot is cleared before ShowDialog, so a dialog closed without a result
                // leaves it null.
                StaticVariable.mainWindows.ObjextAllSetting = null;
                win.ShowDialog();
                if (StaticVariable.mainWindows.ObjextAllSetting != null)
                {

                    // ToList copies the returned list, so ListPruduceall does not share the list
                    // object left in the shared slot.
                    List<csProduceDetail> UIs = (StaticVariable.mainWindows.ObjextAllSetting as List<csProduceDetail>).ToList();
                    // The chooser's result replaces the produced list.
                    ListPruduceall = UIs;
                    if (UIs.Count > 0)
                    {
                        grdListProduceProduct.ItemsSource = UIs;
                        grdListProduceProduct.Items.Refresh();

                    }
                    else
                    {
                        grdListProduceProduct.ItemsSource = UIs;
                        grdListProduceProduct.Items.Refresh();
                    }

                }
                // Cleared again after reading, so the next dialog starts with an empty slot.
                StaticVariable.mainWindows.ObjextAllSetting = null;
                gtgloadfp();
                setSum();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The cursor starts in the title box when the control loads, since savein requires
                // a title.
                txtTitleFormProduce.Focus();
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }

        }

        //کلیدهای میانبر
        void shortcutKey()
        {
            try
            {
                // The shortcut names are shown beside the button captions.
                txbSave.Text = KeyboardShortcut.PKSaveNext;
                // These text blocks show the shortcut texts that KeyboardShortcut provides for
                // save and close.
                txbCancel.Text = KeyboardShortcut.PKClose;
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }

        /// <summary>
        /// Maps each key pressed anywhere in the control to an operation through KeyboardShortcut,
        /// then runs the matching save, close, chooser or produce action.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                // getKey receives the key as an integer. The switch below reads the operation that
                // results from KeyboardShortcut.KeyOperation.
                KeyboardShortcut.getKey((int)e.Key);

                // A shortcut acts only while its button is visible, so hiding a button also turns
                // off its key.
                switch (KeyboardShortcut.KeyOperation)
                {
                    case KeyOperationM.Save:
                        if (btnSave.Visibility == Visibility.Visible) savein();
                        break;
                    case KeyOperationM.Close:
                        if (btnClose.Visibility == Visibility.Visible) StaticVariable.mainWindows.closeWin(this, true);
                        break;
                    // The three chooser shortcuts call their button handlers directly, without any
                    // visibility check.
                    case KeyOperationM.GoodChoose:
                        btnProductChoose_Click(sender, e);
                        break;
                    case KeyOperationM.CustomerPersons:
                        btnCustomerChoose_Click(sender, e);
                        break;
                    case KeyOperationM.ProduceOfProduct:
                        btnproduce_Click(sender, e);
                        break;

                }
            }
            catch (Exception ex)
            {
                ClassExceptions.exeption(ex, "");
            }
        }
    }
}
